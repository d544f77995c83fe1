-- Map notes and their tags (SQLite). Column types give the .NET types the code casts to:
-- INT: Int32, DECIMAL: Decimal, DATETIME: DateTime.
CREATE TABLE IF NOT EXISTS MapAnnotation (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UID INT NULL,
    CreatedBy VARCHAR(50) NOT NULL DEFAULT '',
    CreatedDate DATETIME NOT NULL,
    Title VARCHAR(100) NOT NULL DEFAULT '',
    PRNo INT NOT NULL DEFAULT 0,
    RoadName VARCHAR(100) NOT NULL DEFAULT '',
    MP DECIMAL(9,4) NOT NULL DEFAULT -1,
    FWSegID INT NOT NULL DEFAULT 0,
    Notes TEXT NOT NULL DEFAULT '',
    Latitude DECIMAL(9,6) NULL,
    Longitude DECIMAL(9,6) NULL
);
CREATE TABLE IF NOT EXISTS MapAnnotationTagLut (
    Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Description VARCHAR(50) NOT NULL
);
CREATE TABLE IF NOT EXISTS MapAnnotationTag (
    MapAnnotationID INT NOT NULL,
    TagCode INT NOT NULL,
    PRIMARY KEY (MapAnnotationID, TagCode)
);
