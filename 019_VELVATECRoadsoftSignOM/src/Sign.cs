/*
 * Holds the identity, MUTCD code and description, image, colours, shape and archive state of one
 * sign on a support; each value is set once in the constructor and read through get-only
 * properties.
 */
using System;
using System.Drawing;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A sign on a support: its identity, MUTCD code, look and archive state.
    /// </summary>
    public class Sign
    {
        /// <summary>
        /// Archive date of a sign that was never archived.
        /// </summary>
        public static readonly DateTime UNSPECIFIED_ARCHIVE_DATE = DateTime.MinValue;

        /// <summary>
        /// Copies each argument into its property with no checks, so null strings or a null image
        /// are kept as null. Nothing here ties archiveInd to archiveDate, so keeping them
        /// consistent is up to the caller.
        /// </summary>
        public Sign(int supportID, int signID, String mutcd, String description, Image image, SignType signType, FunctionalClass functionalClass, BackgroundColor backColor, LegendColor legColor, LegendColor auxColor1, LegendColor auxColor2, Boolean boldSymbol, SheetShape sheetShape, Boolean archiveInd, DateTime archiveDate)
        {
            SupportID = supportID;
            ID = signID;
            MUTCDCode = mutcd;
            MUTCDDescription = description;
            Image = image;
            Type = signType;
            FunctionalCategory = functionalClass;
            BackgroundColor = backColor;
            LegendColor = legColor;
            AuxColor1 = auxColor1;
            AuxColor2 = auxColor2;
            BoldSymbol = boldSymbol;
            SheetShape = sheetShape;
            ArchiveInd = archiveInd;
            ArchiveDate = archiveDate;
        }

        public int SupportID { get; }
        /// <summary>
        /// The sign's own ID, taken from the signID argument, while SupportID is the support it
        /// stands on.
        /// </summary>
        public int ID { get; }
        public String MUTCDCode { get; }
        public String MUTCDDescription { get; }
        /// <summary>
        /// Sign only holds this Image reference and never disposes it.
        /// </summary>
        public Image Image { get; }
        public SignType Type { get; }
        /// <summary>
        /// Filled from the functionalClass argument; the property name differs from its type name.
        /// </summary>
        public FunctionalClass FunctionalCategory { get; }
        public BackgroundColor BackgroundColor { get; }
        public LegendColor LegendColor { get; }
        public LegendColor AuxColor1 { get; }
        public LegendColor AuxColor2 { get; }
        public Boolean BoldSymbol { get; }
        public SheetShape SheetShape { get; }
        public Boolean ArchiveInd { get; }
        public DateTime ArchiveDate { get; }
    }
}
