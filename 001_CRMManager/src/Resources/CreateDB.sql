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
