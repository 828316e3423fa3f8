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
