-- Forecasts are weighted the 'High Score' way: recorded as the SYSTEM default ForecastWeighting.
IF EXISTS (SELECT * FROM ccrm.Defaults WHERE UserId = N'SYSTEM' AND Param = N'ForecastWeighting')
    UPDATE ccrm.Defaults SET Val = N'HighScore' WHERE UserId = N'SYSTEM' AND Param = N'ForecastWeighting'
ELSE
    INSERT INTO ccrm.Defaults (UserId, Param, Val) VALUES (N'SYSTEM', N'ForecastWeighting', N'HighScore')
GO
PRINT N'Forecast weighting: HighScore'
GO
