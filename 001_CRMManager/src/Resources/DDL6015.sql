-- Brings a CRM database to version 6015: adds ccrm_hr.FreelanceStatus. The upgrade's check finds it and records the version.
IF OBJECT_ID(N'ccrm_hr.FreelanceStatus') IS NULL
CREATE TABLE ccrm_hr.FreelanceStatus (
    StatusId int NOT NULL CONSTRAINT PK_FreelanceStatus PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
