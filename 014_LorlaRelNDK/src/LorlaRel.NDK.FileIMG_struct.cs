/*
 * Groups a spheroid's name bytes with its a, b, eSquared and radius values.
 */
using System;

namespace LorlaRel.NDK
{
    internal struct DRAROVEL_FileIMG_Eprj_Spheroid
    {
        internal Byte[] sphereName;
        internal double a;
        internal double b;
        internal double eSquared;
        internal double radius;
    }
}
