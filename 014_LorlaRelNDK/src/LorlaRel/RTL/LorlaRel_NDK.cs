/*
 * Declares plain enumerations for drawing options (brush, pen and pen mix mode), font styles,
 * duplicate handling, replace options, transparency mode and comparison results; they carry no
 * behavior.
 */
using System.Windows.Forms;

#pragma warning disable 1591

namespace LorlaRel.RTL
{
	public enum TBrushStyle
	{
		bsSolid,
		bsClear,
		bsHorizontal,
		bsVertical,
		bsFDiagonal,
		bsBDiagonal,
		bsCross,
		bsDiagCross
	}

	public enum TDuplicates
	{
		dupIgnore,
		dupAccept,
		dupError
	}

	public enum TFontStyle
	{
		/// <summary>
		/// Values run 0 to 3 without a Flags attribute, so fsBold is 0 and a style set cannot be
		/// stored as a bitwise OR of members.
		/// </summary>
		fsBold,
		fsItalic,
		fsUnderline,
		fsStrikeOut
	}

	public enum TPenMode
	{
		/// <summary>
		/// Numbering starts at 1, so pmWhite is 2 and pmNotXor is 16; default(TPenMode) is 0, which
		/// names no member.
		/// </summary>
		pmBlack = 1,
		pmWhite,
		pmNop,
		pmNot,
		pmCopy,
		pmNotCopy,
		pmMergePenNot,
		pmMaskPenNot,
		pmMergeNotPen,
		pmMaskNotPen,
		pmMerge,
		pmNotMerge,
		pmMask,
		pmNotMask,
		pmXor,
		pmNotXor
	}

	public enum TPenStyle
	{
		psSolid,
		psDash,
		psDot,
		psDashDot,
		psDashDotDot,
		psClear,
		psInsideFrame,
		psUserStyle,
		psAlternate
	}

	public enum TReplaceFlag
	{
		rfReplaceAll,
		rfIgnoreCase
	}

	public enum TTransparentMode
	{
		tmAuto,
		tmFixed
	}

	public enum TVariantRelationship
	{
		vrEqual,
		vrLessThan,
		vrGreaterThan,
		vrNotEqual
	}
}
#pragma warning restore 1591
