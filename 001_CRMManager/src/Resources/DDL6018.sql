-- Brings a CRM database to version 6018: adds ccrm.Company.AdProtection. The upgrade's check finds it and records the version.
IF COL_LENGTH(N'ccrm.Company', N'AdProtection') IS NULL
ALTER TABLE ccrm.Company ADD AdProtection bit NOT NULL DEFAULT 0
GO
