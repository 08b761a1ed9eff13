-- Brings a CRM database to version 6009: adds ccrm.HelpSeen. The upgrade's check finds it and records the version.
IF OBJECT_ID(N'ccrm.HelpSeen') IS NULL
CREATE TABLE ccrm.HelpSeen (
    UserId nvarchar(50) NOT NULL,
    HelpId int NOT NULL,
    CONSTRAINT PK_HelpSeen PRIMARY KEY (UserId, HelpId)
)
GO
