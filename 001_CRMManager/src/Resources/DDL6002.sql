-- Brings a CRM database to version 6002.
UPDATE ccrm.DBVersion SET VersionNo = 6002 WHERE Id = 1
GO
PRINT N'Database version 6002'
GO
