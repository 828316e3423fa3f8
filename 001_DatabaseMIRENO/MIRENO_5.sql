-- Schema of area 5: the classifiers (KFU, nosology/ICD-10, ATC, pharmaco-therapeutic groups) and the diseases.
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
-- Nozology: ICD-10. Lev 0 = chapters ('A00-B99'), 1 = classes ('A00-A09'), 2 = groups ('A04'), 3 = codes ('A04.0');
-- CodeFrom/CodeTo = the first and last 3-character group that the entry covers (for a code: its group).
CREATE TABLE Nozology (
    ICDCode nvarchar(7) NOT NULL,
    Chapter nvarchar(10),
    Name nvarchar(max),
    Lev int NOT NULL,
    CodeFrom nvarchar(3),
    CodeTo nvarchar(3)
)
GO
CREATE TABLE ProductNozology (
    ProdID int NOT NULL,
    ICDCode nvarchar(7) NOT NULL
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
-- REGDATA: the registration data of the products that the ATC and nosology lookups list.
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
