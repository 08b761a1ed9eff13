-- Brings a CRM database to version 6010: adds ccrm_hr.HR_Process. The upgrade's check finds it and records the version.
IF OBJECT_ID(N'ccrm_hr.HR_Process') IS NULL
CREATE TABLE ccrm_hr.HR_Process (
    ProcessId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_HR_Process PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO
