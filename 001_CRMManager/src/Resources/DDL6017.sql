-- Brings a CRM database to version 6017: adds ccrm.Project.AddressName. The upgrade's check finds it and records the version.
IF COL_LENGTH(N'ccrm.Project', N'AddressName') IS NULL
ALTER TABLE ccrm.Project ADD AddressName nvarchar(100) NULL
GO
