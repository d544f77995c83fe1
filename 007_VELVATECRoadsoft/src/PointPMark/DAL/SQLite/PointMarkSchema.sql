-- Tables of the point pavement mark data (SQLite). Column types are the ones the data access code
-- casts to: INT is Int32, SMALLINT Int16, TINYINT Byte, DECIMAL Decimal, BIT Boolean, DATETIME DateTime.

CREATE TABLE IF NOT EXISTS FWPRNames (PRNo INT PRIMARY KEY, Name TEXT);
CREATE TABLE IF NOT EXISTS FWIntersection (PtID TEXT, PRNo INT, Name TEXT);
CREATE TABLE IF NOT EXISTS FWSegMst (FWSegID INT PRIMARY KEY, PRNo INT, Bmp DECIMAL, Emp DECIMAL, CityTwpL INT);
CREATE TABLE IF NOT EXISTS zlkROAD_Ownership (Code INT PRIMARY KEY, Description TEXT);

CREATE TABLE IF NOT EXISTS PMARK_Point (
    ID INTEGER PRIMARY KEY, PRNo INT, FWSegID INT, MP DECIMAL, RefMiles DECIMAL, PtID TEXT, MarkType INT,
    UserReference DECIMAL, UserRefUnit INT, GPS BIT, Longitude DOUBLE, Latitude DOUBLE,
    AreaOfMaterial DECIMAL, BlackContrast BIT, ColorID INT, Condition TINYINT, Applied DATETIME, Description TEXT,
    InspectionDate DATETIME, LaneDirection TINYINT, Offset INT, Length INT, LengthUnit INT, Material INT,
    MaterialThickness SMALLINT, Memo TEXT, OffsetSide INT, OffsetUnit INT, ProjectID TEXT, Recessed BIT,
    ScheduledReplaceYear SMALLINT, Width INT, WidthUnit INT,
    IsNew BIT DEFAULT 1, IsUpdated BIT DEFAULT 0, IsDeleted BIT DEFAULT 0);
CREATE TABLE IF NOT EXISTS [dbo.PMARK_PointCustomFields] ([ID] INT NOT NULL, [Name] VARCHAR(50) NOT NULL, [Value] TEXT, PRIMARY KEY ([ID], [Name]));
CREATE TABLE IF NOT EXISTS TTK_PMarkP_FEA (UID INTEGER PRIMARY KEY, ID INT);

CREATE TABLE IF NOT EXISTS PMARK_Maintenance (
    ID INTEGER PRIMARY KEY, PMarkID INT, WorkDate DATETIME, WorkType TINYINT, Crew TEXT, Memo TEXT, IsNew BIT DEFAULT 0);
CREATE TABLE IF NOT EXISTS PMARK_WorkOrder (
    ID INTEGER PRIMARY KEY, UserWorkOrderID TEXT, Status SMALLINT, woPriority SMALLINT, EnteredDate DATETIME,
    ComplDate DATETIME, ShortDesc TEXT, Description TEXT, WorkAuthBy TEXT, AssignedTo TEXT, WorkerComments TEXT,
    IsNew BIT DEFAULT 0, IsUpdated BIT DEFAULT 0, IsDeleted BIT DEFAULT 0);
CREATE TABLE IF NOT EXISTS PMARK_WOPMark (WOItemID INT, PointMarkID INT, Activity TINYINT, IsUpdated BIT DEFAULT 0);

-- Look-up tables.
CREATE TABLE IF NOT EXISTS zlkPMARK_WorkType (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkPMARK_WorkType VALUES (1, 'Install'), (2, 'Repaint'), (3, 'Replace'), (4, 'Remove'), (5, 'Inspect');
CREATE TABLE IF NOT EXISTS zlkPMARK_Activity (ID INT PRIMARY KEY, Description TEXT);
INSERT OR IGNORE INTO zlkPMARK_Activity VALUES (1, 'Install'), (2, 'Repaint'), (3, 'Replace'), (4, 'Remove');
