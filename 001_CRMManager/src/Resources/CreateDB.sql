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
CREATE TABLE ccrm.[User] (
    UserId nvarchar(50) NOT NULL CONSTRAINT PK_User PRIMARY KEY,
    FirstName nvarchar(50) NULL,
    LastName nvarchar(50) NULL,
    Mail nvarchar(100) NULL,
    IsActive bit NOT NULL DEFAULT 1
)
GO
CREATE TABLE ccrm.Country (
    CountryCode nvarchar(3) NOT NULL CONSTRAINT PK_Country PRIMARY KEY,
    Name nvarchar(50) NOT NULL,
    PhoneCode nvarchar(10) NULL
)
GO
INSERT INTO ccrm.Country (CountryCode, Name, PhoneCode) VALUES
    (N'DNK', N'Denmark', N'45'), (N'SWE', N'Sweden', N'46'), (N'NOR', N'Norway', N'47'),
    (N'FIN', N'Finland', N'358'), (N'ISL', N'Iceland', N'354'), (N'DEU', N'Germany', N'49'),
    (N'NLD', N'Netherlands', N'31'), (N'FRA', N'France', N'33'), (N'GBR', N'United Kingdom', N'44'),
    (N'USA', N'United States', N'1')
GO
CREATE TABLE ccrm.Company (
    CompanyId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Company PRIMARY KEY,
    Name nvarchar(100) NOT NULL DEFAULT N'',
    Department nvarchar(100) NULL,
    Address1 nvarchar(100) NULL,
    Address2 nvarchar(100) NULL,
    Zip nvarchar(20) NULL,
    City nvarchar(50) NULL,
    State nvarchar(50) NULL,
    Country nvarchar(3) NULL,
    PhoneCode nvarchar(10) NULL,
    Phone nvarchar(30) NULL,
    Fax nvarchar(30) NULL,
    Mail nvarchar(100) NULL,
    Web nvarchar(100) NULL,
    Text nvarchar(max) NULL,
    CustomerKey nvarchar(50) NULL,
    CVR nvarchar(20) NULL,
    BankAccount nvarchar(50) NULL,
    PrimRelationId int NOT NULL DEFAULT 0,
    PotentialId int NOT NULL DEFAULT 0,
    Priority int NOT NULL DEFAULT 0,
    TDC_ID int NULL,
    NumEmployees int NULL,
    TurnOver decimal(18,2) NULL,
    FaktanetId int NULL,
    AdProtection bit NOT NULL DEFAULT 0,
    Owner nvarchar(50) NULL,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL DEFAULT GETDATE(),
    ChangedBy nvarchar(50) NULL,
    ChangedOn datetime NULL
)
GO
CREATE TABLE ccrm.Contact (
    ContactId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Contact PRIMARY KEY,
    FirstNames nvarchar(100) NULL,
    LastNames nvarchar(100) NULL,
    FriendlyName nvarchar(100) NULL,
    Salutation nvarchar(50) NULL,
    Title nvarchar(100) NULL,
    Department nvarchar(100) NULL,
    Gender nvarchar(10) NULL,
    DateOfBirth datetime NULL,
    Address1 nvarchar(100) NULL,
    Address2 nvarchar(100) NULL,
    Zip nvarchar(20) NULL,
    City nvarchar(50) NULL,
    Country nvarchar(3) NULL,
    Mail nvarchar(100) NULL,
    PrivateMail nvarchar(100) NULL,
    NoMail bit NOT NULL DEFAULT 0,
    PhoneCode nvarchar(10) NULL,
    PhoneDirect nvarchar(30) NULL,
    PhoneMobile nvarchar(30) NULL,
    PhoneHome nvarchar(30) NULL,
    Text nvarchar(max) NULL,
    Owner nvarchar(50) NULL,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL DEFAULT GETDATE(),
    ChangedBy nvarchar(50) NULL,
    ChangedOn datetime NULL
)
GO
CREATE TABLE ccrm.Occupation (
    CompanyId int NOT NULL CONSTRAINT FK_Occupation_Company REFERENCES ccrm.Company (CompanyId),
    ContactId int NOT NULL CONSTRAINT FK_Occupation_Contact REFERENCES ccrm.Contact (ContactId),
    Title nvarchar(100) NULL,
    Department nvarchar(100) NULL,
    Mail nvarchar(100) NULL,
    PhoneDirect nvarchar(30) NULL,
    CONSTRAINT PK_Occupation PRIMARY KEY (CompanyId, ContactId)
)
GO
CREATE TABLE ccrm.Project (
    ProjectId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Project PRIMARY KEY,
    CompanyId int NOT NULL DEFAULT 0,
    Name nvarchar(100) NOT NULL DEFAULT N'',
    AddressName nvarchar(100) NULL,
    Owner nvarchar(50) NULL,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL DEFAULT GETDATE()
)
GO
CREATE TABLE ccrm.Activity (
    ActivityId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Activity PRIMARY KEY,
    CompanyId int NOT NULL DEFAULT 0,
    ContactId int NOT NULL DEFAULT 0,
    ProjectId int NOT NULL DEFAULT 0,
    CampaignId int NOT NULL DEFAULT 0,
    PositionId int NOT NULL DEFAULT 0,
    TypeId int NOT NULL DEFAULT 0,
    Subject nvarchar(200) NULL,
    Text nvarchar(max) NULL,
    Category nvarchar(50) NULL,
    Location nvarchar(50) NULL,
    StartTime datetime NULL,
    FinishTime datetime NULL,
    Done bit NOT NULL DEFAULT 0,
    Owner nvarchar(50) NULL,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL DEFAULT GETDATE()
)
GO
CREATE TABLE ccrm.Links (
    LinkId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Links PRIMARY KEY,
    FromId int NOT NULL,
    FromType nvarchar(4) NOT NULL,
    ToId int NOT NULL,
    ToType nvarchar(4) NOT NULL,
    RelationName nvarchar(50) NULL,
    Text nvarchar(max) NULL,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL DEFAULT GETDATE()
)
GO
CREATE TABLE ccrm.Document (
    DocumentId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Document PRIMARY KEY,
    ParentId int NOT NULL DEFAULT 0,
    ParentType nvarchar(4) NOT NULL,
    ParentName nvarchar(200) NULL,
    DocType nvarchar(10) NULL,
    DocClass nvarchar(50) NULL,
    Document_Type nvarchar(50) NULL,
    Title nvarchar(200) NULL,
    FileName nvarchar(260) NULL,
    Filepath nvarchar(260) NULL,
    MailId nvarchar(200) NULL,
    InOutbound nvarchar(10) NULL,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL DEFAULT GETDATE()
)
GO
CREATE TABLE ccrm.Defaults (
    UserId nvarchar(50) NOT NULL,
    Param nvarchar(50) NOT NULL,
    Val nvarchar(255) NULL,
    CONSTRAINT PK_Defaults PRIMARY KEY (UserId, Param)
)
GO
INSERT INTO ccrm.Defaults (UserId, Param, Val) VALUES (N'SYSTEM', N'ForecastWeighting', N'AllScore')
GO
CREATE TABLE ccrm.CompanyNace (
    CompanyId int NOT NULL,
    NaceCode nvarchar(10) NOT NULL,
    CONSTRAINT PK_CompanyNace PRIMARY KEY (CompanyId, NaceCode)
)
GO
CREATE TABLE ccrm.OrderDetail (
    OrderDetailId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_OrderDetail PRIMARY KEY,
    OrderId int NOT NULL DEFAULT 0,
    PeriodId int NOT NULL DEFAULT 0,
    Completed bit NOT NULL DEFAULT 0,
    Lost bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.HelpSeen (
    UserId nvarchar(50) NOT NULL,
    HelpId int NOT NULL,
    CONSTRAINT PK_HelpSeen PRIMARY KEY (UserId, HelpId)
)
GO
CREATE TABLE ccrm_hr.HR_Process (
    ProcessId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_HR_Process PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO
CREATE TABLE ccrm.OrderLineDimension1 (
    DimensionId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_OrderLineDimension1 PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
CREATE TABLE ccrm.CampaignAcceptReason (
    ReasonId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CampaignAcceptReason PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO
CREATE TABLE ccrm_hr.HR_CvItem (
    CvItemId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_HR_CvItem PRIMARY KEY,
    ContactId int NOT NULL,
    Text nvarchar(max) NULL
)
GO
CREATE TABLE ccrm_service.Service (
    ServiceId nvarchar(50) NOT NULL CONSTRAINT PK_Service PRIMARY KEY,
    Configuration nvarchar(max) NULL
)
GO
CREATE TABLE ccrm_hr.FreelanceStatus (
    StatusId int NOT NULL CONSTRAINT PK_FreelanceStatus PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
-- Migrator source tables
CREATE TABLE ccrm.PrimRelation (
    PrimRelationId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_PrimRelation PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
CREATE TABLE ccrm.[Order] (
    OrderId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Order PRIMARY KEY,
    CompanyId int NOT NULL DEFAULT 0
)
GO
INSERT INTO ccrm.Defaults (UserId, Param, Val) VALUES (N'SYSTEM', N'DocumentFolder', N'')
GO
-- Merge procedures and tables
CREATE TABLE ccrm.Campaign (
    CampaignId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Campaign PRIMARY KEY,
    Name nvarchar(100) NOT NULL DEFAULT N'',
    Text nvarchar(max) NULL,
    TargetDate datetime NULL,
    Done bit NOT NULL DEFAULT 0,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL DEFAULT GETDATE()
)
GO
CREATE TABLE ccrm.CampaignTarget (
    CampaignTargetId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CampaignTarget PRIMARY KEY,
    CampaignId int NOT NULL,
    ContactId int NOT NULL DEFAULT 0,
    CompanyId int NOT NULL DEFAULT 0,
    Touched datetime NULL,
    FirstCall datetime NULL,
    Excluded bit NOT NULL DEFAULT 0,
    ActionOwner nvarchar(50) NULL,
    Assigned bit NOT NULL DEFAULT 0,
    Comments nvarchar(max) NULL,
    ActivityId int NOT NULL DEFAULT 0,
    LeadRating int NOT NULL DEFAULT 0,
    Participating bit NOT NULL DEFAULT 0,
    AcceptReasonId int NOT NULL DEFAULT 0,
    RejectReasonId int NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.CompanyInfo (
    CompanyInfoId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CompanyInfo PRIMARY KEY,
    CompanyId int NOT NULL,
    Text nvarchar(100) NOT NULL,
    ChangedOn datetime NOT NULL DEFAULT GETDATE(),
    ChangedBy nvarchar(50) NOT NULL DEFAULT N'',
    Value int NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.ContactInfo (
    ContactInfoId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ContactInfo PRIMARY KEY,
    ContactId int NOT NULL,
    CompanyId int NOT NULL DEFAULT 0,
    Text nvarchar(100) NOT NULL,
    ChangedOn datetime NOT NULL DEFAULT GETDATE(),
    ChangedBy nvarchar(50) NOT NULL DEFAULT N'',
    Value int NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.ProjectInfo (
    ProjectInfoId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ProjectInfo PRIMARY KEY,
    ProjectId int NOT NULL,
    Text nvarchar(100) NOT NULL,
    ChangedOn datetime NOT NULL DEFAULT GETDATE(),
    ChangedBy nvarchar(50) NOT NULL DEFAULT N'',
    Value int NOT NULL DEFAULT 0
)
GO
CREATE PROCEDURE ccrm.spNewCompany @Name nvarchar(100), @CreatedBy nvarchar(50), @Owner nvarchar(50), @Country nvarchar(3)
AS
INSERT INTO ccrm.Company (Name, CreatedBy, Owner, Country) VALUES (@Name, @CreatedBy, @Owner, @Country)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE ccrm.spNewContactOnCompany @FirstNames nvarchar(100), @LastNames nvarchar(100), @CreatedBy nvarchar(50),
    @Owner nvarchar(50), @CompanyId int, @Country nvarchar(3)
AS
DECLARE @ContactId int
INSERT INTO ccrm.Contact (FirstNames, LastNames, CreatedBy, Owner, Country) VALUES (@FirstNames, @LastNames, @CreatedBy, @Owner, @Country)
SET @ContactId = SCOPE_IDENTITY()
IF @CompanyId <> 0
    INSERT INTO ccrm.Occupation (CompanyId, ContactId) VALUES (@CompanyId, @ContactId)
SELECT @ContactId
GO
CREATE PROCEDURE ccrm.spNewProjectOnCompany @Name nvarchar(100), @CreatedBy nvarchar(50), @Owner nvarchar(50), @CompanyId int
AS
INSERT INTO ccrm.Project (Name, CreatedBy, Owner, CompanyId) VALUES (@Name, @CreatedBy, @Owner, @CompanyId)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE ccrm.spNewCampaign @Name nvarchar(100), @CreatedBy nvarchar(50)
AS
INSERT INTO ccrm.Campaign (Name, CreatedBy) VALUES (@Name, @CreatedBy)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE ccrm.spNewActivity @CompanyId int, @ContactId int, @ProjectId int, @CampaignId int, @PositionId int, @TypeId int,
    @Subject nvarchar(200), @StartTime datetime, @FinishTime datetime, @CreatedBy nvarchar(50), @Owner nvarchar(50)
AS
INSERT INTO ccrm.Activity (CompanyId, ContactId, ProjectId, CampaignId, PositionId, TypeId, Subject, StartTime, FinishTime, CreatedBy, Owner)
VALUES (@CompanyId, @ContactId, @ProjectId, @CampaignId, @PositionId, @TypeId, @Subject, @StartTime, @FinishTime, @CreatedBy, @Owner)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE ccrm.InsertCompanyInfo @CompanyId int, @Text nvarchar(100), @ChangedOn datetime, @ChangedBy nvarchar(50), @Value int
AS
INSERT INTO ccrm.CompanyInfo (CompanyId, Text, ChangedOn, ChangedBy, Value) VALUES (@CompanyId, @Text, @ChangedOn, @ChangedBy, @Value)
GO
CREATE PROCEDURE ccrm.InsertContactInfo @ContactId int, @Text nvarchar(100), @ChangedOn datetime, @ChangedBy nvarchar(50), @Value int, @CompanyId int
AS
INSERT INTO ccrm.ContactInfo (ContactId, Text, ChangedOn, ChangedBy, Value, CompanyId) VALUES (@ContactId, @Text, @ChangedOn, @ChangedBy, @Value, @CompanyId)
GO
CREATE PROCEDURE ccrm.InsertProjectInfo @ProjectId int, @Text nvarchar(100), @ChangedOn datetime, @ChangedBy nvarchar(50), @Value int
AS
INSERT INTO ccrm.ProjectInfo (ProjectId, Text, ChangedOn, ChangedBy, Value) VALUES (@ProjectId, @Text, @ChangedOn, @ChangedBy, @Value)
GO
