-- Brings a CRM database to version 6013: adds ccrm_hr.HR_CvItem. The upgrade's check finds it and records the version.
IF OBJECT_ID(N'ccrm_hr.HR_CvItem') IS NULL
CREATE TABLE ccrm_hr.HR_CvItem (
    CvItemId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_HR_CvItem PRIMARY KEY,
    ContactId int NOT NULL,
    Text nvarchar(max) NULL
)
GO
-- Forecasts are weighted the normal way again (as DDLAllScorePriority does); the upgrade tells the user so.
IF EXISTS (SELECT * FROM ccrm.Defaults WHERE UserId = N'SYSTEM' AND Param = N'ForecastWeighting')
    UPDATE ccrm.Defaults SET Val = N'AllScore' WHERE UserId = N'SYSTEM' AND Param = N'ForecastWeighting'
ELSE
    INSERT INTO ccrm.Defaults (UserId, Param, Val) VALUES (N'SYSTEM', N'ForecastWeighting', N'AllScore')
GO
