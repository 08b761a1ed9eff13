-- Widens the location of activities.
ALTER TABLE ccrm.Activity ALTER COLUMN Location nvarchar(255) NULL
GO
PRINT N'Activity location extended to 255 characters'
GO
