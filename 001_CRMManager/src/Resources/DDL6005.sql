-- Brings a CRM database to version 6005.
UPDATE ccrm.DBVersion SET VersionNo = 6005 WHERE Id = 1
GO
PRINT N'Database version 6005'
GO
