-- Creates the whole current schema of a CRM database (version 6018) in the connected database.
CREATE SCHEMA ccrm
GO
CREATE SCHEMA ccrm_hr
GO
CREATE SCHEMA ccrm_service
GO
CREATE TABLE ccrm.DBVersion (
    Id int NOT NULL PRIMARY KEY,
    VersionNo int NOT NULL
)
GO
INSERT INTO ccrm.DBVersion (Id, VersionNo) VALUES (1, 6018)
GO
-- C5 module tables
ALTER TABLE ccrm.Company ADD DebtorGroup nvarchar(12) NULL
GO
ALTER TABLE ccrm.Company ADD KPI_LastYear decimal(18,2) NULL
GO
ALTER TABLE ccrm.Company ADD KPI_YTD decimal(18,2) NULL
GO
ALTER TABLE ccrm.Company ADD KPI_YTD_LastYear decimal(18,2) NULL
GO
CREATE TABLE ccrm.Potential (
    PotentialId int NOT NULL CONSTRAINT PK_Potential PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
CREATE TABLE ccrm.PrimRelation (
    PrimRelationId int NOT NULL CONSTRAINT PK_PrimRelation PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
CREATE TABLE ccrm.Calendar (
    PeriodId int NOT NULL CONSTRAINT PK_Calendar PRIMARY KEY,
    [Start] datetime NOT NULL,
    [End] datetime NOT NULL,
    IsYearStart bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.Product (
    ProductId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Product PRIMARY KEY,
    Name nvarchar(100) NOT NULL DEFAULT N'',
    Description nvarchar(255) NULL,
    UnitPrice decimal(18,2) NOT NULL DEFAULT 0,
    Value1 decimal(18,2) NOT NULL DEFAULT 0,
    Value2 decimal(18,2) NOT NULL DEFAULT 0,
    Value3 decimal(18,2) NOT NULL DEFAULT 0,
    Value4 decimal(18,2) NOT NULL DEFAULT 0,
    Account nvarchar(50) NULL,
    ReferenceId nvarchar(50) NOT NULL DEFAULT N'',
    Book nvarchar(50) NULL,
    Discontinued bit NOT NULL DEFAULT 0,
    ProductGroup nvarchar(50) NOT NULL DEFAULT N'',
    FloatingPrice bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.FinC5Invoice (
    InvoiceId int NOT NULL CONSTRAINT PK_FinC5Invoice PRIMARY KEY,
    Attention nvarchar(100) NULL,
    Currency nvarchar(10) NULL,
    [Date] datetime NULL,
    DebtorId nvarchar(50) NULL,
    DebtorName nvarchar(100) NULL,
    DueDate datetime NULL,
    IsVatIncluded bit NOT NULL DEFAULT 0,
    NetAmount decimal(18,2) NOT NULL DEFAULT 0,
    VatAmount decimal(18,2) NOT NULL DEFAULT 0,
    OurReference nvarchar(50) NULL,
    YourReference nvarchar(50) NULL,
    C5InvoiceAux1 nvarchar(100) NULL,
    C5InvoiceAux2 nvarchar(100) NULL,
    C5InvoiceAux3 nvarchar(100) NULL
)
GO
CREATE TABLE ccrm.FinC5InvoiceLine (
    InvoiceId int NOT NULL,
    InvoiceLineId int NOT NULL,
    DeliveryDate datetime NULL,
    ProductId nvarchar(50) NULL,
    ProductGroup nvarchar(50) NULL,
    Description nvarchar(255) NULL,
    Quantity decimal(18,4) NOT NULL DEFAULT 0,
    UnitGrossPrice decimal(18,2) NOT NULL DEFAULT 0,
    DiscountAsPercent decimal(18,2) NOT NULL DEFAULT 0,
    TotalNetAmount decimal(18,2) NOT NULL DEFAULT 0,
    UnitName nvarchar(20) NULL,
    UnitCostPrice decimal(18,2) NOT NULL DEFAULT 0,
    C5LineAux1 nvarchar(100) NULL,
    C5LineAux2 nvarchar(100) NULL,
    C5LineAux3 nvarchar(100) NULL,
    CONSTRAINT PK_FinC5InvoiceLine PRIMARY KEY (InvoiceId, InvoiceLineId)
)
GO
CREATE TABLE ccrm_service.ServiceSchedule (
    ServiceId nvarchar(50) NOT NULL,
    SubId nvarchar(50) NOT NULL,
    Weekdays nvarchar(7) NOT NULL,
    Period int NOT NULL,
    StartingAt datetime NOT NULL,
    CONSTRAINT PK_ServiceSchedule PRIMARY KEY (ServiceId, SubId)
)
GO
