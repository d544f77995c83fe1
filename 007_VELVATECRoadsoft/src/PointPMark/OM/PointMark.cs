/*
 * A point pavement mark record as a bag of settable properties, with no constructor, logic or
 * checks. Sizes and distances are plain numbers, and their unit codes sit in separate int
 * properties.
 */
using System;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    /// <summary>
    /// A point pavement mark (arrow, word, symbol) on a road.
    /// </summary>
    public class PointMark
    {
        public int ID { get; set; }
        public decimal AreaOfMaterial { get; set; }
        public bool BlackContrast { get; set; }
        /// <summary>
        /// Color, MarkType and Material use the look-up value classes declared beside Lookups, but
        /// Lookups builds look-ups only for work type and activity.
        /// </summary>
        public ColorLookupValue Color { get; set; }
        public byte Condition { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset DateApplied or InspectionDate reads as
        /// DateTime.MinValue, never null.
        /// </summary>
        public DateTime DateApplied { get; set; }
        public string Description { get; set; }
        public DateTime InspectionDate { get; set; }
        public byte LaneDirection { get; set; }
        public int LateralOffset { get; set; }
        public int Length { get; set; }
        public int LengthUnit { get; set; }
        public MarkTypeLookupValue MarkType { get; set; }
        public MaterialLookupValue Material { get; set; }
        public short MaterialThickness { get; set; }
        public string Memo { get; set; }
        public int OffsetSide { get; set; }
        public int OffsetUnit { get; set; }
        public string ProjectID { get; set; }
        public bool Recessed { get; set; }
        public short ScheduledReplacementYear { get; set; }
        public decimal UserReferenceDistance { get; set; }
        public int UserReferenceUnit { get; set; }
        public int Width { get; set; }
        public int WidthUnit { get; set; }
    }
}
