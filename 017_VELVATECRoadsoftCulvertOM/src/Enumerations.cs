/*
 * Defines the coded values that culvert, erosion, inspection, stream crossing and work order
 * records use, each member tied to a fixed integer. An enum that carries a TypeConverter attribute
 * names EnumDescriptionTypeConverter for its own type, so TypeDescriptor.GetConverter returns that
 * converter for it, and its Description attributes give display text where a member name would
 * read poorly. Most enums reserve 0 for Undefined or a not-rated member, which is also the value
 * an unassigned field of that enum holds. Renumbering a member changes which member an existing
 * integer maps to.
 */
using System.ComponentModel;
using DALRINOR.Common.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    /// <summary>
    /// Backed by short rather than int, so casts to and from this type go through Int16; the eleven
    /// values 0 to 10 fit easily.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<CulvertChannelWaterwayRatings>))]
    public enum CulvertChannelWaterwayRatings : short
    {
        /// <summary>
        /// Each member's value equals the number that opens its description, so (short)Good_9 is 9
        /// and the score reads straight from the integer. Higher means better condition, and 0 sits
        /// outside the 1 to 10 scale.
        /// </summary>
        [Description("0 - Not Rated")]
        NotRated_0 = 0,
        [Description("1 - Total Failure")]
        Failure_1 = 1,
        [Description("2 - Partial Failure")]
        Failure_2 = 2,
        [Description("3 - Critical")]
        Critical_3 = 3,
        [Description("4 - Poor")]
        Poor_4 = 4,
        [Description("5 - Marginal")]
        Marginal_5 = 5,
        [Description("6 - Generally Fair")]
        Fair_6 = 6,
        [Description("7 - Fair")]
        Fair_7 = 7,
        [Description("8 - Generally Good")]
        Good_8 = 8,
        [Description("9 - Good")]
        Good_9 = 9,
        [Description("10 - Excellent")]
        Excellent_10 = 10
    }
    /// <summary>
    /// Has no TypeConverter attribute, so its members show under their plain names, as does every
    /// enum here without one.
    /// </summary>
    public enum CulvertCondition
    {
        /// <summary>
        /// Zero is default(CulvertCondition), so a field never assigned reads as Undefined rather
        /// than as a real condition.
        /// </summary>
        Undefined = 0,
        New = 1,
        Good = 2,
        Fair = 3,
        Poor = 4
    }
    public enum CulvertMaterial
    {
        Undefined = 0,
        Metal = 1,
        Concrete = 2,
        Plastic = 3,
        Wood = 4,
        Other = 5
    }
    public enum ErosionExtent
    {
        Undefined = 0,
        Minor = 1,
        Moderate = 2,
        Severe = 3,
        Stabilized = 4
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<ErosionLocation>))]
    public enum ErosionLocation
    {
        Undefined = 0,
        /// <summary>
        /// The twelve locations run left before right, upstream before downstream, then ditch,
        /// embankment, streambank, so value 8 is RightUpstreamEmbankment.
        /// </summary>
        [Description("Left Upstream Ditch")]
        LeftUpstreamDitch = 1,
        [Description("Left Upstream Embankment")]
        LeftUpstreamEmbankment = 2,
        [Description("Left Upstream Streambank")]
        LeftUpstreamStreambank = 3,
        [Description("Left Downstream Ditch")]
        LeftDownstreamDitch = 4,
        [Description("Left Downstream Embankment")]
        LeftDownstreamEmbankment = 5,
        [Description("Left Downstream Streambank")]
        LeftDownstreamStreambank = 6,
        [Description("Right Upstream Ditch")]
        RightUpstreamDitch = 7,
        [Description("Right Upstream Embankment")]
        RightUpstreamEmbankment = 8,
        [Description("Right Upstream Streambank")]
        RightUpstreamStreambank = 9,
        [Description("Right Downstream Ditch")]
        RightDownstreamDitch = 10,
        [Description("Right Downstream Embankment")]
        RightDownstreamEmbankment = 11,
        [Description("Right Downstream Streambank")]
        RightDownstreamStreambank = 12
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<ErosionMaterial>))]
    public enum ErosionMaterial
    {
        Undefined = 0,
        Sand = 1,
        Silt = 2,
        Clay = 3,
        Gravel = 4,
        Loam = 5,
        [Description("Sandy Loam")]
        SandyLoam = 6,
        [Description("Gravelly Loam")]
        GravellyLoam = 7,
        Other = 8
    }
    /// <summary>
    /// Has no Undefined member: 0 is NotRated, and values 1 to 4 run from Good to Severe, so a
    /// larger value means a worse finding.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<InspectionRating>))]
    public enum InspectionRating
    {
        [Description("Not Rated")]
        NotRated = 0,
        Good = 1,
        Fair = 2,
        Poor = 3,
        Severe = 4
    }
    public enum Interior
    {
        Undefined = 0,
        Smooth = 1,
        Corrugated = 2
    }
    public enum LocationPluggedCrushed
    {
        Undefined = 0,
        Inlet = 1,
        Outlet = 2,
        InPipe = 3
    }
    public enum LowPoint
    {
        Undefined = 0,
        AtStream = 1,
        Other = 2
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<MaterialType>))]
    public enum MaterialType
    {
        Undefined = 0,
        [Description("Aluminum Corrugated Metal Pipe (CMP)")]
        AluminumCMP = 1,
        [Description("Aluminum Plate")]
        AluminumPlate = 2,
        Concrete = 3,
        Masonry = 4,
        Plastic = 5,
        [Description("Steel Corrugated Metal Pipe (CMP)")]
        SteelCMP = 6,
        [Description("Steel Plate")]
        SteelPlate = 7,
        Timber = 8,
        Other = 9
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<MeasureWith>))]
    public enum MeasureWith
    {
        Undefined = 0,
        Meter = 1,
        [Description("Float Test")]
        FloatTest = 2
    }
    /// <summary>
    /// Values match calendar month numbers, so a DateTime.Month value cast to Month gives the
    /// matching member, e.g. 3 gives March, while 0 stays Undefined.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<Month>))]
    public enum Month
    {
        Undefined = 0,
        January = 1,
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12
    }
    public enum PriorityReason
    {
        Undefined = 0,
        FishPassage = 1,
        Erosion = 2,
        Other = 3
    }
    /// <summary>
    /// Numeric order is not urgency order: Normal is 0, then Urgent 1, High 2, Low 3, so sorting by
    /// value puts Normal first and Urgent ahead of High. Normal is also what an unassigned field
    /// holds.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<PriorityWorkOrder>))]
    public enum PriorityWorkOrder
    {
        Normal = 0,
        Urgent = 1,
        High = 2,
        Low = 3
    }
    public enum RoadSurface
    {
        Undefined = 0,
        Paved = 1,
        Gravel = 2,
        Sand = 3,
        NativeSurface = 4,
        Asphalt = 5,
        Concrete = 6
    }
    public enum RunOffPath
    {
        Undefined = 0,
        Roadway = 1,
        Ditch = 2,
        Other = 3
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<ShapeType>))]
    public enum ShapeType
    {
        Undefined = 0,
        Arch = 1,
        Box = 2,
        [Description("High-profile Arch")]
        HighProfileArch = 3,
        [Description("Horizontal Ellipse")]
        HorizontalEllipse = 4,
        [Description("Low-profile Arch")]
        LowProfileArch = 5,
        [Description("Multi-cell Box")]
        MultiCellBox = 6,
        Pear = 7,
        [Description("Pipe Arch")]
        PipeArch = 8,
        Round = 9,
        [Description("Slab/superstructure and Abutment")]
        SlabSuperstructureAndAbutment = 10,
        [Description("Three-sided")]
        ThreeSided = 11,
        [Description("Vertical Ellipse")]
        VerticalEllipse = 12,
        Other = 13
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SlopeApproach>))]
    public enum SlopeApproach
    {
        Undefined = 0,
        /// <summary>
        /// Values are category indexes, not percentages: Zero is 1 because 0 is taken by Undefined,
        /// so "6-10%" is stored as 3.
        /// </summary>
        [Description("0%")]
        Zero = 1,
        [Description("1-5%")]
        OnetoFive = 2,
        [Description("6-10%")]
        SixtoTen = 3,
        [Description(">10%")]
        GreaterThanTen = 4
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SlopeEmbankment>))]
    public enum SlopeEmbankment
    {
        Undefined = 0,
        Vertical = 1,
        [Description("1:1.5")]
        OnetoOnePointFive = 2,
        [Description("1:2")]
        OnetoTwo = 3,
        [Description(">1:2")]
        GreaterThanOnetoTwo = 4
    }
    /// <summary>
    /// Open is 0, so a work order whose status was never set reads as open.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<StatusWorkOrder>))]
    public enum StatusWorkOrder
    {
        Open = 0,
        OnHold = 1,
        Completed = 2
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter<StreamFlow>))]
    public enum StreamFlow
    {
        Undefined = 0,
        None = 1,
        /// <summary>
        /// Descriptions compare flow with the bankfull level, and values 2 to 5 rise with flow.
        /// None at 1 is kept apart from Undefined at 0, so a recorded dry channel differs from no
        /// entry.
        /// </summary>
        [Description("<1/2 Bankfull")]
        LessThanHalfBankfull = 2,
        [Description("< Bankfull")]
        LessThanBankfull = 3,
        [Description("= Bankfull")]
        EqualBankfull = 4,
        [Description("> Bankfull")]
        GreaterThanBankfull = 5
    }
    public enum Substrate
    {
        Undefined = 0,
        None = 1,
        Cobble = 2,
        Gravel = 3,
        Sand = 4,
        Organics = 5,
        Clay = 6,
        Bedrock = 7,
        Silt = 8,
        Mixture = 9
    }
    /// <summary>
    /// Covers imperial and metric units but holds no conversion factors; values 1 to 4 are labels
    /// only.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<Unit>))]
    public enum Unit
    {
        Undefined = 0,
        Inches = 1,
        Feet = 2,
        Millimeters = 3,
        Meters = 4
    }
    public enum Vegetation
    {
        Undefined = 0,
        None = 1,
        Partial = 2,
        Heavy = 3
    }
}
