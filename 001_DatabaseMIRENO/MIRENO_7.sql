-- Area 7: photos, the export to a file, packs, units, forms, manufacturers, basket, medical devices and БАД.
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
-- PRELEMENT: the elements (molecules) of a product IP, their form and dose QTE, unit id UNITE and quantity per pack PARPACK.
CREATE TABLE PRELEMENT (
    IP int NOT NULL,
    IPE int NOT NULL,
    NOM nvarchar(255),
    IFORME int NOT NULL,
    QTE nvarchar(50),
    UNITE nvarchar(50) NOT NULL,
    PARPACK nvarchar(50)
)
GO
-- PACKORG: the packs of a product IP; UNITE is a UNITE.ID or 'Unite', PARPACK '0' when the pack is counted by unit.
CREATE TABLE PACKORG (
    IP int NOT NULL,
    IPO int NOT NULL,
    LIBPACK nvarchar(255),
    CPACK int NOT NULL,
    QTE nvarchar(50),
    UNITE nvarchar(50) NOT NULL,
    PARPACK nvarchar(50)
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
