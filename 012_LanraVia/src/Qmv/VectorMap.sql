-- The plainest .qmv vector map: a SQLite file.
-- areas: the map's extent(s) in degrees; styles: OSM tags of a style as "key=value,key=value";
-- pois and lines show from zoom level z; line coords are "lat,lon lat,lon ..." (invariant culture);
-- renderthemes: named render-theme XML.
CREATE TABLE IF NOT EXISTS areas (id INTEGER PRIMARY KEY, north REAL, south REAL, east REAL, west REAL);
CREATE TABLE IF NOT EXISTS styles (id INTEGER PRIMARY KEY, tags TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS pois (id INTEGER PRIMARY KEY, styleid INTEGER NOT NULL, z INTEGER NOT NULL, lat REAL NOT NULL, lon REAL NOT NULL, label TEXT, info TEXT);
CREATE TABLE IF NOT EXISTS lines (id INTEGER PRIMARY KEY, styleid INTEGER NOT NULL, z INTEGER NOT NULL, north REAL, south REAL, east REAL, west REAL, coords TEXT NOT NULL, label TEXT);
CREATE TABLE IF NOT EXISTS renderthemes (name TEXT PRIMARY KEY, xml TEXT NOT NULL);
CREATE INDEX IF NOT EXISTS pois_pos ON pois (lat, lon);
CREATE INDEX IF NOT EXISTS lines_box ON lines (north, south, east, west);
