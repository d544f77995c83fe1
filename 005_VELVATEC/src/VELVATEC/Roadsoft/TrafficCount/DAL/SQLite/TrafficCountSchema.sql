-- Tables of the traffic count data (SQLite). Column types are the ones the data access code
-- casts to: INT is Int32, SMALLINT Int16, DECIMAL Decimal, BIT Boolean, DATETIME DateTime.

CREATE TABLE IF NOT EXISTS FWPRNames (PRNo INT PRIMARY KEY, Name TEXT);
CREATE TABLE IF NOT EXISTS FWIntersection (PtID TEXT, PRNo INT, Name TEXT, MP DECIMAL);
CREATE TABLE IF NOT EXISTS FWSegMst (FWSegID INT PRIMARY KEY, PRNo INT, Bmp DECIMAL, Emp DECIMAL, CityTwpL INT);
CREATE TABLE IF NOT EXISTS zlkROAD_Ownership (Code INT PRIMARY KEY, Description TEXT);
CREATE TABLE IF NOT EXISTS FS_Features (FeatureID INT, ModuleID INT, Status INT);

CREATE TABLE IF NOT EXISTS TCOUNT_Station (
    ID INT PRIMARY KEY, PRNo INT, MP DECIMAL, RefMiles DECIMAL, PtID TEXT, FWSegID INT, HPMS BIT, Memo TEXT,
    GPSLocation BIT, Latitude DECIMAL, Longitude DECIMAL, UserStationID TEXT, Commercial DECIMAL,
    IsNew INT DEFAULT 1, IsUpdated BIT DEFAULT 0, IsDeleted BIT DEFAULT 0, IsAdjusted BIT DEFAULT 0);
CREATE TABLE IF NOT EXISTS TTK_TrafficCount_FEA (UID INTEGER PRIMARY KEY, ID INT);
CREATE TABLE IF NOT EXISTS TCOUNT_StationROADSegs (StationID INT, PRNo INT, Bmp DECIMAL, Emp DECIMAL);

CREATE TABLE IF NOT EXISTS TCOUNT_StationCount (
    ID INT PRIMARY KEY, StationID INT, CountType INT, CounterType INT, CountDate DATETIME, NumberOfLanes SMALLINT,
    CountLane INT, TrafficCount INT, StartTime DATETIME, EndTime DATETIME, Duration INT, Interval INT,
    LaneOfTravel INT, Source TEXT, PeakAMHour SMALLINT, PeakAMCount INT, PeakPMHour SMALLINT, PeakPMCount INT,
    IsNew INT DEFAULT 1, IsUpdated BIT DEFAULT 0, IsDeleted BIT DEFAULT 0);
CREATE TABLE IF NOT EXISTS TCOUNT_StationCountDetail (
    ID INTEGER PRIMARY KEY, StationID INT, StationCountID INT, CountDate DATETIME, CountHour INT, TrafficCount INT);
CREATE TABLE IF NOT EXISTS TCOUNT_StationADT (
    StationID INT, ADTDate DATETIME, ADT INT, Actual BIT, StationCountID INT, IsDeleted BIT DEFAULT 0);
CREATE TABLE IF NOT EXISTS TCOUNT_StationAADT (
    StationID INT, AADTYear SMALLINT, AADT INT, ADTDate DATETIME, Factor DECIMAL, Source TEXT);
CREATE TABLE IF NOT EXISTS TCOUNT_StationAWDT (StationID INT, AWDTYear SMALLINT, AWDT INT);

-- Look-up tables.
CREATE TABLE IF NOT EXISTS zlkTCOUNT_CountType (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkTCOUNT_CountType VALUES (1, 'Actual'), (2, 'Estimated');
CREATE TABLE IF NOT EXISTS zlkTCOUNT_CounterType (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkTCOUNT_CounterType VALUES (1, 'Automatic'), (2, 'Manual');
CREATE TABLE IF NOT EXISTS zlkTCOUNT_CountLane (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkTCOUNT_CountLane VALUES (1, 'Both Directions'), (2, 'Northbound'), (3, 'Southbound'), (4, 'Eastbound'), (5, 'Westbound');
CREATE TABLE IF NOT EXISTS zlkTCOUNT_Duration (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkTCOUNT_Duration VALUES (1, '24 Hour'), (2, '48 Hour'), (3, '3 Day'), (4, '4 Day'), (5, '5 Day'), (6, '6 Day'), (7, '7 Day');
CREATE TABLE IF NOT EXISTS zlkTCOUNT_Interval (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkTCOUNT_Interval VALUES (1, '15 Min'), (2, '1 Hour');
CREATE TABLE IF NOT EXISTS zlkTCOUNT_LaneOfTravel (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkTCOUNT_LaneOfTravel VALUES (1, 'All Lanes'), (2, 'Single Lane');
CREATE TABLE IF NOT EXISTS zlkTCOUNT_CountHour (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkTCOUNT_CountHour VALUES (0, '00:00'), (1, '01:00'), (2, '02:00'), (3, '03:00'), (4, '04:00'), (5, '05:00'),
    (6, '06:00'), (7, '07:00'), (8, '08:00'), (9, '09:00'), (10, '10:00'), (11, '11:00'), (12, '12:00'), (13, '13:00'), (14, '14:00'),
    (15, '15:00'), (16, '16:00'), (17, '17:00'), (18, '18:00'), (19, '19:00'), (20, '20:00'), (21, '21:00'), (22, '22:00'), (23, '23:00');

-- Custom fields of stations (TrafficCountCustomFieldsAddOn): their names, and each station's values by its ID.
CREATE TABLE IF NOT EXISTS [TCOUNT_Station_CustomFieldDefs] ([Name] VARCHAR(50) PRIMARY KEY);
CREATE TABLE IF NOT EXISTS [dbo.TCOUNT_StationCustomFields] ([ID] INT NOT NULL, [Name] VARCHAR(50) NOT NULL, [Value] TEXT, PRIMARY KEY ([ID], [Name]));
