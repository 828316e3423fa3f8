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
