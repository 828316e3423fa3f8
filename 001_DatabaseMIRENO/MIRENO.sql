-- Schema of the MIRENO pharmaceutical reference database: the tables and views that the library reads.
-- Product: the products with their registration (read by Library_Dalverex_Company) and their KFU/FTG codes (read by Library_Dalverex_KFU).
CREATE TABLE Product (
    Id int NOT NULL,
    RName nvarchar(max),
    EName nvarchar(max),
    RegDate datetime,
    RegNum nvarchar(50),
    Zip nvarchar(max),
    Composition nvarchar(max),
    DeveloperID int,
    IndependentProducer int,
    ProdID int NOT NULL,
    Code nvarchar(50),
    PgrID int,
    FTGID int
)
GO

-- Documents, molecules, products and companies (Library_Dalverex_Doc, Library_Dalverex_Mol, Library_Dalverex_Product, Library_Dalverex_Company).
-- Docs: the documents; ERROR is the numeric flag of the counts and searches, ErrorText the first encrypted text of the description.
-- Get_Description_byDocID reads type, ErrorText, RName, ... by position: encrypted or UTF-16LE texts as varbinary(max).
CREATE TABLE Docs (
    Id int NOT NULL,
    RusName nvarchar(max),
    EngName nvarchar(max),
    ArticleId int NOT NULL,
    ERROR int NOT NULL,
    type nvarchar(50),
    ErrorText varbinary(max) NOT NULL,
    RName varbinary(max) NOT NULL,
    RDescription varbinary(max) NOT NULL,
    RSpec varbinary(max) NOT NULL,
    NameG varbinary(max) NOT NULL,
    LatNameG varbinary(max) NOT NULL,
    OtherName varbinary(max) NOT NULL,
    SoprName varbinary(max) NOT NULL,
    Yazk varbinary(max) NOT NULL,
    Ograny varbinary(max) NOT NULL,
    Recom1 varbinary(max) NOT NULL,
    Recom2 varbinary(max) NOT NULL
)
GO
-- Preparations: the description of a product (Get_Description_byPrID), the same columns as Docs' description.
CREATE TABLE Preparations (
    Id int NOT NULL,
    type nvarchar(50),
    Error varbinary(max) NOT NULL,
    RName varbinary(max) NOT NULL,
    RDescription varbinary(max) NOT NULL,
    RSpec varbinary(max) NOT NULL,
    NameG varbinary(max) NOT NULL,
    LatNameG varbinary(max) NOT NULL,
    OtherName varbinary(max) NOT NULL,
    SoprName varbinary(max) NOT NULL,
    Yazk varbinary(max) NOT NULL,
    Ograny varbinary(max) NOT NULL,
    Recom1 varbinary(max) NOT NULL,
    Recom2 varbinary(max) NOT NULL,
    ArticleId int NOT NULL
)
GO
-- Precautions of a document (Get_Prec_byDocID): texts as UTF-16LE varbinary, the status columns as text.
CREATE TABLE Precautions (
    DocId int NOT NULL,
    Preg varbinary(max) NOT NULL,
    PregND nvarchar(max),
    Nurs nvarchar(max),
    NursND varbinary(max) NOT NULL,
    RenalFailure nvarchar(max),
    RenalND varbinary(max) NOT NULL,
    HepatoFailure nvarchar(max),
    HepatoND varbinary(max) NOT NULL,
    Elderly nvarchar(max),
    ElderlyND varbinary(max) NOT NULL,
    Child nvarchar(max),
    ChildND varbinary(max) NOT NULL
)
GO
-- Precautions of a product (Get_Prec_byPrID): Id is the product id.
CREATE TABLE PrepPrecautions (
    Id int NOT NULL,
    DocId int NOT NULL,
    Preg varbinary(max) NOT NULL,
    PregND nvarchar(max),
    Nurs nvarchar(max),
    NursND varbinary(max) NOT NULL,
    RenalFailure nvarchar(max),
    RenalND varbinary(max) NOT NULL,
    HepatoFailure nvarchar(max),
    HepatoND varbinary(max) NOT NULL,
    Elderly nvarchar(max),
    ElderlyND varbinary(max) NOT NULL,
    Child nvarchar(max),
    ChildND varbinary(max) NOT NULL
)
GO
-- PH_Prod: the molecules (active substances); Prod_Id is the molecule id.
CREATE TABLE PH_Prod (
    Prod_Id int NOT NULL,
    Prod_RusName nvarchar(max),
    Prod_EngName nvarchar(max)
)
GO
-- PH_Doc: the documents of a molecule.
CREATE TABLE PH_Doc (
    Doc_Id int NOT NULL,
    Doc_RusName nvarchar(max),
    Doc_EngName nvarchar(max),
    AT_Id int NOT NULL,
    Prod_Id int NOT NULL
)
GO
-- PH_PropF: the products (names) of a molecule.
CREATE TABLE PH_PropF (
    PropF_Id int NOT NULL,
    PropF_RusName nvarchar(max),
    PropF_EngName nvarchar(max),
    Prod_Id int NOT NULL
)
GO
-- PH_Pharm: links molecules (Prod_Id) to products (Pharm_Id) with the products' registration.
CREATE TABLE PH_Pharm (
    Pharm_Id int NOT NULL,
    Pharm_RusName nvarchar(max),
    Pharm_EngName nvarchar(max),
    Pharm_Date datetime,
    Pharm_Number nvarchar(50),
    Pharm_Zip nvarchar(max),
    Pharm_Compos nvarchar(max),
    Prod_Id int NOT NULL
)
GO
-- PH_MDescr: the description of a molecule, read with select * : columns 0, 1 and 8 encrypted, 2-7 UTF-16LE texts.
CREATE TABLE PH_MDescr (
    MName varbinary(max) NOT NULL,
    MLatName varbinary(max) NOT NULL,
    PharmAction varbinary(max) NOT NULL,
    Pharmacokinetics varbinary(max) NOT NULL,
    Indications varbinary(max) NOT NULL,
    Dosage varbinary(max) NOT NULL,
    SideEffects varbinary(max) NOT NULL,
    Contraindications varbinary(max) NOT NULL,
    SpecialInstr varbinary(max) NOT NULL,
    Prod_Id int NOT NULL
)
GO
-- P_DNZ: the products, read with select * by Get_Product_byProdID (20 columns in this order);
-- tblDrugStateTypeID_3 is the product's type code (GRZ, KsaZ, KsaI, LSdl, Unk, OV, DRUG, SUBS).
CREATE TABLE P_DNZ (
    pId int NOT NULL,
    rname nvarchar(max),
    ename nvarchar(max),
    regDate datetime,
    reglRegNo nvarchar(50),
    PackId nvarchar(max),
    Composition nvarchar(max),
    DrugType nvarchar(max),
    tblDrugStateTypeID_3 nvarchar(10),
    Prescr nvarchar(50),
    Pgr nvarchar(50),
    Gnvls nvarchar(50),
    Dlo nvarchar(50),
    ListAB nvarchar(50),
    ListPKKN nvarchar(50),
    Strong nvarchar(50),
    Poison nvarchar(50),
    MinAs nvarchar(50),
    ValidPer nvarchar(50),
    StrCond nvarchar(max),
    barcode nvarchar(50)
)
GO
-- PD_DNZiR: the documents of a product (PrInd is the product id).
CREATE TABLE PD_DNZiR (
    DocId int NOT NULL,
    ruName nvarchar(max),
    enName nvarchar(max),
    ArtHId int NOT NULL,
    PrInd int NOT NULL
)
GO
-- Company: the companies, read with select * (Id, RName, EName).
CREATE TABLE Company (
    Id int NOT NULL,
    RName nvarchar(max),
    EName nvarchar(max)
)
GO

-- the classifiers (KFU, nosology/ICD-10, ATC, pharmaco-therapeutic groups) and the diseases.
-- KFU: the classification-pharmacological uses; KFUCode is the level key that Library_Dalverex_KFU matches with LIKE, hHIERrACHYLevelN the code shown at level N-1.
CREATE TABLE KFU (
    KFUId int NOT NULL,
    KFUCode nvarchar(20) NOT NULL,
    hHIERrACHYLevel1 nvarchar(20),
    hHIERrACHYLevel2 nvarchar(20),
    hHIERrACHYLevel3 nvarchar(20),
    hHIERrACHYLevel4 nvarchar(20),
    hHIERrACHYLevel5 nvarchar(20),
    hHIERrACHYLevel6 nvarchar(20),
    hHIERrACHYName nvarchar(max)
)
GO
CREATE TABLE ProductKFU (
    ProductKFUId int NOT NULL,
    ProdID int NOT NULL,
    KFUId int,
    OrderBy int
)
GO
-- ProductBio: the bioequivalence records of a product (REDNZCId is the product described).
CREATE TABLE ProductBio (
    PBId int NOT NULL,
    ProdID int NOT NULL,
    REDNZCId int NOT NULL,
    RussianName# nvarchar(max),
    EnglishName# nvarchar(max),
    Date# datetime,
    Number# nvarchar(50),
    Zip# nvarchar(max),
    Compos# nvarchar(max),
    PBOrder int
)
GO
-- ATC: the ATC code of a product (slATC, slPrATC), the ATC tree (SlATGroup, AGLev1 = ID of the parent, 0 at the top)
-- and the group tree with the products at its leaves (ATCGroupsn: Parent = Id of the parent row, the path ids SlATCGroupID, Level1ID..Level6ID).
CREATE TABLE slATC (
    SlATCId int NOT NULL,
    AName nvarchar(10) NOT NULL
)
GO
CREATE TABLE slPrATC (
    PrID int NOT NULL,
    SlATCId int NOT NULL
)
GO
CREATE TABLE SlATGroup (
    ID int NOT NULL,
    AGCode nvarchar(10) NOT NULL,
    AGName nvarchar(max),
    AGLev1 int NOT NULL
)
GO
CREATE TABLE ATCGroupsn (
    Id int NOT NULL,
    Parent int,
    SlPrId int,
    SlATCGroupID int,
    Level1ID int,
    Level2ID int,
    Level3ID int,
    Level4ID int,
    Level5ID int,
    Level6ID int,
    Name nvarchar(max)
)
GO
-- REGDATA: the registration data of the products that the ATC lookups list.
CREATE TABLE REGDATA (
    PrId int NOT NULL,
    RUSNAME nvarchar(max),
    ENGNAME nvarchar(max),
    NDATE datetime,
    NUMBER nvarchar(50),
    Zip nvarchar(max),
    Compos nvarchar(max)
)
GO
-- vdrIndForATC: each product with its ATC code (slPrATC) or its group path (the ATCGroupsn rows that hold a product).
CREATE VIEW vdrIndForATC AS
SELECT PrID AS PrId, SlATCId, NULL AS SlATCGroupID, NULL AS Level1ID, NULL AS Level2ID, NULL AS Level3ID, NULL AS Level4ID, NULL AS Level5ID, NULL AS Level6ID FROM slPrATC
UNION ALL
SELECT SlPrId, NULL, SlATCGroupID, Level1ID, Level2ID, Level3ID, Level4ID, Level5ID, Level6ID FROM ATCGroupsn WHERE SlPrId IS NOT NULL
GO
-- Pharmaco-therapeutic groups (Product.FTGID points here) and the products of each group (ProdFTK: Id = product, ClassId = group).
CREATE TABLE [PharmTerrapGroup] (
    Id int NOT NULL,
    Name nvarchar(max)
)
GO
CREATE TABLE [ProdFTK] (
    Id int NOT NULL,
    ClassId int NOT NULL,
    ATC nvarchar(10),
    Reestr nvarchar(max),
    Pharm_Registration nvarchar(max),
    Short_Name nvarchar(max),
    RUS_Name nvarchar(max),
    NZP nvarchar(max)
)
GO
-- Diseases: Morbus = the diseases; Morbus2 = their names and synonyms, Morbus3 = their related terms (both searched by name fragment).
CREATE SCHEMA Base
GO
CREATE TABLE [Base].[Morbus] (
    GALENID int NOT NULL,
    RNAME nvarchar(max),
    ENAME nvarchar(max)
)
GO
CREATE TABLE [Base].[Morbus2] (
    MORBUSID int NOT NULL,
    MORBUS2VAL nvarchar(max)
)
GO
CREATE TABLE [Base].[Morbus3] (
    MORBUSID int NOT NULL,
    MORBUS3VAL nvarchar(max)
)
GO

-- The therapy checks (interactions, precautions, duplicate therapy, cross-allergy, diseases).
CREATE SCHEMA prec82
GO
CREATE SCHEMA Pharm
GO
-- Interactions of two MNN (MI1ID/MI2ID); the texts are encrypted.
CREATE TABLE H_Interactions (
    ID_Interactions int NOT NULL,
    MI1ID int NOT NULL,
    MI1TID int NOT NULL,
    MI2ID int NOT NULL,
    MI2TID int NOT NULL,
    type_interactions int NOT NULL,
    IN_Link_ref1 varbinary(max) NOT NULL
)
GO
CREATE TABLE H_Interactions_desc (
    ID_Interactions int NOT NULL,
    t_desc nvarchar(10),
    Description varbinary(max) NOT NULL,
    Link_ref varbinary(max) NOT NULL
)
GO
-- Precautions of two MNN (G1/G2).
CREATE TABLE prec82.PrecNames (
    PrecNameID int NOT NULL,
    PrefPrecName nvarchar(max)
)
GO
CREATE TABLE prec82.PrecLinksFreeTxt (
    PrecNameID int NOT NULL,
    G1 int NOT NULL,
    G1_MNN_ATC_IDType nvarchar(10),
    G2 int NOT NULL,
    G2_MNN_ATC_IDType nvarchar(10)
)
GO
-- Duplicate therapy: the molecules (select *: id, name) and the ATC codes (select *: code, name, parent code) of a product.
CREATE TABLE Pharm.DrugPrecautionsGroupLink (
    MolId int NOT NULL,
    Name nvarchar(max),
    ProdId int NOT NULL
)
GO
CREATE TABLE DrugsATCLink (
    Code nvarchar(50) NOT NULL,
    Name nvarchar(max),
    ParCode nvarchar(50),
    ProdId int NOT NULL
)
GO
CREATE TABLE DrugsATC (
    Code nvarchar(50) NOT NULL,
    Name nvarchar(max),
    ParCode nvarchar(50)
)
GO
-- Diseases (Health.HealthIssue) and the advice for a disease and an MNN (ID_Prod_Subst).
CREATE TABLE bo002 (
    syhdsy int NOT NULL,
    syhdsydesc nvarchar(max),
    pnt129 nvarchar(10)
)
GO
CREATE TABLE INPHealthIssues_MNN (
    INPHealthIssues_ID int NOT NULL,
    ID_Type int NOT NULL,
    ID_Prod_Subst int NOT NULL,
    Advice varbinary(max) NOT NULL,
    Advice_Ref varbinary(max) NOT NULL
)
GO
-- Cross-allergy (namespace Allergy): molecules of a product, their substance classes, advice for a pair of classes.
CREATE TABLE Allergy_Prod_Molecule (
    gddb_prodid int NOT NULL,
    gddb_molid int NOT NULL
)
GO
CREATE TABLE GDDBMol (
    gddb_molid int NOT NULL,
    name nvarchar(max)
)
GO
CREATE TABLE SubstanceClass (
    SubstanceClassID int NOT NULL,
    Name nvarchar(max),
    gddb_molid int NOT NULL
)
GO
CREATE TABLE GDDBMolClass_GDDBMolClass_Link (
    ID_i int NOT NULL,
    ID_j int NOT NULL,
    ID_Type int NOT NULL,
    Advice varbinary(max) NOT NULL,
    Advice_Ref varbinary(max) NOT NULL
)
GO
CREATE TABLE INZP (
    ss_inzpid int NOT NULL,
    name nvarchar(max),
    zip nvarchar(max)
)
GO
CREATE TABLE IREP (
    irepid int NOT NULL,
    rname nvarchar(max),
    ename nvarchar(max)
)
GO
CREATE TABLE Allergy_Prod_INZP_IREP (
    gddb_prodid int NOT NULL,
    gddb_molid int NOT NULL,
    inzpid int NOT NULL,
    irepid int NOT NULL
)
GO

-- photos, the export to a file, packs, units, forms, manufacturers, basket, medical devices and БАД.
-- IMGPRODS: the product pictures (Library_Dalverex_IMG): OBJ=1 rows link a picture object ID to a product [In].
CREATE TABLE IMGPRODS (
    ID int NOT NULL,
    OBJ int NOT NULL,
    [In] int NOT NULL
)
GO
-- Files: the picture files; Name holds the object id that max() picks, Source the image (PNG/JPEG).
CREATE TABLE Files (
    SlObjectID int NOT NULL,
    Name int NOT NULL,
    Source varbinary(max),
    [Date] datetime
)
GO
-- PRODUIT: the products that Library_Dalverex_Export reads.
CREATE TABLE PRODUIT (
    ID int NOT NULL,
    NOMC nvarchar(255),
    CLUB nvarchar(max),
    OCP nvarchar(50)
)
GO
-- PRELEMENT: the elements (molecules) of a product IP.
CREATE TABLE PRELEMENT (
    IP int NOT NULL,
    IPE int NOT NULL,
    NOM nvarchar(255)
)
GO
-- PACKORG: the packs of a product IP.
CREATE TABLE PACKORG (
    IP int NOT NULL,
    IPO int NOT NULL,
    LIBPACK nvarchar(255),
    CPACK int NOT NULL
)
GO
-- PACKSUBS: the substances of a pack (read by PACKORG.CPACK), PACTLB 'Unite' when no quantity.
CREATE TABLE PACKSUBS (
    IPO int NOT NULL,
    PASUBTR nvarchar(255),
    PACTLB nvarchar(255),
    ORDRE int
)
GO
CREATE TABLE UNITE (
    ID int NOT NULL,
    NOM nvarchar(100)
)
GO
CREATE TABLE CARCAT (
    ID int NOT NULL,
    NOM nvarchar(255)
)
GO
CREATE TABLE FORME (
    ID int NOT NULL,
    NOM nvarchar(255),
    NOM_ABREGE nvarchar(100)
)
GO
-- DT_COMPOSITION: the manufacturers (dtP) and their compositions (Corps).
CREATE TABLE DT_COMPOSITION (
    ID int NOT NULL,
    dtP nvarchar(255),
    Corps nvarchar(max)
)
GO
-- Basket: the products (ProdID) in a client's basket (Name).
CREATE TABLE Basket (
    Name nvarchar(255),
    ProdID int NOT NULL,
    Dat datetime
)
GO
-- LS_Dalverex: the registry of medical devices (Library_Dalverex_MP reads `select *`: ID first).
CREATE TABLE LS_Dalverex (
    ID int NOT NULL,
    Num_reg nvarchar(100),
    Date_reg datetime,
    Date_unreg datetime,
    Name nvarchar(max),
    Company nvarchar(max),
    Address nvarchar(max),
    Code nvarchar(100),
    Class nvarchar(100)
)
GO
-- BAD_Dalverex: the registry of БАД (biologically active food supplements), the same columns as LS_Dalverex.
CREATE TABLE BAD_Dalverex (
    ID int NOT NULL,
    Num_reg nvarchar(100),
    Date_reg datetime,
    Date_unreg datetime,
    Name nvarchar(max),
    Company nvarchar(max),
    Address nvarchar(max),
    Code nvarchar(100),
    Class nvarchar(100)
)
GO
