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
-- Old-CRM import target tables
ALTER TABLE ccrm.PrimRelation ADD SortOrder int NULL
GO
ALTER TABLE ccrm.[Order] ADD ProjectId int NULL, ContactId int NULL, SalesStageId int NULL, PeriodId int NULL, OrderStatusId int NULL, Heading nvarchar(100) NULL,
    DeliveryTermId int NULL, PaymentTermId int NULL, DeliveryTermOverride bit NULL, PaymentTermOverride bit NULL, Comments nvarchar(max) NULL,
    CommentsInternal nvarchar(max) NULL, CreatedOn datetime NULL, ChangedOn datetime NULL, CreatedBy nvarchar(50) NULL, ChangedBy nvarchar(50) NULL,
    Owner nvarchar(50) NULL, TemplateFile nvarchar(255) NULL, CampaignId int NULL, DateSuggestedLaunch datetime NULL, DateForecasted datetime NULL,
    DateOffered datetime NULL, DateValidTo datetime NULL, DateOrdered datetime NULL, DateInvoiced datetime NULL, DatePaid datetime NULL,
    InvoiceId nvarchar(50) NULL, StatusString nvarchar(50) NULL
GO
ALTER TABLE ccrm.Campaign ADD ChangedOn datetime NULL, ChangedBy nvarchar(50) NULL, Executed bit NULL, Media nvarchar(8) NULL, Script nvarchar(max) NULL,
    Criteria nvarchar(max) NULL, TargetKind nvarchar(8) NULL, OnReview bit NULL, EventStart datetime NULL, EventEnd datetime NULL,
    EventAddress1 nvarchar(80) NULL, EventAddress2 nvarchar(80) NULL, EventAddress3 nvarchar(80) NULL, EventAddress4 nvarchar(80) NULL,
    EventContact nvarchar(50) NULL, Personal bit NULL, PoolId nvarchar(4) NULL, PoolPriority nvarchar(1) NULL
GO
ALTER TABLE ccrm.[User] ADD ManagerId nvarchar(50) NULL, HasBudget bit NULL, Assignable bit NULL, PhoneMobile nvarchar(30) NULL, PhoneHome nvarchar(30) NULL,
    PhoneDirect nvarchar(30) NULL, FaxDirect nvarchar(30) NULL, Address1 nvarchar(100) NULL, Address2 nvarchar(100) NULL, Zip nvarchar(20) NULL, City nvarchar(50) NULL,
    State nvarchar(20) NULL, Country nvarchar(3) NULL, PhoneCode nvarchar(10) NULL, TeamId int NULL, RolePart nvarchar(50) NULL, Authority int NULL
GO
ALTER TABLE ccrm.Company ADD VisitAddress nvarchar(100) NULL, StatusId int NULL, ImportKey nvarchar(20) NULL, TopOrg bit NULL, TDC_Renewal datetime NULL,
    AuditDate datetime NULL, AuditUser nvarchar(50) NULL, PNo int NULL, CompanyType nvarchar(20) NULL, CompanyForm nvarchar(20) NULL, PaymentTermId int NULL,
    DeliveryTermId int NULL, DefaultDiscount float NULL, DefaultCurrency nvarchar(3) NULL
GO
ALTER TABLE ccrm.Contact ADD ContactTypeId int NULL, ImportKey nvarchar(20) NULL, SSN nvarchar(50) NULL, AuditDate datetime NULL, AuditUser nvarchar(50) NULL,
    Photo varbinary(max) NULL
GO
ALTER TABLE ccrm.Occupation ADD FunctionId int NULL, ManagerId int NULL, PhoneExt nvarchar(10) NULL, FaxDirect nvarchar(30) NULL, FunctionInternal nvarchar(100) NULL,
    IsCurrent bit NULL, FromDate datetime NULL, ToDate datetime NULL, NumReferring int NULL, CompanyName nvarchar(100) NULL
GO
ALTER TABLE ccrm.Project ADD PriorityId int NULL, ContractDate datetime NULL, PeriodId int NULL, ChangedOn datetime NULL, ChangedBy nvarchar(50) NULL,
    Goal nvarchar(max) NULL, Budget decimal(18, 2) NULL, Forecast decimal(18, 2) NULL, Realised decimal(18, 2) NULL, Weight decimal(18, 4) NULL, Closed bit NULL,
    ProjectKey nvarchar(20) NULL, LocationCode nvarchar(20) NULL, Confidential bit NULL, CampaignId int NULL, LeadRating nvarchar(10) NULL, WonLost nvarchar(10) NULL,
    WLReason nvarchar(50) NULL, ProjectTypeId nvarchar(10) NULL, T1Date datetime NULL, T1 bit NULL, T1User nvarchar(50) NULL, T2Date datetime NULL, T2 bit NULL,
    T2User nvarchar(50) NULL, T3Date datetime NULL, T3 bit NULL, T3User nvarchar(50) NULL, T4Date datetime NULL, T4 bit NULL, T4User nvarchar(50) NULL,
    T5Date datetime NULL, T5 bit NULL, T5User nvarchar(50) NULL
GO
ALTER TABLE ccrm.Activity ADD ChangedOn datetime NULL, ChangedBy nvarchar(50) NULL, WizGen bit NULL, MarkedStatus smallint NULL, HrProcessId int NULL,
    NextActivityId int NULL, AllDay bit NULL, FreeBusyStatus smallint NULL, IsTimeTrack bit NULL, RowType int NULL
GO
ALTER TABLE ccrm.CompanyNace ADD NaceText nvarchar(200) NULL, IsPrimary bit NULL
GO
ALTER TABLE ccrm.OrderDetail ADD Account nvarchar(20) NULL, Owner nvarchar(50) NULL, Status nvarchar(8) NULL, Amount decimal(18, 2) NULL, Cost1 decimal(18, 2) NULL,
    Cost2 decimal(18, 2) NULL, Comm1 decimal(18, 2) NULL, Comm2 decimal(18, 2) NULL, Weight float NULL, Number float NULL, ItemName nvarchar(100) NULL,
    ProductId int NULL, Discount float NULL, ListPrice decimal(18, 2) NULL, DiscUnitPrice decimal(18, 2) NULL, Approved bit NULL, Frozen bit NULL,
    AddOn decimal(18, 2) NULL, Repeats int NULL, LocalAmount decimal(18, 2) NULL, LocalCurrency nvarchar(3) NULL, LocalRate float NULL, ForecastId int NULL,
    CommentId int NULL
GO
CREATE TABLE ccrm.Potential (PotentialId int NOT NULL PRIMARY KEY, Name nvarchar(50) NOT NULL, SortOrder int NULL)
GO
CREATE TABLE ccrm.CompanyInfoSource (Id int NOT NULL PRIMARY KEY, ParentId int NULL, Text nvarchar(100) NULL)
GO
CREATE TABLE ccrm.ContactInfoSource (Id int NOT NULL PRIMARY KEY, ParentId int NULL, Text nvarchar(100) NULL)
GO
CREATE TABLE ccrm.CompanyUrl (CompanyId int NOT NULL, Url nvarchar(128) NULL, IsDefault bit NULL)
GO
CREATE TABLE ccrm.CompanyOrganization (ParentId int NOT NULL, ChildId int NOT NULL, OwnerShare float NULL)
GO
CREATE TABLE ccrm.ContactType (ContactTypeId int NOT NULL PRIMARY KEY, Name nvarchar(50) NULL, Description nvarchar(100) NULL, Rank int NULL)
GO
CREATE TABLE ccrm.ContactFunction (FunctionId int NOT NULL PRIMARY KEY, Name nvarchar(50) NULL, Rank int NULL)
GO
CREATE TABLE ccrm.ContactTeam (ContactId int NOT NULL, UserId nvarchar(50) NOT NULL, RolePart nvarchar(50) NULL)
GO
CREATE TABLE ccrm.ProjectType (ProjectTypeId nvarchar(10) NOT NULL PRIMARY KEY, Name nvarchar(50) NULL)
GO
CREATE TABLE ccrm.ProjectTeam (ProjectId int NOT NULL, UserId nvarchar(50) NOT NULL, RolePart nvarchar(50) NULL)
GO
CREATE TABLE ccrm.ProjectRelationName (RelationName nvarchar(50) NOT NULL PRIMARY KEY, Description nvarchar(100) NULL)
GO
CREATE TABLE ccrm.ProjectRelation (ProjectId int NOT NULL, CompanyId int NULL, ContactId int NULL, RelationName nvarchar(50) NULL, Description nvarchar(100) NULL)
GO
CREATE TABLE ccrm.RolePart (Name nvarchar(50) NOT NULL PRIMARY KEY)
GO
CREATE TABLE ccrm.ProjectRoles (ProjectId int NOT NULL, ContactId int NOT NULL, RolePart nvarchar(50) NULL, Bias int NULL)
GO
CREATE TABLE ccrm.Contract (ContractId int NOT NULL PRIMARY KEY, Name nvarchar(100) NULL, CompanyId int NULL, Owner nvarchar(50) NULL, StartDate datetime NULL,
    EndDate datetime NULL, RenewalDate datetime NULL, SignerCustomer nvarchar(100) NULL, SignerSelf nvarchar(50) NULL, CreatedOn datetime NULL,
    ChangedOn datetime NULL, CreatedBy nvarchar(50) NULL, ChangedBy nvarchar(50) NULL, Text nvarchar(max) NULL, ContractKey nvarchar(20) NULL, Closed bit NULL)
GO
CREATE TABLE ccrm.Account (AccountId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Account nvarchar(20) NULL, Description nvarchar(100) NULL, AccountNo nvarchar(20) NULL)
GO
CREATE TABLE ccrm.Product (ProductId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(100) NULL, Description nvarchar(200) NULL, UnitPrice decimal(18, 2) NULL,
    Value1 decimal(18, 2) NULL, Value2 decimal(18, 2) NULL, Value3 decimal(18, 2) NULL, Value4 decimal(18, 2) NULL, Account nvarchar(20) NULL,
    ReferenceId nvarchar(50) NULL, Book nvarchar(50) NULL, Discontinued bit NULL)
GO
CREATE TABLE ccrm.OrderStatus (OrderStatusId int NOT NULL PRIMARY KEY, Name nvarchar(50) NULL, Weight float NULL)
GO
CREATE PROCEDURE ccrm.spMigrateInsertOrder
    @CompanyId int, @ProjectId int, @ContactId int, @PeriodId int, @OrderStatusId int, @Heading nvarchar(100), @DeliveryTermId int,
    @PaymentTermId int, @DeliveryTermOverride bit, @PaymentTermOverride bit, @Comments nvarchar(max), @CommentsInternal nvarchar(max),
    @CreatedBy varchar(50), @ChangedBy varchar(50), @Owner varchar(50), @TemplateFile varchar(255), @CampaignId int, @InvoiceId nvarchar(50),
    @StatusString nvarchar(50), @CreatedOn datetime, @ChangedOn datetime, @DateSuggestedLaunch datetime, @DateForecasted datetime,
    @DateOffered datetime, @DateValidTo datetime, @DateOrdered datetime, @DateInvoiced datetime, @DatePaid datetime, @New_Id int OUTPUT
AS
BEGIN
    INSERT INTO ccrm.[Order] (CompanyId, ProjectId, ContactId, PeriodId, OrderStatusId, Heading, DeliveryTermId, PaymentTermId, DeliveryTermOverride,
        PaymentTermOverride, Comments, CommentsInternal, CreatedBy, ChangedBy, Owner, TemplateFile, CampaignId, InvoiceId, StatusString, CreatedOn,
        ChangedOn, DateSuggestedLaunch, DateForecasted, DateOffered, DateValidTo, DateOrdered, DateInvoiced, DatePaid)
    VALUES (@CompanyId, @ProjectId, @ContactId, @PeriodId, @OrderStatusId, @Heading, @DeliveryTermId, @PaymentTermId, @DeliveryTermOverride,
        @PaymentTermOverride, @Comments, @CommentsInternal, @CreatedBy, @ChangedBy, @Owner, @TemplateFile, @CampaignId, @InvoiceId, @StatusString,
        @CreatedOn, @ChangedOn, @DateSuggestedLaunch, @DateForecasted, @DateOffered, @DateValidTo, @DateOrdered, @DateInvoiced, @DatePaid)
    SET @New_Id = SCOPE_IDENTITY()
END
GO
CREATE TABLE ccrm.DocumentType (TypeName nvarchar(50) NOT NULL PRIMARY KEY)
GO
CREATE TABLE ccrm.Pool (PoolId nvarchar(4) NOT NULL PRIMARY KEY, Description nvarchar(100) NULL)
GO
CREATE TABLE ccrm.PoolTargets (PoolId nvarchar(4) NOT NULL, CompanyId int NOT NULL, LastCall datetime NULL, SignedOut bit NULL, SignedOutCampaignId int NULL,
    Rating int NULL)
GO
CREATE TABLE ccrm.CampaignActionDefinition (ActionId int IDENTITY(1,1) NOT NULL PRIMARY KEY, CampaignId int NOT NULL, SlotNumber int NOT NULL,
    Name nvarchar(50) NULL, Description nvarchar(100) NULL, ActionType int NULL)
GO
CREATE TABLE ccrm.CampaignTargetAction (CampaignId int NOT NULL, ContactId int NOT NULL, CompanyId int NOT NULL, ActionId int NOT NULL, PlannedDate datetime NULL,
    DoneDate datetime NULL, Comment nvarchar(200) NULL)
GO
CREATE TABLE ccrm.ActivityContacts (ActivityId int NOT NULL, ContactId int NOT NULL)
GO
CREATE TABLE ccrm.ActivityParticipant (ActivityId int NOT NULL, UserId nvarchar(50) NOT NULL, RolePart nvarchar(50) NULL, PRIMARY KEY (ActivityId, UserId))
GO
CREATE TABLE ccrm.Calendar (PeriodId int NOT NULL PRIMARY KEY, StartTime datetime NULL, EndTime datetime NULL, MonthLabel nvarchar(20) NULL, Quarter int NULL,
    QuarterLabel nvarchar(20) NULL, YearLabel nvarchar(20) NULL, PeriodLabel nvarchar(20) NULL, IsYearStart bit NULL)
GO
CREATE TABLE ccrm.Ejerlav (Kode int NOT NULL PRIMARY KEY, Betegnelse nvarchar(100) NULL, RegionsKode int NULL, RegionsNavn nvarchar(100) NULL,
    KommuneKode int NULL, KommuneNavn nvarchar(100) NULL, IndleveringsNr nvarchar(10) NULL, Retskreds nvarchar(100) NULL)
GO
CREATE TABLE ccrm.Matrikel (ProjectId int NOT NULL, Ejerlav int NOT NULL, MatrikelNr nvarchar(20) NOT NULL, Area int NULL, BuildingArea int NULL,
    Address nvarchar(100) NULL, Zip nvarchar(20) NULL, City nvarchar(50) NULL, OwnerName nvarchar(100) NULL, OwnerAddress nvarchar(100) NULL,
    OwnerZip nvarchar(20) NULL, OwnerCity nvarchar(50) NULL, OwnerState nvarchar(20) NULL, OwnerCountry nvarchar(50) NULL, OwnerPhone nvarchar(30) NULL,
    OwnerEmail nvarchar(128) NULL, IsPrimary bit NULL, KommuneNavn nvarchar(100) NULL, RegionsNavn nvarchar(100) NULL, Retskreds nvarchar(100) NULL,
    IndleveringsNr nvarchar(10) NULL)
GO
CREATE TABLE ccrm_hr.HR_StageType (StageId int NOT NULL PRIMARY KEY, Name nvarchar(50) NULL, Description nvarchar(100) NULL)
GO
CREATE TABLE ccrm_hr.HR_Position (PositionId int NOT NULL PRIMARY KEY, ReferenceNo nvarchar(20) NULL, CompanyId int NULL, Name nvarchar(100) NULL,
    Text nvarchar(max) NULL, TargetDate datetime NULL, Owner nvarchar(50) NULL, Closed bit NULL, ChangedOn datetime NULL, CreatedOn datetime NULL,
    ChangedBy nvarchar(50) NULL, CreatedBy nvarchar(50) NULL, WLink nvarchar(128) NULL, PositionKey nvarchar(20) NULL, T1 bit NULL, T2 bit NULL,
    T3 bit NULL, T4 bit NULL, T5 bit NULL, T1Date datetime NULL, T2Date datetime NULL, T3Date datetime NULL, T4Date datetime NULL, T5Date datetime NULL,
    T1User nvarchar(50) NULL, T2User nvarchar(50) NULL, T3User nvarchar(50) NULL, T4User nvarchar(50) NULL, T5User nvarchar(50) NULL,
    PositionCountTotal int NULL, PositionCountCompleted int NULL)
GO
CREATE TABLE ccrm_hr.HR_PositionInfo (PositionId int NOT NULL, Text nvarchar(max) NULL, ChangedOn datetime NULL, ChangedBy nvarchar(50) NULL, Amount float NULL)
GO
CREATE TABLE ccrm_hr.HR_Applicant (ContactId int NOT NULL PRIMARY KEY, CvText nvarchar(max) NULL, NoteText nvarchar(max) NULL, ConfiText nvarchar(max) NULL,
    CreatedOn datetime NULL, ChangedOn datetime NULL, CreatedBy nvarchar(50) NULL, ChangedBy nvarchar(50) NULL, Owner nvarchar(50) NULL,
    Renewed datetime NULL, P1 smallint NULL, P2 smallint NULL, P3 smallint NULL, P4 smallint NULL, P5 smallint NULL, P6 smallint NULL, P7 smallint NULL,
    P8 smallint NULL, P9 smallint NULL, P10 smallint NULL, P11 smallint NULL, P12 smallint NULL, P13 smallint NULL, P14 smallint NULL, P15 smallint NULL,
    InternalStatus nvarchar(12) NULL, JobStatus nvarchar(12) NULL, SalaryFixed decimal(18, 2) NULL, SalaryVar decimal(18, 2) NULL,
    SalaryPension decimal(18, 2) NULL, FreelanceStatusId int NULL)
GO
CREATE TABLE ccrm_hr.HR_PersonOnPosition (ContactId int NOT NULL, PositionId int NOT NULL, StageId int NULL, Comment nvarchar(200) NULL)
GO
