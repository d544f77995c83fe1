-- Tables of the sign module (SQLite). Column types follow the casts of the sign classes:
-- SMALLINT reads back as Int16, INT as Int32, BIT as Boolean, TINYINT as Byte.

CREATE TABLE IF NOT EXISTS [zlkSIGN_BackgroundMaterial] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_BaseType] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_LegendMaterial] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_LocaleType] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_SubstrateMaterial] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_SupportMaterial] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_SupportType] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_WorkReason] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_WorkType] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_Generic1] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_Generic2] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_Generic3] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_Generic4] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_SuppGeneric1] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_SuppGeneric2] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_SuppGeneric3] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [zlkSIGN_SuppGeneric4] ([ID] SMALLINT PRIMARY KEY, [Abbreviation] VARCHAR(50), [Description] VARCHAR(50));

CREATE TABLE IF NOT EXISTS [SIGN_RetroType] ([ID] SMALLINT PRIMARY KEY, [Description] VARCHAR(50));

-- The user-defined look-up table of each sign and support field; one row.
CREATE TABLE IF NOT EXISTS [SIGN_GenericRef] ([SignGen1] VARCHAR(50), [SignGen2] VARCHAR(50), [SignGen3] VARCHAR(50), [SignGen4] VARCHAR(50),
    [SuppGen1] VARCHAR(50), [SuppGen2] VARCHAR(50), [SuppGen3] VARCHAR(50), [SuppGen4] VARCHAR(50));

CREATE TABLE IF NOT EXISTS [SIGN_MUTCD] ([Code] VARCHAR(20) PRIMARY KEY, [Description] VARCHAR(255));

CREATE TABLE IF NOT EXISTS [SIGN_RetroProduct] ([ID] SMALLINT PRIMARY KEY, [Manufacturer] VARCHAR(50), [Product] VARCHAR(50));

-- Sign defaults: one row per hierarchy level, sign type and MUTCD code ('' for none).
CREATE TABLE IF NOT EXISTS [SIGN_Default] ([Hierarchy] SMALLINT NOT NULL, [SignType] TINYINT NOT NULL, [MMUTCD] VARCHAR(20) NOT NULL DEFAULT '',
    [fUseDefaults] BIT NOT NULL DEFAULT 0, [UserInvNo] VARCHAR(50), [DirFaces] SMALLINT NOT NULL DEFAULT 0, [BottomHt] VARCHAR(20),
    [SubstrMat] SMALLINT NOT NULL DEFAULT 0, [sDesc] VARCHAR(255), [SightDist] VARCHAR(20), [Memo] TEXT, [PayCode] INT NOT NULL DEFAULT 0,
    [Height] SMALLINT NOT NULL DEFAULT 0, [Width] SMALLINT NOT NULL DEFAULT 0, [SizeUnit] SMALLINT NOT NULL DEFAULT 0,
    [BackgrdRetroType] SMALLINT NOT NULL DEFAULT 0, [BackgrdProduct] SMALLINT NOT NULL DEFAULT 0, [BackgrdLotNo] VARCHAR(50),
    [LegendRetroType] SMALLINT NOT NULL DEFAULT 0, [LegendProduct] SMALLINT NOT NULL DEFAULT 0, [LegendLotNo] VARCHAR(50),
    PRIMARY KEY ([Hierarchy], [SignType], [MMUTCD]));

-- Retroreflectivity settings: one row per sign on a support.
CREATE TABLE IF NOT EXISTS [SIGN_Retro] ([ID] INT PRIMARY KEY, [SupportID] INT NOT NULL, [SignID] INT NOT NULL,
    [BlanketGroupID] INT NOT NULL DEFAULT 0, [ControlGroupID] INT NOT NULL DEFAULT 0, [ESLReplaceYear] SMALLINT NOT NULL DEFAULT 0,
    [IsControlSign] BIT NOT NULL DEFAULT 0, [LastMeasurementID] INT, [LastVisualID] INT, [OtherField] VARCHAR(50),
    [UseBlanket] BIT NOT NULL DEFAULT 0, [UseControl] BIT NOT NULL DEFAULT 0, [UseESL] BIT NOT NULL DEFAULT 0,
    [UseMeasurement] BIT NOT NULL DEFAULT 0, [UseOther] BIT NOT NULL DEFAULT 0, [UserReplaceYear] SMALLINT NOT NULL DEFAULT 0,
    [UseVisual] BIT NOT NULL DEFAULT 0, UNIQUE ([SupportID], [SignID]));
CREATE TABLE IF NOT EXISTS [SIGN_RetroBlanketGroup] ([ID] INT PRIMARY KEY, [Description] VARCHAR(50), [ReplaceYear] SMALLINT NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS [SIGN_RetroControlGroup] ([ID] INT PRIMARY KEY, [Description] VARCHAR(50));
CREATE TABLE IF NOT EXISTS [SIGN_RetroMeasurement] ([ID] INT PRIMARY KEY, [RetroID] INT NOT NULL, [MeasureDate] DATETIME, [Condition] SMALLINT NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS [SIGN_RetroVisual] ([ID] INT PRIMARY KEY, [VisualDate] DATETIME, [Procedure] SMALLINT NOT NULL DEFAULT 0, [Condition] SMALLINT NOT NULL DEFAULT 0);

-- The four user-defined fields of a support.
CREATE TABLE IF NOT EXISTS [SIGN_SuppGeneric] ([SupportID] INT PRIMARY KEY, [Generic1] SMALLINT NOT NULL DEFAULT 0, [Generic2] SMALLINT NOT NULL DEFAULT 0,
    [Generic3] SMALLINT NOT NULL DEFAULT 0, [Generic4] SMALLINT NOT NULL DEFAULT 0);

-- Crews and work authorizations, each valid from its date.
CREATE TABLE IF NOT EXISTS [SIGN_MaintCrew] ([sCrew] VARCHAR(50), [dDate] DATETIME);
CREATE TABLE IF NOT EXISTS [SIGN_InspCrew] ([sInspectors] VARCHAR(50), [dDate] DATETIME);
CREATE TABLE IF NOT EXISTS [SIGN_WorkAuthorization] ([WorkAuthorization] VARCHAR(50), [dDate] DATETIME);

-- Custom fields of supports (SupportCustomFieldsAddOn): their names, and each support's values by its Guid (column ID).
CREATE TABLE IF NOT EXISTS [SIGN_Support_CustomFieldDefs] ([Name] VARCHAR(50) PRIMARY KEY);
CREATE TABLE IF NOT EXISTS [dbo.SIGN_SupportCustomFields] ([ID] VARCHAR(36) NOT NULL, [Name] VARCHAR(50) NOT NULL, [Value] TEXT, PRIMARY KEY ([ID], [Name]));
