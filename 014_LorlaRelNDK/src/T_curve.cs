/*
 * Plain value record for one curve segment: a start index into points, a segment type, five
 * doubles and bits.
 */
using TOC = LorlaRel.NDK;

namespace LorlaRel.NDK
{
    internal struct T_curve
    {
        internal int startPoint;  /*!< point index in points */
        internal int segmentType;
        internal double v1;
        internal double v2;
        internal double v3;
        internal double v4;
        internal double v5;
        internal int    bits;
   }
}
