/*
 * Gathers static helpers used across Roadsoft: the temp folder for each LDC import/export step, a
 * Description-attribute lookup that names those folders, map layer naming, position within a
 * segment, length unit conversions, and shared name and file-extension constants. Two static Azure
 * settings live only in memory and raise a static event on every assignment, passing a null
 * sender. All the conversion classes share one private set of decimal constants. Some conversions
 * round to a fixed number of places and others return the unrounded result, so the overload that
 * gets picked matters.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace VELVATEC.Roadsoft.Shared
{
    /// <summary>
    /// Provides a shared utility class containing helper functions for Roadsoft.
    /// </summary>
    public static class SharedUtils
    {
        #region Public Members

        /// <summary>
        /// The name of the directory where the temporary
        /// LDC files are stored.
        /// </summary>
        public static readonly string LDCDATAPATH = "VELVATEC" + Path.DirectorySeparatorChar + "LDC" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Describes the steps for importing and exporting LDC data
        /// </summary>
        /// <remarks>Uses the Description attribute for doing string mapping on the values</remarks>
        public enum LDCImportExportStep
        {
            /// <summary>
            /// Exporting data from the RS database
            /// </summary>
            [Description("RSExport")]
            RSExport,

            /// <summary>
            /// Importing RS data into the LDC database
            /// </summary>
            [Description("RSImport")]
            RSImport,

            /// <summary>
            /// Exporting data from the LDC database
            /// </summary>
            [Description("LDCExport")]
            LDCExport,

            /// <summary>
            /// Importing LDC data back into the RS database
            /// </summary>
            [Description("LDCImport")]
            LDCImport,

            /// <summary>
            /// Exporting data from the LDC database for TAMC
            /// </summary>
            [Description("TAMCExport")]
            TAMCExport,

            /// <summary>
            /// Importing LDC data from TAMC back into the RS database
            /// </summary>
            [Description("TAMCImport")]
            TAMCImport,

            /// <summary>
            /// Backing up RS data
            /// </summary>
            [Description("Backup")]
            Backup,

            /// <summary>
            /// Importing LDC mobile (survey123) data
            /// </summary>
            [Description("MobileLDCImport")]
            MobileLDCImport,

            /// <summary>
            /// Exporting data from the LDC database to Mobile (survey123) format
            /// </summary>
            [Description("MobileLDCExport")]
            MobileLDCExport
        }

        /// <summary>
        /// Gets or sets the AzureContainerKey value, which determines whether 
        /// or not Roadsoft will store files to the cloud or not.
        /// </summary>
        public static string AzureContainerKey
        {
            [DebuggerStepThrough]
            get
            {
                return _AzureContainerKey;
            }
            [DebuggerStepThrough]
            set
            {
                _AzureContainerKey = value;
                // The event fires on every assignment, including one that sets the same value
                // again or sets null.
                OnAzureContainerKeyChanged();
            }
        }
        /// <summary>
        /// Raised through OnAzureContainerKeyChanged with a null sender and EventArgs.Empty,
        /// because the owning class is static and has no instance.
        /// </summary>
        public static event EventHandler AzureContainerKeyChanged;

        /// <summary>
        /// Sets or gets the connection string that is used for Azure blob storage.
        /// </summary>
        public static event EventHandler AzureConnectionStringChanged;
        /// <summary>
        /// The value is held in a private static field, so it starts as null and lasts only as long
        /// as the process; each set raises AzureConnectionStringChanged.
        /// </summary>
        public static string AzureConnectionString
        {
            [DebuggerStepThrough]
            get { return _AzureConnectionString; }
            [DebuggerStepThrough]
            set
            {
                _AzureConnectionString = value;
                OnAzureConnectionStringChanged();
            }
        }

        /// <summary>
        /// Create, or clears, and returns the directory for Import/Export of LDC files
        /// in Roadsoft.
        /// </summary>
        /// <param name="impExpStep">The step of the import/export process to return a 
        /// temporary directory for.</param>
        /// <returns>The path to the LDC temporary directory</returns>
        public static string CreateTempDirectoryForLDCImportsAndExports(LDCImportExportStep impExpStep)
        {
            // Passes justGetPath false, so this overload always wipes the step folder and
            // recreates it empty; anything an earlier run left there is lost.
            return CreateTempDirectoryForLDCImportsAndExports(impExpStep, false);
        }

        /// <summary>
        /// Gets and optionally creates the directory for Import/Export of LDC files
        /// in Roadsoft.
        /// </summary>
        /// <param name="impExpStep">The step of the import/export process to return a 
        /// temporary directory for.</param>
        /// <param name="justGetPath">Just return the path, don't create the directory</param>
        /// <returns>The path to the LDC temporary directory</returns>
        public static string CreateTempDirectoryForLDCImportsAndExports(LDCImportExportStep impExpStep, bool justGetPath)
        {
            // get LDC data path in Temp
            var path = Path.Combine(Path.GetTempPath(), "LDC", impExpStep.GetDescription());
            // The folder name comes from the step's Description, so TAMCExport gives
            // <temp>/LDC/TAMCExport, using the OS separator. With justGetPath true nothing is
            // deleted or created, so the returned path may not exist.
            if (!justGetPath)
            {
                // A recursive delete removes every file and subfolder; it throws if a file is in
                // use, and that exception reaches the caller before anything is created.
                if (Directory.Exists(path))
                    Directory.Delete(path, true);

                // After the delete the folder is gone, so this creates a fresh empty directory;
                // CreateDirectory also creates the parent LDC folder under temp if it is missing.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Extension method to get the description attribute that has been 
        /// set on an enumeration value
        /// </summary>
        /// <param name="value">The enum value that has a description attribute</param>
        /// <returns>The string from the Description attribute</returns>
        public static string GetDescription(this Enum value)
        {
            // Finds the public static field that backs the enum member by the name ToString
            // returns, then reads that field's DescriptionAttribute; the value should therefore be
            // a single named member.
            DescriptionAttribute attribute
                    = value.GetType()
                    .GetRuntimeField(value.ToString())
                    .GetCustomAttribute<DescriptionAttribute>();

            // Falls back to the member name when no Description is set; every LDCImportExportStep
            // Description matches its member name, so MobileLDCExport gives "MobileLDCExport"
            // either way.
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>
        /// The name of the map (Tatuk) layer that holds the features of a Roadsoft layer: its
        /// features are in the table of that name with _FEA after it.
        /// </summary>
        public static string GetTatukLayerNameForLayer(RoadsoftLayerType layerType)
        {
            // Uses the member name directly, with no Description lookup, so renaming a
            // RoadsoftLayerType member changes the layer name that is built.
            return "TTK_" + layerType.ToString();
        }

        /// <summary>
        /// Determine the percentage that the milepoint is within the beginning and 
        /// ending milepoints of the segment
        /// </summary>
        /// <param name="bmp">The beginning milepoint</param>
        /// <param name="emp">The ending milepoint</param>
        /// <param name="milepoint">The milepoint to locate within the segment</param>
        /// <returns></returns>
        public static double PercentOfSegment(double bmp, double emp, double milepoint)
        {
            // Returns a fraction, not a 0–100 percentage: bmp 2.0, emp 4.0 and milepoint 3.0 give
            // (3-2)/(4-2) = 0.5. Points outside the segment give values below 0 or above 1, and
            // when emp equals bmp the double division gives infinity or NaN instead of throwing.
            return (milepoint - bmp) / (emp - bmp);
        }

        /// <summary>
        /// Nested classes are named for the source unit and their methods for the target unit, as
        /// in Convert.Feet.ToMiles(2640). Inside SharedUtils the simple name Convert means this
        /// class, so System.Convert must be written in full there.
        /// </summary>
        public static class Convert
        {
            #region Lenth Dimension

            /// <summary>
            /// An int constant, unlike the decimal constants at the end of this class, so
            /// integer-only expressions that use it need a decimal cast.
            /// </summary>
            private const int FEET_PER_MILES = 5280;
            public static class Feet
            {
                public static decimal ToMiles(int feet)
                {
                    // The cast prevents integer division: 2640 / 5280m gives 0.5, where int
                    // division would give 0. The result is rounded to three places, so 100 feet
                    // gives 0.019.
                    return Math.Round(feet / (decimal)FEET_PER_MILES, 3);
                }
                public static decimal ToMeters(int feet)
                {
                    // Rounded to three places: 10 feet / 3.2808399 gives 3.048 meters.
                    return Math.Round(feet / FEET_PER_METER, 3);
                }
                public static decimal ToKilometers(int feet)
                {
                    // Divides by 3280.8399 feet per kilometer and rounds to three places: 5280
                    // feet gives 1.609 km.
                    return Math.Round(feet / (FEET_PER_METER * METERS_PER_KILOMETER), 3);
                }

                public static decimal ToInches(decimal feet)
                {
                    return feet * INCHES_PER_FOOT;
                }

                public static decimal ToYards(decimal feet)
                {
                    return feet / FEET_PER_YARD;
                }

                /// <summary>
                /// Unlike ToMiles(int), this overload does not round, and an int argument binds to
                /// the int overload: ToMiles(100) gives 0.019, but ToMiles(100m) gives 0.018939...
                /// </summary>
                public static decimal ToMiles(decimal feet)
                {
                    return feet / FEET_PER_MILES;
                }

                public static decimal ToMillimeters(decimal feet)
                {
                    // Goes through meters: 1 foot / 3.2808399 × 1000 ≈ 304.8 mm.
                    return feet / FEET_PER_METER * MILLIMETER_PER_METER;
                }

                public static decimal ToCentimeters(decimal feet)
                {
                    return feet / FEET_PER_METER * CENTIMETER_PER_METER;
                }

                public static decimal ToMeters(decimal feet)
                {
                    return feet / FEET_PER_METER;
                }

                public static decimal ToKilometers(decimal feet)
                {
                    return feet / FEET_PER_METER / METERS_PER_KILOMETER;
                }
            }

            public static class Miles
            {
                public static int ToFeet(decimal miles)
                {
                    // Math.Round uses its default round-half-to-even rule before the cast: 0.5
                    // mile gives 2640. Converting a decimal to int throws OverflowException above
                    // int range, which is about 406,720 miles.
                    return (int)Math.Round(miles * FEET_PER_MILES);
                }
                public static decimal ToFeet(decimal miles, int precision)
                {
                    // Keeps a decimal with the requested number of places; a precision outside 0
                    // to 28 makes Math.Round throw ArgumentOutOfRangeException.
                    return Math.Round(miles * FEET_PER_MILES, precision);
                }
                public static decimal ToMeters(decimal miles)
                {
                    // Goes through kilometers and rounds to one place: 1 mile / 0.621371192 ≈
                    // 1.609344 km, × 1000 = 1609.344, returned as 1609.3.
                    return Math.Round(miles / MILES_PER_KILOMETER * METERS_PER_KILOMETER, 1);
                }
                public static decimal ToKilometers(decimal miles)
                {
                    // Rounded to three places: 1 mile gives 1.609 km.
                    return Math.Round(miles / MILES_PER_KILOMETER, 3);
                }
                public static decimal ToInches(decimal miles)
                {
                    // 1 mile × 5280 × 12 gives 63360 inches, unrounded.
                    return miles * FEET_PER_MILES * INCHES_PER_FOOT;
                }
                public static decimal ToYards(decimal miles)
                {
                    // 1 mile × 5280 / 3 gives 1760 yards.
                    return miles * FEET_PER_MILES / FEET_PER_YARD;
                }
                public static decimal ToMillimeters(decimal miles)
                {
                    // Goes through kilometers, then multiplies by 1000 twice, so 1 mile gives
                    // about 1,609,344 mm, unrounded.
                    return miles / MILES_PER_KILOMETER * METERS_PER_KILOMETER * METERS_PER_KILOMETER;
                }
                public static decimal ToCentimeters(decimal miles)
                {
                    return miles / MILES_PER_KILOMETER * METERS_PER_KILOMETER * CENTIMETER_PER_METER;
                }
            }

            public static class Meters
            {
                public static int ToFeet(decimal meters)
                {
                    // Rounds to a whole foot: 1 m × 3.2808399 = 3.28 gives 3, and 0.5 m gives
                    // 1.64, which becomes 2.
                    return (int)Math.Round(meters * FEET_PER_METER);
                }
                public static decimal ToFeet(decimal meters, int precision)
                {
                    return Math.Round(meters * FEET_PER_METER, precision);
                }
                public static decimal ToMiles(decimal meters)
                {
                    // Divides by the derived METERS_PER_MILE (about 1609.344) and rounds to three
                    // places: 1000 m gives 0.621.
                    return Math.Round(meters / METERS_PER_MILE, 3);
                }
                public static decimal ToKilometers(decimal meters)
                {
                    // Rounded to three places, so anything under 0.5 m gives 0.000 km.
                    return Math.Round(meters / METERS_PER_KILOMETER, 3);
                }
                public static decimal ToInches(decimal meters)
                {
                    return meters * FEET_PER_METER * INCHES_PER_FOOT;
                }
                public static decimal ToYards(decimal meters)
                {
                    return meters * FEET_PER_METER / FEET_PER_YARD;
                }
                public static decimal ToMillimeters(decimal meters)
                {
                    return meters * MILLIMETER_PER_METER;
                }
                public static decimal ToCentimeters(decimal meters)
                {
                    return meters * CENTIMETER_PER_METER;
                }
            }

            public static class Kilometers
            {
                public static int ToFeet(decimal kilometers)
                {
                    // 1 km × 3.2808399 × 1000 = 3280.8399, which rounds to 3281 feet.
                    return (int)Math.Round(kilometers * FEET_PER_METER * METERS_PER_KILOMETER);
                }
                public static decimal ToFeet(decimal kilometers, int precision)
                {
                    return Math.Round(kilometers * METERS_PER_KILOMETER * FEET_PER_METER, precision);
                }
                public static decimal ToMiles(decimal kilometers)
                {
                    // Multiplies by the miles-per-kilometer constant and rounds: 1 km gives 0.621
                    // mi.
                    return Math.Round(kilometers * MILES_PER_KILOMETER, 3);
                }
                public static decimal ToMeters(decimal kilometers)
                {
                    return kilometers * METERS_PER_KILOMETER;
                }
                public static decimal ToInches(decimal kilometers)
                {
                    // 1 km × 1000 × 3.2808399 × 12 ≈ 39370.08 inches, unrounded.
                    return kilometers * METERS_PER_KILOMETER * FEET_PER_METER * INCHES_PER_FOOT;
                }
                public static decimal ToYards(decimal kilometers)
                {
                    return kilometers * METERS_PER_KILOMETER * FEET_PER_METER / FEET_PER_YARD;
                }
                public static decimal ToMillimeters(decimal kilometers)
                {
                    return kilometers * METERS_PER_KILOMETER * MILLIMETER_PER_METER;
                }
                public static decimal ToCentimeters(decimal kilometers)
                {
                    return kilometers * METERS_PER_KILOMETER * CENTIMETER_PER_METER;
                }
            }

            /// <summary>
            /// None of the Inches, Yards, Millimeter or Centimeters conversions round; each divides
            /// or multiplies step by step through feet and meters, so results keep decimal's full
            /// precision.
            /// </summary>
            public static class Inches
            {
                public static decimal ToFeet(decimal inches)
                {
                    return inches / INCHES_PER_FOOT;
                }
                public static decimal ToYards(decimal inches)
                {
                    return inches / INCHES_PER_FOOT / FEET_PER_YARD;
                }
                public static decimal ToMiles(decimal inches)
                {
                    return inches / INCHES_PER_FOOT / FEET_PER_MILES;
                }
                public static decimal ToMillimeters(decimal inches)
                {
                    // 1 inch / 12 / 3.2808399 × 1000 ≈ 25.4 mm.
                    return inches / INCHES_PER_FOOT / FEET_PER_METER * MILLIMETER_PER_METER;
                }
                public static decimal ToCentimeters(decimal inches)
                {
                    return inches / INCHES_PER_FOOT / FEET_PER_METER * CENTIMETER_PER_METER;
                }
                public static decimal ToMeters(decimal inches)
                {
                    return inches / INCHES_PER_FOOT / FEET_PER_METER;
                }
                public static decimal ToKilometers(decimal inches)
                {
                    return inches / INCHES_PER_FOOT / FEET_PER_METER / METERS_PER_KILOMETER;
                }
            }

            public static class Yards
            {
                public static decimal ToFeet(decimal yards)
                {
                    return yards * FEET_PER_YARD;
                }
                public static decimal ToInches(decimal yards)
                {
                    return yards * FEET_PER_YARD * INCHES_PER_FOOT;
                }
                public static decimal ToMiles(decimal yards)
                {
                    // 1760 yards × 3 / 5280 gives exactly 1 mile.
                    return yards * FEET_PER_YARD / FEET_PER_MILES;
                }
                public static decimal ToMillimeters(decimal yards)
                {
                    return yards * FEET_PER_YARD / FEET_PER_METER * MILLIMETER_PER_METER;
                }
                public static decimal ToCentimeters(decimal yards)
                {
                    return yards * FEET_PER_YARD / FEET_PER_METER * CENTIMETER_PER_METER;
                }
                public static decimal ToMeters(decimal yards)
                {
                    return yards * FEET_PER_YARD / FEET_PER_METER;
                }
                public static decimal ToKilometers(decimal yards)
                {
                    return yards * FEET_PER_YARD / FEET_PER_METER / METERS_PER_KILOMETER;
                }
            }

            public static class Millimeter
            {
                public static decimal ToFeet(decimal millimeter)
                {
                    // 304.8 mm / 1000 × 3.2808399 ≈ 1.0 foot.
                    return millimeter / MILLIMETER_PER_METER * FEET_PER_METER;
                }
                public static decimal ToInches(decimal millimeter)
                {
                    return millimeter / MILLIMETER_PER_METER * FEET_PER_METER * INCHES_PER_FOOT;
                }
                public static decimal ToYards(decimal millimeter)
                {
                    return millimeter / MILLIMETER_PER_METER * FEET_PER_METER / FEET_PER_YARD;
                }
                public static decimal ToMiles(decimal millimeter)
                {
                    return millimeter / MILLIMETER_PER_METER * FEET_PER_METER / FEET_PER_MILES;
                }
                public static decimal ToCentimeters(decimal millimeters)
                {
                    return millimeters / MILLIMETER_PER_METER * CENTIMETER_PER_METER;
                }
                public static decimal ToMeters(decimal millimeters)
                {
                    return millimeters / MILLIMETER_PER_METER;
                }
                public static decimal ToKilometers(decimal millimeters)
                {
                    return millimeters / MILLIMETER_PER_METER / METERS_PER_KILOMETER;
                }
            }

            public static class Centimeters
            {
                public static decimal ToFeet(decimal centimeter)
                {
                    return centimeter / CENTIMETER_PER_METER * FEET_PER_METER;
                }
                public static decimal ToInches(decimal centimeters)
                {
                    return centimeters / CENTIMETER_PER_METER * FEET_PER_METER * INCHES_PER_FOOT;
                }
                public static decimal ToYards(decimal centimeters)
                {
                    return centimeters / CENTIMETER_PER_METER * FEET_PER_METER / FEET_PER_YARD;
                }
                public static decimal ToMiles(decimal centimeters)
                {
                    return centimeters / CENTIMETER_PER_METER * FEET_PER_METER / FEET_PER_MILES;
                }
                public static decimal ToMillimeters(decimal centimeters)
                {
                    return centimeters / CENTIMETER_PER_METER * MILLIMETER_PER_METER;
                }
                public static decimal ToMeters(decimal centimeters)
                {
                    return centimeters / CENTIMETER_PER_METER;
                }
                public static decimal ToKilometers(decimal centimeters)
                {
                    return centimeters / CENTIMETER_PER_METER / METERS_PER_KILOMETER;
                }
            }
            #endregion
            #region Dimension Constants
            // Length
            private const decimal FEET_PER_METER = 3.2808399m;
            /// <summary>
            /// Used in both directions: miles = km × this value, and km = miles / this value.
            /// </summary>
            private const decimal MILES_PER_KILOMETER = 0.621371192M;
            /// <summary>
            /// Derived at compile time as 1000 / 0.621371192 ≈ 1609.344; in C#, const declaration
            /// order does not matter, so this may use METERS_PER_KILOMETER even though it is
            /// declared later.
            /// </summary>
            private const decimal METERS_PER_MILE = METERS_PER_KILOMETER / MILES_PER_KILOMETER;
            private const decimal INCHES_PER_FOOT = 12m;
            private const decimal FEET_PER_YARD = 3m;
            private const decimal MILLIMETER_PER_METER = 1000;
            private const decimal CENTIMETER_PER_METER = 100;
            private const decimal METERS_PER_KILOMETER = 1000;

            #endregion
        }

        /// <summary>
        /// Shared string names grouped by area, so every caller uses the same spelling, as in
        /// Consts.Road.PR, which is "PRNo".
        /// </summary>
        public static class Consts
        {
            public static class General
            {
                public const string ID = "ID";
                public const string STATUS = "Status";
                public const string INSPECTION_STATUS = "InspStatus";
            }

            public static class Road
            {
                public const string BMP = "BMP";
                public const string BPT = "BPT";
                public const string EMP = "EMP";
                public const string EPT = "EPT";
                public const string FWSEGID = "FWSegID";
                public const string PR = "PRNo";
                public const string PRNAME = "PRName";
                public const string SEGMENTID = "SegmentID";
                public const string UID = "UID";
                public const string FRAMEWORK_TABLE = "FWSegMst";
                /// <summary>
                /// Fits the naming in GetTatukLayerNameForLayer: the TTK_ prefix with _FEA after
                /// the layer name.
                /// </summary>
                public const string TATUK_FRAMEWORK_TABLE = "TTK_FWSeg_FEA";
                public const string FWPRNAMES_TABLE = "FWPRNames";
            }
        }
        #endregion

        /// <summary>
        /// Const values are copied into the assemblies that use them at compile time, so a change
        /// to these strings reaches other assemblies only when they are rebuilt.
        /// </summary>
        public const string LDC_DATA_VERSION = "7.8.0";
        private const string LDCFRAMEWORKPATH = "LDC_FRAMEWORK";
        public const string LDC_PREVIOUS_DATA_VERSION = "7.7.0";

    #region "Private Members"
    private const string RSTOLDCPATH = "RS_TO_LDC";
        private const string LDCTORSPATH = "LDC_TO_RS";
        private static string _AzureContainerKey;
        private static string _AzureConnectionString;

        /// <summary>
        /// The delegate is copied to a local before the null check, so a subscriber removed on
        /// another thread between the check and the call cannot cause a NullReferenceException.
        /// </summary>
        private static void OnAzureContainerKeyChanged()
        {
            EventHandler handler = AzureContainerKeyChanged;
            if (handler != null) handler(null, EventArgs.Empty);
        }

        private static void OnAzureConnectionStringChanged()
        {
            EventHandler handler = AzureConnectionStringChanged;
            if (handler != null) handler(null, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// These extensions include the leading dot, so they can be appended to a file name or
        /// compared with Path.GetExtension results as they are.
        /// </summary>
        public const string LDCZIP_EXT = ".ldcz";
        public const string LDCEXPORT_EXT = ".ldc2rs";
        public const string LDCEXPORT_FILENAME = "LDCtoRS.sql";
        public const string LDCTAMCEXPORT_EXT = ".tamz";
        public const string LDCDB_EXT = ".ldcdb";
        public const string LDCDBFW_EXT = ".ldcfw";
        public const string LDCDB_STAGING_EXT = ".new";
        public const string MICHIGAN_EXPECTED_FRAMEWORK = "15";
        public const string RSZIP_EXT = ".rsz";
        // Change the path to where your framework db resides. In 7.8.0, it is
        // X:\distribution\framework\shape\v15
        public const string DEBUG_FW_PATH = @"X:\distribution\framework\shape\v15";
    }
}
