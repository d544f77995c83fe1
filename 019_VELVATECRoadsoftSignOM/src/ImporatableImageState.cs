/*
 * Bit-flag states for an image import check, each carrying a Description text.
 */
using System;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Each value is a distinct power of two, so states combine with bitwise OR; MUTCDNotFound |
    /// NoImageFileFound is 12. NotSet is 0, so HasFlag(NotSet) is true for every value; test for it
    /// with == 0.
    /// </summary>
    [Flags]
    public enum ImporatableImageState {
        [Description("Unknown State/Not-Set")]
        NotSet = 0,
        [Description("Image is already in database")]
        AlreadyInDB = 1,
        [Description("Image is importable")]
        Importable = 2,
        [Description("Image found, but matching MUTCD code was not found")]
        MUTCDNotFound = 4,
        [Description("MUTCD found, but no matching image found")]
        NoImageFileFound = 8,
        [Description("MUTCD found, and multiple matching images found.")]
        MultipleImagesFound = 16
    }
}
