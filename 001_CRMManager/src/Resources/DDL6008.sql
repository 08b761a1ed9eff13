-- Brings a CRM database to version 6008.
UPDATE ccrm.DBVersion SET VersionNo = 6008 WHERE Id = 1
GO
PRINT N'Database version 6008'
GO
