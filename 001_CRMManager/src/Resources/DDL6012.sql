-- Brings a CRM database to version 6012: adds ccrm.CampaignAcceptReason. The upgrade's check finds it and records the version.
IF OBJECT_ID(N'ccrm.CampaignAcceptReason') IS NULL
CREATE TABLE ccrm.CampaignAcceptReason (
    ReasonId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CampaignAcceptReason PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO
