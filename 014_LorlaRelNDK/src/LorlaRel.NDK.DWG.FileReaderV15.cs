/*
 * Reads a version-15 drawing file from the byte buffer held by dwgFile, through the shared cursor
 * dwgFile.dwgData (a byte offset plus a bit position). Read runs five stages in a fixed order. It
 * first reads the code page at byte 19, then a table of up to six section records starting at byte
 * 21. It then reads the header variables from section 0, the class records from section 1, and the
 * object map from section 2. For each map entry, doReadOfObject jumps to the object, builds it
 * through getObject, reads it and passes it to the managers on dwgFile. The order matters because
 * later stages take their start offsets from dwgSections, and getObject matches types of 500 and
 * above against the dwgClasses array that the class stage fills.
 */
using System;

namespace LorlaRel.NDK
{
	using LorlaRel.RTL;

	/// <summary>
	/// DWG file reader for version 15 files.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	internal class T_DWG_FileReaderV15 : T_DWG_FileReader
	{
		#region MetaClass

		/// <summary>
		/// Meta class for <see cref="LorlaRel.NDK.T_DWG_FileReaderV15" />.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public class MetaClass : T_DWG_FileReader.MetaClass
		{
			#region .ctor

			/// <summary>
			/// Obligatory constructor.
			/// </summary>
			public MetaClass(
			)
				: base()
			{
			}

			#endregion

			#region fInstance

			/// <summary>
			/// Static Instance of the MetaClass.
			/// </summary>
			internal static readonly MetaClass fInstance = new MetaClass();

			#endregion

			#region Properties

			/// <summary>
			/// Static Instance of the MetaClass.
			/// </summary>
			public static MetaClass Instance
			{
				// Returns the one MetaClass created when the type is initialised, so every caller
				// gets the same object and no new instance is made per call.
				get { return fInstance; }
			}

			/// <summary>
			/// Actual .NET Type.
			/// </summary>
			public override System.Type ActualType
				{ get{ return typeof( T_DWG_FileReaderV15 ) ; } }

			#endregion

			#region Methods

			/// <summary>
			/// Returns new instance of the associated class.
			/// </summary>
			/// <returns>New instance of the associated class.</returns>
			public override object @new( DRAROVEL_DWGFile _dwgFile )
				{ return new T_DWG_FileReaderV15( _dwgFile ); }

			#endregion
		}
		#endregion

		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		/// <param name="_dwgFile"></param>
		public T_DWG_FileReaderV15( DRAROVEL_DWGFile _dwgFile )
			: base( _dwgFile )
		{
		}


		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		public override void Read() {
			// reader is only an alias for this; every stage below reads and moves the single
			// cursor dwgFile.dwgData, which is why they run one after another.
			T_DWG_FileReaderV15 reader = this;
			// The stages must stay in this order. doReadOfClasses fills dwgSections, whose entries
			// 0, 1 and 2 give the start offsets for the next three stages. doReadOfObjects fills
			// dwgClasses, which getObject needs while the object map is read. Moving a stage
			// earlier would make it read offsets that have not been set yet.
			reader.doReadOfHeader();
			reader.doReadOfClasses();
			reader.doReadOfObjectRelated();
			reader.doReadOfObjects();
			reader.doReadOfObjectMap();
		}

		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		/// <returns>
		/// Meta class.
		/// </returns>
		public override T_DWG_FileReader.MetaClass GetMetaClass() {
			// Hands back the same static instance that MetaClass.Instance exposes, so code working
			// from a reader and code working from the type see one metaclass.
			return MetaClass.fInstance;
		}

		#region reader functions

		/// <summary>
		/// Read function. Only for 15*
		/// </summary>
		private void doReadOfHeader() {
			// Reads one fixed-position field, which needs no section table.
			T_DWG_FileReaderV15 reader = this;
			// The cursor is placed at absolute byte 19 and bits is left as it is, so the value
			// taken by bit_read_RS at that point is stored as dwgFile.dwgCodePage.
			dwgFile.dwgData.offset = 19;
			dwgFile.dwgCodePage = reader.bit_read_RS(ref dwgFile.dwgData);
		}

		/// <summary>
		/// Read function. Only for 15*
		/// </summary>
		private void doReadOfClasses() {
			// Despite its name, this stage reads the section record table, not class data, and
			// fills dwgFile.dwgSections for the later stages.
			T_DWG_FileReaderV15 reader = this;
			// The table starts at absolute byte 21, with a 32-bit count first and then one record
			// per section.
			dwgFile.dwgData.offset = 21;
			int index;
			// count is the number of records the file claims to hold; the loop below only uses it
			// as an upper bound.
			UInt32 count = reader.bit_read_RL(ref dwgFile.dwgData);
			// The count is capped at six, so the loop never writes past dwgSections index 5. For
			// example, if the file states 8 records, only the first 6 are read and the remaining
			// two are left in the stream.
			if (count > 6)
				{ count = 6; }
			// Each pass reads one record in the order number, address, size. With a count of 0 the
			// loop body does not run and dwgSections keeps whatever it held before.
			for (index = 0; index < count; index++) {
				// number is a single raw byte identifying the record; later code finds sections by
				// array index (0, 1, 2), not by this number.
				dwgFile.dwgSections[index].number = reader.bit_read_RC(ref dwgFile.dwgData);
				// address is an absolute byte offset into dwgData; the header, class and
				// object-map stages jump to it.
				dwgFile.dwgSections[index].address = reader.bit_read_RL(ref dwgFile.dwgData);
				// size is only used for the record at index 2, where it bounds the object-map
				// walk.
				dwgFile.dwgSections[index].size = reader.bit_read_RL(ref dwgFile.dwgData);
			}
		}

		/// <summary>
		/// Read function. Only for 15*
		/// </summary>
		private void doReadOfObjectRelated() {
			// Reads the header variables of section 0 and stores each one with addVariable under a
			// name returned by eqv82WI1g for a fixed number. The reads must match the stream
			// layout exactly, because each one advances the shared cursor.
			T_DWG_FileReaderV15 reader = this;
			Object obj;
			T_DWG_Handler handle;
			// One handle object is reused for every handle read; only its value field is passed on
			// to addVariable each time.
			handle = new T_DWG_Handler();
			DRAROVEL_Point3D basePoint;
			// basePoint is refilled before each point variable is stored; it is the only point
			// variable in this method.
			basePoint = new DRAROVEL_Point3D();
			// Data starts 16 bytes past the address of section 0, skipping a fixed-size lead-in.
			dwgFile.dwgData.offset = dwgFile.dwgSections[0].address + 16;
			// bits is cleared so the read below starts on a byte boundary, whatever position an
			// earlier stage left behind.
			dwgFile.dwgData.bits = 0;
			// This 32-bit value is read only to step past it; its result is discarded.
			reader.bit_read_RL(ref dwgFile.dwgData);
			// Realigns to a byte boundary again before the bit-coded variables begin.
			dwgFile.dwgData.bits = 0;
			// dwgVariables is given 233 slots and the count is reset to 0, so addVariable fills
			// the list from the start on each call to Read instead of adding to a previous run.
			LorlaRel.RTL.__Global.SetLength(ref dwgFile.dwgVariables, 233);
			dwgFile.dwgVariablesCount = 0;
			// From here on the order is fixed: each read type (BD, T, BL, B, BS, H, RD) takes a
			// different number of bits from the stream. Inserting, dropping or reordering one read
			// shifts every later value into the wrong variable. obj boxes each value so that one
			// addVariable signature serves all types.
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294360), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294372), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294384), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294396), obj);
			// These four text values are read with bit_read_T and stored under the names that
			// follow the first four BD values.
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294408), obj);
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294426), obj);
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294444), obj);
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294462), obj);
			// Two bit-coded longs follow the text values.
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294480), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294494), obj);
			// bit_read_H fills handle through a ref argument instead of returning a value, so the
			// stored item is handle.value and not obj.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294508), handle.value);
			// A long run of single-bit flags starts here. Each bit_read_B moves the cursor by a
			// bit-level amount, which is why bits must stay in step from one read to the next.
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294526), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294542), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294558), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294578), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294600), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294622), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294642), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294664), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294686), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294706), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294730), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294746), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294762), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294782), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294802), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294824), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294844), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294866), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294888), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294908), obj);
			// A run of bit-coded shorts follows the flags; each one is boxed into obj in the same
			// way.
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294926), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294950), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294972), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(294988), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295004), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295020), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295036), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295054), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295070), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295086), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295102), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295118), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295134), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295150), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295174), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295188), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295202), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295222), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295242), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295262), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295286), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295306), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295326), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295346), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295366), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295386), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295404), obj);
			// A run of bit-coded doubles follows, each stored as a separate variable.
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295424), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295442), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295462), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295482), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295504), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295526), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295548), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295566), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295582), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295602), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295618), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295634), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295650), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295666), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295682), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295702), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295722), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295742), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295762), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295782), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295802), obj);
			// A single text value sits between the doubles and the next group of longs.
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295824), obj);
			// Eight bit-coded longs follow in a row, then one short.
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295844), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295870), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295896), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295922), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295948), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295970), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(295994), obj);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296022), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296052), obj);
			// Six handles come next; the same handle object is overwritten by each read before its
			// value is stored.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296070), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296090), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296106), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296128), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296146), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296166), handle.value);
			// A single double comes before the first group of three-coordinate points.
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296186), obj);
			// Each point is built from three bit-coded doubles read in X, Y, Z order and then
			// stored under one name.
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296208), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296240), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296270), basePoint);
			// These two-coordinate points use raw doubles (bit_read_RD) for X and Y only. Z is not
			// assigned, so basePoint still holds the Z value from the previous three-coordinate
			// point when it is stored.
			basePoint.X = reader.bit_read_RD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_RD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296300), basePoint);
			// A second two-coordinate point, read the same way; Z again keeps the previously read
			// value.
			basePoint.X = reader.bit_read_RD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_RD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296330), basePoint);
			// A single double separates the two-coordinate points from the next run of
			// three-coordinate points.
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296360), obj);
			// Three more three-coordinate points follow, each read as BD X, Y, Z.
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296396), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296426), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296458), basePoint);
			// Two handles, then a short, then one handle. This group repeats further down with the
			// same shape.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296490), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296522), handle.value);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296542), obj);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296572), handle.value);
			// Nine three-coordinate points are read one after another, each as three bit-coded
			// doubles.
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296600), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296624), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296654), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296680), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296708), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296736), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296762), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296794), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296824), basePoint);
			// Another pair of raw-double two-coordinate points. As in the earlier pair, only X and
			// Y are read and Z carries over from the previous point.
			basePoint.X = reader.bit_read_RD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_RD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296854), basePoint);
			basePoint.X = reader.bit_read_RD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_RD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296884), basePoint);
			// The sequence from here (double, three points, two handles, short, handle, six
			// points) has the same layout as the earlier block that starts with a double after the
			// two-coordinate points.
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296914), obj);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296950), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(296980), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297012), basePoint);
			// Two handles, a short and one handle again, in the same order as the earlier group.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297044), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297076), handle.value);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297094), obj);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297122), handle.value);
			// Six three-coordinate points follow, each read as three bit-coded doubles.
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297148), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297170), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297198), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297222), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297248), basePoint);
			basePoint.X = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Y = reader.bit_read_BD(ref dwgFile.dwgData);
			basePoint.Z = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297274), basePoint);
			// Two text values follow the points.
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297298), obj);
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297316), obj);
			// Ten bit-coded doubles are read in a row.
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297336), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297356), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297372), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297388), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297404), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297420), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297436), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297452), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297466), obj);
			// Six flags follow, then three shorts.
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297480), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297496), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297512), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297528), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297544), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297560), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297576), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297592), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297608), obj);
			// Nine bit-coded doubles follow.
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297626), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297642), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297658), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297672), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297690), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297708), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297724), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297742), obj);
			obj = reader.bit_read_BD(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297758), obj);
			// Flags and shorts alternate here, so the read type changes nearly every line; each
			// call must stay the exact method shown.
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297780), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297796), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297814), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297832), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297848), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297864), obj);
			// A run of fourteen bit-coded shorts follows.
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297882), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297900), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297918), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297936), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297954), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297970), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(297988), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298006), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298026), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298046), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298064), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298084), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298102), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298122), obj);
			// Two flags, four shorts, a flag and a short, in that exact sequence.
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298140), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298156), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298172), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298190), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298208), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298226), obj);
			obj = reader.bit_read_B(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298246), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298262), obj);
			// Five handles follow, then two shorts.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298278), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298300), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298322), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298338), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298356), handle.value);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298374), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298390), obj);
			// Thirteen handles are read in a row, each stored from the reused handle object.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298406), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298450), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298494), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298538), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298588), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298630), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298670), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298714), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298758), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298808), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298886), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298932), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(298978), handle.value);
			// Two shorts, then two text values.
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299030), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299046), obj);
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299062), obj);
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299092), obj);
			// Three handles, a long and two shorts follow.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299116), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299156), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299206), handle.value);
			obj = reader.bit_read_BL(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299252), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299266), obj);
			obj = reader.bit_read_BS(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299286), obj);
			// The short read just above is both stored and used as a switch. When it equals 3, one
			// extra handle is present in the stream and is read and stored. For any other value
			// nothing is read, and the text reads below start directly after the short. For
			// example, a value of 3 gives short, handle, text; a value of 0 gives short, text.
			if (LorlaRel.RTL.__Global.VarToInt32(obj) == 3) {
				reader.bit_read_H(ref dwgFile.dwgData, ref handle);
				dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299308), handle.value);
			}
			// Two text values follow whether or not the extra handle was read.
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299324), obj);
			obj = reader.bit_read_T(ref dwgFile.dwgData);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299350), obj);
			// The last five handles end this stage; the cursor is left after them, and the next
			// stage sets its own start offset.
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299376), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299418), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299460), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299490), handle.value);
			reader.bit_read_H(ref dwgFile.dwgData, ref handle);
			dwgFile.addVariable(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299520), handle.value);
		}

		/// <summary>
		/// Read function. Only for 15*
		/// </summary>
		private void doReadOfObjects() {
			// Despite its name, this stage reads the class records held in section 1 into
			// dwgFile.dwgClasses, which getObject uses later.
			T_DWG_FileReaderV15 reader = this;
			// Data starts 16 bytes past the address of section 1, and bits is cleared so the size
			// field is read on a byte boundary.
			dwgFile.dwgData.offset = dwgFile.dwgSections[1].address + 16;
			dwgFile.dwgData.bits = 0;
			// obSize is the byte length of the class data that follows the size field.
			UInt32 obSize = reader.bit_read_RL(ref dwgFile.dwgData);
			// endPos is measured from the cursor after the size field. For example, if the size
			// field ends at byte 1020 and obSize is 200, the records end at byte 1220.
			UInt32 endPos = dwgFile.dwgData.offset + obSize;
			// classIndex is both the next array slot and the number of records read so far.
			int classIndex = 0;
			do {
				// The loop stops once the byte offset reaches endPos - 1; the bit position is not
				// part of this check. With an obSize of 0, the check holds at once and no class is
				// read.
				if (dwgFile.dwgData.offset >= (endPos - 1))
					{ break; }
				// The array grows by one entry per record, so its length always equals the number
				// of records read.
				LorlaRel.RTL.__Global.SetLength(ref dwgFile.dwgClasses, classIndex + 1);
				// The fields are read in the order classNum, version, appName, cppClassName,
				// dxfClassName, isdummy, itemClassId. classNum and dxfClassName are the two fields
				// getObject matches against.
				dwgFile.dwgClasses[classIndex].classNum = reader.bit_read_BS(ref dwgFile.dwgData);
				dwgFile.dwgClasses[classIndex].version = reader.bit_read_BS(ref dwgFile.dwgData);
				dwgFile.dwgClasses[classIndex].appName = reader.bit_read_T(ref dwgFile.dwgData);
				dwgFile.dwgClasses[classIndex].cppClassName = reader.bit_read_T(ref dwgFile.dwgData);
				dwgFile.dwgClasses[classIndex].dxfClassName = reader.bit_read_T(ref dwgFile.dwgData);
				dwgFile.dwgClasses[classIndex].isdummy = reader.bit_read_B(ref dwgFile.dwgData);
				dwgFile.dwgClasses[classIndex].itemClassId = reader.bit_read_BS(ref dwgFile.dwgData);
				// The count moves up only after a full record has been read.
				classIndex++;
				// This caps the table at 101 records. The check runs after the increment, so it
				// breaks when classIndex reaches 101, even if more data is left before endPos.
				if (classIndex > 100) {
					break;
				}
			} while (true);
		}

		/// <summary>
		/// Read function. Only for 15*
		/// </summary>
		private void doReadOfObjectMap() {
			// Walks the object map in section 2, block by block. Each entry adds to a running
			// offset, and each resulting offset is passed to doReadOfObject.
			T_DWG_FileReaderV15 reader = this;
			UInt32 endPos, startPos, ret, blockSize;
			int lastPos;
			int le;
			Byte[] dataBuffer;
			int dataSize;
			// A two-byte buffer holds the raw block-size bytes before they are combined.
			dataBuffer = new Byte[2];
			// The map starts exactly at the address of section 2, with no 16-byte lead-in like the
			// other two sections.
			dwgFile.dwgData.offset = dwgFile.dwgSections[2].address;
			dwgFile.dwgData.bits = 0;
			// endPos is the address plus the size from the section record; the outer loop stops
			// once the cursor passes it.
			endPos = dwgFile.dwgData.offset + dwgFile.dwgSections[2].size;
			// lastPos tracks the largest object offset seen across all blocks and becomes the
			// final cursor position.
			lastPos = 0;
			do {
				// ret is reset per block, so the stall checks compare against a value taken inside
				// this block.
				ret = 0;
				// startPos marks the first byte of the block, including its size field, so the
				// size counts those two bytes too.
				startPos = dwgFile.dwgData.offset;
				dataBuffer[0] = reader.bit_read_RC(ref dwgFile.dwgData);
				dataBuffer[1] = reader.bit_read_RC(ref dwgFile.dwgData);
				// The block size is big-endian: the first byte is the high byte. For example,
				// bytes 0x01 and 0x2C give 256 + 44 = 300.
				blockSize = (UInt32)((dataBuffer[0] << 8) | dataBuffer[1]);
				// dataSize restarts at 0 for each block, so offsets inside a block are sums of
				// that block's deltas only.
				dataSize = 0;
				// Entries are read while the bytes used since startPos are fewer than blockSize.
				// With a size of 300, reading stops once 300 bytes, size field included, have been
				// consumed.
				while (dwgFile.dwgData.offset - startPos < blockSize)
				 {
					// ret records the offset before the pair is read, so the loop can tell if the
					// reads moved the cursor at all.
					ret = dwgFile.dwgData.offset;
					// The first value of each pair is read only to move past it; its result is not
					// kept.
					reader.bit_read_MC(ref dwgFile.dwgData);
					// The second value is a delta added to the running total.
					le = reader.bit_read_MC(ref dwgFile.dwgData);
					// dataSize becomes an absolute offset. For example, deltas of 100, 40 and 60
					// give object offsets 100, 140 and 200.
					dataSize += le;

					// If neither read moved the cursor, the loop stops to avoid spinning on the
					// same bytes.
					if (ret == dwgFile.dwgData.offset)
						{ break; }
					// Only a larger offset replaces lastPos, so it ends up as the highest object
					// offset found in any block.
					if (lastPos < dataSize)
						{ lastPos = dataSize; }
					// The object is read at dataSize. doReadOfObject saves and restores the
					// cursor, so the map walk carries on from the next entry.
					reader.doReadOfObject((UInt32)dataSize);
				}

				// A stall inside the block also ends the outer loop.
				if (ret == dwgFile.dwgData.offset)
					{ break; }
				// Two bytes that follow each block are skipped without being read.
				dwgFile.dwgData.offset += 2;
				// The walk also stops once the cursor reaches the end of section 2 from the
				// section record.
				if (dwgFile.dwgData.offset >= endPos)
					{ break; }
			} while (blockSize > 2);
			// The cursor is left at the largest object offset found, not at the end of the map.
			dwgFile.dwgData.offset = (UInt32)lastPos;
		}

		/// <summary>
		/// Read function. Only for 15*
		/// </summary>
		/// <param name="_size">
		/// </param>
		private void doReadOfObject( UInt32 _size ) {
			// Reads one object at the absolute byte offset _size and always puts the cursor back
			// afterwards, so the caller's walk is not disturbed.
			T_DWG_FileReaderV15 reader = this;
			// The byte offset and bit position are saved together; the finally block restores
			// both.
			UInt32 pos = dwgFile.dwgData.offset;
			Byte bits = dwgFile.dwgData.bits;
			try {
				// _size is used as an absolute byte offset into dwgData, not as a length.
				dwgFile.dwgData.offset = _size;
				// Objects start on a byte boundary, so the bit position is cleared before the
				// first read.
				dwgFile.dwgData.bits = 0;
				// The leading value from bit_read_MS is read only to step past it; its result is
				// not kept.
				reader.bit_read_MS(ref dwgFile.dwgData);
				// The type number chooses which class getObject builds.
				UInt32 typeOfObject = reader.bit_read_BS(ref dwgFile.dwgData);
				// getObject returns null for a type of 500 or more that matches no class record;
				// such objects are skipped without being read.
				T_DWG_Object obj = reader.getObject(typeOfObject);
				try {
					if (obj != null) {
						// ReadObject reads the object's own fields from the current cursor. It is
						// inside the inner try, so a read error drops this object and the map walk
						// goes on.
						obj.ReadObject(ref dwgFile.dwgData);
						dwgFile.dwgObjects.Add(obj);
						// Type ids route objects to their managers. Type 51 goes to layers; types
						// 10, 11 and 6 go to vertices; type 49 goes to blocks; types of 500 or more go
						// to layouts. Every object read without error is also added to dwgObjects
						// first.
						if (obj.typeId == 51) {
							dwgFile.dwgLayerManager.AddLayer(obj);
						} else if (obj.typeId == 10) {
							dwgFile.dwgVertexManager.AddVertex(obj);
						} else if (obj.typeId == 11) {
							dwgFile.dwgVertexManager.AddVertex(obj);
						} else if (obj.typeId == 6) {
							dwgFile.dwgVertexManager.AddVertex(obj);
						} else if (obj.typeId == 49) {
							dwgFile.dwgBlockManager.AddBlock(obj);
						} else if (obj.typeId >= 500) {
							dwgFile.dwgLayoutManager.AddLayout(obj);
						}
					}
				} catch(System.Exception ) {
					// The exception is swallowed after the object is released through a ref Object
					// local, and the result is written back to obj. One bad object therefore does
					// not stop the rest of the map from being read.
					Object objToFree = obj;
					LorlaRel.RTL.__Global.FreeObject(ref objToFree);
					obj = (T_DWG_Object)objToFree;
				}
			} finally {
				// The restore sits in finally, so the map walk gets its offset and bits back
				// whether the read succeeded, failed or was skipped.
				dwgFile.dwgData.offset = pos;
				dwgFile.dwgData.bits = bits;
			}
		}

		/// <summary>
		/// Factory that maps a type number to a new object and sets its typeId. Numbers below 500
		/// use a fixed switch; numbers of 500 or more are resolved through the class records.
		/// </summary>
		private T_DWG_Object getObject( UInt32 _type ) {
			T_DWG_Object res = default(T_DWG_Object);
			int index;
			T_DGW_Objects_Type objectType;
			res = null;
			// Below 500 the number is cast straight to T_DGW_Objects_Type, with no lookup.
			if (_type < 500) {
				objectType = (T_DGW_Objects_Type)(int)_type;
				switch (objectType) {
					// The constructor argument is true for the drawing kinds (points, lines, arcs,
					// texts, blocks, inserts, polylines, vertices, viewport entities, rays) and
					// false for the control, table and header kinds. Each case passes a fixed
					// literal.
					case T_DGW_Objects_Type.DWG_OBJECT_POINT:
						res = new T_DWG_Object_Point( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_LINE:
						res = new T_DWG_Object_Line( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_ARC:
						res = new T_DWG_Object_Arc( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_CIRCLE:
						res = new T_DWG_Object_Circle( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_TEXT:
						res = new T_DWG_Object_Text( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_BLOCK:
						res = new T_DWG_Object_Block( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_ENDBLOCK:
						res = new T_DWG_Object_EndBlk( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_SEQEND:
						res = new T_DWG_Object_Seqend( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_INSERT:
						res = new T_DWG_Object_Insert( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_ATTRIB:
						res = new T_DWG_Object_Attrib( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_ATTDEF:
						res = new T_DWG_Object_Attdef( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_POLYLINE_2D:
						res = new T_DWG_Object_Polyline2D( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_POLYLINE_3D:
						res = new T_DWG_Object_Polyline3D( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VERTEX_2D:
						res = new T_DWG_Object_Vertex2D( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VERTEX_3D:
						res = new T_DWG_Object_Vertex3D( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_ELLIPSE:
						res = new T_DWG_Object_Ellipse( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_3DFACE:
						res = new T_DWG_Object_3DFace( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_SOLID:
						res = new T_DWG_Object_Solid( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_MTEXT:
						res = new T_DWG_Object_MText( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_DIMENSION_LINEAR:
						res = new T_DWG_Object_LinearDimension( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_BLOCK_CONTROL:
						res = new T_DWG_Object_BlockControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_BLOCK_HEADER:
						res = new T_DWG_Object_BlockHeader( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_LAYER:
						res = new T_DWG_Object_Layer( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_LAYER_CONTROL:
						res = new T_DWG_Object_LayerControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_LINETYPE_CONTROL:
						res = new T_DWG_Object_LineTypeControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_SHAPEFILE_CONTROL:
						res = new T_DWG_Object_ShapeFileControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VIEW_CONTROL:
						res = new T_DWG_Object_ViewControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_UCS_CONTROL:
						res = new T_DWG_Object_UCSControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_DIMS_CONTROL:
						res = new T_DWG_Object_DimStyleControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VPORT_CONTROL:
						res = new T_DWG_Object_Table_VPort( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VPORT:
						res = new T_DWG_Object_VPort( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_APPID_CONTROL:
						res = new T_DWG_Object_Table_APPID( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VIEWPORT_ENTITY:
						res = new T_DWG_Object_ViewportEntity( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VIEWPORT_ENTITY_HEADER:
						res = new T_DWG_Object_ViewportEntityHeader( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_VIEWPORT_ENTITY_CONTROL:
						res = new T_DWG_Object_ViewportEntityControl( false );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_LWPOLYLINE:
						res = new T_DWG_Object_LwPLine( true );
						break;
					case T_DGW_Objects_Type.DWG_OBJECT_RAY:
						res = new T_DWG_Object_Ray( true );
						break;
					// XLINE builds the same class as RAY. The two are still told apart later,
					// because typeId keeps the original number.
					case T_DGW_Objects_Type.DWG_OBJECT_XLINE:
						res = new T_DWG_Object_Ray( true );
						break;
					default:
						// An unknown number below 500 still gets a plain T_DWG_Object, so every
						// type in this range returns a non-null object to read.
						res = new T_DWG_Object( false );
						break;
				  }
				// typeId is set after construction; doReadOfObject uses it to pick a manager.
				res.typeId = _type;
			} else {
				index = 0;
				// A null class array counts as zero classes, so the scan below is skipped and res
				// stays null.
				int classCount = null != dwgFile.dwgClasses ? dwgFile.dwgClasses.Length : 0;
				// endVal starts as the last valid index and is raised by one inside the if, so it
				// becomes the stop value for the do-while. For example, with 3 classes it goes
				// from 2 to 3 and the loop visits indexes 0, 1 and 2.
				int endVal = classCount - 1;
				if (index <= endVal) {
					endVal++;
					do {
						// A match needs both the same class number and a dxfClassName equal to the
						// string returned by eqv82WI1g for its fixed number. The scan does not
						// stop at a match, so if several records match, each one replaces res and
						// only the last new Layout is returned.
						if ((dwgFile.dwgClasses[index].classNum == _type) && (dwgFile.dwgClasses[index].dxfClassName == e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299556))) {
							res = new T_DWG_Object_Layout( false );
						}
						index++;
					} while (index != endVal);
				}
				// typeId is set only when a class matched. A null result tells doReadOfObject to
				// skip this object.
				if (res != null) {
					res.typeId = _type;
				}
			}
			// The caller must check for null, because only the type-500-and-above path can return
			// it.
			return res;
		}

		#endregion

	}
}
