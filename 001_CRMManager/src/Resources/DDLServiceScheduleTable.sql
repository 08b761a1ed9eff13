-- Creates the run schedules of the service modules (C5 imports, document indexing).
CREATE TABLE ccrm_service.ServiceSchedule (
    ServiceId nvarchar(50) NOT NULL,
    SubId nvarchar(50) NOT NULL,
    Weekdays nvarchar(7) NOT NULL,
    Period int NOT NULL,
    StartingAt datetime NOT NULL,
    CONSTRAINT PK_ServiceSchedule PRIMARY KEY (ServiceId, SubId)
)
