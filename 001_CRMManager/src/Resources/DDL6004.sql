-- Brings a CRM database to version 6004.
UPDATE ccrm.DBVersion SET VersionNo = 6004 WHERE Id = 1
GO
PRINT N'Database version 6004'
GO
