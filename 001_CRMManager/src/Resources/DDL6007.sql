-- Brings a CRM database to version 6007.
UPDATE ccrm.DBVersion SET VersionNo = 6007 WHERE Id = 1
GO
PRINT N'Database version 6007'
GO
