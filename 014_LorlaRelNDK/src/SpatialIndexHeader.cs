/*
 * Stores a spatial index header's primitive count, bounding box and node count, and reports a
 * fixed header length and a negative record size.
 */
namespace LorlaRel.NDK
{
	internal class SpatialIndexHeader : VPFHeader
	{
		private int FnumPrims;
		private double Fxmin;
		private double Fymin;
		private double Fxmax;
		private double Fymax;
		private int FnumNodes;

		public SpatialIndexHeader( int _numPrims, double _xmin, double _ymin, double _xmax, double _ymax, int _numNodes )
		{
			FnumPrims = _numPrims;
			Fxmin = _xmin;
			Fymin = _ymin;
			Fxmax = _xmax;
			Fymax = _ymax;
			FnumNodes = _numNodes;
		}

		internal override int GetLength()
		{
			int a;
			// 24 bytes: two 4-byte integers plus four 4-byte floats.
			a = 24;

			return a;
		}

		internal override int GetRecordSize()
		{
			int a;
			a = -1;

			return a;
		}
	}
}
