-- Brings a CRM database to version 6016: adds ccrm.Company.FaktanetId. The upgrade's check finds it and records the version.
IF COL_LENGTH(N'ccrm.Company', N'FaktanetId') IS NULL
ALTER TABLE ccrm.Company ADD FaktanetId int NULL
GO
