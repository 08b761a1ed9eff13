-- Brings a CRM database to version 6014: adds ccrm_service.Service. The upgrade's check finds it and records the version.
IF OBJECT_ID(N'ccrm_service.Service') IS NULL
CREATE TABLE ccrm_service.Service (
    ServiceId nvarchar(50) NOT NULL CONSTRAINT PK_Service PRIMARY KEY,
    Configuration nvarchar(max) NULL
)
GO
