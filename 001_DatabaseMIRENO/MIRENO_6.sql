-- Schema of the therapy checks (interactions, precautions, duplicate therapy, cross-allergy, diseases).
CREATE SCHEMA prec82
GO
CREATE SCHEMA Pharm
GO
-- QueryService: the molecules of a product (TypeId is the weight), their names, and their MNN (the ids the checks compare).
CREATE TABLE Prod_Mol (
    ProdId int NOT NULL,
    MolId int NOT NULL,
    TypeId int NOT NULL
)
GO
CREATE TABLE Mol_Name (
    MolId int NOT NULL,
    TypeId int NOT NULL,
    Name nvarchar(max)
)
GO
CREATE TABLE Mol_MNN (
    MolId int NOT NULL,
    MnnId int NOT NULL,
    MnnName varbinary(max) NOT NULL,
    MnnNameTxt nvarchar(max),
    TypeId int NOT NULL
)
GO
-- Interactions of two MNN (MI1ID/MI2ID = Mol_MNN.MnnId); the texts are encrypted.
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
-- Precautions of two MNN (G1/G2 = Mol_MNN.MnnId).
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
-- Diseases (Health.HealthIssue) and the advice for a disease and an MNN (ID_Prod_Subst = Mol_MNN.MnnId).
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
-- Allergy.AllergyItem: classes with an encrypted name.
CREATE TABLE INPClass (
    ClId int NOT NULL,
    Name varbinary(max) NOT NULL
)
GO
