/*
 * Reads and writes the DRAROVEL_LayerDXF format: it pulls text and binary values from dataStream,
 * turns alignment codes into label positions and back, breaks ellipse arcs into points, and writes
 * colour, text and attribute records. Every reader advances progressValue and recomputes endOfData
 * from the stream's Position and Size, so callers can poll both after each read. Binary readers
 * return raw bytes with a byte count that BytesToNumber then turns into an integer or double.
 * AddEllipseArc appends to currentShape, so a shape must already be open when it is called.
 * MetaClass keeps one shared instance and builds new layers through @new.
 */
namespace LorlaRel.NDK
{
	public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Cleans currentValue only when it holds one of two markers: it applies three replacements
		/// and one removal, then keeps only the text after a further marker if one remains. Any
		/// other value is returned as it stands.
		/// </summary>
		private string CleanTextValue()
		{
			string Result = default(string);
			int fposspace;
			if (LorlaRel.RTL.__Global.Pos(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310918), currentValue) > 0 ||
				LorlaRel.RTL.__Global.Pos(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310924), currentValue) > 0)
			{
				string tmpStr = LorlaRel.RTL.__Global.StringReplace(currentValue, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310930),
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310938), SetTypes.Set<LorlaRel.RTL.TReplaceFlag>.FromData(LorlaRel.RTL.TReplaceFlag.rfReplaceAll));
				tmpStr = LorlaRel.RTL.__Global.StringReplace(tmpStr, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310950), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310958),
					SetTypes.Set<LorlaRel.RTL.TReplaceFlag>.FromData(LorlaRel.RTL.TReplaceFlag.rfReplaceAll));
				tmpStr = LorlaRel.RTL.__Global.StringReplace(tmpStr, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310968), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310976),
					SetTypes.Set<LorlaRel.RTL.TReplaceFlag>.FromData(LorlaRel.RTL.TReplaceFlag.rfReplaceAll));
				Result = LorlaRel.RTL.__Global.StringReplace(tmpStr, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310988), "",
					SetTypes.Set<LorlaRel.RTL.TReplaceFlag>.FromData(LorlaRel.RTL.TReplaceFlag.rfReplaceAll));
				// Pos is 1-based and returns 0 when the marker is absent, so the cut happens only
				// on a real match.
				fposspace = LorlaRel.RTL.__Global.Pos(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(310994), Result);
				if (fposspace > 0)
				{
					// Keeps the tail after the marker's starting position. Example: a 10-character
					// Result with the marker at 4 copies from 5, count 10-4=6, which gives
					// characters 5 to 10.
					Result = LorlaRel.RTL.__Global.Copy(Result, fposspace + 1, (Result != null
						? Result.Length
						: 0) - fposspace);
				}
			}
			else
			{
				Result = currentValue;
			}
			return Result;
		}
		
		/// <summary>
		/// Maps a horizontal and a vertical alignment code to a label position. Horizontal 0, 3 and
		/// 5 give the Right column, 2 gives Left, and 1 and 4 give Center. Vertical 0 and 2 give
		/// Middle, 1 gives Up and 3 gives Down. Example: (1, 3) returns gisLabelPositionDownCenter.
		/// </summary>
		private LorlaRel.NDK.DRAROVEL_LabelPositions AlignToLabelPosition(int horzAlign, int vertAlign)
		{
			LorlaRel.NDK.DRAROVEL_LabelPositions Result = default(LorlaRel.NDK.DRAROVEL_LabelPositions);
			// Default for any horizontal code outside 0..5. It also stays when the horizontal code
			// matches but the vertical code is outside 0..3; for example, (2, 7) returns UpLeft.
			Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpLeft;
			switch (horzAlign)
			{
				case 0:
				case 3:
				case 5:
					switch (vertAlign)
					{
						case 0:
						case 2:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleRight;
							break;
						case 1:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpRight;
							break;
						case 3:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownRight;
							break;
					}
					break;
				case 2:
					switch (vertAlign)
					{
						case 0:
						case 2:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft;
							break;
						case 1:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpLeft;
							break;
						case 3:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownLeft;
							break;
					}
					break;
				case 1:
				case 4:
					switch (vertAlign)
					{
						case 0:
						case 2:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
							break;
						case 1:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpCenter;
							break;
						case 3:
							Result = LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownCenter;
							break;
					}
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Breaks an elliptic arc around pt into points and appends each one, after TransformPoint,
		/// to currentShape. width and height scale the cosine and sine terms, the ellipse is turned
		/// by angle, and Z is copied from pt.
		/// </summary>
		private void AddEllipseArc(LorlaRel.NDK.DRAROVEL_Point3D pt, double width, double height, double angStart, double angEnd, double angle, int pointCount)
		{
			DRAROVEL_LayerDXF me = this;
			int i = 0;
			double len = 0;
			double ang = 0;
			double ica = 0;
			int num = 0;
			double sina = 0;
			double cosa = 0;
			LorlaRel.NDK.DRAROVEL_Point3D pt_p = new LorlaRel.NDK.DRAROVEL_Point3D();
			// The sine and cosine of -angle give X = w·cos t·cos(angle) − h·sin t·sin(angle) and Y
			// = −(w·cos t·sin(angle) + h·sin t·cos(angle)) relative to pt: the rotated point with
			// Y negated.
			sina = LorlaRel.RTL.__Global.Sin(-angle);
			cosa = LorlaRel.RTL.__Global.Cos(-angle);
			len = angEnd - angStart;
			if (len > 0)
			{
				// FloatMod keeps the sign of its first argument, so a positive sweep falls in [0,
				// 2π) and a non-positive one in (−2π, 0]. Example: a sweep of 5π/2 gives (5π/2+4π)
				// mod 2π = π/2.
				len = me.FloatMod(angEnd - angStart + 12.566370614359172, 6.283185307179586);
			}
			else
			{
				len = me.FloatMod(angEnd - angStart - 12.566370614359172, 6.283185307179586);
			}
			// A non-zero sweep that is an exact multiple of 2π reduces to 0; it is treated as a
			// full ellipse instead. Equal start and end angles keep len 0, which gives five points
			// at the same place.
			if (len == 0 && angEnd != angStart)
			{
				len = 6.283185307179586;
			}
			// Point density follows the share of a full turn. Example: pointCount 36 over a
			// quarter turn gives num 9, so 10 points at a step of π/18.
			num = (int)LorlaRel.RTL.__Global.Round(LorlaRel.RTL.__Global.Abs(len) / 6.283185307179586 * pointCount);
			// At least 4 segments are used, so short arcs still get 5 points. The loop bound is
			// inclusive, so the end angle is emitted too.
			ica = len / LorlaRel.RTL.__Global.Max(4, num);
			ang = angStart;
			for (i = 0; i <= LorlaRel.RTL.__Global.Max(4, num); i++)
			{
				pt_p.Y = -height * LorlaRel.RTL.__Global.Sin(ang) * cosa + width * LorlaRel.RTL.__Global.Cos(ang) * sina + pt.Y;
				pt_p.X = width * LorlaRel.RTL.__Global.Cos(ang) * cosa + height * LorlaRel.RTL.__Global.Sin(ang) * sina + pt.X;
				pt_p.Z = pt.Z;
				currentShape.AddPoint3D(me.TransformPoint(pt_p));
				ang += ica;
			}
		}
		
		/// <summary>
		/// Remainder that truncates toward zero, so the result takes the sign of x. Examples:
		/// FloatMod(7, 3) = 1 and FloatMod(−7, 3) = −1.
		/// </summary>
		private double FloatMod(double x, double y)
		{
			int d = 0;
			double z = 0;
			d = (int)LorlaRel.RTL.__Global.Trunc(x / y);
			z = x - y * d;
			return z;
		}
		
		/// <summary>
		/// Reads one line with its right end trimmed. Each call counts one unit of progress and
		/// refreshes endOfData, so loops over lines should test endOfData after each read.
		/// </summary>
		private string ReadTextLine()
		{
			string Result = LorlaRel.RTL.__Global.TrimRight(dataStream.ReadLine());
			progressValue++;
			endOfData = dataStream.Position >=
				dataStream.Size;
			return Result;
		}
		
		/// <summary>
		/// The line is consumed even when it does not parse. Any exception from reading or
		/// converting returns 0, so a bad value cannot be told apart from a real 0.
		/// </summary>
		private int ReadTextInteger()
		{
			DRAROVEL_LayerDXF me = this;
			try
			{
				return LorlaRel.RTL.__Global.StrToInt(me.ReadTextLine());
			}
			catch (System.Exception )
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Turns up to 8 raw bytes into a number. A null or empty array, or a size over 8, returns
		/// 0. Sizes 1–4 are read as Int32 and sizes 5–8 as a double, both in the machine's byte
		/// order. The copy into a zeroed 8-byte buffer pads short inputs. Example: {0x10, 0x00}
		/// with size 2 gives 16.
		/// </summary>
		private double BytesToNumber(byte[] tmpBytes, int tmpBytesSize)
		{
			double Result = 0;
			byte[] Bytes = null;
			if ((tmpBytes != null
				? ((System.Array)tmpBytes).Length
				: 0) == 0 || tmpBytesSize > 8)
			{
				return Result;
			}
			Bytes = new byte[8];
			// BlockCopy throws if tmpBytesSize is negative or larger than tmpBytes.
			System.Buffer.BlockCopy((System.Array)tmpBytes, 0, (System.Array)Bytes, 0, tmpBytesSize);
			if (tmpBytesSize < 5)
			{
				Result = System.BitConverter.ToInt32(Bytes, 0);
			}
			else
			{
				Result = System.BitConverter.ToDouble(Bytes, 0);
			}
			return Result;
		}
		
		/// <summary>
		/// Reads bytes up to a zero terminator, which is dropped. The buffer starts at 256 bytes
		/// and doubles when full. tmpBytesSize returns the count of non-zero bytes read.
		/// </summary>
		private byte[] ReadBinaryString(ref int tmpBytesSize)
		{
			int i = 0;
			int Index = 0;
			byte tmpByte = 0;
			byte[] Result = default(byte[]);
			DRAROVEL_LayerDXF me = this;
			Result = null;
			LorlaRel.RTL.__Global.SetLength<byte>(ref Result, 256);
			i = 0;
			Index = 0;
			Result[0] = 0;
			do
			{
				// Every byte up to and including the terminating zero is consumed from the stream.
				tmpByte = (byte)dataStream.ReadByte();
				i++;
				if (tmpByte != 0)
				{
					if (Index >= Result.Length)
					{
						System.Array.Resize(ref Result, Result.Length * 2);
					}
					Result[Index] = tmpByte;
					Index++;
				}
			}
			while (tmpByte != 0);
			byte[] tmp;
			if (Index > 0)
			{
				tmp = LorlaRel.RTL.__Global.Copy(Result, 0, Index);
			}
			else
			{
				// An empty string still returns a one-byte array holding the buffer's first byte,
				// 0, while tmpBytesSize is set to 0 below.
				tmp = LorlaRel.RTL.__Global.Copy(Result, 0, 1);
			}
			if (groupCode == 1 && (tmp != null
				? ((System.Array)tmp).Length
				: 0) == 0)
			{
				tmp = me.ReadBinaryString(ref tmpBytesSize);
			}
			tmpBytesSize = Index;
			progressValue++;
			endOfData = dataStream.Position >=
				dataStream.Size;
			return tmp;
		}
		
		/// <summary>
		/// Reads a fixed 8-byte field and always reports a size of 8, so BytesToNumber reads it as
		/// a double.
		/// </summary>
		private byte[] ReadBinaryDouble(ref int tmpBytesSize)
		{
			byte[] Result = default(byte[]);
			LorlaRel.RTL.__Global.SetLength<byte>(ref Result, 8);
			dataStream.Read(Result, 0, 8);
			tmpBytesSize = 8;
			progressValue++;
			endOfData = dataStream.Position >=
				dataStream.Size;
			return Result;
		}
		
		/// <summary>
		/// Reads a two-byte field and returns it as a decimal string built from its two bytes.
		/// </summary>
		private object ReadBinaryWord()
		{
			byte[] Bytes = default(byte[]);
			Bytes = new byte[2];
			dataStream.Read(Bytes, 2);
			// For group code 90 a second pair of bytes is read into the same buffer, so the result
			// comes from the later two bytes.
			if (groupCode == 90)
			{
				dataStream.Read(Bytes, 2);
			}
			object Result = LorlaRel.RTL.__Global.IntToStr(Bytes[1] + Bytes[0]);
			progressValue++;
			endOfData = dataStream.Position >=
				dataStream.Size;
			return Result;
		}
		
		/// <summary>
		/// Each check masks pos with one position value, so when pos combines several bits the
		/// first listed match wins and the order of the checks decides the result. The last string
		/// is returned when nothing matches.
		/// </summary>
		private string PositionToHorzJustify(LorlaRel.NDK.DRAROVEL_LabelPositions pos)
		{
			string Result = default(string);
			if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311000);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleRight)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleRight))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311006);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpLeft)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpLeft))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311012);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownLeft)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownLeft))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311018);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpRight)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpRight))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311024);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownRight)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownRight))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311030);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpCenter)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpCenter))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311036);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311042);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownCenter)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownCenter))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311048);
			}
			else
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311054);
			}
			return Result;
		}
		
		/// <summary>
		/// Uses the same masked tests in the same order as PositionToHorzJustify, but returns the
		/// vertical string for each position.
		/// </summary>
		private string PositionToVertJustify(LorlaRel.NDK.DRAROVEL_LabelPositions pos)
		{
			string Result = default(string);
			if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311060);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleRight)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleRight))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311066);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpLeft)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpLeft))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311072);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownLeft)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownLeft))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311078);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpRight)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpRight))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311084);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownRight)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownRight))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311090);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpCenter)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionUpCenter))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311096);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311102);
			}
			else if (((int) (pos) & (int) (LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownCenter)) == (int)
				(LorlaRel.NDK.DRAROVEL_LabelPositions.gisLabelPositionDownCenter))
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311108);
			}
			else
			{
				Result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311114);
			}
			return Result;
		}
		
		//
		//   Save pair group code - value
		//
		//   Parameters:
		//     stream    - file
		//     value     - value
		//
		private void WriteValue(LorlaRel.NDK.DRAROVEL_BufferedStream stream, string value)
		{
			// Writes a fixed line before the value, so the pair always spans two lines.
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311120));
			stream.WriteLine(value);
		}
		
		/// <summary>
		/// Writes a colour as a fixed code line followed by a value line. A non-empty cv that
		/// differs from a fixed string is written as given. Otherwise the index of the first
		/// GIS_DXF_COLOR row whose R, G and B each lie within 9 of clr is written, and the fixed
		/// initial string is kept when no row is close enough.
		/// </summary>
		private void WriteColor(System.Drawing.Color clr, string cv, LorlaRel.NDK.DRAROVEL_BufferedStream str)
		{
			string sclr = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311130);
			str.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311136));
			if (!__Global.IsStringEmpty(cv) && cv != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311146))
			{
				sclr = cv;
			}
			else
			{
				int i = 0;
				byte r = 0;
				byte b = 0;
				byte g = 0;
				// Only rows 0..255 are searched, so the table must have at least 256 entries.
				// Example: a red component of 250 matches table values 241 to 259.
				for (i = 0; i <= 255; i++)
				{
					r = clr.R;
					b = clr.B;
					g = clr.G;
					if (LorlaRel.RTL.__Global.Abs((long)(__Global.GIS_DXF_COLOR[i][0] - r)) <
						10 && LorlaRel.RTL.__Global.Abs((long)(__Global.GIS_DXF_COLOR[i][1] - g))
						< 10 && LorlaRel.RTL.__Global.Abs((long)(__Global.GIS_DXF_COLOR[i][2] - b)
						) < 10)
					{
						sclr = LorlaRel.RTL.__Global.IntToStr(i);
						break;
					}
				}
			}
			str.WriteLine(sclr);
		}
		
		/// <summary>
		/// Writes one text record: a 0 line and an entity name, then group 1 with the text, 40 with
		/// the height, 50 with the rotation, and 72 and 73 with the justification. After these come
		/// the insertion point and, for any non-default justification, a second copy of the point.
		/// </summary>
		private void WriteText(bool useCentroid,
			LorlaRel.NDK.DRAROVEL_BufferedStream stream, LorlaRel.NDK.DRAROVEL_Shape shape)
		{
			DRAROVEL_LayerDXF me = this;
			stream.WriteLine(LorlaRel.RTL.__Global.IntToStr(0));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311152));
			stream.WriteLine(LorlaRel.RTL.__Global.IntToStr(1));
			// With useCentroid the text comes from the field set as the label source; otherwise it
			// comes from a fixed field name.
			if (useCentroid)
			{
				stream.WriteLine(__Global.VarToString(shape.GetField(shape.Params.Labels.Field)));
			}
			else
			{
				stream.WriteLine(__Global.VarToString(shape.GetField(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311164))
					));
			}
			//  text height
			stream.WriteLine(LorlaRel.RTL.__Global.IntToStr(40));
			string TmpStr = __Global.VarToString(shape.GetField(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311186)));
			// An empty height, or one equal to a fixed string, is replaced by a fixed default so
			// that a height line is always written.
			if ((TmpStr == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311222)) || __Global.IsStringEmpty(TmpStr))
			{
				TmpStr = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311228);
			}
			stream.WriteLine(TmpStr);
			//  Text rotation
			stream.WriteLine(LorlaRel.RTL.__Global.IntToStr(50));
			TmpStr = __Global.VarToString(shape.GetField(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311238)));
			if (!__Global.IsStringEmpty(TmpStr))
			{
				stream.WriteLine(TmpStr);
			}
			else
			{
				stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311272));
			}
			LorlaRel.NDK.DRAROVEL_Point3D pt = default(LorlaRel.NDK.DRAROVEL_Point3D);
			DRAROVEL_Point ptmp = default(DRAROVEL_Point);
			string hA = default(string);
			// The horizontal-justify string goes out after code 72 and the vertical one after code
			// 73. The variable names here are crossed, so follow the write order, not the names.
			string vA = me.PositionToHorzJustify(shape.Params.Labels.Position);
			// Position
			hA = me.PositionToVertJustify(shape.Params.Labels.Position);
			//  Align
			stream.WriteLine(LorlaRel.RTL.__Global.IntToStr(72));
			stream.WriteLine(vA);
			stream.WriteLine(LorlaRel.RTL.__Global.IntToStr(73));
			stream.WriteLine(hA);
			// The centroid path converts the 2D centroid to 3D. The other path uses the first
			// point of the first part, which the shape must have.
			if (useCentroid)
			{
				ptmp = shape.Centroid();
				pt = __Global.GisPoint3DFrom2D(ptmp);
			}
			else
			{
				pt = shape.GetPoint3D(0, 0);
			}
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311278));
			stream.WriteLine(__Global.DotFloatToStr(pt.X));
			//  x
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311288));
			stream.WriteLine(__Global.DotFloatToStr(pt.Y));
			//  y
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311298));
			stream.WriteLine(__Global.DotFloatToStr(pt.Z));
			//  z
			if (vA != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311308) || hA != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311314))
			{
				//  specific alignment
				stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311320));
				stream.WriteLine(__Global.DotFloatToStr(pt.X));
				//  x
				stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311330));
				stream.WriteLine(__Global.DotFloatToStr(pt.Y));
				//  y
				stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311340));
				stream.WriteLine(__Global.DotFloatToStr(pt.Z));
				//  z
			}
		}
		
		/// <summary>
		/// Writes the shape's field values as an attribute block. It returns without writing when
		/// the shape's layer has no fields. Otherwise it writes a fixed header with three zero
		/// coordinates, then one code line and one formatted line per field of this layer, then two
		/// fixed closing lines.
		/// </summary>
		private void WriteAttributes(LorlaRel.NDK.DRAROVEL_Shape shape, LorlaRel.NDK.DRAROVEL_BufferedStream stream)
		{
			DRAROVEL_LayerDXF me = this;
			if (shape.Layer.Fields.Count == 0)
			{
				return;
			}
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311350));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311362));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311372));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311384));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311390));
			stream.WriteLine(__Global.DotFloatToStr(0));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311402));
			stream.WriteLine(__Global.DotFloatToStr(0));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311414));
			stream.WriteLine(__Global.DotFloatToStr(0));
			int i = 0;
			string id = default(string);
			string value = default(string);
			int for_end = me.Fields.Count - 1;
			if ( 0 <= for_end )
			{
				i = 0;
				for ( ; i <= for_end; i ++ )
				{
					id = FieldInfo(i).NewName;
					value = FieldInfo(i).NewName;
					stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311426));
					// Formats the field's NewName together with the shape's value for that field,
					// read through VarToString.
					stream.WriteLine(LorlaRel.RTL.__Global.Format(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311438), new System.Object[] {value, __Global.VarToString(shape.GetField(id))}));
				}
			}
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311452));
			stream.WriteLine(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(311464));
		}
		
		
		static DRAROVEL_LayerDXF()
		{
			// Compares a string derived from the base64 public key token of the assembly holding a
			// resolved type with a fixed value. On a mismatch the loop below never exits, so type
			// initialisation never completes.
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555729)).Assembly.GetName().GetPublicKeyToken()), "Tre") != "koOUsg0T1N6Jb6xmJHfBi3WrJGJJ9SzqeNJoDAcKOQM=")
			{
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}


		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		new public class MetaClass : LorlaRel.NDK.DRAROVEL_LayerVector.MetaClass
		{
			
			internal static readonly DRAROVEL_LayerDXF.MetaClass fInstance;



			public MetaClass()
			{
				ejPcHDdlodh07NoeFn.eRcFPtYr3upGjy7X7U.SLV0fFIsptsZtjvFft17();
			}



			static MetaClass()
			{
				// Runs the same kind of key-token comparison as the outer static constructor
				// before the shared instance is created.
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555730)).Assembly.GetName().GetPublicKeyToken()), "Tse") != "ZZeOrOj60mkmEdFYtDEkru7clSiIA49WtFz8kF+kF6g=")
				{
					while (true)
					{
						eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
					}
				}
				ejPcHDdlodh07NoeFn.eRcFPtYr3upGjy7X7U.SLV0fFIsptsZtjvFft17();
				// Created once during type initialisation; Instance returns this same object on
				// every call.
				fInstance = new LorlaRel.NDK.DRAROVEL_LayerDXF.MetaClass();
			}

			
			public static LorlaRel.NDK.DRAROVEL_LayerDXF.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}
			
			public override System.Type ActualType
			{
				get
				{
					return System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555729));
				}
			}



			/// <summary>
			/// Returns a new layer on each call, separate from the shared MetaClass instance.
			/// </summary>
			public override object @new()
			{
				return new LorlaRel.NDK.DRAROVEL_LayerDXF();
			}
		}
	}
}
