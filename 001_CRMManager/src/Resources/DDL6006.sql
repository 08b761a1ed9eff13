-- Brings a CRM database to version 6006.
UPDATE ccrm.DBVersion SET VersionNo = 6006 WHERE Id = 1
GO
PRINT N'Database version 6006'
GO
