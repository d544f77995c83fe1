/*
 * Adds a rating status to Sign and declares SignData, a struct of a sign's editable details:
 * inventory number, facing, materials, MUTCD, size with units and retroreflective sheeting.
 * SignData's fields are internal, so only code in this assembly reads or writes them. Because it
 * is a value type, one assignment copies all of them. The status is set once in the constructor.
 */
using System;
using System.Drawing;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A sign with its editable details and its rating status.
    /// </summary>
    public class SignDetails : Sign
    {
        /// <summary>
        /// The editable details of a sign, kept in one struct so they can be copied in one
        /// assignment.
        /// </summary>
        public struct SignData
        {
            internal string UserInvNo;
            internal DirectionFaces DirFaces;
            /// <summary>
            /// BottomHeight and SightDistance are kept as strings, unlike Height and Width, which
            /// are ints.
            /// </summary>
            internal string BottomHeight;
            internal SubstrateMaterialLookupValue SubstrateMaterial;
            internal BackgroundMaterialLookupValue BackgroundMaterial;
            internal LegendMaterialLookupValue LegendMaterial;
            internal MUTCD MUTCD;
            internal string Description;
            internal Visibility RetroReflectivity;
            internal string SightDistance;
            internal string Memo;
            internal SignPayCode PayCode;
            internal int Height;
            internal int Width;
            /// <summary>
            /// Width and Height hold bare numbers; their units are stored separately here.
            /// </summary>
            internal Unit WidthUnit;
            internal Unit HeightUnit;
            /// <summary>
            /// The background and the legend each get the same three items: retro type, retro
            /// product and lot number.
            /// </summary>
            internal RetroTypeLookupValue BackgroundRetroType;
            internal RetroProduct BackgroundRetroProduct;
            internal string BackgroundLotNumber;
            internal RetroTypeLookupValue LegendRetroType;
            internal RetroProduct LegendRetroProduct;
            internal string LegendLotNumber;
        }

        /// <summary>
        /// Passes the fifteen Sign arguments through unchanged and keeps only status itself.
        /// </summary>
        public SignDetails(int supportID, int signID, String mutcd, String description, Image image, SignType signType, FunctionalClass functionalClass, BackgroundColor backColor, LegendColor legColor, LegendColor auxColor1, LegendColor auxColor2, Boolean boldSymbol, SheetShape sheetShape, Boolean archiveInd, DateTime archiveDate, SignStatus status)
            : base(supportID, signID, mutcd, description, image, signType, functionalClass, backColor, legColor, auxColor1, auxColor2, boldSymbol, sheetShape, archiveInd, archiveDate)
        {
            Status = status;
        }

        /// <summary>
        /// Read-only after construction.
        /// </summary>
        public SignStatus Status { get; }
    }
}
