/*
 * Holds six double statistics and fills them from a stream. Read returns the sum of the counts
 * from the six stream reads.
 */
namespace LorlaRel.NDK
{
    internal struct DRAROVEL_FileIMG_Esta_Statistics
    {
        internal double minimum;
        internal double maximum;
        internal double mean;
        internal double median;
        internal double mode;
        internal double stddev;
        internal int Read(DRAROVEL_BaseStream _stream)
        {
            // The reads run in declaration order, minimum through stddev, at 8 bytes each, so the
            // stream must hold the values in that layout.
            int res = _stream.Read(ref this.minimum, 8) +
                      _stream.Read(ref this.maximum, 8) +
                      _stream.Read(ref this.mean, 8) +
                      _stream.Read(ref this.median, 8) +
                      _stream.Read(ref this.mode, 8) +
                      _stream.Read(ref this.stddev, 8);
            return res;
        }
    }
}
