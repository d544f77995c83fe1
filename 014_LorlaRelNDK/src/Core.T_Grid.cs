using System;
using System.Linq;
using System.Runtime.InteropServices;

using LorlaRel.NDK;
using LorlaRel.RTL;
using _DRAROVEL_FileStream = LorlaRel.NDK.DRAROVEL_FileStream;
using _TStream = LorlaRel.RTL.TStream;

namespace LorlaRel.NDK
{
	#region DRAROVEL_GridClass
	/// <summary>
	/// Two-dimensional table of floats.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public class DRAROVEL_GridClass
	{
		#region fields
		private float[][] fGrid;
		private int fWidth;
		private int fHeight;
		#endregion fields

		#region constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_width">
		/// grid width in cell
		/// </param>
		/// <param name="_height">
		/// grid height in cell
		/// </param>
		public DRAROVEL_GridClass(
			int _width,
			int _height
		)
		{
			// The outer index is x (width) and the inner is y (height), so a cell is fGrid[x][y].
			LorlaRel.RTL.__Global.SetLength(ref fGrid, _width, _height);
			fWidth  = _width;
			fHeight = _height;
		}
		#endregion constructor
		#region methods
		/// <summary>
		/// Size adjustment.
		/// </summary>
		/// <param name="_width">
		/// grid width in cell
		/// </param>
		/// <param name="_height">
		/// grid height in cell
		/// </param>
		public void Resize(
			int _width,
			int _height
		)
		{
			LorlaRel.RTL.__Global.SetLength(ref fGrid, _width, _height);
			fWidth	= _width;
			fHeight = _height;
		}
		
		/// <summary>
		/// Fill an entire grid with -99999.
		/// </summary>
		public void Clear()
		{
			int x, y;

			for (x = 0; x <= fWidth - 1; x++)
			{
				for (y = 0; y <= fHeight - 1; y++)
				{
					// -99999 marks a cell with no value.
					fGrid[x][y] = -99999;
				}
			}
		}

		/// <summary>
		/// Copy a content of an external structure of float.
		/// </summary>
		/// <param name="_grd">
		/// matrix with floats
		/// </param>
		public void Assign(float[][] _grd)
		{
			int x, y;
			// Width is taken from the outer array and height from the first inner array, so _grd
			// must have at least one row and rows of equal length.
			LorlaRel.RTL.__Global.SetLength(ref fGrid, ((System.Array)(_grd)).Length, ((System.Array)(_grd[0])).Length);
			fWidth  = ((System.Array)(_grd)).Length;
			fHeight = ((System.Array)(_grd[0])).Length;
			for (x = 0; x <= fWidth - 1; x++)
			{
				for (y = 0; y <= fHeight - 1; y++)
				{
					fGrid[x][y] = _grd[x][y];
				}
			}
		}

		/// <summary>
		/// Copy a content of an external DRAROVEL_GridClass.
		/// </summary>
		/// <param name="_grd">
		/// DRAROVEL_GridClass object
		/// </param>
		public void Assign(DRAROVEL_GridClass _grd)
		{
			Assign(_grd.Grid);
		}

		/// <summary>
		/// Load grid from stream.
		/// </summary>
		/// <param name="_stream">
		/// source stream
		/// </param>
		public void LoadFromStream(
			DRAROVEL_BaseStream _stream
		)
		{
			int x, y;
			uint id = 0;
			ushort ld = 0, lh = 0;
			// The four-byte header id is read but not checked.
			_stream.Read(ref id, 4);
			_stream.Read(ref ld, 2);
			_stream.Read(ref lh, 2);
			// Width and height are stored as 16-bit values, so a stream can hold at most 65535 by
			// 65535 cells.
			Resize(ld, lh);
			for (x = 0; x <= ld - 1; x++)
			{
				for (y = 0; y <= lh - 1; y++)
				{
					// Cells are read in the same order SaveToStream writes them: all y for x = 0,
					// then for x = 1, and so on.
					_stream.Read(ref fGrid[x][y], 4);
				}
			}
		}


		/// <summary>
		/// Write a data to a stream.
		/// </summary>
		/// <param name="_stream">
		/// source stream
		/// </param>
		public void SaveToStream(
			DRAROVEL_BaseStream _stream
		)
		{
			int x, y;
			// Layout is id 1 (4 bytes), width and height (2 bytes each), then 4 bytes per cell; a
			// 3 by 2 grid takes 8 + 24 = 32 bytes.
			uint id = 1;
			// Casting to ushort truncates dimensions above 65535.
			ushort ld = (ushort)(Width), lh = (ushort)(Height);
			_stream.Write(ref id, 4);
			_stream.Write(ref ld, 2);
			_stream.Write(ref lh, 2);
			for (x = 0; x <= ld - 1; x++)
			{
				for (y = 0; y <= lh - 1; y++)
				{
					_stream.Write(ref fGrid[x][y], 4);
				}
			}
		}

		/// <summary>
		/// Dump grid to a disk file.
		/// </summary>
		/// <param name="_name">
		/// disk filename
		/// </param>
		public void SaveToFile(
			string _name
		)
		{
			// Because the stream is freed after the write, the file is released when this method
			// returns.
			DRAROVEL_FileStream lstream = new DRAROVEL_FileStream(_name, 65280u);
			
			SaveToStream(  lstream );

			#region Free
			object lock_lstream = lstream;
			__Global.FreeObject(ref lock_lstream);
			lstream = (DRAROVEL_FileStream)(lock_lstream);
			#endregion Free
		}

		/// <summary>
		/// Copy a content of a rectangle. Grid has to be precreated.
		/// </summary>
		/// <param name="_dest">
		/// destination grid
		/// </param>
		/// <param name="_grid">
		/// source grid
		/// </param>
		/// <param name="_source">
		/// source rectangle
		/// </param>
		public void CopyRect(
		   System.Drawing.Rectangle _dest,
		   float[][] _grid,
		   System.Drawing.Rectangle _source
		)
		{
			int la = ((System.Array)(_grid)).Length;
			int lb = ((System.Array)(_grid[0])).Length;
			// Source-to-destination scale: a 100-wide source copied into a 50-wide destination
			// gives lr = 2, so each destination step moves 2 source cells.
			double lr = 1.0 * (_source.Right - _source.Left) / (_dest.Right - _dest.Left);
			double ld = 1.0 * (_source.Bottom - _source.Top) / (_dest.Bottom - _dest.Top);
			int x, y, cx, cy;
			int l = 0;
			int k;
			// The loops are clipped to this grid's bounds, so only the overlapping part of _dest
			// is written.
			for (x = LorlaRel.RTL.__Global.Max(0, _dest.Left); x <= LorlaRel.RTL.__Global.Min(Width, _dest.Right) - 1; x++)
			{
				k = 0;
				for (y = LorlaRel.RTL.__Global.Max(0, _dest.Top); y <= LorlaRel.RTL.__Global.Min(Height, _dest.Bottom) - 1; y++)
				{
					cx = (int)(LorlaRel.RTL.__Global.Round(_source.Left + l * lr));
					// Source indices outside the grid are skipped.
					if ((cx < 0) || (cx >= la))
					{
						// Skipping here leaves k unchanged, so the same source row is tried again
						// for the next destination cell.
						continue;
					}
					cy = (int)(LorlaRel.RTL.__Global.Round(_source.Top + k * ld));
					if ((cy < 0) || (cy >= lb))
					{
						continue;
					}
					// The first index is x and the second is y, as in Clear and Assign.
					fGrid[x][y] = _grid[cx][cy];
					k = k + (1);
				}
				l = l + (1);
			}
		}
		#endregion methods

		#region properties
			/// <summary>
			/// Grid content
			/// </summary>
			public float[][] Grid
			{
				get
				{ return fGrid; }
			}

			/// <summary>
			/// Grid 'width'.
			/// </summary>
			public int Width
			{
				get
				{ return fWidth; }
			}

			/// <summary>
			/// Grid 'height'.
			/// </summary>
			public int Height
			{
				get
				{ return fHeight; }
			}

		#endregion properties
	}
	#endregion DRAROVEL_GridClass
}
