-- Creates the whole current schema of a CRM database (version 6018) in the connected database.
CREATE SCHEMA ccrm
GO
CREATE SCHEMA ccrm_hr
GO
CREATE SCHEMA ccrm_service
GO
CREATE TABLE ccrm.DBVersion (
    Id int NOT NULL PRIMARY KEY,
    VersionNo int NOT NULL
)
GO
INSERT INTO ccrm.DBVersion (Id, VersionNo) VALUES (1, 6018)
GO
