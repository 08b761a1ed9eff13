-- Brings a CRM database to version 6011: adds ccrm.OrderLineDimension1. The upgrade's check finds it and records the version.
IF OBJECT_ID(N'ccrm.OrderLineDimension1') IS NULL
CREATE TABLE ccrm.OrderLineDimension1 (
    DimensionId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_OrderLineDimension1 PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO
