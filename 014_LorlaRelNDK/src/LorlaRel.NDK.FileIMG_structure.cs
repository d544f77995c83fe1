/*
 * Bundles projection type, number, name byte arrays, zone and a parameter array with a nested
 * spheroid record as plain data.
 */
using System;

namespace LorlaRel.NDK
{
    internal struct DRAROVEL_FileIMG_Eprj_ProParameters
    {
        internal UInt16 proType;
        internal UInt32 proNumber;
        internal Byte[] proExeName;
        internal Byte[] proName;
        internal UInt32 proZone;
        internal double[] proParams;
        internal DRAROVEL_FileIMG_Eprj_Spheroid proSpheroid;
    }
}
