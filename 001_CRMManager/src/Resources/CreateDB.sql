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
-- Migrator source tables
CREATE TABLE ccrm.PrimRelation (
    PrimRelationId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
CREATE TABLE ccrm.Company (
    CompanyId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PrimRelationId int NOT NULL,
    Name nvarchar(100) NULL,
    Address1 nvarchar(100) NULL,
    Address2 nvarchar(100) NULL,
    Zip nvarchar(20) NULL,
    City nvarchar(50) NULL,
    Country nvarchar(50) NULL,
    PhoneCode nvarchar(10) NULL,
    Phone nvarchar(30) NULL,
    Fax nvarchar(30) NULL,
    Mail nvarchar(100) NULL,
    Web nvarchar(100) NULL,
    CustomerKey nvarchar(20) NULL,
    TurnOver decimal(18, 2) NULL,
    NumEmployees int NULL,
    TDC_ID int NULL,
    Text nvarchar(max) NULL
)
GO
CREATE TABLE ccrm.Contact (
    ContactId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CompanyId int NOT NULL,
    FirstNames nvarchar(100) NULL,
    LastNames nvarchar(100) NULL,
    FriendlyName nvarchar(50) NULL,
    Title nvarchar(100) NULL,
    Department nvarchar(100) NULL,
    Salutation nvarchar(50) NULL,
    Gender nvarchar(10) NULL,
    Address1 nvarchar(100) NULL,
    Address2 nvarchar(100) NULL,
    Zip nvarchar(20) NULL,
    City nvarchar(50) NULL,
    Country nvarchar(50) NULL,
    PhoneCode nvarchar(10) NULL,
    PhoneDirect nvarchar(30) NULL,
    PhoneMobile nvarchar(30) NULL,
    PhoneHome nvarchar(30) NULL,
    Mail nvarchar(200) NULL,
    PrivateMail nvarchar(200) NULL,
    NoMail bit NOT NULL DEFAULT 0,
    DateOfBirth datetime NULL,
    Text nvarchar(max) NULL
)
GO
CREATE TABLE ccrm.Activity (
    ActivityId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CompanyId int NOT NULL,
    ContactId int NULL,
    TypeId int NOT NULL,
    Subject nvarchar(200) NULL,
    Text nvarchar(max) NULL,
    Category nvarchar(50) NULL,
    Location nvarchar(100) NULL,
    Owner nvarchar(50) NULL,
    StartTime datetime NOT NULL,
    FinishTime datetime NOT NULL,
    Done bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.Document (
    DocumentId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentType nvarchar(4) NOT NULL,
    ParentId int NOT NULL,
    ParentName nvarchar(200) NULL,
    Title nvarchar(200) NULL,
    DocType nvarchar(10) NULL,
    FileName nvarchar(260) NULL,
    Filepath nvarchar(260) NULL,
    Document_Type nvarchar(50) NULL,
    CreatedBy nvarchar(50) NULL,
    CreatedOn datetime NOT NULL
)
GO
CREATE TABLE ccrm.CompanyInfo (
    CompanyInfoId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CompanyId int NOT NULL,
    Text nvarchar(100) NOT NULL,
    Value int NOT NULL DEFAULT 0
)
GO
CREATE TABLE ccrm.Project (
    ProjectId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CompanyId int NOT NULL
)
GO
CREATE TABLE ccrm.[Order] (
    OrderId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CompanyId int NOT NULL
)
GO
CREATE TABLE ccrm.[User] (
    UserId nvarchar(50) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE ccrm.Defaults (
    UserId nvarchar(50) NOT NULL,
    Param nvarchar(50) NOT NULL,
    Val nvarchar(500) NULL,
    PRIMARY KEY (UserId, Param)
)
GO
INSERT INTO ccrm.Defaults (UserId, Param, Val) VALUES ('SYSTEM', 'DocumentFolder', '')
GO
