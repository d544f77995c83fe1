/*
 * Describes one VPF table column by name, type character, element count and related table and
 * index names, and derives the column's byte size from the type size and the count.
 */
namespace LorlaRel.NDK
{ 
	internal class VPFColumn  
	{ 
		private string fName;
		private bool fIsIndex;
		private int fElementsNumber;
		private string fNarrativeTable;
		private char fKeyType;
		private string fColumnDescription;
		private string fThematicIndex;
		private char fType;
		private string fValueDescriptionTableName;

		private int getColumnSize()
		{
			int a;
			// A count of -1 or less gives a size of -1; otherwise the size is the type's size
			// times the count, e.g. 3 elements of a 4-byte type give 12.
			if ( ElementsNumber > -1 )
				a = DataUtils.getDataTypeSize( TypeChar ) * ElementsNumber;
			else
				a = -1;
			return a;
		}

		public VPFColumn( string _name, char _type, int _elementsNumber, char _keyType, string _colDesc, string _valDescTableName, string _thematicIdx, string _narrTable )
		{
			fIsIndex = false;
			fElementsNumber = _elementsNumber;
			fNarrativeTable = _narrTable;
			fKeyType = _keyType;
			fColumnDescription = _colDesc;
			fThematicIndex = _thematicIdx;
			fType = _type;
			fValueDescriptionTableName = _valDescTableName;
			fName = _name;
		}

		public string GetInfo()
		{
			string a;
			a = Name + ", type: " + new string( TypeChar, 1 ) + ", elements: ";
			return a;
		}

		public string Name { get { return fName; } }
		public char TypeChar { get { return fType; } }
		public int ElementsNumber { get { return fElementsNumber; } }
		public int ColumnSize
		{
			get
			{
				int a;
				a = getColumnSize();
				return a;
			}
		}
	} 
} 
