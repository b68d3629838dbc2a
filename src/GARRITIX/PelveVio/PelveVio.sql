-- The PelveVio database as the program first needs it: every table its SQL names, the one row of
-- Database and of UserPreferences, and the reference tables. Program.CreateDatabase runs this
-- once, when the database file does not exist yet.
BEGIN;

CREATE TABLE Database (Record_ID INTEGER PRIMARY KEY, Version REAL, Creationdate DATETIME);
INSERT INTO Database (Version, Creationdate) VALUES (1.1, datetime('now'));

-- One row; every UPDATE of it has no WHERE. Its first values are the column defaults: colours
-- as Win32 COLORREF values (0x00BBGGRR), flags 0/1, orbs in degrees, sizes, and choices by number
-- (AstroChartHouseSystem 1 Placidus, date formats 1 day/month/year), Theme a theme name.
CREATE TABLE UserPreferences (
    Record_ID INTEGER PRIMARY KEY,
    AstroChartBackgroundColour INTEGER DEFAULT 16777215,
    FinancialChartBGColour1 INTEGER DEFAULT 16777215,
    FinancialChartBGColour2 INTEGER DEFAULT 15790320,
    FinancialChartBGColourChoose2 INTEGER DEFAULT 0,
    Theme TEXT DEFAULT 'Windows8',
    RBTextFontName TEXT DEFAULT 'Verdana',
    RBTextFontSize INTEGER DEFAULT 8,
    RBTextFontColour INTEGER DEFAULT 0,
    RBBackgroundColour INTEGER DEFAULT 16777215,
    RBLineColour INTEGER DEFAULT 8421504,
    RBLineSize INTEGER DEFAULT 1,
    FinancialChartDaysAfter INTEGER DEFAULT 10,
    FinancialChartDaysBefore INTEGER DEFAULT 10,
    FinancialChartSyncWithTopGrid INTEGER DEFAULT 0,
    FinancialChartSyncDaysWithTopGrid INTEGER DEFAULT 0,
    FinancialChartStockDisplayType INTEGER DEFAULT 0,
    FinancialChartMarginBGColour INTEGER DEFAULT 15790320,
    FinancialChartMarginTextColour INTEGER DEFAULT 0,
    FinancialChartHighColour INTEGER DEFAULT 32768,
    FinancialChartLowColour INTEGER DEFAULT 255,
    FinancialChartAdjCloseColour INTEGER DEFAULT 16711680,
    AspectGTRMarsFontColour INTEGER DEFAULT 0,
    AspectGTRMarsTextSize INTEGER DEFAULT 10,
    FinancialChartAspectStandardColour INTEGER DEFAULT 16711680,
    FinancialChartAspectSolarEclipseColour INTEGER DEFAULT 33023,
    FinancialChartAspectLunarEclipseColour INTEGER DEFAULT 8388736,
    FinancialChartAspectIngressColour INTEGER DEFAULT 32768,
    FinancialChartAspectSynodicColour INTEGER DEFAULT 8421376,
    NatalAspectsGridFontSize INTEGER DEFAULT 9,
    NatalAspectsOrbMajorAspects REAL DEFAULT 8,
    NatalAspectsOrbHardMinor REAL DEFAULT 4,
    NatalAspectsOrbMinor1 REAL DEFAULT 2,
    NatalAspectsOrbMinor2 REAL DEFAULT 1,
    NatalAspectsOrbMinor3 REAL DEFAULT 1,
    NatalAspectsShowAspectsLines INTEGER DEFAULT 1,
    NatalAspectsDeclination REAL DEFAULT 1,
    StdAspectsGeo INTEGER DEFAULT 1,
    StdAspectsTropical INTEGER DEFAULT 1,
    StdAspectsT2T INTEGER DEFAULT 1,
    EclipseAspectsTropical INTEGER DEFAULT 1,
    EclipseAspectsT2T INTEGER DEFAULT 0,
    EclipseAspectsSolar INTEGER DEFAULT 1,
    IngressAspectsTropical INTEGER DEFAULT 1,
    IngressAspectsGeo INTEGER DEFAULT 1,
    SynodicAspectsTropical INTEGER DEFAULT 1,
    SynodicAspectsGeo INTEGER DEFAULT 1,
    ShowAllAspectsOnFinancialChart INTEGER DEFAULT 0,
    BoolAutoLoadMostRecentFile INTEGER DEFAULT 0,
    MonitorIncreaseSizes INTEGER DEFAULT 0,
    AspectsGtrThanMarsShow INTEGER DEFAULT 0,
    FinancialChartColourAspectsSameAsSynodicAnchorLine INTEGER DEFAULT 0,
    FinancialChartAggredatedAdjCloseDataLast INTEGER DEFAULT 0,
    DIGroupedFirstClearRecords INTEGER DEFAULT 0,
    DITotalsPercentage INTEGER DEFAULT 0,
    BooleanPref1 INTEGER DEFAULT 1,
    BooleanPref2 INTEGER DEFAULT 1,
    BooleanPref3 INTEGER DEFAULT 1,
    OneDegreeOrbSASec INTEGER DEFAULT 1,
    TraditionalAspectDisplay INTEGER DEFAULT 0,
    FinancialChartDateFormat INTEGER DEFAULT 1,
    StdAspectsDayOrbBefore INTEGER DEFAULT 1,
    StdAspectsDayOrbAfter INTEGER DEFAULT 1,
    EclipseAspectsDayOrbBefore INTEGER DEFAULT 1,
    EclipseAspectsDayOrbAfter INTEGER DEFAULT 1,
    IngressAspectsDayOrbBefore INTEGER DEFAULT 1,
    IngressAspectsDayOrbAfter INTEGER DEFAULT 1,
    SynodicAspectsDayOrbBefore INTEGER DEFAULT 1,
    SynodicAspectsDayOrbAfter INTEGER DEFAULT 1,
    AstroChartHouseSystem INTEGER DEFAULT 1,
    GeneralDateFormat INTEGER DEFAULT 1,
    FinancialChartAspectFontSize INTEGER DEFAULT 10,
    FinancialChartCITMarkerFontSize INTEGER DEFAULT 8,
    FinancialChartTrackLineType INTEGER DEFAULT 0,
    FinancialDataTypeLinewidth INTEGER DEFAULT 1,
    FinancialVerticalLinewidth INTEGER DEFAULT 1,
    FinancialChartSynodicLineAnchorSize INTEGER DEFAULT 1,
    FinancialChartSynodicLineSecondarySize INTEGER DEFAULT 1);
INSERT INTO UserPreferences (Record_ID) VALUES (1);

CREATE TABLE AstroChartsList (
    Record_ID INTEGER PRIMARY KEY, ChartName TEXT, ChartType TEXT, Date DATETIME,
    TimeHours INTEGER, TimeMinutes INTEGER, TimeSeconds INTEGER, TimeAMPM TEXT, Place TEXT, Location TEXT, Category TEXT,
    ZoneHours INTEGER, ZoneMinutes INTEGER, ZoneSeconds INTEGER, TimeZonePlusMinus BOOLEAN,
    LongDegrees INTEGER, LongMinutes INTEGER, LongWestEast TEXT, LatDegrees INTEGER, LatMinutes INTEGER, LatNorthSouth TEXT,
    HouseSystem TEXT, CoordSystem TEXT, Zodiac TEXT, SourceRating TEXT, SourceDesc TEXT, Comments TEXT,
    AssociatedStock TEXT, AssociatedCycle TEXT, AssociatedPlanet TEXT, LMT BOOLEAN, Retain BOOLEAN, AutoLoad BOOLEAN,
    TimeZoneName TEXT, TimeZoneAbbreviation TEXT, AlwaysUseTZ INTEGER DEFAULT 0);

CREATE TABLE StockChartList (Record_ID INTEGER PRIMARY KEY, StockName TEXT, StockTableName TEXT, AutoLoad BOOLEAN, Retain BOOLEAN);

CREATE TABLE AstroEvents (
    Record_ID INTEGER PRIMARY KEY, RecordAstroListFkID INTEGER, EventDate TEXT, EventTime TEXT, EventText TEXT,
    EventAspect TEXT, EventScore REAL, EventChartType TEXT, Aspect TEXT, Transit TEXT, Natal TEXT);

CREATE TABLE SRRelocation (
    Record_ID INTEGER PRIMARY KEY, FKAstroList INTEGER, Place TEXT, Location TEXT,
    ZoneHours INTEGER, ZoneMinutes INTEGER, ZoneSeconds INTEGER, LongDegrees INTEGER, LongMinutes INTEGER, LongWestEast TEXT,
    LatDegrees INTEGER, LatMinutes INTEGER, LatNorthSouth TEXT, HouseSystem TEXT, CoordSystem TEXT,
    TimeZonePlusMinus BOOLEAN, TimeZoneName TEXT, Comments TEXT, TimeZoneAbbreviation TEXT);

CREATE TABLE AstroCITPreferences (SyncDaysApart INTEGER, SyncToFinancialChart INTEGER, Opaque INTEGER, ExpandRowHeight INTEGER);
INSERT INTO AstroCITPreferences VALUES (0, 0, 0, 0);

-- The aspects looked for in a chart: each pair of the ten planets (Swiss Ephemeris numbers
-- 0 Sun to 9 Pluto) once, and each planet to the Ascendant (100) and Midheaven (101), in the
-- five major aspects (degrees).
CREATE TABLE NatalAspects (
    Record_ID INTEGER PRIMARY KEY, TransitingPoint TEXT, TransitingPointValue INTEGER,
    AspectName TEXT, AspectNameValue INTEGER, NatalPoint TEXT, NatalPointValue INTEGER);
WITH point(name, value) AS (VALUES ('Sun', 0), ('Moon', 1), ('Mercury', 2), ('Venus', 3), ('Mars', 4),
        ('Jupiter', 5), ('Saturn', 6), ('Uranus', 7), ('Neptune', 8), ('Pluto', 9), ('Ascendant', 100), ('Midheaven', 101)),
    aspect(name, value) AS (VALUES ('Conjunction', 0), ('Sextile', 60), ('Square', 90), ('Trine', 120), ('Opposition', 180))
INSERT INTO NatalAspects (TransitingPoint, TransitingPointValue, AspectName, AspectNameValue, NatalPoint, NatalPointValue)
SELECT t.name, t.value, a.name, a.value, n.name, n.value
FROM point t, aspect a, point n WHERE t.value < n.value AND t.value < 100 ORDER BY t.value, n.value, a.value;

-- The traditional aspect grid: a row per planet, named by its glyph letter in the Aspect
-- column, and a column per planet, A (Sun) to J (Pluto), filled in by the chart window.
CREATE TABLE AspectGrid (Record_Id INTEGER PRIMARY KEY, Aspect TEXT,
    A TEXT, B TEXT, C TEXT, D TEXT, E TEXT, F TEXT, G TEXT, H TEXT, I TEXT, J TEXT);
INSERT INTO AspectGrid (Aspect) VALUES ('A'), ('B'), ('C'), ('D'), ('E'), ('F'), ('G'), ('H'), ('I'), ('J');

-- Essential dignities of the seven traditional planets (0 Sun to 6 Saturn) by sign
-- (0 Aries to 11 Pisces): domicile +5, exaltation +4, detriment -5, fall -4.
CREATE TABLE astroDigDebil (Record_ID INTEGER PRIMARY KEY, PlanetGlyph TEXT, Planet INTEGER, ZodiacSign INTEGER,
    Domicile INTEGER DEFAULT 0, Exalt INTEGER DEFAULT 0, Det INTEGER DEFAULT 0, Fall INTEGER DEFAULT 0);
INSERT INTO astroDigDebil (PlanetGlyph, Planet, ZodiacSign, Domicile, Exalt, Det, Fall) VALUES
    ('A', 0, 4, 5, 0, 0, 0), ('A', 0, 0, 0, 4, 0, 0), ('A', 0, 10, 0, 0, -5, 0), ('A', 0, 6, 0, 0, 0, -4),
    ('B', 1, 3, 5, 0, 0, 0), ('B', 1, 1, 0, 4, 0, 0), ('B', 1, 9, 0, 0, -5, 0), ('B', 1, 7, 0, 0, 0, -4),
    ('C', 2, 2, 5, 0, 0, 0), ('C', 2, 5, 5, 4, 0, 0), ('C', 2, 8, 0, 0, -5, 0), ('C', 2, 11, 0, 0, -5, -4),
    ('D', 3, 1, 5, 0, 0, 0), ('D', 3, 6, 5, 0, 0, 0), ('D', 3, 11, 0, 4, 0, 0), ('D', 3, 7, 0, 0, -5, 0),
    ('D', 3, 0, 0, 0, -5, 0), ('D', 3, 5, 0, 0, 0, -4),
    ('E', 4, 0, 5, 0, 0, 0), ('E', 4, 7, 5, 0, 0, 0), ('E', 4, 9, 0, 4, 0, 0), ('E', 4, 6, 0, 0, -5, 0),
    ('E', 4, 1, 0, 0, -5, 0), ('E', 4, 3, 0, 0, 0, -4),
    ('F', 5, 8, 5, 0, 0, 0), ('F', 5, 11, 5, 0, 0, 0), ('F', 5, 3, 0, 4, 0, 0), ('F', 5, 2, 0, 0, -5, 0),
    ('F', 5, 5, 0, 0, -5, 0), ('F', 5, 9, 0, 0, 0, -4),
    ('G', 6, 9, 5, 0, 0, 0), ('G', 6, 10, 5, 0, 0, 0), ('G', 6, 6, 0, 4, 0, 0), ('G', 6, 3, 0, 0, -5, 0),
    ('G', 6, 4, 0, 0, -5, 0), ('G', 6, 0, 0, 0, 0, -4);

-- Stars by the names the Swiss Ephemeris star catalogue (sefstars.txt) knows them by.
CREATE TABLE FixedStars (Record_ID INTEGER PRIMARY KEY, StarName TEXT, Prominent INTEGER);
INSERT INTO FixedStars (StarName, Prominent) VALUES ('Aldebaran', 1), ('Regulus', 1), ('Antares', 1), ('Fomalhaut', 1),
    ('Algol', 0), ('Sirius', 0), ('Spica', 0), ('Arcturus', 0), ('Vega', 0), ('Betelgeuse', 0);

-- A few places (latitude north and longitude east positive) with their time zones, keyed as
-- country code plus first-level division (CountryAndAdmin).
CREATE TABLE country (country_code TEXT PRIMARY KEY, country_name TEXT);
INSERT INTO country VALUES ('GB', 'United Kingdom'), ('US', 'United States'), ('FR', 'France'), ('JP', 'Japan');
CREATE TABLE CountryAdminCodes (CountryAndAdmin TEXT PRIMARY KEY, CountyAscii TEXT);
INSERT INTO CountryAdminCodes VALUES ('GB.ENG', 'England'), ('US.NY', 'New York'), ('US.CA', 'California'),
    ('FR.11', 'Ile-de-France'), ('JP.40', 'Tokyo');
CREATE TABLE LatAndLong (Record_ID INTEGER PRIMARY KEY, Name TEXT, NameAscii TEXT, Lat REAL, Long REAL,
    CountryCode TEXT, TimeZone TEXT, CountryAndAdmin TEXT);
INSERT INTO LatAndLong (Name, NameAscii, Lat, Long, CountryCode, TimeZone, CountryAndAdmin) VALUES
    ('London', 'London', 51.50853, -0.12574, 'GB', 'Europe/London', 'GB.ENG'),
    ('New York City', 'New York City', 40.71427, -74.00597, 'US', 'America/New_York', 'US.NY'),
    ('Los Angeles', 'Los Angeles', 34.05223, -118.24368, 'US', 'America/Los_Angeles', 'US.CA'),
    ('Paris', 'Paris', 48.85341, 2.3488, 'FR', 'Europe/Paris', 'FR.11'),
    ('Tokyo', 'Tokyo', 35.6895, 139.69171, 'JP', 'Asia/Tokyo', 'JP.40');

-- Each zone's offset from UTC in seconds, valid from time_start (Unix time, UTC) until the next
-- row of the zone: the offset in force in 1900, then every change up to 2037 (IANA time zone data).
CREATE TABLE zone (zone_id INTEGER PRIMARY KEY, country_code TEXT, zone_name TEXT);
INSERT INTO zone VALUES (1, 'GB', 'Europe/London'), (2, 'US', 'America/New_York'), (3, 'US', 'America/Los_Angeles'),
    (4, 'FR', 'Europe/Paris'), (5, 'JP', 'Asia/Tokyo');
CREATE TABLE timezone (zone_id INTEGER, abbreviation TEXT, time_start INTEGER, gmt_offset INTEGER, dst INTEGER);
INSERT INTO timezone VALUES
    (1, 'GMT', -9999999999, 0, 0), (1, 'BST', -1691964000, 3600, 1), (1, 'GMT', -1680472800, 0, 0), (1, 'BST', -1664143200, 3600, 1), (1, 'GMT', -1650146400, 0, 0), (1, 'BST', -1633903200, 3600, 1),
    (1, 'GMT', -1617487200, 0, 0), (1, 'BST', -1601848800, 3600, 1), (1, 'GMT', -1586037600, 0, 0), (1, 'BST', -1570399200, 3600, 1), (1, 'GMT', -1552168800, 0, 0), (1, 'BST', -1538344800, 3600, 1),
    (1, 'GMT', -1522533600, 0, 0), (1, 'BST', -1507500000, 3600, 1), (1, 'GMT', -1490565600, 0, 0), (1, 'BST', -1473631200, 3600, 1), (1, 'GMT', -1460930400, 0, 0), (1, 'BST', -1442786400, 3600, 1),
    (1, 'GMT', -1428876000, 0, 0), (1, 'BST', -1410732000, 3600, 1), (1, 'GMT', -1396216800, 0, 0), (1, 'BST', -1379282400, 3600, 1), (1, 'GMT', -1364767200, 0, 0), (1, 'BST', -1348437600, 3600, 1),
    (1, 'GMT', -1333317600, 0, 0), (1, 'BST', -1315778400, 3600, 1), (1, 'GMT', -1301263200, 0, 0), (1, 'BST', -1284328800, 3600, 1), (1, 'GMT', -1269813600, 0, 0), (1, 'BST', -1253484000, 3600, 1),
    (1, 'GMT', -1238364000, 0, 0), (1, 'BST', -1221429600, 3600, 1), (1, 'GMT', -1206914400, 0, 0), (1, 'BST', -1189980000, 3600, 1), (1, 'GMT', -1175464800, 0, 0), (1, 'BST', -1159135200, 3600, 1),
    (1, 'GMT', -1143410400, 0, 0), (1, 'BST', -1126476000, 3600, 1), (1, 'GMT', -1111960800, 0, 0), (1, 'BST', -1095631200, 3600, 1), (1, 'GMT', -1080511200, 0, 0), (1, 'BST', -1063576800, 3600, 1),
    (1, 'GMT', -1049061600, 0, 0), (1, 'BST', -1032127200, 3600, 1), (1, 'GMT', -1017612000, 0, 0), (1, 'BST', -1001282400, 3600, 1), (1, 'GMT', -986162400, 0, 0), (1, 'BST', -969228000, 3600, 1),
    (1, 'GMT', -950479200, 0, 0), (1, 'BST', -942012000, 3600, 1), (1, 'BDST', -904518000, 7200, 1), (1, 'BST', -896050800, 3600, 1), (1, 'BDST', -875487600, 7200, 1), (1, 'BST', -864601200, 3600, 1),
    (1, 'BDST', -844038000, 7200, 1), (1, 'BST', -832546800, 3600, 1), (1, 'BDST', -812588400, 7200, 1), (1, 'BST', -798073200, 3600, 1), (1, 'BDST', -781052400, 7200, 1), (1, 'BST', -772066800, 3600, 1),
    (1, 'GMT', -764805600, 0, 0), (1, 'BST', -748476000, 3600, 1), (1, 'GMT', -733356000, 0, 0), (1, 'BST', -719445600, 3600, 1), (1, 'BDST', -717030000, 7200, 1), (1, 'BST', -706748400, 3600, 1),
    (1, 'GMT', -699487200, 0, 0), (1, 'BST', -687996000, 3600, 1), (1, 'GMT', -668037600, 0, 0), (1, 'BST', -654732000, 3600, 1), (1, 'GMT', -636588000, 0, 0), (1, 'BST', -622072800, 3600, 1),
    (1, 'GMT', -605743200, 0, 0), (1, 'BST', -590623200, 3600, 1), (1, 'GMT', -574293600, 0, 0), (1, 'BST', -558568800, 3600, 1), (1, 'GMT', -542239200, 0, 0), (1, 'BST', -527119200, 3600, 1),
    (1, 'GMT', -512604000, 0, 0), (1, 'BST', -496274400, 3600, 1), (1, 'GMT', -481154400, 0, 0), (1, 'BST', -464220000, 3600, 1), (1, 'GMT', -449704800, 0, 0), (1, 'BST', -432165600, 3600, 1),
    (1, 'GMT', -417650400, 0, 0), (1, 'BST', -401320800, 3600, 1), (1, 'GMT', -386200800, 0, 0), (1, 'BST', -369266400, 3600, 1), (1, 'GMT', -354751200, 0, 0), (1, 'BST', -337816800, 3600, 1),
    (1, 'GMT', -323301600, 0, 0), (1, 'BST', -306972000, 3600, 1), (1, 'GMT', -291852000, 0, 0), (1, 'BST', -276732000, 3600, 1), (1, 'GMT', -257983200, 0, 0), (1, 'BST', -245282400, 3600, 1),
    (1, 'GMT', -226533600, 0, 0), (1, 'BST', -213228000, 3600, 1), (1, 'GMT', -195084000, 0, 0), (1, 'BST', -182383200, 3600, 1), (1, 'GMT', -163634400, 0, 0), (1, 'BST', -150933600, 3600, 1),
    (1, 'GMT', -132184800, 0, 0), (1, 'BST', -119484000, 3600, 1), (1, 'GMT', -100735200, 0, 0), (1, 'BST', -88034400, 3600, 1), (1, 'GMT', -68680800, 0, 0), (1, 'BST', -59004000, 3600, 1),
    (1, 'BST', -37242000, 3600, 0), (1, 'GMT', 57722400, 0, 0), (1, 'BST', 69818400, 3600, 1), (1, 'GMT', 89172000, 0, 0), (1, 'BST', 101268000, 3600, 1), (1, 'GMT', 120621600, 0, 0),
    (1, 'BST', 132717600, 3600, 1), (1, 'GMT', 152071200, 0, 0), (1, 'BST', 164167200, 3600, 1), (1, 'GMT', 183520800, 0, 0), (1, 'BST', 196221600, 3600, 1), (1, 'GMT', 214970400, 0, 0),
    (1, 'BST', 227671200, 3600, 1), (1, 'GMT', 246420000, 0, 0), (1, 'BST', 259120800, 3600, 1), (1, 'GMT', 278474400, 0, 0), (1, 'BST', 290570400, 3600, 1), (1, 'GMT', 309924000, 0, 0),
    (1, 'BST', 322020000, 3600, 1), (1, 'GMT', 341373600, 0, 0), (1, 'BST', 354675600, 3600, 1), (1, 'GMT', 372819600, 0, 0), (1, 'BST', 386125200, 3600, 1), (1, 'GMT', 404269200, 0, 0),
    (1, 'BST', 417574800, 3600, 1), (1, 'GMT', 435718800, 0, 0), (1, 'BST', 449024400, 3600, 1), (1, 'GMT', 467773200, 0, 0), (1, 'BST', 481078800, 3600, 1), (1, 'GMT', 499222800, 0, 0),
    (1, 'BST', 512528400, 3600, 1), (1, 'GMT', 530672400, 0, 0), (1, 'BST', 543978000, 3600, 1), (1, 'GMT', 562122000, 0, 0), (1, 'BST', 575427600, 3600, 1), (1, 'GMT', 593571600, 0, 0),
    (1, 'BST', 606877200, 3600, 1), (1, 'GMT', 625626000, 0, 0), (1, 'BST', 638326800, 3600, 1), (1, 'GMT', 657075600, 0, 0), (1, 'BST', 670381200, 3600, 1), (1, 'GMT', 688525200, 0, 0),
    (1, 'BST', 701830800, 3600, 1), (1, 'GMT', 719974800, 0, 0), (1, 'BST', 733280400, 3600, 1), (1, 'GMT', 751424400, 0, 0), (1, 'BST', 764730000, 3600, 1), (1, 'GMT', 782874000, 0, 0),
    (1, 'BST', 796179600, 3600, 1), (1, 'GMT', 814323600, 0, 0), (1, 'BST', 828234000, 3600, 1), (1, 'GMT', 846378000, 0, 0), (1, 'BST', 859683600, 3600, 1), (1, 'GMT', 877827600, 0, 0),
    (1, 'BST', 891133200, 3600, 1), (1, 'GMT', 909277200, 0, 0), (1, 'BST', 922582800, 3600, 1), (1, 'GMT', 941331600, 0, 0), (1, 'BST', 954032400, 3600, 1), (1, 'GMT', 972781200, 0, 0),
    (1, 'BST', 985482000, 3600, 1), (1, 'GMT', 1004230800, 0, 0), (1, 'BST', 1017536400, 3600, 1), (1, 'GMT', 1035680400, 0, 0), (1, 'BST', 1048986000, 3600, 1), (1, 'GMT', 1067130000, 0, 0),
    (1, 'BST', 1080435600, 3600, 1), (1, 'GMT', 1099184400, 0, 0), (1, 'BST', 1111885200, 3600, 1), (1, 'GMT', 1130634000, 0, 0), (1, 'BST', 1143334800, 3600, 1), (1, 'GMT', 1162083600, 0, 0),
    (1, 'BST', 1174784400, 3600, 1), (1, 'GMT', 1193533200, 0, 0), (1, 'BST', 1206838800, 3600, 1), (1, 'GMT', 1224982800, 0, 0), (1, 'BST', 1238288400, 3600, 1), (1, 'GMT', 1256432400, 0, 0),
    (1, 'BST', 1269738000, 3600, 1), (1, 'GMT', 1288486800, 0, 0), (1, 'BST', 1301187600, 3600, 1), (1, 'GMT', 1319936400, 0, 0), (1, 'BST', 1332637200, 3600, 1), (1, 'GMT', 1351386000, 0, 0),
    (1, 'BST', 1364691600, 3600, 1), (1, 'GMT', 1382835600, 0, 0), (1, 'BST', 1396141200, 3600, 1), (1, 'GMT', 1414285200, 0, 0), (1, 'BST', 1427590800, 3600, 1), (1, 'GMT', 1445734800, 0, 0),
    (1, 'BST', 1459040400, 3600, 1), (1, 'GMT', 1477789200, 0, 0), (1, 'BST', 1490490000, 3600, 1), (1, 'GMT', 1509238800, 0, 0), (1, 'BST', 1521939600, 3600, 1), (1, 'GMT', 1540688400, 0, 0),
    (1, 'BST', 1553994000, 3600, 1), (1, 'GMT', 1572138000, 0, 0), (1, 'BST', 1585443600, 3600, 1), (1, 'GMT', 1603587600, 0, 0), (1, 'BST', 1616893200, 3600, 1), (1, 'GMT', 1635642000, 0, 0),
    (1, 'BST', 1648342800, 3600, 1), (1, 'GMT', 1667091600, 0, 0), (1, 'BST', 1679792400, 3600, 1), (1, 'GMT', 1698541200, 0, 0), (1, 'BST', 1711846800, 3600, 1), (1, 'GMT', 1729990800, 0, 0),
    (1, 'BST', 1743296400, 3600, 1), (1, 'GMT', 1761440400, 0, 0), (1, 'BST', 1774746000, 3600, 1), (1, 'GMT', 1792890000, 0, 0), (1, 'BST', 1806195600, 3600, 1), (1, 'GMT', 1824944400, 0, 0),
    (1, 'BST', 1837645200, 3600, 1), (1, 'GMT', 1856394000, 0, 0), (1, 'BST', 1869094800, 3600, 1), (1, 'GMT', 1887843600, 0, 0), (1, 'BST', 1901149200, 3600, 1), (1, 'GMT', 1919293200, 0, 0),
    (1, 'BST', 1932598800, 3600, 1), (1, 'GMT', 1950742800, 0, 0), (1, 'BST', 1964048400, 3600, 1), (1, 'GMT', 1982797200, 0, 0), (1, 'BST', 1995498000, 3600, 1), (1, 'GMT', 2014246800, 0, 0),
    (1, 'BST', 2026947600, 3600, 1), (1, 'GMT', 2045696400, 0, 0), (1, 'BST', 2058397200, 3600, 1), (1, 'GMT', 2077146000, 0, 0), (1, 'BST', 2090451600, 3600, 1), (1, 'GMT', 2108595600, 0, 0),
    (1, 'BST', 2121901200, 3600, 1), (1, 'GMT', 2140045200, 0, 0), (2, 'EST', -9999999999, -18000, 0), (2, 'EDT', -1633280400, -14400, 1), (2, 'EST', -1615140000, -18000, 0), (2, 'EDT', -1601830800, -14400, 1),
    (2, 'EST', -1583690400, -18000, 0), (2, 'EDT', -1570381200, -14400, 1), (2, 'EST', -1551636000, -18000, 0), (2, 'EDT', -1536512400, -14400, 1), (2, 'EST', -1523210400, -18000, 0), (2, 'EDT', -1504458000, -14400, 1),
    (2, 'EST', -1491760800, -18000, 0), (2, 'EDT', -1473008400, -14400, 1), (2, 'EST', -1459706400, -18000, 0), (2, 'EDT', -1441558800, -14400, 1), (2, 'EST', -1428256800, -18000, 0), (2, 'EDT', -1410109200, -14400, 1),
    (2, 'EST', -1396807200, -18000, 0), (2, 'EDT', -1378659600, -14400, 1), (2, 'EST', -1365357600, -18000, 0), (2, 'EDT', -1347210000, -14400, 1), (2, 'EST', -1333908000, -18000, 0), (2, 'EDT', -1315155600, -14400, 1),
    (2, 'EST', -1301853600, -18000, 0), (2, 'EDT', -1283706000, -14400, 1), (2, 'EST', -1270404000, -18000, 0), (2, 'EDT', -1252256400, -14400, 1), (2, 'EST', -1238954400, -18000, 0), (2, 'EDT', -1220806800, -14400, 1),
    (2, 'EST', -1207504800, -18000, 0), (2, 'EDT', -1189357200, -14400, 1), (2, 'EST', -1176055200, -18000, 0), (2, 'EDT', -1157302800, -14400, 1), (2, 'EST', -1144605600, -18000, 0), (2, 'EDT', -1125853200, -14400, 1),
    (2, 'EST', -1112551200, -18000, 0), (2, 'EDT', -1094403600, -14400, 1), (2, 'EST', -1081101600, -18000, 0), (2, 'EDT', -1062954000, -14400, 1), (2, 'EST', -1049652000, -18000, 0), (2, 'EDT', -1031504400, -14400, 1),
    (2, 'EST', -1018202400, -18000, 0), (2, 'EDT', -1000054800, -14400, 1), (2, 'EST', -986752800, -18000, 0), (2, 'EDT', -968000400, -14400, 1), (2, 'EST', -955303200, -18000, 0), (2, 'EDT', -936550800, -14400, 1),
    (2, 'EST', -923248800, -18000, 0), (2, 'EDT', -905101200, -14400, 1), (2, 'EST', -891799200, -18000, 0), (2, 'EWT', -880218000, -14400, 1), (2, 'EPT', -769395600, -14400, 1), (2, 'EST', -765396000, -18000, 0),
    (2, 'EDT', -747248400, -14400, 1), (2, 'EST', -733946400, -18000, 0), (2, 'EDT', -715798800, -14400, 1), (2, 'EST', -702496800, -18000, 0), (2, 'EDT', -684349200, -14400, 1), (2, 'EST', -671047200, -18000, 0),
    (2, 'EDT', -652899600, -14400, 1), (2, 'EST', -639597600, -18000, 0), (2, 'EDT', -620845200, -14400, 1), (2, 'EST', -608148000, -18000, 0), (2, 'EDT', -589395600, -14400, 1), (2, 'EST', -576093600, -18000, 0),
    (2, 'EDT', -557946000, -14400, 1), (2, 'EST', -544644000, -18000, 0), (2, 'EDT', -526496400, -14400, 1), (2, 'EST', -513194400, -18000, 0), (2, 'EDT', -495046800, -14400, 1), (2, 'EST', -481744800, -18000, 0),
    (2, 'EDT', -463597200, -14400, 1), (2, 'EST', -447271200, -18000, 0), (2, 'EDT', -431542800, -14400, 1), (2, 'EST', -415821600, -18000, 0), (2, 'EDT', -400093200, -14400, 1), (2, 'EST', -384372000, -18000, 0),
    (2, 'EDT', -368643600, -14400, 1), (2, 'EST', -352922400, -18000, 0), (2, 'EDT', -337194000, -14400, 1), (2, 'EST', -321472800, -18000, 0), (2, 'EDT', -305744400, -14400, 1), (2, 'EST', -289418400, -18000, 0),
    (2, 'EDT', -273690000, -14400, 1), (2, 'EST', -257968800, -18000, 0), (2, 'EDT', -242240400, -14400, 1), (2, 'EST', -226519200, -18000, 0), (2, 'EDT', -210790800, -14400, 1), (2, 'EST', -195069600, -18000, 0),
    (2, 'EDT', -179341200, -14400, 1), (2, 'EST', -163620000, -18000, 0), (2, 'EDT', -147891600, -14400, 1), (2, 'EST', -131565600, -18000, 0), (2, 'EDT', -116442000, -14400, 1), (2, 'EST', -100116000, -18000, 0),
    (2, 'EDT', -84387600, -14400, 1), (2, 'EST', -68666400, -18000, 0), (2, 'EDT', -52938000, -14400, 1), (2, 'EST', -37216800, -18000, 0), (2, 'EDT', -21488400, -14400, 1), (2, 'EST', -5767200, -18000, 0),
    (2, 'EDT', 9961200, -14400, 1), (2, 'EST', 25682400, -18000, 0), (2, 'EDT', 41410800, -14400, 1), (2, 'EST', 57736800, -18000, 0), (2, 'EDT', 73465200, -14400, 1), (2, 'EST', 89186400, -18000, 0),
    (2, 'EDT', 104914800, -14400, 1), (2, 'EST', 120636000, -18000, 0), (2, 'EDT', 126687600, -14400, 1), (2, 'EST', 152085600, -18000, 0), (2, 'EDT', 162370800, -14400, 1), (2, 'EST', 183535200, -18000, 0),
    (2, 'EDT', 199263600, -14400, 1), (2, 'EST', 215589600, -18000, 0), (2, 'EDT', 230713200, -14400, 1), (2, 'EST', 247039200, -18000, 0), (2, 'EDT', 262767600, -14400, 1), (2, 'EST', 278488800, -18000, 0),
    (2, 'EDT', 294217200, -14400, 1), (2, 'EST', 309938400, -18000, 0), (2, 'EDT', 325666800, -14400, 1), (2, 'EST', 341388000, -18000, 0), (2, 'EDT', 357116400, -14400, 1), (2, 'EST', 372837600, -18000, 0),
    (2, 'EDT', 388566000, -14400, 1), (2, 'EST', 404892000, -18000, 0), (2, 'EDT', 420015600, -14400, 1), (2, 'EST', 436341600, -18000, 0), (2, 'EDT', 452070000, -14400, 1), (2, 'EST', 467791200, -18000, 0),
    (2, 'EDT', 483519600, -14400, 1), (2, 'EST', 499240800, -18000, 0), (2, 'EDT', 514969200, -14400, 1), (2, 'EST', 530690400, -18000, 0), (2, 'EDT', 544604400, -14400, 1), (2, 'EST', 562140000, -18000, 0),
    (2, 'EDT', 576054000, -14400, 1), (2, 'EST', 594194400, -18000, 0), (2, 'EDT', 607503600, -14400, 1), (2, 'EST', 625644000, -18000, 0), (2, 'EDT', 638953200, -14400, 1), (2, 'EST', 657093600, -18000, 0),
    (2, 'EDT', 671007600, -14400, 1), (2, 'EST', 688543200, -18000, 0), (2, 'EDT', 702457200, -14400, 1), (2, 'EST', 719992800, -18000, 0), (2, 'EDT', 733906800, -14400, 1), (2, 'EST', 752047200, -18000, 0),
    (2, 'EDT', 765356400, -14400, 1), (2, 'EST', 783496800, -18000, 0), (2, 'EDT', 796806000, -14400, 1), (2, 'EST', 814946400, -18000, 0), (2, 'EDT', 828860400, -14400, 1), (2, 'EST', 846396000, -18000, 0),
    (2, 'EDT', 860310000, -14400, 1), (2, 'EST', 877845600, -18000, 0), (2, 'EDT', 891759600, -14400, 1), (2, 'EST', 909295200, -18000, 0), (2, 'EDT', 923209200, -14400, 1), (2, 'EST', 941349600, -18000, 0),
    (2, 'EDT', 954658800, -14400, 1), (2, 'EST', 972799200, -18000, 0), (2, 'EDT', 986108400, -14400, 1), (2, 'EST', 1004248800, -18000, 0), (2, 'EDT', 1018162800, -14400, 1), (2, 'EST', 1035698400, -18000, 0),
    (2, 'EDT', 1049612400, -14400, 1), (2, 'EST', 1067148000, -18000, 0), (2, 'EDT', 1081062000, -14400, 1), (2, 'EST', 1099202400, -18000, 0), (2, 'EDT', 1112511600, -14400, 1), (2, 'EST', 1130652000, -18000, 0),
    (2, 'EDT', 1143961200, -14400, 1), (2, 'EST', 1162101600, -18000, 0), (2, 'EDT', 1173596400, -14400, 1), (2, 'EST', 1194156000, -18000, 0), (2, 'EDT', 1205046000, -14400, 1), (2, 'EST', 1225605600, -18000, 0),
    (2, 'EDT', 1236495600, -14400, 1), (2, 'EST', 1257055200, -18000, 0), (2, 'EDT', 1268550000, -14400, 1), (2, 'EST', 1289109600, -18000, 0), (2, 'EDT', 1299999600, -14400, 1), (2, 'EST', 1320559200, -18000, 0),
    (2, 'EDT', 1331449200, -14400, 1), (2, 'EST', 1352008800, -18000, 0), (2, 'EDT', 1362898800, -14400, 1), (2, 'EST', 1383458400, -18000, 0), (2, 'EDT', 1394348400, -14400, 1), (2, 'EST', 1414908000, -18000, 0),
    (2, 'EDT', 1425798000, -14400, 1), (2, 'EST', 1446357600, -18000, 0), (2, 'EDT', 1457852400, -14400, 1), (2, 'EST', 1478412000, -18000, 0), (2, 'EDT', 1489302000, -14400, 1), (2, 'EST', 1509861600, -18000, 0),
    (2, 'EDT', 1520751600, -14400, 1), (2, 'EST', 1541311200, -18000, 0), (2, 'EDT', 1552201200, -14400, 1), (2, 'EST', 1572760800, -18000, 0), (2, 'EDT', 1583650800, -14400, 1), (2, 'EST', 1604210400, -18000, 0),
    (2, 'EDT', 1615705200, -14400, 1), (2, 'EST', 1636264800, -18000, 0), (2, 'EDT', 1647154800, -14400, 1), (2, 'EST', 1667714400, -18000, 0), (2, 'EDT', 1678604400, -14400, 1), (2, 'EST', 1699164000, -18000, 0),
    (2, 'EDT', 1710054000, -14400, 1), (2, 'EST', 1730613600, -18000, 0), (2, 'EDT', 1741503600, -14400, 1), (2, 'EST', 1762063200, -18000, 0), (2, 'EDT', 1772953200, -14400, 1), (2, 'EST', 1793512800, -18000, 0),
    (2, 'EDT', 1805007600, -14400, 1), (2, 'EST', 1825567200, -18000, 0), (2, 'EDT', 1836457200, -14400, 1), (2, 'EST', 1857016800, -18000, 0), (2, 'EDT', 1867906800, -14400, 1), (2, 'EST', 1888466400, -18000, 0),
    (2, 'EDT', 1899356400, -14400, 1), (2, 'EST', 1919916000, -18000, 0), (2, 'EDT', 1930806000, -14400, 1), (2, 'EST', 1951365600, -18000, 0), (2, 'EDT', 1962860400, -14400, 1), (2, 'EST', 1983420000, -18000, 0),
    (2, 'EDT', 1994310000, -14400, 1), (2, 'EST', 2014869600, -18000, 0), (2, 'EDT', 2025759600, -14400, 1), (2, 'EST', 2046319200, -18000, 0), (2, 'EDT', 2057209200, -14400, 1), (2, 'EST', 2077768800, -18000, 0),
    (2, 'EDT', 2088658800, -14400, 1), (2, 'EST', 2109218400, -18000, 0), (2, 'EDT', 2120108400, -14400, 1), (2, 'EST', 2140668000, -18000, 0), (3, 'PST', -9999999999, -28800, 0), (3, 'PDT', -1633269600, -25200, 1),
    (3, 'PST', -1615129200, -28800, 0), (3, 'PDT', -1601820000, -25200, 1), (3, 'PST', -1583679600, -28800, 0), (3, 'PWT', -880207200, -25200, 1), (3, 'PPT', -769395600, -25200, 1), (3, 'PST', -765385200, -28800, 0),
    (3, 'PDT', -687967140, -25200, 1), (3, 'PST', -662655600, -28800, 0), (3, 'PDT', -620838000, -25200, 1), (3, 'PST', -608137200, -28800, 0), (3, 'PDT', -589388400, -25200, 1), (3, 'PST', -576082800, -28800, 0),
    (3, 'PDT', -557938800, -25200, 1), (3, 'PST', -544633200, -28800, 0), (3, 'PDT', -526489200, -25200, 1), (3, 'PST', -513183600, -28800, 0), (3, 'PDT', -495039600, -25200, 1), (3, 'PST', -481734000, -28800, 0),
    (3, 'PDT', -463590000, -25200, 1), (3, 'PST', -450284400, -28800, 0), (3, 'PDT', -431535600, -25200, 1), (3, 'PST', -418230000, -28800, 0), (3, 'PDT', -400086000, -25200, 1), (3, 'PST', -386780400, -28800, 0),
    (3, 'PDT', -368636400, -25200, 1), (3, 'PST', -355330800, -28800, 0), (3, 'PDT', -337186800, -25200, 1), (3, 'PST', -323881200, -28800, 0), (3, 'PDT', -305737200, -25200, 1), (3, 'PST', -292431600, -28800, 0),
    (3, 'PDT', -273682800, -25200, 1), (3, 'PST', -260982000, -28800, 0), (3, 'PDT', -242233200, -25200, 1), (3, 'PST', -226508400, -28800, 0), (3, 'PDT', -210783600, -25200, 1), (3, 'PST', -195058800, -28800, 0),
    (3, 'PDT', -179334000, -25200, 1), (3, 'PST', -163609200, -28800, 0), (3, 'PDT', -147884400, -25200, 1), (3, 'PST', -131554800, -28800, 0), (3, 'PDT', -116434800, -25200, 1), (3, 'PST', -100105200, -28800, 0),
    (3, 'PDT', -84376800, -25200, 1), (3, 'PST', -68655600, -28800, 0), (3, 'PDT', -52927200, -25200, 1), (3, 'PST', -37206000, -28800, 0), (3, 'PDT', -21477600, -25200, 1), (3, 'PST', -5756400, -28800, 0),
    (3, 'PDT', 9972000, -25200, 1), (3, 'PST', 25693200, -28800, 0), (3, 'PDT', 41421600, -25200, 1), (3, 'PST', 57747600, -28800, 0), (3, 'PDT', 73476000, -25200, 1), (3, 'PST', 89197200, -28800, 0),
    (3, 'PDT', 104925600, -25200, 1), (3, 'PST', 120646800, -28800, 0), (3, 'PDT', 126698400, -25200, 1), (3, 'PST', 152096400, -28800, 0), (3, 'PDT', 162381600, -25200, 1), (3, 'PST', 183546000, -28800, 0),
    (3, 'PDT', 199274400, -25200, 1), (3, 'PST', 215600400, -28800, 0), (3, 'PDT', 230724000, -25200, 1), (3, 'PST', 247050000, -28800, 0), (3, 'PDT', 262778400, -25200, 1), (3, 'PST', 278499600, -28800, 0),
    (3, 'PDT', 294228000, -25200, 1), (3, 'PST', 309949200, -28800, 0), (3, 'PDT', 325677600, -25200, 1), (3, 'PST', 341398800, -28800, 0), (3, 'PDT', 357127200, -25200, 1), (3, 'PST', 372848400, -28800, 0),
    (3, 'PDT', 388576800, -25200, 1), (3, 'PST', 404902800, -28800, 0), (3, 'PDT', 420026400, -25200, 1), (3, 'PST', 436352400, -28800, 0), (3, 'PDT', 452080800, -25200, 1), (3, 'PST', 467802000, -28800, 0),
    (3, 'PDT', 483530400, -25200, 1), (3, 'PST', 499251600, -28800, 0), (3, 'PDT', 514980000, -25200, 1), (3, 'PST', 530701200, -28800, 0), (3, 'PDT', 544615200, -25200, 1), (3, 'PST', 562150800, -28800, 0),
    (3, 'PDT', 576064800, -25200, 1), (3, 'PST', 594205200, -28800, 0), (3, 'PDT', 607514400, -25200, 1), (3, 'PST', 625654800, -28800, 0), (3, 'PDT', 638964000, -25200, 1), (3, 'PST', 657104400, -28800, 0),
    (3, 'PDT', 671018400, -25200, 1), (3, 'PST', 688554000, -28800, 0), (3, 'PDT', 702468000, -25200, 1), (3, 'PST', 720003600, -28800, 0), (3, 'PDT', 733917600, -25200, 1), (3, 'PST', 752058000, -28800, 0),
    (3, 'PDT', 765367200, -25200, 1), (3, 'PST', 783507600, -28800, 0), (3, 'PDT', 796816800, -25200, 1), (3, 'PST', 814957200, -28800, 0), (3, 'PDT', 828871200, -25200, 1), (3, 'PST', 846406800, -28800, 0),
    (3, 'PDT', 860320800, -25200, 1), (3, 'PST', 877856400, -28800, 0), (3, 'PDT', 891770400, -25200, 1), (3, 'PST', 909306000, -28800, 0), (3, 'PDT', 923220000, -25200, 1), (3, 'PST', 941360400, -28800, 0),
    (3, 'PDT', 954669600, -25200, 1), (3, 'PST', 972810000, -28800, 0), (3, 'PDT', 986119200, -25200, 1), (3, 'PST', 1004259600, -28800, 0), (3, 'PDT', 1018173600, -25200, 1), (3, 'PST', 1035709200, -28800, 0),
    (3, 'PDT', 1049623200, -25200, 1), (3, 'PST', 1067158800, -28800, 0), (3, 'PDT', 1081072800, -25200, 1), (3, 'PST', 1099213200, -28800, 0), (3, 'PDT', 1112522400, -25200, 1), (3, 'PST', 1130662800, -28800, 0),
    (3, 'PDT', 1143972000, -25200, 1), (3, 'PST', 1162112400, -28800, 0), (3, 'PDT', 1173607200, -25200, 1), (3, 'PST', 1194166800, -28800, 0), (3, 'PDT', 1205056800, -25200, 1), (3, 'PST', 1225616400, -28800, 0),
    (3, 'PDT', 1236506400, -25200, 1), (3, 'PST', 1257066000, -28800, 0), (3, 'PDT', 1268560800, -25200, 1), (3, 'PST', 1289120400, -28800, 0), (3, 'PDT', 1300010400, -25200, 1), (3, 'PST', 1320570000, -28800, 0),
    (3, 'PDT', 1331460000, -25200, 1), (3, 'PST', 1352019600, -28800, 0), (3, 'PDT', 1362909600, -25200, 1), (3, 'PST', 1383469200, -28800, 0), (3, 'PDT', 1394359200, -25200, 1), (3, 'PST', 1414918800, -28800, 0),
    (3, 'PDT', 1425808800, -25200, 1), (3, 'PST', 1446368400, -28800, 0), (3, 'PDT', 1457863200, -25200, 1), (3, 'PST', 1478422800, -28800, 0), (3, 'PDT', 1489312800, -25200, 1), (3, 'PST', 1509872400, -28800, 0),
    (3, 'PDT', 1520762400, -25200, 1), (3, 'PST', 1541322000, -28800, 0), (3, 'PDT', 1552212000, -25200, 1), (3, 'PST', 1572771600, -28800, 0), (3, 'PDT', 1583661600, -25200, 1), (3, 'PST', 1604221200, -28800, 0),
    (3, 'PDT', 1615716000, -25200, 1), (3, 'PST', 1636275600, -28800, 0), (3, 'PDT', 1647165600, -25200, 1), (3, 'PST', 1667725200, -28800, 0), (3, 'PDT', 1678615200, -25200, 1), (3, 'PST', 1699174800, -28800, 0),
    (3, 'PDT', 1710064800, -25200, 1), (3, 'PST', 1730624400, -28800, 0), (3, 'PDT', 1741514400, -25200, 1), (3, 'PST', 1762074000, -28800, 0), (3, 'PDT', 1772964000, -25200, 1), (3, 'PST', 1793523600, -28800, 0),
    (3, 'PDT', 1805018400, -25200, 1), (3, 'PST', 1825578000, -28800, 0), (3, 'PDT', 1836468000, -25200, 1), (3, 'PST', 1857027600, -28800, 0), (3, 'PDT', 1867917600, -25200, 1), (3, 'PST', 1888477200, -28800, 0),
    (3, 'PDT', 1899367200, -25200, 1), (3, 'PST', 1919926800, -28800, 0), (3, 'PDT', 1930816800, -25200, 1), (3, 'PST', 1951376400, -28800, 0), (3, 'PDT', 1962871200, -25200, 1), (3, 'PST', 1983430800, -28800, 0),
    (3, 'PDT', 1994320800, -25200, 1), (3, 'PST', 2014880400, -28800, 0), (3, 'PDT', 2025770400, -25200, 1), (3, 'PST', 2046330000, -28800, 0), (3, 'PDT', 2057220000, -25200, 1), (3, 'PST', 2077779600, -28800, 0),
    (3, 'PDT', 2088669600, -25200, 1), (3, 'PST', 2109229200, -28800, 0), (3, 'PDT', 2120119200, -25200, 1), (3, 'PST', 2140678800, -28800, 0), (4, 'PMT', -9999999999, 561, 0), (4, 'WET', -1855958961, 0, 0),
    (4, 'WEST', -1689814800, 3600, 1), (4, 'WET', -1680397200, 0, 0), (4, 'WEST', -1665363600, 3600, 1), (4, 'WET', -1648342800, 0, 0), (4, 'WEST', -1635123600, 3600, 1), (4, 'WET', -1616893200, 0, 0),
    (4, 'WEST', -1604278800, 3600, 1), (4, 'WET', -1585443600, 0, 0), (4, 'WEST', -1574038800, 3600, 1), (4, 'WET', -1552266000, 0, 0), (4, 'WEST', -1539997200, 3600, 1), (4, 'WET', -1520557200, 0, 0),
    (4, 'WEST', -1507510800, 3600, 1), (4, 'WET', -1490576400, 0, 0), (4, 'WEST', -1470618000, 3600, 1), (4, 'WET', -1459126800, 0, 0), (4, 'WEST', -1444006800, 3600, 1), (4, 'WET', -1427677200, 0, 0),
    (4, 'WEST', -1411952400, 3600, 1), (4, 'WET', -1396227600, 0, 0), (4, 'WEST', -1379293200, 3600, 1), (4, 'WET', -1364778000, 0, 0), (4, 'WEST', -1348448400, 3600, 1), (4, 'WET', -1333328400, 0, 0),
    (4, 'WEST', -1316394000, 3600, 1), (4, 'WET', -1301274000, 0, 0), (4, 'WEST', -1284339600, 3600, 1), (4, 'WET', -1269824400, 0, 0), (4, 'WEST', -1253494800, 3600, 1), (4, 'WET', -1238374800, 0, 0),
    (4, 'WEST', -1221440400, 3600, 1), (4, 'WET', -1206925200, 0, 0), (4, 'WEST', -1191200400, 3600, 1), (4, 'WET', -1175475600, 0, 0), (4, 'WEST', -1160355600, 3600, 1), (4, 'WET', -1143421200, 0, 0),
    (4, 'WEST', -1127696400, 3600, 1), (4, 'WET', -1111971600, 0, 0), (4, 'WEST', -1096851600, 3600, 1), (4, 'WET', -1080522000, 0, 0), (4, 'WEST', -1063587600, 3600, 1), (4, 'WET', -1049072400, 0, 0),
    (4, 'WEST', -1033347600, 3600, 1), (4, 'WET', -1017622800, 0, 0), (4, 'WEST', -1002502800, 3600, 1), (4, 'WET', -986173200, 0, 0), (4, 'WEST', -969238800, 3600, 1), (4, 'WET', -950490000, 0, 0),
    (4, 'WEST', -942012000, 3600, 1), (4, 'CEST', -932436000, 7200, 1), (4, 'CET', -857257200, 3600, 0), (4, 'CEST', -844556400, 7200, 1), (4, 'CET', -828226800, 3600, 0), (4, 'CEST', -812502000, 7200, 1),
    (4, 'WEMT', -800071200, 7200, 1), (4, 'WEST', -796266000, 3600, 1), (4, 'WEMT', -781052400, 7200, 1), (4, 'CET', -766623600, 3600, 0), (4, 'CEST', 196819200, 7200, 1), (4, 'CET', 212540400, 3600, 0),
    (4, 'CEST', 228877200, 7200, 1), (4, 'CET', 243997200, 3600, 0), (4, 'CEST', 260326800, 7200, 1), (4, 'CET', 276051600, 3600, 0), (4, 'CEST', 291776400, 7200, 1), (4, 'CET', 307501200, 3600, 0),
    (4, 'CEST', 323830800, 7200, 1), (4, 'CET', 338950800, 3600, 0), (4, 'CEST', 354675600, 7200, 1), (4, 'CET', 370400400, 3600, 0), (4, 'CEST', 386125200, 7200, 1), (4, 'CET', 401850000, 3600, 0),
    (4, 'CEST', 417574800, 7200, 1), (4, 'CET', 433299600, 3600, 0), (4, 'CEST', 449024400, 7200, 1), (4, 'CET', 465354000, 3600, 0), (4, 'CEST', 481078800, 7200, 1), (4, 'CET', 496803600, 3600, 0),
    (4, 'CEST', 512528400, 7200, 1), (4, 'CET', 528253200, 3600, 0), (4, 'CEST', 543978000, 7200, 1), (4, 'CET', 559702800, 3600, 0), (4, 'CEST', 575427600, 7200, 1), (4, 'CET', 591152400, 3600, 0),
    (4, 'CEST', 606877200, 7200, 1), (4, 'CET', 622602000, 3600, 0), (4, 'CEST', 638326800, 7200, 1), (4, 'CET', 654656400, 3600, 0), (4, 'CEST', 670381200, 7200, 1), (4, 'CET', 686106000, 3600, 0),
    (4, 'CEST', 701830800, 7200, 1), (4, 'CET', 717555600, 3600, 0), (4, 'CEST', 733280400, 7200, 1), (4, 'CET', 749005200, 3600, 0), (4, 'CEST', 764730000, 7200, 1), (4, 'CET', 780454800, 3600, 0),
    (4, 'CEST', 796179600, 7200, 1), (4, 'CET', 811904400, 3600, 0), (4, 'CEST', 828234000, 7200, 1), (4, 'CET', 846378000, 3600, 0), (4, 'CEST', 859683600, 7200, 1), (4, 'CET', 877827600, 3600, 0),
    (4, 'CEST', 891133200, 7200, 1), (4, 'CET', 909277200, 3600, 0), (4, 'CEST', 922582800, 7200, 1), (4, 'CET', 941331600, 3600, 0), (4, 'CEST', 954032400, 7200, 1), (4, 'CET', 972781200, 3600, 0),
    (4, 'CEST', 985482000, 7200, 1), (4, 'CET', 1004230800, 3600, 0), (4, 'CEST', 1017536400, 7200, 1), (4, 'CET', 1035680400, 3600, 0), (4, 'CEST', 1048986000, 7200, 1), (4, 'CET', 1067130000, 3600, 0),
    (4, 'CEST', 1080435600, 7200, 1), (4, 'CET', 1099184400, 3600, 0), (4, 'CEST', 1111885200, 7200, 1), (4, 'CET', 1130634000, 3600, 0), (4, 'CEST', 1143334800, 7200, 1), (4, 'CET', 1162083600, 3600, 0),
    (4, 'CEST', 1174784400, 7200, 1), (4, 'CET', 1193533200, 3600, 0), (4, 'CEST', 1206838800, 7200, 1), (4, 'CET', 1224982800, 3600, 0), (4, 'CEST', 1238288400, 7200, 1), (4, 'CET', 1256432400, 3600, 0),
    (4, 'CEST', 1269738000, 7200, 1), (4, 'CET', 1288486800, 3600, 0), (4, 'CEST', 1301187600, 7200, 1), (4, 'CET', 1319936400, 3600, 0), (4, 'CEST', 1332637200, 7200, 1), (4, 'CET', 1351386000, 3600, 0),
    (4, 'CEST', 1364691600, 7200, 1), (4, 'CET', 1382835600, 3600, 0), (4, 'CEST', 1396141200, 7200, 1), (4, 'CET', 1414285200, 3600, 0), (4, 'CEST', 1427590800, 7200, 1), (4, 'CET', 1445734800, 3600, 0),
    (4, 'CEST', 1459040400, 7200, 1), (4, 'CET', 1477789200, 3600, 0), (4, 'CEST', 1490490000, 7200, 1), (4, 'CET', 1509238800, 3600, 0), (4, 'CEST', 1521939600, 7200, 1), (4, 'CET', 1540688400, 3600, 0),
    (4, 'CEST', 1553994000, 7200, 1), (4, 'CET', 1572138000, 3600, 0), (4, 'CEST', 1585443600, 7200, 1), (4, 'CET', 1603587600, 3600, 0), (4, 'CEST', 1616893200, 7200, 1), (4, 'CET', 1635642000, 3600, 0),
    (4, 'CEST', 1648342800, 7200, 1), (4, 'CET', 1667091600, 3600, 0), (4, 'CEST', 1679792400, 7200, 1), (4, 'CET', 1698541200, 3600, 0), (4, 'CEST', 1711846800, 7200, 1), (4, 'CET', 1729990800, 3600, 0),
    (4, 'CEST', 1743296400, 7200, 1), (4, 'CET', 1761440400, 3600, 0), (4, 'CEST', 1774746000, 7200, 1), (4, 'CET', 1792890000, 3600, 0), (4, 'CEST', 1806195600, 7200, 1), (4, 'CET', 1824944400, 3600, 0),
    (4, 'CEST', 1837645200, 7200, 1), (4, 'CET', 1856394000, 3600, 0), (4, 'CEST', 1869094800, 7200, 1), (4, 'CET', 1887843600, 3600, 0), (4, 'CEST', 1901149200, 7200, 1), (4, 'CET', 1919293200, 3600, 0),
    (4, 'CEST', 1932598800, 7200, 1), (4, 'CET', 1950742800, 3600, 0), (4, 'CEST', 1964048400, 7200, 1), (4, 'CET', 1982797200, 3600, 0), (4, 'CEST', 1995498000, 7200, 1), (4, 'CET', 2014246800, 3600, 0),
    (4, 'CEST', 2026947600, 7200, 1), (4, 'CET', 2045696400, 3600, 0), (4, 'CEST', 2058397200, 7200, 1), (4, 'CET', 2077146000, 3600, 0), (4, 'CEST', 2090451600, 7200, 1), (4, 'CET', 2108595600, 3600, 0),
    (4, 'CEST', 2121901200, 7200, 1), (4, 'CET', 2140045200, 3600, 0), (5, 'JST', -9999999999, 32400, 0), (5, 'JDT', -683802000, 36000, 1), (5, 'JST', -672310800, 32400, 0), (5, 'JDT', -654771600, 36000, 1),
    (5, 'JST', -640861200, 32400, 0), (5, 'JDT', -620298000, 36000, 1), (5, 'JST', -609411600, 32400, 0), (5, 'JDT', -588848400, 36000, 1), (5, 'JST', -577962000, 32400, 0);

COMMIT;
