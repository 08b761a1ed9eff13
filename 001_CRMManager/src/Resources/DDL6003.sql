-- Brings a CRM database to version 6003.
UPDATE ccrm.DBVersion SET VersionNo = 6003 WHERE Id = 1
GO
PRINT N'Database version 6003'
GO
