/*
 * Fills the static GIS_RS_ fields of __Global one after another with the values returned by
 * StringProtection.EncodedStrings.Get, giving each call its own integer literal. A single guard
 * first asks StringProtection.EncodedStrings.ShouldSkip, with a literal of its own, whether to run
 * at all. A true answer ends the method before any field is touched. On a false answer, control
 * flows straight down through 865 assignments with no loops, no further branches and no local
 * variables, so the static fields are the only state this method writes. The order of the
 * statements is the order in which Get is called and in which the fields change.
 */
namespace LorlaRel.NDK
{
	using System.Resources;

	/// <summary>
	/// Global library variables.
	/// </summary>
	public static partial class __Global
	{

		/// <summary>
		/// Takes no arguments and returns nothing, so every key it hands on is a literal written in
		/// this body, and its whole effect lands on the class's static fields. Being private, it
		/// can be invoked only from inside __Global, and being static, it needs no instance. A
		/// second call repeats the same ShouldSkip check and, if that passes, the same 865 Get
		/// calls, writing every field again.
		/// </summary>
		private static void InitializeStrings()
		{
			// This early return is the only branch in the method. When ShouldSkip answers true,
			// none of the assignments below runs and each field keeps the value it had before the
			// call. When it answers false, execution falls through to GIS_RS_CHARSET and on to the
			// last line. An exception from ShouldSkip leaves the method before any field is
			// written.
			if ( StringProtection.EncodedStrings.ShouldSkip (
				13652
			) ) return ;


			// Trace of a run that is not skipped: Get receives 408798 and its result goes into
			// GIS_RS_CHARSET, then Get receives 408816 for GIS_RS_SHOULD_NOT_BE_CALLED, and so on
			// down the list. Nothing here checks what Get hands back, so whatever it returns is
			// stored as is.
			GIS_RS_CHARSET = StringProtection.EncodedStrings.Get (
				408798
			);

			GIS_RS_SHOULD_NOT_BE_CALLED = StringProtection.EncodedStrings.Get (
				408816
			);

			// Nine GIS_RS_BTN_ fields follow, from OK through HELP. No statement reads a value
			// written by another, so moving a line changes when its Get call happens during the
			// run, but not which literal its field is given.
			GIS_RS_BTN_OK = StringProtection.EncodedStrings.Get (
				408874
			);

			GIS_RS_BTN_APPLY = StringProtection.EncodedStrings.Get (
				408882
			);

			GIS_RS_BTN_CANCEL = StringProtection.EncodedStrings.Get (
				408896
			);

			GIS_RS_BTN_RESET = StringProtection.EncodedStrings.Get (
				408912
			);

			GIS_RS_BTN_SELECT = StringProtection.EncodedStrings.Get (
				408928
			);

			GIS_RS_BTN_WIZARD = StringProtection.EncodedStrings.Get (
				408954
			);

			GIS_RS_BTN_NEXT = StringProtection.EncodedStrings.Get (
				408980
			);

			GIS_RS_BTN_PREVIOUS = StringProtection.EncodedStrings.Get (
				409000
			);

			GIS_RS_BTN_HELP = StringProtection.EncodedStrings.Get (
				409028
			);

			// The GIS_RS_ERR_ fields run from here to GIS_RS_ERR_3D_TOPOLOGY, 73 assignments in
			// all. Statements execute strictly in sequence, so if Get throws for one of them the
			// method stops at that line. Fields above it hold their new values, while that field
			// and every one below keep their old ones.
			GIS_RS_ERR_UNIMPLEMENTED = StringProtection.EncodedStrings.Get (
				409040
			);

			GIS_RS_ERR_UNTESTED = StringProtection.EncodedStrings.Get (
				409096
			);

			GIS_RS_ERR_INI_PARAMS = StringProtection.EncodedStrings.Get (
				409136
			);

			GIS_RS_ERR_ABSTRACT_CLASS = StringProtection.EncodedStrings.Get (
				409206
			);

			GIS_RS_ERR_ABSTRACT_METHOD = StringProtection.EncodedStrings.Get (
				409306
			);

			GIS_RS_ERR_BAD_CALL = StringProtection.EncodedStrings.Get (
				409370
			);

			GIS_RS_ERR_NOTLICENSED = StringProtection.EncodedStrings.Get (
				409480
			);

			GIS_RS_ERR_WRONGSHAPE = StringProtection.EncodedStrings.Get (
				409540
			);

			GIS_RS_ERR_WRONGFIELD = StringProtection.EncodedStrings.Get (
				409618
			);

			GIS_RS_ERR_SQLQUERY = StringProtection.EncodedStrings.Get (
				409696
			);

			// Nine GIS_RS_ERR_FILE fields are set back to back here, ending with
			// GIS_RS_ERR_FILEDELETE. Each literal appears once, in its own statement, so editing
			// one number changes the argument of that field's call and no other.
			GIS_RS_ERR_FILEMAPPING = StringProtection.EncodedStrings.Get (
				409752
			);

			GIS_RS_ERR_FILEREAD = StringProtection.EncodedStrings.Get (
				409846
			);

			GIS_RS_ERR_FILEWRITE = StringProtection.EncodedStrings.Get (
				409940
			);

			GIS_RS_ERR_FILEEXIST = StringProtection.EncodedStrings.Get (
				410034
			);

			GIS_RS_ERR_FILEBADFORMAT = StringProtection.EncodedStrings.Get (
				410094
			);

			GIS_RS_ERR_FILENEWERVERSION = StringProtection.EncodedStrings.Get (
				410194
			);

			GIS_RS_ERR_FILEEXTENSION = StringProtection.EncodedStrings.Get (
				410310
			);

			GIS_RS_ERR_FILEPASSWORD = StringProtection.EncodedStrings.Get (
				410396
			);

			GIS_RS_ERR_FILEDELETE = StringProtection.EncodedStrings.Get (
				410472
			);

			GIS_RS_ERR_GEOMETRY = StringProtection.EncodedStrings.Get (
				410542
			);

			// GIS_RS_ERR_FIELDEXIST, GIS_RS_ERR_FIELDNOEXIST, GIS_RS_ERR_FIELDREADONLY and
			// GIS_RS_ERR_NOEDITABLE are filled in that order. Each receives the result of its own
			// Get call and nothing else.
			GIS_RS_ERR_FIELDEXIST = StringProtection.EncodedStrings.Get (
				410600
			);

			GIS_RS_ERR_FIELDNOEXIST = StringProtection.EncodedStrings.Get (
				410662
			);

			GIS_RS_ERR_FIELDREADONLY = StringProtection.EncodedStrings.Get (
				410774
			);

			GIS_RS_ERR_NOEDITABLE = StringProtection.EncodedStrings.Get (
				410834
			);

			// Four GIS_RS_ERR_WRONG fields take consecutive calls here. A field whose line sits
			// later in the method is written later in the run, which matters only to code that
			// reads these fields while the method is still executing.
			GIS_RS_ERR_WRONGFLOAT = StringProtection.EncodedStrings.Get (
				410890
			);

			GIS_RS_ERR_WRONGBOOLEAN = StringProtection.EncodedStrings.Get (
				410948
			);

			GIS_RS_ERR_WRONGDATE = StringProtection.EncodedStrings.Get (
				411010
			);

			GIS_RS_ERR_WRONGVALUE = StringProtection.EncodedStrings.Get (
				411066
			);

			// Seven GIS_RS_ERR_LAYER fields follow, from GIS_RS_ERR_LAYEREXIST to
			// GIS_RS_ERR_LAYERSAVERROR. The compiler resolves every name on the left, so a
			// misspelt field here fails the build rather than creating a new one.
			GIS_RS_ERR_LAYEREXIST = StringProtection.EncodedStrings.Get (
				411112
			);

			GIS_RS_ERR_LAYERNOEXIST = StringProtection.EncodedStrings.Get (
				411174
			);

			GIS_RS_ERR_LAYERBADEXTENT = StringProtection.EncodedStrings.Get (
				411238
			);

			GIS_RS_ERR_LAYERMISSED = StringProtection.EncodedStrings.Get (
				411364
			);

			GIS_RS_ERR_LAYERBADFORMAT = StringProtection.EncodedStrings.Get (
				411438
			);

			GIS_RS_ERR_LAYERSQLERROR = StringProtection.EncodedStrings.Get (
				411540
			);

			GIS_RS_ERR_LAYERSAVERROR = StringProtection.EncodedStrings.Get (
				411630
			);

			GIS_RS_ERR_TXTFILESTRUCT = StringProtection.EncodedStrings.Get (
				411810
			);

			GIS_RS_ERR_E00ENTRY = StringProtection.EncodedStrings.Get (
				411912
			);

			GIS_RS_ERR_ADOJOIN = StringProtection.EncodedStrings.Get (
				411974
			);

			GIS_RS_ERR_BADPARAM = StringProtection.EncodedStrings.Get (
				412030
			);

			GIS_RS_ERR_BADPIXELFORMAT = StringProtection.EncodedStrings.Get (
				412088
			);

			GIS_RS_ERR_IMAGETOBIG = StringProtection.EncodedStrings.Get (
				412178
			);

			// Eleven GIS_RS_ERR_UNSUPPORTED fields are filled in a row, from
			// GIS_RS_ERR_UNSUPPORTED_PARSING to GIS_RS_ERR_UNSUPPORTED_DIM. Some names carry an
			// underscore after UNSUPPORTED and some do not, and each is used exactly as written.
			GIS_RS_ERR_UNSUPPORTED_PARSING = StringProtection.EncodedStrings.Get (
				412222
			);

			GIS_RS_ERR_UNSUPPORTEDWKB = StringProtection.EncodedStrings.Get (
				412360
			);

			GIS_RS_ERR_UNSUPPORTEDWKT = StringProtection.EncodedStrings.Get (
				412424
			);

			GIS_RS_ERR_UNSUPPORTEDEWKB = StringProtection.EncodedStrings.Get (
				412488
			);

			GIS_RS_ERR_UNSUPPORTEDEWKT = StringProtection.EncodedStrings.Get (
				412554
			);

			GIS_RS_ERR_UNSUPPORTEDJSON = StringProtection.EncodedStrings.Get (
				412620
			);

			GIS_RS_ERR_UNSUPPORTEDGDO = StringProtection.EncodedStrings.Get (
				412686
			);

			GIS_RS_ERR_UNSUPPORTEDGML = StringProtection.EncodedStrings.Get (
				412750
			);

			GIS_RS_ERR_UNSUPPORTEDFEATURE = StringProtection.EncodedStrings.Get (
				412814
			);

			GIS_RS_ERR_UNSUPPORTEDDIALECT = StringProtection.EncodedStrings.Get (
				412882
			);

			GIS_RS_ERR_UNSUPPORTED_DIM = StringProtection.EncodedStrings.Get (
				412940
			);

			// The two GIS_RS_ERR_TOPOLOGY fields come next. Every field on the left of these
			// statements must have a type that Get's return value converts to implicitly, or the
			// file does not compile.
			GIS_RS_ERR_TOPOLOGY_CANTBEFIXED = StringProtection.EncodedStrings.Get (
				413094
			);

			GIS_RS_ERR_TOPOLOGY_EMPTYAFTERFIX = StringProtection.EncodedStrings.Get (
				413152
			);

			GIS_RS_ERR_PIXELSTORE_WRONGSOURCE = StringProtection.EncodedStrings.Get (
				413214
			);

			// Four GIS_RS_ERR_SERVER fields are set here, through
			// GIS_RS_ERR_SERVER_AUTHORIZATIONREQ. Each Get call is an ordinary synchronous call,
			// so the method does not return until every call in it has finished.
			GIS_RS_ERR_SERVER_WRONGURL = StringProtection.EncodedStrings.Get (
				413358
			);

			GIS_RS_ERR_SERVER_ERROR = StringProtection.EncodedStrings.Get (
				413454
			);

			GIS_RS_ERR_SERVER_TIMEOUT = StringProtection.EncodedStrings.Get (
				413518
			);

			GIS_RS_ERR_SERVER_AUTHORIZATIONREQ = StringProtection.EncodedStrings.Get (
				413600
			);

			GIS_RS_ERR_PAINT_EXCEPTION = StringProtection.EncodedStrings.Get (
				413712
			);

			// Nine GIS_RS_ERR_PRJ fields follow, from GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST through
			// GIS_RS_ERR_PRJ_NOTSAVEABLE. They are followed by GIS_RS_ERR_COORDINATE_INVALID and
			// then three GIS_RS_ERR_3D fields that close the error block.
			GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST = StringProtection.EncodedStrings.Get (
				413854
			);

			GIS_RS_ERR_PRJ_UNITS_NOEXIST = StringProtection.EncodedStrings.Get (
				413922
			);

			GIS_RS_ERR_PRJ_PRIMEMERIDIAN_NOEXIST = StringProtection.EncodedStrings.Get (
				413982
			);

			GIS_RS_ERR_PRJ_DATUM_NOEXIST = StringProtection.EncodedStrings.Get (
				414060
			);

			GIS_RS_ERR_PRJ_GEOCS_NOEXIST = StringProtection.EncodedStrings.Get (
				414120
			);

			GIS_RS_ERR_PRJ_PROJECTION_NOEXIST = StringProtection.EncodedStrings.Get (
				414180
			);

			GIS_RS_ERR_PRJ_INCOMPATIBLE_CS = StringProtection.EncodedStrings.Get (
				414250
			);

			GIS_RS_ERR_PRJ_NOTSOLVABLE = StringProtection.EncodedStrings.Get (
				414388
			);

			GIS_RS_ERR_PRJ_NOTSAVEABLE = StringProtection.EncodedStrings.Get (
				414496
			);

			GIS_RS_ERR_COORDINATE_INVALID = StringProtection.EncodedStrings.Get (
				414606
			);

			GIS_RS_ERR_3D_FAIL = StringProtection.EncodedStrings.Get (
				414666
			);

			GIS_RS_ERR_3D_GEOMETRYSIZE = StringProtection.EncodedStrings.Get (
				414726
			);

			GIS_RS_ERR_3D_TOPOLOGY = StringProtection.EncodedStrings.Get (
				414838
			);

			// Eight GIS_RS_GENERAL_ fields come next, ending with
			// GIS_RS_GENERAL_DEFAULT_LAYERNAME. The method keeps no cache of its own, and each
			// field gets the value of its own call directly.
			GIS_RS_GENERAL_ALLFILES = StringProtection.EncodedStrings.Get (
				414932
			);

			GIS_RS_GENERAL_COMMONFILES = StringProtection.EncodedStrings.Get (
				414954
			);

			GIS_RS_GENERAL_ALLSUPPORTED = StringProtection.EncodedStrings.Get (
				414982
			);

			GIS_RS_GENERAL_ALLPROJECT = StringProtection.EncodedStrings.Get (
				415024
			);

			GIS_RS_GENERAL_ALLVECTOR = StringProtection.EncodedStrings.Get (
				415062
			);

			GIS_RS_GENERAL_ALLGRID = StringProtection.EncodedStrings.Get (
				415098
			);

			GIS_RS_GENERAL_ALLPIXEL = StringProtection.EncodedStrings.Get (
				415130
			);

			GIS_RS_GENERAL_DEFAULT_LAYERNAME = StringProtection.EncodedStrings.Get (
				415164
			);

			// The GIS_RS_LEGEND_ family starts here and is the largest group before the EPSG one.
			// It holds 174 assignments down to GIS_RS_LEGEND_TEXT_DEFAULTLABEL, made up of
			// sub-runs whose names share a second prefix such as SEC, PAG, TAB, PRM, DLGFONT or
			// WIZARD.
			GIS_RS_LEGEND_NONE = StringProtection.EncodedStrings.Get (
				415178
			);

			GIS_RS_LEGEND_DLGVECTOR = StringProtection.EncodedStrings.Get (
				415190
			);

			GIS_RS_LEGEND_DLGPIXEL = StringProtection.EncodedStrings.Get (
				415214
			);

			GIS_RS_LEGEND_OTHER = StringProtection.EncodedStrings.Get (
				415238
			);

			// Five GIS_RS_LEGEND_SEC_ fields, from VISIBLE through RENDERER, are assigned one
			// after another.
			GIS_RS_LEGEND_SEC_VISIBLE = StringProtection.EncodedStrings.Get (
				415252
			);

			GIS_RS_LEGEND_SEC_HIDDEN = StringProtection.EncodedStrings.Get (
				415270
			);

			GIS_RS_LEGEND_SEC_SCALE = StringProtection.EncodedStrings.Get (
				415286
			);

			GIS_RS_LEGEND_SEC_QUERY = StringProtection.EncodedStrings.Get (
				415300
			);

			GIS_RS_LEGEND_SEC_RENDERER = StringProtection.EncodedStrings.Get (
				415314
			);

			// Eleven GIS_RS_LEGEND_PAG_ fields follow, from LAYER to 3D. The value each field ends
			// up with depends only on what Get returns for its literal, because nothing in this
			// method transforms, trims or combines the results.
			GIS_RS_LEGEND_PAG_LAYER = StringProtection.EncodedStrings.Get (
				415334
			);

			GIS_RS_LEGEND_PAG_SECTION = StringProtection.EncodedStrings.Get (
				415348
			);

			GIS_RS_LEGEND_PAG_RENDERER = StringProtection.EncodedStrings.Get (
				415366
			);

			GIS_RS_LEGEND_PAG_LINE = StringProtection.EncodedStrings.Get (
				415386
			);

			GIS_RS_LEGEND_PAG_AREA = StringProtection.EncodedStrings.Get (
				415398
			);

			GIS_RS_LEGEND_PAG_MARKER = StringProtection.EncodedStrings.Get (
				415410
			);

			GIS_RS_LEGEND_PAG_LABEL = StringProtection.EncodedStrings.Get (
				415426
			);

			GIS_RS_LEGEND_PAG_CHART = StringProtection.EncodedStrings.Get (
				415440
			);

			GIS_RS_LEGEND_PAG_PIXEL = StringProtection.EncodedStrings.Get (
				415454
			);

			GIS_RS_LEGEND_PAG_GRID = StringProtection.EncodedStrings.Get (
				415468
			);

			GIS_RS_LEGEND_PAG_3D = StringProtection.EncodedStrings.Get (
				415480
			);

			// Fourteen GIS_RS_LEGEND_TAB_ fields come next. The digits in
			// GIS_RS_LEGEND_TAB_VALUES14 and GIS_RS_LEGEND_TAB_VALUES58 are part of the field
			// names and play no part in the call, which receives only the literal written under
			// each name.
			GIS_RS_LEGEND_TAB_PARAMS = StringProtection.EncodedStrings.Get (
				415488
			);

			GIS_RS_LEGEND_TAB_INFO = StringProtection.EncodedStrings.Get (
				415514
			);

			GIS_RS_LEGEND_TAB_FIRST = StringProtection.EncodedStrings.Get (
				415528
			);

			GIS_RS_LEGEND_TAB_SECOND = StringProtection.EncodedStrings.Get (
				415544
			);

			GIS_RS_LEGEND_TAB_LINE = StringProtection.EncodedStrings.Get (
				415562
			);

			GIS_RS_LEGEND_TAB_AREA = StringProtection.EncodedStrings.Get (
				415576
			);

			GIS_RS_LEGEND_TAB_OUTLINE = StringProtection.EncodedStrings.Get (
				415590
			);

			GIS_RS_LEGEND_TAB_MARKER = StringProtection.EncodedStrings.Get (
				415610
			);

			GIS_RS_LEGEND_TAB_LABEL = StringProtection.EncodedStrings.Get (
				415628
			);

			GIS_RS_LEGEND_TAB_POSITION = StringProtection.EncodedStrings.Get (
				415644
			);

			GIS_RS_LEGEND_TAB_SMART = StringProtection.EncodedStrings.Get (
				415666
			);

			GIS_RS_LEGEND_TAB_CHART = StringProtection.EncodedStrings.Get (
				415692
			);

			GIS_RS_LEGEND_TAB_VALUES14 = StringProtection.EncodedStrings.Get (
				415708
			);

			GIS_RS_LEGEND_TAB_VALUES58 = StringProtection.EncodedStrings.Get (
				415734
			);

			// The GIS_RS_LEGEND_PRM_ run is the longest sub-run of the legend family, with 95
			// assignments from GIS_RS_LEGEND_PRM_VISIBLE down to GIS_RS_LEGEND_PRM_LOWEST.
			GIS_RS_LEGEND_PRM_VISIBLE = StringProtection.EncodedStrings.Get (
				415760
			);

			GIS_RS_LEGEND_PRM_PATH = StringProtection.EncodedStrings.Get (
				415780
			);

			GIS_RS_LEGEND_PRM_NAME = StringProtection.EncodedStrings.Get (
				415794
			);

			GIS_RS_LEGEND_PRM_CAPTION = StringProtection.EncodedStrings.Get (
				415808
			);

			GIS_RS_LEGEND_PRM_CATEGORY = StringProtection.EncodedStrings.Get (
				415828
			);

			GIS_RS_LEGEND_PRM_CS = StringProtection.EncodedStrings.Get (
				415850
			);

			GIS_RS_LEGEND_PRM_SELECT = StringProtection.EncodedStrings.Get (
				415888
			);

			GIS_RS_LEGEND_PRM_CACHEDPAINT = StringProtection.EncodedStrings.Get (
				415904
			);

			GIS_RS_LEGEND_PRM_INCREMENTALPAINT = StringProtection.EncodedStrings.Get (
				415934
			);

			GIS_RS_LEGEND_PRM_LABELSONTOP = StringProtection.EncodedStrings.Get (
				415974
			);

			GIS_RS_LEGEND_PRM_MINSCALE = StringProtection.EncodedStrings.Get (
				416006
			);

			GIS_RS_LEGEND_PRM_SCALE_CURRENT = StringProtection.EncodedStrings.Get (
				416038
			);

			GIS_RS_LEGEND_PRM_MAXSCALE = StringProtection.EncodedStrings.Get (
				416058
			);

			GIS_RS_LEGEND_PRM_TRANSPARENCY = StringProtection.EncodedStrings.Get (
				416090
			);

			GIS_RS_LEGEND_PRM_ADDITION = StringProtection.EncodedStrings.Get (
				416120
			);

			GIS_RS_LEGEND_PRM_INFO = StringProtection.EncodedStrings.Get (
				416142
			);

			GIS_RS_LEGEND_PRM_COMMENTS = StringProtection.EncodedStrings.Get (
				416180
			);

			GIS_RS_LEGEND_PRM_CODEPAGE = StringProtection.EncodedStrings.Get (
				416212
			);

			GIS_RS_LEGEND_PRM_OUTCODEPAGE = StringProtection.EncodedStrings.Get (
				416244
			);

			GIS_RS_LEGEND_PRM_IGNORESHAPEPARAMS = StringProtection.EncodedStrings.Get (
				416272
			);

			GIS_RS_LEGEND_PRM_QUERY = StringProtection.EncodedStrings.Get (
				416324
			);

			GIS_RS_LEGEND_PRM_LEGEND = StringProtection.EncodedStrings.Get (
				416408
			);

			GIS_RS_LEGEND_PRM_ZONES = StringProtection.EncodedStrings.Get (
				416426
			);

			GIS_RS_LEGEND_PRM_MINVAL = StringProtection.EncodedStrings.Get (
				416462
			);

			GIS_RS_LEGEND_PRM_MAXVAL = StringProtection.EncodedStrings.Get (
				416494
			);

			GIS_RS_LEGEND_PRM_STARTCOLOR = StringProtection.EncodedStrings.Get (
				416528
			);

			GIS_RS_LEGEND_PRM_ENDCOLOR = StringProtection.EncodedStrings.Get (
				416556
			);

			GIS_RS_LEGEND_PRM_DEFAULTCOLOR = StringProtection.EncodedStrings.Get (
				416580
			);

			GIS_RS_LEGEND_PRM_STARTSIZE = StringProtection.EncodedStrings.Get (
				416612
			);

			GIS_RS_LEGEND_PRM_ENDSIZE = StringProtection.EncodedStrings.Get (
				416638
			);

			GIS_RS_LEGEND_PRM_DEFAULTSIZE = StringProtection.EncodedStrings.Get (
				416660
			);

			// This is still inside the PRM run. Since there are no loops, each of these statements
			// runs at most once per call of the method, and only when the guard at the top let
			// execution through.
			GIS_RS_LEGEND_PRM_EXPRESSION = StringProtection.EncodedStrings.Get (
				416690
			);

			GIS_RS_LEGEND_PRM_ROUND = StringProtection.EncodedStrings.Get (
				416766
			);

			GIS_RS_LEGEND_PRM_STYLE = StringProtection.EncodedStrings.Get (
				416782
			);

			GIS_RS_LEGEND_PRM_WIDTH = StringProtection.EncodedStrings.Get (
				416798
			);

			GIS_RS_LEGEND_PRM_HEIGHT = StringProtection.EncodedStrings.Get (
				416814
			);

			GIS_RS_LEGEND_PRM_USERENDERER = StringProtection.EncodedStrings.Get (
				416832
			);

			GIS_RS_LEGEND_PRM_COLOR = StringProtection.EncodedStrings.Get (
				416860
			);

			GIS_RS_LEGEND_PRM_BITMAP = StringProtection.EncodedStrings.Get (
				416876
			);

			GIS_RS_LEGEND_PRM_PATTERN = StringProtection.EncodedStrings.Get (
				416894
			);

			GIS_RS_LEGEND_PRM_SYMBOL = StringProtection.EncodedStrings.Get (
				416914
			);

			GIS_RS_LEGEND_PRM_SYMBOLGAP = StringProtection.EncodedStrings.Get (
				416932
			);

			GIS_RS_LEGEND_PRM_SYMBOLROTATE = StringProtection.EncodedStrings.Get (
				416958
			);

			GIS_RS_LEGEND_PRM_LABELROTATE = StringProtection.EncodedStrings.Get (
				416990
			);

			// The method takes no lock, so fields change one at a time as each statement
			// completes. Code that reads them while this method runs can see some already assigned
			// and others not yet.
			GIS_RS_LEGEND_PRM_SYMBOLSIZE = StringProtection.EncodedStrings.Get (
				417020
			);

			GIS_RS_LEGEND_PRM_SIZE = StringProtection.EncodedStrings.Get (
				417048
			);

			GIS_RS_LEGEND_PRM_FIELD = StringProtection.EncodedStrings.Get (
				417062
			);

			GIS_RS_LEGEND_PRM_VALUE = StringProtection.EncodedStrings.Get (
				417078
			);

			GIS_RS_LEGEND_PRM_FONT = StringProtection.EncodedStrings.Get (
				417094
			);

			GIS_RS_LEGEND_PRM_POSITION = StringProtection.EncodedStrings.Get (
				417108
			);

			GIS_RS_LEGEND_PRM_FLOW = StringProtection.EncodedStrings.Get (
				417130
			);

			GIS_RS_LEGEND_PRM_ALIGNMENT = StringProtection.EncodedStrings.Get (
				417144
			);

			GIS_RS_LEGEND_PRM_SINGLELINE = StringProtection.EncodedStrings.Get (
				417168
			);

			GIS_RS_LEGEND_PRM_LEFTJUSTIFY = StringProtection.EncodedStrings.Get (
				417196
			);

			GIS_RS_LEGEND_PRM_CENTER = StringProtection.EncodedStrings.Get (
				417226
			);

			GIS_RS_LEGEND_PRM_RIGHTJUSTIFY = StringProtection.EncodedStrings.Get (
				417244
			);

			GIS_RS_LEGEND_PRM_FOLLOW = StringProtection.EncodedStrings.Get (
				417276
			);

			GIS_RS_LEGEND_PRM_AVOIDOVERLAP = StringProtection.EncodedStrings.Get (
				417294
			);

			GIS_RS_LEGEND_PRM_AVOIDDUPLICATES = StringProtection.EncodedStrings.Get (
				417326
			);

			GIS_RS_LEGEND_PRM_MINIMUM = StringProtection.EncodedStrings.Get (
				417364
			);

			GIS_RS_LEGEND_PRM_MAXIMUM = StringProtection.EncodedStrings.Get (
				417396
			);

			GIS_RS_LEGEND_PRM_MIN = StringProtection.EncodedStrings.Get (
				417428
			);

			GIS_RS_LEGEND_PRM_MAX = StringProtection.EncodedStrings.Get (
				417440
			);

			GIS_RS_LEGEND_PRM_VALUES = StringProtection.EncodedStrings.Get (
				417452
			);

			GIS_RS_LEGEND_PRM_LEGENDS = StringProtection.EncodedStrings.Get (
				417468
			);

			// GIS_RS_LEGEND_PRM_RED, GIS_RS_LEGEND_PRM_GREEN, GIS_RS_LEGEND_PRM_BLUE and the band
			// fields after them are plain assignments like the rest. The likeness of their names
			// does not tie their values together here, because each goes through its own Get call.
			GIS_RS_LEGEND_PRM_RED = StringProtection.EncodedStrings.Get (
				417486
			);

			GIS_RS_LEGEND_PRM_GREEN = StringProtection.EncodedStrings.Get (
				417498
			);

			GIS_RS_LEGEND_PRM_BLUE = StringProtection.EncodedStrings.Get (
				417514
			);

			GIS_RS_LEGEND_PRM_BRIGHTNESS = StringProtection.EncodedStrings.Get (
				417528
			);

			GIS_RS_LEGEND_PRM_CONTRAST = StringProtection.EncodedStrings.Get (
				417554
			);

			GIS_RS_LEGEND_PRM_REDBAND = StringProtection.EncodedStrings.Get (
				417576
			);

			GIS_RS_LEGEND_PRM_GREENBAND = StringProtection.EncodedStrings.Get (
				417596
			);

			GIS_RS_LEGEND_PRM_BLUEBAND = StringProtection.EncodedStrings.Get (
				417620
			);

			GIS_RS_LEGEND_PRM_ALPHABAND = StringProtection.EncodedStrings.Get (
				417642
			);

			GIS_RS_LEGEND_PRM_INVERSION = StringProtection.EncodedStrings.Get (
				417666
			);

			GIS_RS_LEGEND_PRM_GRAYSCALE = StringProtection.EncodedStrings.Get (
				417690
			);

			GIS_RS_LEGEND_PRM_HISTOGRAM = StringProtection.EncodedStrings.Get (
				417714
			);

			GIS_RS_LEGEND_PRM_INCLUDEINLEGEND = StringProtection.EncodedStrings.Get (
				417738
			);

			GIS_RS_LEGEND_PRM_SHADOW = StringProtection.EncodedStrings.Get (
				417778
			);

			GIS_RS_LEGEND_PRM_GRIDBAND = StringProtection.EncodedStrings.Get (
				417796
			);

			GIS_RS_LEGEND_PRM_OFF = StringProtection.EncodedStrings.Get (
				417820
			);

			GIS_RS_LEGEND_PRM_DEFAULT = StringProtection.EncodedStrings.Get (
				417830
			);

			// The PRM fields from GIS_RS_LEGEND_PRM_TREAT_AS_2D to GIS_RS_LEGEND_PRM_LOWEST finish
			// this sub-run. The last of them is followed directly by the DLGFONT fields.
			GIS_RS_LEGEND_PRM_TREAT_AS_2D = StringProtection.EncodedStrings.Get (
				417848
			);

			GIS_RS_LEGEND_PRM_TREAT_AS_DEM = StringProtection.EncodedStrings.Get (
				417888
			);

			GIS_RS_LEGEND_PRM_TREAT_AS_3DSHAPES = StringProtection.EncodedStrings.Get (
				417966
			);

			GIS_RS_LEGEND_PRM_SCALE_Z = StringProtection.EncodedStrings.Get (
				418022
			);

			GIS_RS_LEGEND_PRM_SCALE_M = StringProtection.EncodedStrings.Get (
				418052
			);

			GIS_RS_LEGEND_PRM_FALSE_Z = StringProtection.EncodedStrings.Get (
				418082
			);

			GIS_RS_LEGEND_PRM_FALSE_M = StringProtection.EncodedStrings.Get (
				418104
			);

			GIS_RS_LEGEND_PRM_ADJUST_Z = StringProtection.EncodedStrings.Get (
				418126
			);

			GIS_RS_LEGEND_PRM_RELATIVE_0 = StringProtection.EncodedStrings.Get (
				418150
			);

			GIS_RS_LEGEND_PRM_RELATIVE_DEM = StringProtection.EncodedStrings.Get (
				418180
			);

			GIS_RS_LEGEND_PRM_EQUAL_DEM = StringProtection.EncodedStrings.Get (
				418214
			);

			GIS_RS_LEGEND_PRM_ADJUST_BASEMENT = StringProtection.EncodedStrings.Get (
				418236
			);

			GIS_RS_LEGEND_PRM_LOWEST = StringProtection.EncodedStrings.Get (
				418274
			);

			// Eight GIS_RS_LEGEND_DLGFONT fields, from the bare GIS_RS_LEGEND_DLGFONT to
			// GIS_RS_LEGEND_DLGFONT_STRIKEOUT, are assigned in a row. The field named without a
			// suffix is filled just like the suffixed ones.
			GIS_RS_LEGEND_DLGFONT = StringProtection.EncodedStrings.Get (
				418290
			);

			GIS_RS_LEGEND_DLGFONT_LBLFONTS = StringProtection.EncodedStrings.Get (
				418316
			);

			GIS_RS_LEGEND_DLGFONT_LBLCHARS = StringProtection.EncodedStrings.Get (
				418332
			);

			GIS_RS_LEGEND_DLGFONT_GRPSTYLES = StringProtection.EncodedStrings.Get (
				418358
			);

			GIS_RS_LEGEND_DLGFONT_CHKBOLD = StringProtection.EncodedStrings.Get (
				418376
			);

			GIS_RS_LEGEND_DLGFONT_CHKITALIC = StringProtection.EncodedStrings.Get (
				418390
			);

			GIS_RS_LEGEND_DLGFONT_CHKUNDELINE = StringProtection.EncodedStrings.Get (
				418408
			);

			GIS_RS_LEGEND_DLGFONT_STRIKEOUT = StringProtection.EncodedStrings.Get (
				418430
			);

			// Two GIS_RS_LEGEND_DLGBITMAP fields come next, then five GIS_RS_LEGEND_DLGSYMBOL
			// fields. Each pairing of field and literal is fixed at compile time, so nothing at
			// run time in this method can send a field a different argument.
			GIS_RS_LEGEND_DLGBITMAP = StringProtection.EncodedStrings.Get (
				418452
			);

			GIS_RS_LEGEND_DLGBITMAP_FILTER = StringProtection.EncodedStrings.Get (
				418482
			);

			GIS_RS_LEGEND_DLGSYMBOL = StringProtection.EncodedStrings.Get (
				418740
			);

			GIS_RS_LEGEND_DLGSYMBOL_TRANSPARENT = StringProtection.EncodedStrings.Get (
				418766
			);

			GIS_RS_LEGEND_DLGSYMBOL_FONT = StringProtection.EncodedStrings.Get (
				418794
			);

			GIS_RS_LEGEND_DLGSYMBOL_FILE = StringProtection.EncodedStrings.Get (
				418816
			);

			GIS_RS_LEGEND_DLGSYMBOL_FILTER = StringProtection.EncodedStrings.Get (
				418838
			);

			// Twenty-eight GIS_RS_LEGEND_WIZARD_ fields start here and run to
			// GIS_RS_LEGEND_WIZARD_RAMPS. Names such as GIS_RS_LEGEND_WIZARD_RBDSIZE and
			// GIS_RS_LEGEND_WIZARD_RDBCONTINOUS are used exactly as spelled, and changing the
			// spelling here without changing the field itself breaks compilation.
			GIS_RS_LEGEND_WIZARD_RENDER = StringProtection.EncodedStrings.Get (
				419416
			);

			GIS_RS_LEGEND_WIZARD_GRID = StringProtection.EncodedStrings.Get (
				419452
			);

			GIS_RS_LEGEND_WIZARD_VALLIMIT = StringProtection.EncodedStrings.Get (
				419488
			);

			GIS_RS_LEGEND_WIZARD_RECLIMIT = StringProtection.EncodedStrings.Get (
				419522
			);

			GIS_RS_LEGEND_WIZARD_FORMULA = StringProtection.EncodedStrings.Get (
				419556
			);

			GIS_RS_LEGEND_WIZARD_RDBUNIQUE = StringProtection.EncodedStrings.Get (
				419662
			);

			GIS_RS_LEGEND_WIZARD_RDBCONTINOUS = StringProtection.EncodedStrings.Get (
				419694
			);

			GIS_RS_LEGEND_WIZARD_LBLUNIQUE = StringProtection.EncodedStrings.Get (
				419734
			);

			GIS_RS_LEGEND_WIZARD_LBLMIN = StringProtection.EncodedStrings.Get (
				419770
			);

			GIS_RS_LEGEND_WIZARD_LBLMAX = StringProtection.EncodedStrings.Get (
				419802
			);

			GIS_RS_LEGEND_WIZARD_LBLSTEP = StringProtection.EncodedStrings.Get (
				419834
			);

			GIS_RS_LEGEND_WIZARD_LBLLEGSTEP = StringProtection.EncodedStrings.Get (
				419862
			);

			GIS_RS_LEGEND_WIZARD_CHKAVG = StringProtection.EncodedStrings.Get (
				419892
			);

			GIS_RS_LEGEND_WIZARD_CHKLOG = StringProtection.EncodedStrings.Get (
				419934
			);

			GIS_RS_LEGEND_WIZARD_GRPSHAPE = StringProtection.EncodedStrings.Get (
				419982
			);

			GIS_RS_LEGEND_WIZARD_GRPVALUE = StringProtection.EncodedStrings.Get (
				420002
			);

			GIS_RS_LEGEND_WIZARD_RDBMARKER = StringProtection.EncodedStrings.Get (
				420024
			);

			GIS_RS_LEGEND_WIZARD_RDBLINE = StringProtection.EncodedStrings.Get (
				420042
			);

			GIS_RS_LEGEND_WIZARD_RDBAREA = StringProtection.EncodedStrings.Get (
				420056
			);

			GIS_RS_LEGEND_WIZARD_RBDSIZE = StringProtection.EncodedStrings.Get (
				420070
			);

			GIS_RS_LEGEND_WIZARD_RBDCOLOR = StringProtection.EncodedStrings.Get (
				420100
			);

			GIS_RS_LEGEND_WIZARD_OUTLINEWIDTH = StringProtection.EncodedStrings.Get (
				420116
			);

			GIS_RS_LEGEND_WIZARD_OUTLINECOLOR = StringProtection.EncodedStrings.Get (
				420148
			);

			GIS_RS_LEGEND_WIZARD_OVERLIMIT = StringProtection.EncodedStrings.Get (
				420180
			);

			GIS_RS_LEGEND_WIZARD_RAMP_NEW = StringProtection.EncodedStrings.Get (
				420214
			);

			GIS_RS_LEGEND_WIZARD_RAMP_ADD = StringProtection.EncodedStrings.Get (
				420250
			);

			GIS_RS_LEGEND_WIZARD_RAMP_SELECT = StringProtection.EncodedStrings.Get (
				420314
			);

			GIS_RS_LEGEND_WIZARD_RAMPS = StringProtection.EncodedStrings.Get (
				420362
			);

			// The two GIS_RS_LEGEND_TEXT_ fields close the legend family, bringing its total to
			// 174.
			GIS_RS_LEGEND_TEXT_OTHER = StringProtection.EncodedStrings.Get (
				420378
			);

			GIS_RS_LEGEND_TEXT_DEFAULTLABEL = StringProtection.EncodedStrings.Get (
				420392
			);

			// Five GIS_RS_FIELDFACTOR fields follow. A new field added to this method needs a
			// statement of the same shape placed after the ShouldSkip guard, because only
			// statements below the guard are covered by its early return.
			GIS_RS_FIELDFACTOR = StringProtection.EncodedStrings.Get (
				420404
			);

			GIS_RS_FIELDFACTOR_FIELD = StringProtection.EncodedStrings.Get (
				420440
			);

			GIS_RS_FIELDFACTOR_FACTOR = StringProtection.EncodedStrings.Get (
				420468
			);

			GIS_RS_FIELDFACTOR_UNITS = StringProtection.EncodedStrings.Get (
				420488
			);

			GIS_RS_FIELDFACTOR_SCALABLE = StringProtection.EncodedStrings.Get (
				420504
			);

			// Twenty-two GIS_RS_ATTRIBUTES_ fields follow. Four are named MNU and eighteen are
			// named DLG, ending with GIS_RS_ATTRIBUTES_DLG_MAX.
			GIS_RS_ATTRIBUTES_MNUADD = StringProtection.EncodedStrings.Get (
				420526
			);

			GIS_RS_ATTRIBUTES_MNUMODIFY = StringProtection.EncodedStrings.Get (
				420558
			);

			GIS_RS_ATTRIBUTES_MNUDELETE = StringProtection.EncodedStrings.Get (
				420596
			);

			GIS_RS_ATTRIBUTES_MNUCOPYTOCLIPBOARD = StringProtection.EncodedStrings.Get (
				420634
			);

			GIS_RS_ATTRIBUTES_DLG_LBLNAME = StringProtection.EncodedStrings.Get (
				420674
			);

			GIS_RS_ATTRIBUTES_DLG_LBLTYPE = StringProtection.EncodedStrings.Get (
				420688
			);

			// The five GIS_RS_ATTRIBUTES_DLG_CMBTYPE_ fields are set one after another like any
			// others. No list or array is built from them in this method.
			GIS_RS_ATTRIBUTES_DLG_CMBTYPE_STRING = StringProtection.EncodedStrings.Get (
				420702
			);

			GIS_RS_ATTRIBUTES_DLG_CMBTYPE_NUMBER = StringProtection.EncodedStrings.Get (
				420718
			);

			GIS_RS_ATTRIBUTES_DLG_CMBTYPE_FLOAT = StringProtection.EncodedStrings.Get (
				420734
			);

			GIS_RS_ATTRIBUTES_DLG_CMBTYPE_BOOLEAN = StringProtection.EncodedStrings.Get (
				420748
			);

			GIS_RS_ATTRIBUTES_DLG_CMBTYPE_DATE = StringProtection.EncodedStrings.Get (
				420766
			);

			GIS_RS_ATTRIBUTES_DLG_LBLWIDTH = StringProtection.EncodedStrings.Get (
				420778
			);

			GIS_RS_ATTRIBUTES_DLG_LBLDECIMAL = StringProtection.EncodedStrings.Get (
				420794
			);

			GIS_RS_ATTRIBUTES_DLG_NEWFIELD = StringProtection.EncodedStrings.Get (
				420814
			);

			GIS_RS_ATTRIBUTES_DLG_ADD = StringProtection.EncodedStrings.Get (
				420834
			);

			GIS_RS_ATTRIBUTES_DLG_MODIFY = StringProtection.EncodedStrings.Get (
				420856
			);

			GIS_RS_ATTRIBUTES_DLG_DELETE = StringProtection.EncodedStrings.Get (
				420894
			);

			GIS_RS_ATTRIBUTES_DLG_COUNT = StringProtection.EncodedStrings.Get (
				420932
			);

			GIS_RS_ATTRIBUTES_DLG_SUM = StringProtection.EncodedStrings.Get (
				420946
			);

			GIS_RS_ATTRIBUTES_DLG_AVG = StringProtection.EncodedStrings.Get (
				420968
			);

			GIS_RS_ATTRIBUTES_DLG_MIN = StringProtection.EncodedStrings.Get (
				420990
			);

			GIS_RS_ATTRIBUTES_DLG_MAX = StringProtection.EncodedStrings.Get (
				421012
			);

			// Five GIS_RS_ATTR_INVALID_ fields come next. The prefix here is GIS_RS_ATTR_,
			// distinct from the GIS_RS_ATTRIBUTES_ fields just above, and each name refers to its
			// own field.
			GIS_RS_ATTR_INVALID_FLOAT = StringProtection.EncodedStrings.Get (
				421034
			);

			GIS_RS_ATTR_INVALID_NUMERIC = StringProtection.EncodedStrings.Get (
				421108
			);

			GIS_RS_ATTR_INVALID_LOGICAL = StringProtection.EncodedStrings.Get (
				421186
			);

			GIS_RS_ATTR_INVALID_DATE = StringProtection.EncodedStrings.Get (
				421264
			);

			GIS_RS_ATTR_INVALID_ALPHANUM = StringProtection.EncodedStrings.Get (
				421336
			);

			// Six GIS_RS_PREVIEW_ fields follow, from GIS_RS_PREVIEW_DLG to GIS_RS_PREVIEW_HELP.
			// Reaching this line means ShouldSkip returned false and all 298 assignments above
			// completed without an exception.
			GIS_RS_PREVIEW_DLG = StringProtection.EncodedStrings.Get (
				421424
			);

			GIS_RS_PREVIEW_PRINT = StringProtection.EncodedStrings.Get (
				421454
			);

			GIS_RS_PREVIEW_PRINTERSETUP = StringProtection.EncodedStrings.Get (
				421468
			);

			GIS_RS_PREVIEW_NEXTPAGE = StringProtection.EncodedStrings.Get (
				421498
			);

			GIS_RS_PREVIEW_PREVPAGE = StringProtection.EncodedStrings.Get (
				421520
			);

			GIS_RS_PREVIEW_HELP = StringProtection.EncodedStrings.Get (
				421550
			);

			// Nine GIS_RS_GPS_ fields follow, from GIS_RS_GPS_TIME through GIS_RS_GPS_UNDEFINED.
			// As everywhere in this method, the only inputs are the literals and whatever Get
			// itself consults.
			GIS_RS_GPS_TIME = StringProtection.EncodedStrings.Get (
				421562
			);

			GIS_RS_GPS_LONGITUDE = StringProtection.EncodedStrings.Get (
				421574
			);

			GIS_RS_GPS_LATITUDE = StringProtection.EncodedStrings.Get (
				421596
			);

			GIS_RS_GPS_PRECISION = StringProtection.EncodedStrings.Get (
				421616
			);

			GIS_RS_GPS_ALTITUDE = StringProtection.EncodedStrings.Get (
				421638
			);

			GIS_RS_GPS_SPEED = StringProtection.EncodedStrings.Get (
				421658
			);

			GIS_RS_GPS_COURSE = StringProtection.EncodedStrings.Get (
				421672
			);

			GIS_RS_GPS_SATELLITES = StringProtection.EncodedStrings.Get (
				421688
			);

			GIS_RS_GPS_UNDEFINED = StringProtection.EncodedStrings.Get (
				421712
			);

			// Four GIS_RS_CS_ fields come next, then 31 GIS_RS_CSSETUP_ fields. The two prefixes
			// name separate sets of fields, so GIS_RS_CS_DLG is a different field from
			// GIS_RS_CSSETUP_DLG.
			GIS_RS_CS_DLG = StringProtection.EncodedStrings.Get (
				421734
			);

			GIS_RS_CS_GEOGCS = StringProtection.EncodedStrings.Get (
				421772
			);

			GIS_RS_CS_PROJCS = StringProtection.EncodedStrings.Get (
				421812
			);

			GIS_RS_CS_UNKNOWN = StringProtection.EncodedStrings.Get (
				421850
			);

			GIS_RS_CSSETUP_DLG = StringProtection.EncodedStrings.Get (
				421904
			);

			GIS_RS_CSSETUP_GEOGCS = StringProtection.EncodedStrings.Get (
				421954
			);

			GIS_RS_CSSETUP_PROJCS = StringProtection.EncodedStrings.Get (
				421992
			);

			GIS_RS_CSSETUP_PROJCS_WKT = StringProtection.EncodedStrings.Get (
				422028
			);

			GIS_RS_CSSETUP_DATUM = StringProtection.EncodedStrings.Get (
				422038
			);

			GIS_RS_CSSETUP_PRIME_MERIDIAN = StringProtection.EncodedStrings.Get (
				422052
			);

			GIS_RS_CSSETUP_PROJECTION = StringProtection.EncodedStrings.Get (
				422084
			);

			GIS_RS_CSSETUP_UNIT = StringProtection.EncodedStrings.Get (
				422108
			);

			GIS_RS_CSSETUP_CENTRAL_MERIDIAN = StringProtection.EncodedStrings.Get (
				422120
			);

			GIS_RS_CSSETUP_LATITUDE_OF_ORIGIN = StringProtection.EncodedStrings.Get (
				422156
			);

			GIS_RS_CSSETUP_FALSE_EASTING = StringProtection.EncodedStrings.Get (
				422196
			);

			GIS_RS_CSSETUP_FALSE_NORTHING = StringProtection.EncodedStrings.Get (
				422226
			);

			GIS_RS_CSSETUP_STANDARD_PARELLEL_1 = StringProtection.EncodedStrings.Get (
				422258
			);

			GIS_RS_CSSETUP_STANDARD_PARALLEL_2 = StringProtection.EncodedStrings.Get (
				422300
			);

			GIS_RS_CSSETUP_PSEUDO_STANDARD_PARALLEL_1 = StringProtection.EncodedStrings.Get (
				422342
			);

			GIS_RS_CSSETUP_ZONE = StringProtection.EncodedStrings.Get (
				422398
			);

			GIS_RS_CSSETUP_SCALE_FACTOR = StringProtection.EncodedStrings.Get (
				422410
			);

			GIS_RS_CSSETUP_LONGITUDE_OF_CENTER = StringProtection.EncodedStrings.Get (
				422438
			);

			GIS_RS_CSSETUP_LATITUDE_OF_CENTER = StringProtection.EncodedStrings.Get (
				422480
			);

			GIS_RS_CSSETUP_AZIMUTH = StringProtection.EncodedStrings.Get (
				422520
			);

			GIS_RS_CSSETUP_LONGITUDE_OF_POINT_1 = StringProtection.EncodedStrings.Get (
				422538
			);

			GIS_RS_CSSETUP_LATITUDE_OF_POINT_1 = StringProtection.EncodedStrings.Get (
				422582
			);

			GIS_RS_CSSETUP_LONGITUDE_OF_POINT_2 = StringProtection.EncodedStrings.Get (
				422624
			);

			GIS_RS_CSSETUP_LATITUDE_OF_POINT_2 = StringProtection.EncodedStrings.Get (
				422668
			);

			GIS_RS_CSSETUP_X_SCALE = StringProtection.EncodedStrings.Get (
				422710
			);

			GIS_RS_CSSETUP_Y_SCALE = StringProtection.EncodedStrings.Get (
				422728
			);

			GIS_RS_CSSETUP_XY_PLANE_ROTATION = StringProtection.EncodedStrings.Get (
				422746
			);

			GIS_RS_CSSETUP_CENTRAL_PARALLEL = StringProtection.EncodedStrings.Get (
				422784
			);

			GIS_RS_CSSETUP_IMPORT = StringProtection.EncodedStrings.Get (
				422820
			);

			GIS_RS_CSSETUP_EXPORT = StringProtection.EncodedStrings.Get (
				422842
			);

			GIS_RS_CSSETUP_PRETTY_WKT = StringProtection.EncodedStrings.Get (
				422864
			);

			// Thirty GIS_RS_3D_ fields follow, up to GIS_RS_3D_WALLS_TEXTURE. They are separate
			// from the GIS_RS_ERR_3D_ fields set earlier and get their own calls.
			GIS_RS_3D_REFERENCE_POINT = StringProtection.EncodedStrings.Get (
				422888
			);

			GIS_RS_3D_LIGHTS = StringProtection.EncodedStrings.Get (
				422922
			);

			GIS_RS_3D_SHADOW_INTESITY = StringProtection.EncodedStrings.Get (
				422938
			);

			GIS_RS_3D_BASEPLANE = StringProtection.EncodedStrings.Get (
				422956
			);

			GIS_RS_3D_WIREFRAME = StringProtection.EncodedStrings.Get (
				422980
			);

			GIS_RS_3D_EDGES = StringProtection.EncodedStrings.Get (
				423002
			);

			GIS_RS_3D_SCALE_Z = StringProtection.EncodedStrings.Get (
				423016
			);

			GIS_RS_3D_SCALE_M = StringProtection.EncodedStrings.Get (
				423042
			);

			GIS_RS_3D_FLOOD = StringProtection.EncodedStrings.Get (
				423068
			);

			GIS_RS_3D_WALL = StringProtection.EncodedStrings.Get (
				423082
			);

			GIS_RS_3D_ROTATION = StringProtection.EncodedStrings.Get (
				423094
			);

			GIS_RS_3D_XYZ_POSITION = StringProtection.EncodedStrings.Get (
				423114
			);

			GIS_RS_3D_CAMERA_ANGLE = StringProtection.EncodedStrings.Get (
				423142
			);

			GIS_RS_3D_SUN_POSITION = StringProtection.EncodedStrings.Get (
				423170
			);

			GIS_RS_3D_COORDINATE_VERTICAL = StringProtection.EncodedStrings.Get (
				423198
			);

			GIS_RS_3D_COORDINATE_HORIZONTAL = StringProtection.EncodedStrings.Get (
				423218
			);

			GIS_RS_3D_COORDINATE_DISTANCE = StringProtection.EncodedStrings.Get (
				423242
			);

			GIS_RS_3D_COORDINATE_TILT = StringProtection.EncodedStrings.Get (
				423262
			);

			GIS_RS_3D_COORDINATE_X = StringProtection.EncodedStrings.Get (
				423274
			);

			GIS_RS_3D_COORDINATE_Y = StringProtection.EncodedStrings.Get (
				423280
			);

			GIS_RS_3D_COORDINATE_Z = StringProtection.EncodedStrings.Get (
				423286
			);

			GIS_RS_3D_REFERENCE_BASE = StringProtection.EncodedStrings.Get (
				423292
			);

			GIS_RS_3D_REFERENCE_ZERO = StringProtection.EncodedStrings.Get (
				423304
			);

			GIS_RS_3D_REFERENCE_LOWEST = StringProtection.EncodedStrings.Get (
				423316
			);

			GIS_RS_3D_REFERENCE_HIGHEST = StringProtection.EncodedStrings.Get (
				423332
			);

			GIS_RS_3D_REFERENCE_ON_DEM = StringProtection.EncodedStrings.Get (
				423350
			);

			GIS_RS_3D_REFERENCE_FLY_ON_DEM = StringProtection.EncodedStrings.Get (
				423366
			);

			GIS_RS_3D_WALLS_OFF = StringProtection.EncodedStrings.Get (
				423390
			);

			GIS_RS_3D_WALLS_COLOR = StringProtection.EncodedStrings.Get (
				423400
			);

			GIS_RS_3D_WALLS_TEXTURE = StringProtection.EncodedStrings.Get (
				423414
			);

			// Thirteen GIS_RS_BUSY_ fields end the named groups before the EPSG run. Once
			// GIS_RS_BUSY_EDIT is assigned, 391 assignments have been made.
			GIS_RS_BUSY_DEFAULT = StringProtection.EncodedStrings.Get (
				423432
			);

			GIS_RS_BUSY_PAINT = StringProtection.EncodedStrings.Get (
				423444
			);

			GIS_RS_BUSY_READ = StringProtection.EncodedStrings.Get (
				423464
			);

			GIS_RS_BUSY_OPEN = StringProtection.EncodedStrings.Get (
				423492
			);

			GIS_RS_BUSY_SAVE = StringProtection.EncodedStrings.Get (
				423520
			);

			GIS_RS_BUSY_RTREE = StringProtection.EncodedStrings.Get (
				423546
			);

			GIS_RS_BUSY_EXPORT = StringProtection.EncodedStrings.Get (
				423588
			);

			GIS_RS_BUSY_DATA_LOAD = StringProtection.EncodedStrings.Get (
				423620
			);

			GIS_RS_BUSY_GEOCODE = StringProtection.EncodedStrings.Get (
				423648
			);

			GIS_RS_BUSY_ROUTE_BUILD = StringProtection.EncodedStrings.Get (
				423670
			);

			GIS_RS_BUSY_ROUTE_UPDATE = StringProtection.EncodedStrings.Get (
				423700
			);

			GIS_RS_BUSY_ROUTE_FIND = StringProtection.EncodedStrings.Get (
				423732
			);

			GIS_RS_BUSY_EDIT = StringProtection.EncodedStrings.Get (
				423762
			);

			// The GIS_RS_EPSG_ run starts here and lasts to the end of the method: 474
			// assignments, more than half of the 865. The number in a field's name does not feed
			// the call: GIS_RS_EPSG_1024 is given 423780. Keys cannot be worked out from names in
			// this code, so each must be kept with its own field.
			GIS_RS_EPSG_1024 = StringProtection.EncodedStrings.Get (
				423780
			);

			GIS_RS_EPSG_1025 = StringProtection.EncodedStrings.Get (
				423806
			);

			GIS_RS_EPSG_1026 = StringProtection.EncodedStrings.Get (
				423824
			);

			GIS_RS_EPSG_1027 = StringProtection.EncodedStrings.Get (
				423842
			);

			// The suffixes jump from 1027 to 1030 here. The set of fields filled is the list
			// written out, not a numeric range, so a field for a skipped suffix gets no value from
			// these lines.
			GIS_RS_EPSG_1030 = StringProtection.EncodedStrings.Get (
				423874
			);

			GIS_RS_EPSG_1031 = StringProtection.EncodedStrings.Get (
				423894
			);

			GIS_RS_EPSG_1033 = StringProtection.EncodedStrings.Get (
				423918
			);

			GIS_RS_EPSG_1036 = StringProtection.EncodedStrings.Get (
				423940
			);

			GIS_RS_EPSG_1037 = StringProtection.EncodedStrings.Get (
				423962
			);

			GIS_RS_EPSG_1038 = StringProtection.EncodedStrings.Get (
				423980
			);

			GIS_RS_EPSG_1040 = StringProtection.EncodedStrings.Get (
				424004
			);

			GIS_RS_EPSG_1041 = StringProtection.EncodedStrings.Get (
				424022
			);

			GIS_RS_EPSG_1044 = StringProtection.EncodedStrings.Get (
				424046
			);

			GIS_RS_EPSG_1047 = StringProtection.EncodedStrings.Get (
				424064
			);

			GIS_RS_EPSG_1049 = StringProtection.EncodedStrings.Get (
				424082
			);

			GIS_RS_EPSG_1051 = StringProtection.EncodedStrings.Get (
				424100
			);

			GIS_RS_EPSG_1053 = StringProtection.EncodedStrings.Get (
				424120
			);

			GIS_RS_EPSG_1057 = StringProtection.EncodedStrings.Get (
				424136
			);

			GIS_RS_EPSG_1058 = StringProtection.EncodedStrings.Get (
				424164
			);

			GIS_RS_EPSG_1060 = StringProtection.EncodedStrings.Get (
				424182
			);

			GIS_RS_EPSG_1061 = StringProtection.EncodedStrings.Get (
				424202
			);

			GIS_RS_EPSG_1063 = StringProtection.EncodedStrings.Get (
				424218
			);

			GIS_RS_EPSG_1066 = StringProtection.EncodedStrings.Get (
				424250
			);

			GIS_RS_EPSG_1067 = StringProtection.EncodedStrings.Get (
				424264
			);

			GIS_RS_EPSG_1069 = StringProtection.EncodedStrings.Get (
				424278
			);

			GIS_RS_EPSG_1070 = StringProtection.EncodedStrings.Get (
				424328
			);

			GIS_RS_EPSG_1072 = StringProtection.EncodedStrings.Get (
				424348
			);

			GIS_RS_EPSG_1076 = StringProtection.EncodedStrings.Get (
				424362
			);

			GIS_RS_EPSG_1077 = StringProtection.EncodedStrings.Get (
				424380
			);

			GIS_RS_EPSG_1078 = StringProtection.EncodedStrings.Get (
				424392
			);

			GIS_RS_EPSG_1079 = StringProtection.EncodedStrings.Get (
				424408
			);

			GIS_RS_EPSG_1080 = StringProtection.EncodedStrings.Get (
				424440
			);

			GIS_RS_EPSG_1081 = StringProtection.EncodedStrings.Get (
				424458
			);

			GIS_RS_EPSG_1082 = StringProtection.EncodedStrings.Get (
				424478
			);

			GIS_RS_EPSG_1085 = StringProtection.EncodedStrings.Get (
				424498
			);

			GIS_RS_EPSG_1086 = StringProtection.EncodedStrings.Get (
				424516
			);

			GIS_RS_EPSG_1089 = StringProtection.EncodedStrings.Get (
				424530
			);

			GIS_RS_EPSG_1090 = StringProtection.EncodedStrings.Get (
				424548
			);

			GIS_RS_EPSG_1091 = StringProtection.EncodedStrings.Get (
				424566
			);

			GIS_RS_EPSG_1094 = StringProtection.EncodedStrings.Get (
				424586
			);

			GIS_RS_EPSG_1095 = StringProtection.EncodedStrings.Get (
				424598
			);

			GIS_RS_EPSG_1096 = StringProtection.EncodedStrings.Get (
				424616
			);

			GIS_RS_EPSG_1100 = StringProtection.EncodedStrings.Get (
				424632
			);

			GIS_RS_EPSG_1104 = StringProtection.EncodedStrings.Get (
				424646
			);

			GIS_RS_EPSG_1105 = StringProtection.EncodedStrings.Get (
				424660
			);

			GIS_RS_EPSG_1106 = StringProtection.EncodedStrings.Get (
				424682
			);

			GIS_RS_EPSG_1107 = StringProtection.EncodedStrings.Get (
				424698
			);

			GIS_RS_EPSG_1108 = StringProtection.EncodedStrings.Get (
				424720
			);

			GIS_RS_EPSG_1110 = StringProtection.EncodedStrings.Get (
				424738
			);

			GIS_RS_EPSG_1112 = StringProtection.EncodedStrings.Get (
				424750
			);

			GIS_RS_EPSG_1113 = StringProtection.EncodedStrings.Get (
				424766
			);

			GIS_RS_EPSG_1114 = StringProtection.EncodedStrings.Get (
				424796
			);

			GIS_RS_EPSG_1118 = StringProtection.EncodedStrings.Get (
				424812
			);

			GIS_RS_EPSG_1119 = StringProtection.EncodedStrings.Get (
				424850
			);

			GIS_RS_EPSG_1120 = StringProtection.EncodedStrings.Get (
				424868
			);

			GIS_RS_EPSG_1122 = StringProtection.EncodedStrings.Get (
				424886
			);

			GIS_RS_EPSG_1123 = StringProtection.EncodedStrings.Get (
				424908
			);

			// The suffixes here are in rising order, but nothing in the method depends on that.
			// Reordering these statements would change only the sequence of Get calls.
			GIS_RS_EPSG_1128 = StringProtection.EncodedStrings.Get (
				424962
			);

			GIS_RS_EPSG_1129 = StringProtection.EncodedStrings.Get (
				424980
			);

			GIS_RS_EPSG_1131 = StringProtection.EncodedStrings.Get (
				424994
			);

			GIS_RS_EPSG_1132 = StringProtection.EncodedStrings.Get (
				425018
			);

			GIS_RS_EPSG_1135 = StringProtection.EncodedStrings.Get (
				425032
			);

			GIS_RS_EPSG_1136 = StringProtection.EncodedStrings.Get (
				425100
			);

			GIS_RS_EPSG_1139 = StringProtection.EncodedStrings.Get (
				425116
			);

			GIS_RS_EPSG_1141 = StringProtection.EncodedStrings.Get (
				425132
			);

			GIS_RS_EPSG_1142 = StringProtection.EncodedStrings.Get (
				425150
			);

			GIS_RS_EPSG_1145 = StringProtection.EncodedStrings.Get (
				425168
			);

			GIS_RS_EPSG_1146 = StringProtection.EncodedStrings.Get (
				425190
			);

			GIS_RS_EPSG_1149 = StringProtection.EncodedStrings.Get (
				425214
			);

			GIS_RS_EPSG_1150 = StringProtection.EncodedStrings.Get (
				425238
			);

			GIS_RS_EPSG_1152 = StringProtection.EncodedStrings.Get (
				425254
			);

			GIS_RS_EPSG_1153 = StringProtection.EncodedStrings.Get (
				425274
			);

			GIS_RS_EPSG_1154 = StringProtection.EncodedStrings.Get (
				425286
			);

			GIS_RS_EPSG_1160 = StringProtection.EncodedStrings.Get (
				425300
			);

			GIS_RS_EPSG_1165 = StringProtection.EncodedStrings.Get (
				425316
			);

			GIS_RS_EPSG_1166 = StringProtection.EncodedStrings.Get (
				425340
			);

			GIS_RS_EPSG_1167 = StringProtection.EncodedStrings.Get (
				425358
			);

			GIS_RS_EPSG_1169 = StringProtection.EncodedStrings.Get (
				425382
			);

			GIS_RS_EPSG_1172 = StringProtection.EncodedStrings.Get (
				425400
			);

			GIS_RS_EPSG_1175 = StringProtection.EncodedStrings.Get (
				425426
			);

			GIS_RS_EPSG_1178 = StringProtection.EncodedStrings.Get (
				425452
			);

			GIS_RS_EPSG_1183 = StringProtection.EncodedStrings.Get (
				425470
			);

			GIS_RS_EPSG_1184 = StringProtection.EncodedStrings.Get (
				425482
			);

			GIS_RS_EPSG_1188 = StringProtection.EncodedStrings.Get (
				425502
			);

			GIS_RS_EPSG_1189 = StringProtection.EncodedStrings.Get (
				425522
			);

			GIS_RS_EPSG_1191 = StringProtection.EncodedStrings.Get (
				425534
			);

			GIS_RS_EPSG_1192 = StringProtection.EncodedStrings.Get (
				425554
			);

			GIS_RS_EPSG_1193 = StringProtection.EncodedStrings.Get (
				425570
			);

			GIS_RS_EPSG_1195 = StringProtection.EncodedStrings.Get (
				425590
			);

			GIS_RS_EPSG_1197 = StringProtection.EncodedStrings.Get (
				425604
			);

			GIS_RS_EPSG_1198 = StringProtection.EncodedStrings.Get (
				425622
			);

			GIS_RS_EPSG_1200 = StringProtection.EncodedStrings.Get (
				425662
			);

			GIS_RS_EPSG_1201 = StringProtection.EncodedStrings.Get (
				425708
			);

			GIS_RS_EPSG_1202 = StringProtection.EncodedStrings.Get (
				425734
			);

			GIS_RS_EPSG_1206 = StringProtection.EncodedStrings.Get (
				425802
			);

			GIS_RS_EPSG_1207 = StringProtection.EncodedStrings.Get (
				425830
			);

			GIS_RS_EPSG_1209 = StringProtection.EncodedStrings.Get (
				425848
			);

			GIS_RS_EPSG_1210 = StringProtection.EncodedStrings.Get (
				425876
			);

			GIS_RS_EPSG_1211 = StringProtection.EncodedStrings.Get (
				425898
			);

			GIS_RS_EPSG_1212 = StringProtection.EncodedStrings.Get (
				425954
			);

			GIS_RS_EPSG_1214 = StringProtection.EncodedStrings.Get (
				425974
			);

			GIS_RS_EPSG_1215 = StringProtection.EncodedStrings.Get (
				425992
			);

			GIS_RS_EPSG_1218 = StringProtection.EncodedStrings.Get (
				426020
			);

			GIS_RS_EPSG_1219 = StringProtection.EncodedStrings.Get (
				426042
			);

			GIS_RS_EPSG_1221 = StringProtection.EncodedStrings.Get (
				426070
			);

			GIS_RS_EPSG_1222 = StringProtection.EncodedStrings.Get (
				426084
			);

			GIS_RS_EPSG_1224 = StringProtection.EncodedStrings.Get (
				426104
			);

			GIS_RS_EPSG_1225 = StringProtection.EncodedStrings.Get (
				426126
			);

			GIS_RS_EPSG_1226 = StringProtection.EncodedStrings.Get (
				426142
			);

			GIS_RS_EPSG_1227 = StringProtection.EncodedStrings.Get (
				426158
			);

			GIS_RS_EPSG_1228 = StringProtection.EncodedStrings.Get (
				426202
			);

			GIS_RS_EPSG_1230 = StringProtection.EncodedStrings.Get (
				426256
			);

			GIS_RS_EPSG_1231 = StringProtection.EncodedStrings.Get (
				426316
			);

			GIS_RS_EPSG_1235 = StringProtection.EncodedStrings.Get (
				426336
			);

			GIS_RS_EPSG_1236 = StringProtection.EncodedStrings.Get (
				426378
			);

			GIS_RS_EPSG_1237 = StringProtection.EncodedStrings.Get (
				426396
			);

			// With hundreds of statements still to come, an exception partway through this run
			// would leave the later GIS_RS_EPSG_ fields unassigned by this call. The earlier ones,
			// and every named group above, would already hold their new values.
			GIS_RS_EPSG_1243 = StringProtection.EncodedStrings.Get (
				426412
			);

			GIS_RS_EPSG_1247 = StringProtection.EncodedStrings.Get (
				426468
			);

			GIS_RS_EPSG_1251 = StringProtection.EncodedStrings.Get (
				426486
			);

			GIS_RS_EPSG_1252 = StringProtection.EncodedStrings.Get (
				426508
			);

			GIS_RS_EPSG_1257 = StringProtection.EncodedStrings.Get (
				426526
			);

			GIS_RS_EPSG_1259 = StringProtection.EncodedStrings.Get (
				426540
			);

			GIS_RS_EPSG_1260 = StringProtection.EncodedStrings.Get (
				426646
			);

			GIS_RS_EPSG_1261 = StringProtection.EncodedStrings.Get (
				426662
			);

			GIS_RS_EPSG_1262 = StringProtection.EncodedStrings.Get (
				426682
			);

			GIS_RS_EPSG_1264 = StringProtection.EncodedStrings.Get (
				426696
			);

			GIS_RS_EPSG_1271 = StringProtection.EncodedStrings.Get (
				426752
			);

			GIS_RS_EPSG_1273 = StringProtection.EncodedStrings.Get (
				426810
			);

			GIS_RS_EPSG_1275 = StringProtection.EncodedStrings.Get (
				426828
			);

			GIS_RS_EPSG_1282 = StringProtection.EncodedStrings.Get (
				426874
			);

			GIS_RS_EPSG_1286 = StringProtection.EncodedStrings.Get (
				426918
			);

			GIS_RS_EPSG_1287 = StringProtection.EncodedStrings.Get (
				426998
			);

			GIS_RS_EPSG_1301 = StringProtection.EncodedStrings.Get (
				427074
			);

			GIS_RS_EPSG_1305 = StringProtection.EncodedStrings.Get (
				427218
			);

			GIS_RS_EPSG_1309 = StringProtection.EncodedStrings.Get (
				427298
			);

			GIS_RS_EPSG_1312 = StringProtection.EncodedStrings.Get (
				427374
			);

			GIS_RS_EPSG_1314 = StringProtection.EncodedStrings.Get (
				427430
			);

			GIS_RS_EPSG_1316 = StringProtection.EncodedStrings.Get (
				427486
			);

			GIS_RS_EPSG_1317 = StringProtection.EncodedStrings.Get (
				427536
			);

			GIS_RS_EPSG_1322 = StringProtection.EncodedStrings.Get (
				427590
			);

			GIS_RS_EPSG_1323 = StringProtection.EncodedStrings.Get (
				427650
			);

			GIS_RS_EPSG_1325 = StringProtection.EncodedStrings.Get (
				427676
			);

			GIS_RS_EPSG_1328 = StringProtection.EncodedStrings.Get (
				427766
			);

			GIS_RS_EPSG_1331 = StringProtection.EncodedStrings.Get (
				427850
			);

			GIS_RS_EPSG_1332 = StringProtection.EncodedStrings.Get (
				427918
			);

			GIS_RS_EPSG_1333 = StringProtection.EncodedStrings.Get (
				427990
			);

			GIS_RS_EPSG_1334 = StringProtection.EncodedStrings.Get (
				428054
			);

			GIS_RS_EPSG_1335 = StringProtection.EncodedStrings.Get (
				428082
			);

			GIS_RS_EPSG_1336 = StringProtection.EncodedStrings.Get (
				428178
			);

			GIS_RS_EPSG_1338 = StringProtection.EncodedStrings.Get (
				428212
			);

			GIS_RS_EPSG_1339 = StringProtection.EncodedStrings.Get (
				428260
			);

			GIS_RS_EPSG_1340 = StringProtection.EncodedStrings.Get (
				428324
			);

			GIS_RS_EPSG_1341 = StringProtection.EncodedStrings.Get (
				428366
			);

			GIS_RS_EPSG_1343 = StringProtection.EncodedStrings.Get (
				428428
			);

			GIS_RS_EPSG_1344 = StringProtection.EncodedStrings.Get (
				428498
			);

			GIS_RS_EPSG_1345 = StringProtection.EncodedStrings.Get (
				428584
			);

			GIS_RS_EPSG_1346 = StringProtection.EncodedStrings.Get (
				428690
			);

			GIS_RS_EPSG_1352 = StringProtection.EncodedStrings.Get (
				428724
			);

			GIS_RS_EPSG_1355 = StringProtection.EncodedStrings.Get (
				428760
			);

			GIS_RS_EPSG_1360 = StringProtection.EncodedStrings.Get (
				428802
			);

			GIS_RS_EPSG_1362 = StringProtection.EncodedStrings.Get (
				428854
			);

			GIS_RS_EPSG_1365 = StringProtection.EncodedStrings.Get (
				428920
			);

			GIS_RS_EPSG_1367 = StringProtection.EncodedStrings.Get (
				428962
			);

			GIS_RS_EPSG_1368 = StringProtection.EncodedStrings.Get (
				428998
			);

			GIS_RS_EPSG_1372 = StringProtection.EncodedStrings.Get (
				429032
			);

			GIS_RS_EPSG_1373 = StringProtection.EncodedStrings.Get (
				429062
			);

			GIS_RS_EPSG_1374 = StringProtection.EncodedStrings.Get (
				429092
			);

			GIS_RS_EPSG_1376 = StringProtection.EncodedStrings.Get (
				429124
			);

			GIS_RS_EPSG_1379 = StringProtection.EncodedStrings.Get (
				429156
			);

			GIS_RS_EPSG_1380 = StringProtection.EncodedStrings.Get (
				429186
			);

			GIS_RS_EPSG_1382 = StringProtection.EncodedStrings.Get (
				429216
			);

			GIS_RS_EPSG_1383 = StringProtection.EncodedStrings.Get (
				429248
			);

			GIS_RS_EPSG_1384 = StringProtection.EncodedStrings.Get (
				429278
			);

			GIS_RS_EPSG_1385 = StringProtection.EncodedStrings.Get (
				429302
			);

			GIS_RS_EPSG_1386 = StringProtection.EncodedStrings.Get (
				429330
			);

			GIS_RS_EPSG_1387 = StringProtection.EncodedStrings.Get (
				429362
			);

			GIS_RS_EPSG_1388 = StringProtection.EncodedStrings.Get (
				429396
			);

			GIS_RS_EPSG_1391 = StringProtection.EncodedStrings.Get (
				429422
			);

			GIS_RS_EPSG_1392 = StringProtection.EncodedStrings.Get (
				429454
			);

			GIS_RS_EPSG_1393 = StringProtection.EncodedStrings.Get (
				429488
			);

			GIS_RS_EPSG_1394 = StringProtection.EncodedStrings.Get (
				429526
			);

			GIS_RS_EPSG_1396 = StringProtection.EncodedStrings.Get (
				429558
			);

			GIS_RS_EPSG_1397 = StringProtection.EncodedStrings.Get (
				429590
			);

			GIS_RS_EPSG_1399 = StringProtection.EncodedStrings.Get (
				429618
			);

			GIS_RS_EPSG_1400 = StringProtection.EncodedStrings.Get (
				429654
			);

			GIS_RS_EPSG_1401 = StringProtection.EncodedStrings.Get (
				429690
			);

			GIS_RS_EPSG_1403 = StringProtection.EncodedStrings.Get (
				429722
			);

			GIS_RS_EPSG_1404 = StringProtection.EncodedStrings.Get (
				429762
			);

			GIS_RS_EPSG_1405 = StringProtection.EncodedStrings.Get (
				429786
			);

			GIS_RS_EPSG_1410 = StringProtection.EncodedStrings.Get (
				429818
			);

			GIS_RS_EPSG_1411 = StringProtection.EncodedStrings.Get (
				429858
			);

			GIS_RS_EPSG_1413 = StringProtection.EncodedStrings.Get (
				429892
			);

			GIS_RS_EPSG_1415 = StringProtection.EncodedStrings.Get (
				429916
			);

			GIS_RS_EPSG_1417 = StringProtection.EncodedStrings.Get (
				429948
			);

			GIS_RS_EPSG_1418 = StringProtection.EncodedStrings.Get (
				429990
			);

			GIS_RS_EPSG_1419 = StringProtection.EncodedStrings.Get (
				430024
			);

			GIS_RS_EPSG_1447 = StringProtection.EncodedStrings.Get (
				430054
			);

			GIS_RS_EPSG_1489 = StringProtection.EncodedStrings.Get (
				430102
			);

			GIS_RS_EPSG_1494 = StringProtection.EncodedStrings.Get (
				430142
			);

			GIS_RS_EPSG_1533 = StringProtection.EncodedStrings.Get (
				430192
			);

			GIS_RS_EPSG_1546 = StringProtection.EncodedStrings.Get (
				430254
			);

			GIS_RS_EPSG_1547 = StringProtection.EncodedStrings.Get (
				430320
			);

			GIS_RS_EPSG_1548 = StringProtection.EncodedStrings.Get (
				430362
			);

			GIS_RS_EPSG_1549 = StringProtection.EncodedStrings.Get (
				430404
			);

			GIS_RS_EPSG_1550 = StringProtection.EncodedStrings.Get (
				430448
			);

			GIS_RS_EPSG_1623 = StringProtection.EncodedStrings.Get (
				430494
			);

			GIS_RS_EPSG_1717 = StringProtection.EncodedStrings.Get (
				430574
			);

			GIS_RS_EPSG_1754 = StringProtection.EncodedStrings.Get (
				430636
			);

			// The suffixes move from the 1000s to the 2000s after GIS_RS_EPSG_1754.
			// GIS_RS_EPSG_2157 is followed by GIS_RS_EPSG_2282, another gap in the list.
			GIS_RS_EPSG_2157 = StringProtection.EncodedStrings.Get (
				430698
			);

			GIS_RS_EPSG_2282 = StringProtection.EncodedStrings.Get (
				430764
			);

			GIS_RS_EPSG_2283 = StringProtection.EncodedStrings.Get (
				430852
			);

			GIS_RS_EPSG_2284 = StringProtection.EncodedStrings.Get (
				430948
			);

			GIS_RS_EPSG_2286 = StringProtection.EncodedStrings.Get (
				431022
			);

			GIS_RS_EPSG_2288 = StringProtection.EncodedStrings.Get (
				431116
			);

			GIS_RS_EPSG_2289 = StringProtection.EncodedStrings.Get (
				431206
			);

			GIS_RS_EPSG_2297 = StringProtection.EncodedStrings.Get (
				431302
			);

			GIS_RS_EPSG_2298 = StringProtection.EncodedStrings.Get (
				431362
			);

			GIS_RS_EPSG_2307 = StringProtection.EncodedStrings.Get (
				431422
			);

			GIS_RS_EPSG_2308 = StringProtection.EncodedStrings.Get (
				431524
			);

			GIS_RS_EPSG_2309 = StringProtection.EncodedStrings.Get (
				431582
			);

			GIS_RS_EPSG_2310 = StringProtection.EncodedStrings.Get (
				431644
			);

			GIS_RS_EPSG_2311 = StringProtection.EncodedStrings.Get (
				431702
			);

			GIS_RS_EPSG_2312 = StringProtection.EncodedStrings.Get (
				431760
			);

			GIS_RS_EPSG_2313 = StringProtection.EncodedStrings.Get (
				431904
			);

			GIS_RS_EPSG_2315 = StringProtection.EncodedStrings.Get (
				431948
			);

			GIS_RS_EPSG_2316 = StringProtection.EncodedStrings.Get (
				431988
			);

			GIS_RS_EPSG_2317 = StringProtection.EncodedStrings.Get (
				432042
			);

			GIS_RS_EPSG_2318 = StringProtection.EncodedStrings.Get (
				432096
			);

			GIS_RS_EPSG_2319 = StringProtection.EncodedStrings.Get (
				432150
			);

			GIS_RS_EPSG_2320 = StringProtection.EncodedStrings.Get (
				432204
			);

			GIS_RS_EPSG_2321 = StringProtection.EncodedStrings.Get (
				432292
			);

			GIS_RS_EPSG_2322 = StringProtection.EncodedStrings.Get (
				432362
			);

			GIS_RS_EPSG_2323 = StringProtection.EncodedStrings.Get (
				432446
			);

			GIS_RS_EPSG_2324 = StringProtection.EncodedStrings.Get (
				432522
			);

			GIS_RS_EPSG_2325 = StringProtection.EncodedStrings.Get (
				432610
			);

			GIS_RS_EPSG_2326 = StringProtection.EncodedStrings.Get (
				432702
			);

			GIS_RS_EPSG_2327 = StringProtection.EncodedStrings.Get (
				432764
			);

			GIS_RS_EPSG_2328 = StringProtection.EncodedStrings.Get (
				432814
			);

			GIS_RS_EPSG_2330 = StringProtection.EncodedStrings.Get (
				432862
			);

			GIS_RS_EPSG_2333 = StringProtection.EncodedStrings.Get (
				432902
			);

			GIS_RS_EPSG_2334 = StringProtection.EncodedStrings.Get (
				432988
			);

			GIS_RS_EPSG_2335 = StringProtection.EncodedStrings.Get (
				433070
			);

			GIS_RS_EPSG_2336 = StringProtection.EncodedStrings.Get (
				433122
			);

			GIS_RS_EPSG_2337 = StringProtection.EncodedStrings.Get (
				433192
			);

			GIS_RS_EPSG_2338 = StringProtection.EncodedStrings.Get (
				433230
			);

			GIS_RS_EPSG_2339 = StringProtection.EncodedStrings.Get (
				433288
			);

			GIS_RS_EPSG_2340 = StringProtection.EncodedStrings.Get (
				433324
			);

			GIS_RS_EPSG_2341 = StringProtection.EncodedStrings.Get (
				433356
			);

			GIS_RS_EPSG_2342 = StringProtection.EncodedStrings.Get (
				433400
			);

			GIS_RS_EPSG_2343 = StringProtection.EncodedStrings.Get (
				433452
			);

			GIS_RS_EPSG_2344 = StringProtection.EncodedStrings.Get (
				433500
			);

			GIS_RS_EPSG_2345 = StringProtection.EncodedStrings.Get (
				433558
			);

			GIS_RS_EPSG_2346 = StringProtection.EncodedStrings.Get (
				433720
			);

			GIS_RS_EPSG_2347 = StringProtection.EncodedStrings.Get (
				433756
			);

			GIS_RS_EPSG_2348 = StringProtection.EncodedStrings.Get (
				433804
			);

			GIS_RS_EPSG_2349 = StringProtection.EncodedStrings.Get (
				433842
			);

			GIS_RS_EPSG_2350 = StringProtection.EncodedStrings.Get (
				433878
			);

			GIS_RS_EPSG_2351 = StringProtection.EncodedStrings.Get (
				433910
			);

			GIS_RS_EPSG_2352 = StringProtection.EncodedStrings.Get (
				433942
			);

			GIS_RS_EPSG_2353 = StringProtection.EncodedStrings.Get (
				433974
			);

			GIS_RS_EPSG_2354 = StringProtection.EncodedStrings.Get (
				434006
			);

			GIS_RS_EPSG_2355 = StringProtection.EncodedStrings.Get (
				434054
			);

			GIS_RS_EPSG_2356 = StringProtection.EncodedStrings.Get (
				434136
			);

			GIS_RS_EPSG_2357 = StringProtection.EncodedStrings.Get (
				434178
			);

			GIS_RS_EPSG_2358 = StringProtection.EncodedStrings.Get (
				434238
			);

			GIS_RS_EPSG_2359 = StringProtection.EncodedStrings.Get (
				434290
			);

			GIS_RS_EPSG_2360 = StringProtection.EncodedStrings.Get (
				434332
			);

			GIS_RS_EPSG_2361 = StringProtection.EncodedStrings.Get (
				434384
			);

			GIS_RS_EPSG_2362 = StringProtection.EncodedStrings.Get (
				434450
			);

			GIS_RS_EPSG_2363 = StringProtection.EncodedStrings.Get (
				434498
			);

			GIS_RS_EPSG_2364 = StringProtection.EncodedStrings.Get (
				434534
			);

			GIS_RS_EPSG_2365 = StringProtection.EncodedStrings.Get (
				434602
			);

			GIS_RS_EPSG_2369 = StringProtection.EncodedStrings.Get (
				434650
			);

			GIS_RS_EPSG_2370 = StringProtection.EncodedStrings.Get (
				434702
			);

			GIS_RS_EPSG_2371 = StringProtection.EncodedStrings.Get (
				434822
			);

			GIS_RS_EPSG_2372 = StringProtection.EncodedStrings.Get (
				434856
			);

			GIS_RS_EPSG_2375 = StringProtection.EncodedStrings.Get (
				434892
			);

			GIS_RS_EPSG_2376 = StringProtection.EncodedStrings.Get (
				434938
			);

			GIS_RS_EPSG_2377 = StringProtection.EncodedStrings.Get (
				434974
			);

			GIS_RS_EPSG_2378 = StringProtection.EncodedStrings.Get (
				435032
			);

			GIS_RS_EPSG_2379 = StringProtection.EncodedStrings.Get (
				435128
			);

			GIS_RS_EPSG_2380 = StringProtection.EncodedStrings.Get (
				435176
			);

			GIS_RS_EPSG_2381 = StringProtection.EncodedStrings.Get (
				435224
			);

			GIS_RS_EPSG_2382 = StringProtection.EncodedStrings.Get (
				435282
			);

			GIS_RS_EPSG_2383 = StringProtection.EncodedStrings.Get (
				435358
			);

			GIS_RS_EPSG_2384 = StringProtection.EncodedStrings.Get (
				435434
			);

			GIS_RS_EPSG_2385 = StringProtection.EncodedStrings.Get (
				435512
			);

			GIS_RS_EPSG_2386 = StringProtection.EncodedStrings.Get (
				435554
			);

			GIS_RS_EPSG_2387 = StringProtection.EncodedStrings.Get (
				435612
			);

			GIS_RS_EPSG_2388 = StringProtection.EncodedStrings.Get (
				435704
			);

			GIS_RS_EPSG_2389 = StringProtection.EncodedStrings.Get (
				435796
			);

			GIS_RS_EPSG_2390 = StringProtection.EncodedStrings.Get (
				435874
			);

			GIS_RS_EPSG_2391 = StringProtection.EncodedStrings.Get (
				435952
			);

			GIS_RS_EPSG_2392 = StringProtection.EncodedStrings.Get (
				435998
			);

			GIS_RS_EPSG_2394 = StringProtection.EncodedStrings.Get (
				436046
			);

			GIS_RS_EPSG_2395 = StringProtection.EncodedStrings.Get (
				436104
			);

			GIS_RS_EPSG_2396 = StringProtection.EncodedStrings.Get (
				436132
			);

			GIS_RS_EPSG_2397 = StringProtection.EncodedStrings.Get (
				436200
			);

			GIS_RS_EPSG_2398 = StringProtection.EncodedStrings.Get (
				436230
			);

			GIS_RS_EPSG_2399 = StringProtection.EncodedStrings.Get (
				436254
			);

			GIS_RS_EPSG_2400 = StringProtection.EncodedStrings.Get (
				436406
			);

			GIS_RS_EPSG_2401 = StringProtection.EncodedStrings.Get (
				436442
			);

			GIS_RS_EPSG_2402 = StringProtection.EncodedStrings.Get (
				436482
			);

			GIS_RS_EPSG_2403 = StringProtection.EncodedStrings.Get (
				436512
			);

			GIS_RS_EPSG_2404 = StringProtection.EncodedStrings.Get (
				436542
			);

			GIS_RS_EPSG_2405 = StringProtection.EncodedStrings.Get (
				436574
			);

			GIS_RS_EPSG_2406 = StringProtection.EncodedStrings.Get (
				436624
			);

			GIS_RS_EPSG_2407 = StringProtection.EncodedStrings.Get (
				436660
			);

			GIS_RS_EPSG_2408 = StringProtection.EncodedStrings.Get (
				436698
			);

			GIS_RS_EPSG_2409 = StringProtection.EncodedStrings.Get (
				436732
			);

			GIS_RS_EPSG_2410 = StringProtection.EncodedStrings.Get (
				436792
			);

			GIS_RS_EPSG_2411 = StringProtection.EncodedStrings.Get (
				436866
			);

			GIS_RS_EPSG_2412 = StringProtection.EncodedStrings.Get (
				436914
			);

			GIS_RS_EPSG_2413 = StringProtection.EncodedStrings.Get (
				436996
			);

			GIS_RS_EPSG_2414 = StringProtection.EncodedStrings.Get (
				437072
			);

			GIS_RS_EPSG_2415 = StringProtection.EncodedStrings.Get (
				437134
			);

			GIS_RS_EPSG_2416 = StringProtection.EncodedStrings.Get (
				437196
			);

			GIS_RS_EPSG_2417 = StringProtection.EncodedStrings.Get (
				437314
			);

			GIS_RS_EPSG_2418 = StringProtection.EncodedStrings.Get (
				437346
			);

			GIS_RS_EPSG_2419 = StringProtection.EncodedStrings.Get (
				437388
			);

			GIS_RS_EPSG_2420 = StringProtection.EncodedStrings.Get (
				437426
			);

			GIS_RS_EPSG_2421 = StringProtection.EncodedStrings.Get (
				437456
			);

			// From GIS_RS_EPSG_2424 to GIS_RS_EPSG_2526 the suffixes are consecutive, 103
			// statements in all. Each is still a separate statement, so one can be dropped or
			// added without affecting any other field's call.
			GIS_RS_EPSG_2424 = StringProtection.EncodedStrings.Get (
				437502
			);

			GIS_RS_EPSG_2425 = StringProtection.EncodedStrings.Get (
				437526
			);

			GIS_RS_EPSG_2426 = StringProtection.EncodedStrings.Get (
				437600
			);

			GIS_RS_EPSG_2427 = StringProtection.EncodedStrings.Get (
				437674
			);

			GIS_RS_EPSG_2428 = StringProtection.EncodedStrings.Get (
				437754
			);

			GIS_RS_EPSG_2429 = StringProtection.EncodedStrings.Get (
				437834
			);

			GIS_RS_EPSG_2430 = StringProtection.EncodedStrings.Get (
				437908
			);

			GIS_RS_EPSG_2431 = StringProtection.EncodedStrings.Get (
				437982
			);

			GIS_RS_EPSG_2432 = StringProtection.EncodedStrings.Get (
				438056
			);

			GIS_RS_EPSG_2433 = StringProtection.EncodedStrings.Get (
				438130
			);

			GIS_RS_EPSG_2434 = StringProtection.EncodedStrings.Get (
				438204
			);

			GIS_RS_EPSG_2435 = StringProtection.EncodedStrings.Get (
				438278
			);

			GIS_RS_EPSG_2436 = StringProtection.EncodedStrings.Get (
				438352
			);

			GIS_RS_EPSG_2437 = StringProtection.EncodedStrings.Get (
				438426
			);

			GIS_RS_EPSG_2438 = StringProtection.EncodedStrings.Get (
				438500
			);

			GIS_RS_EPSG_2439 = StringProtection.EncodedStrings.Get (
				438580
			);

			GIS_RS_EPSG_2440 = StringProtection.EncodedStrings.Get (
				438660
			);

			GIS_RS_EPSG_2441 = StringProtection.EncodedStrings.Get (
				438740
			);

			GIS_RS_EPSG_2442 = StringProtection.EncodedStrings.Get (
				438820
			);

			GIS_RS_EPSG_2443 = StringProtection.EncodedStrings.Get (
				438900
			);

			GIS_RS_EPSG_2444 = StringProtection.EncodedStrings.Get (
				438980
			);

			GIS_RS_EPSG_2445 = StringProtection.EncodedStrings.Get (
				439054
			);

			GIS_RS_EPSG_2446 = StringProtection.EncodedStrings.Get (
				439128
			);

			GIS_RS_EPSG_2447 = StringProtection.EncodedStrings.Get (
				439202
			);

			GIS_RS_EPSG_2448 = StringProtection.EncodedStrings.Get (
				439276
			);

			GIS_RS_EPSG_2449 = StringProtection.EncodedStrings.Get (
				439350
			);

			GIS_RS_EPSG_2450 = StringProtection.EncodedStrings.Get (
				439422
			);

			GIS_RS_EPSG_2451 = StringProtection.EncodedStrings.Get (
				439494
			);

			GIS_RS_EPSG_2452 = StringProtection.EncodedStrings.Get (
				439574
			);

			GIS_RS_EPSG_2453 = StringProtection.EncodedStrings.Get (
				439654
			);

			GIS_RS_EPSG_2454 = StringProtection.EncodedStrings.Get (
				439728
			);

			GIS_RS_EPSG_2455 = StringProtection.EncodedStrings.Get (
				439802
			);

			GIS_RS_EPSG_2456 = StringProtection.EncodedStrings.Get (
				439876
			);

			GIS_RS_EPSG_2457 = StringProtection.EncodedStrings.Get (
				439950
			);

			GIS_RS_EPSG_2458 = StringProtection.EncodedStrings.Get (
				440024
			);

			GIS_RS_EPSG_2459 = StringProtection.EncodedStrings.Get (
				440098
			);

			GIS_RS_EPSG_2460 = StringProtection.EncodedStrings.Get (
				440178
			);

			GIS_RS_EPSG_2461 = StringProtection.EncodedStrings.Get (
				440258
			);

			GIS_RS_EPSG_2462 = StringProtection.EncodedStrings.Get (
				440338
			);

			GIS_RS_EPSG_2463 = StringProtection.EncodedStrings.Get (
				440412
			);

			GIS_RS_EPSG_2464 = StringProtection.EncodedStrings.Get (
				440486
			);

			GIS_RS_EPSG_2465 = StringProtection.EncodedStrings.Get (
				440560
			);

			GIS_RS_EPSG_2466 = StringProtection.EncodedStrings.Get (
				440634
			);

			GIS_RS_EPSG_2467 = StringProtection.EncodedStrings.Get (
				440708
			);

			GIS_RS_EPSG_2468 = StringProtection.EncodedStrings.Get (
				440782
			);

			GIS_RS_EPSG_2469 = StringProtection.EncodedStrings.Get (
				440856
			);

			GIS_RS_EPSG_2470 = StringProtection.EncodedStrings.Get (
				440930
			);

			GIS_RS_EPSG_2471 = StringProtection.EncodedStrings.Get (
				441004
			);

			GIS_RS_EPSG_2472 = StringProtection.EncodedStrings.Get (
				441084
			);

			GIS_RS_EPSG_2473 = StringProtection.EncodedStrings.Get (
				441164
			);

			GIS_RS_EPSG_2474 = StringProtection.EncodedStrings.Get (
				441244
			);

			GIS_RS_EPSG_2475 = StringProtection.EncodedStrings.Get (
				441324
			);

			GIS_RS_EPSG_2476 = StringProtection.EncodedStrings.Get (
				441404
			);

			GIS_RS_EPSG_2477 = StringProtection.EncodedStrings.Get (
				441478
			);

			GIS_RS_EPSG_2478 = StringProtection.EncodedStrings.Get (
				441552
			);

			GIS_RS_EPSG_2479 = StringProtection.EncodedStrings.Get (
				441626
			);

			GIS_RS_EPSG_2480 = StringProtection.EncodedStrings.Get (
				441700
			);

			GIS_RS_EPSG_2481 = StringProtection.EncodedStrings.Get (
				441774
			);

			GIS_RS_EPSG_2482 = StringProtection.EncodedStrings.Get (
				441848
			);

			GIS_RS_EPSG_2483 = StringProtection.EncodedStrings.Get (
				441922
			);

			GIS_RS_EPSG_2484 = StringProtection.EncodedStrings.Get (
				441996
			);

			GIS_RS_EPSG_2485 = StringProtection.EncodedStrings.Get (
				442070
			);

			GIS_RS_EPSG_2486 = StringProtection.EncodedStrings.Get (
				442144
			);

			GIS_RS_EPSG_2487 = StringProtection.EncodedStrings.Get (
				442218
			);

			GIS_RS_EPSG_2488 = StringProtection.EncodedStrings.Get (
				442292
			);

			GIS_RS_EPSG_2489 = StringProtection.EncodedStrings.Get (
				442366
			);

			GIS_RS_EPSG_2490 = StringProtection.EncodedStrings.Get (
				442440
			);

			GIS_RS_EPSG_2491 = StringProtection.EncodedStrings.Get (
				442520
			);

			GIS_RS_EPSG_2492 = StringProtection.EncodedStrings.Get (
				442600
			);

			GIS_RS_EPSG_2493 = StringProtection.EncodedStrings.Get (
				442680
			);

			GIS_RS_EPSG_2494 = StringProtection.EncodedStrings.Get (
				442760
			);

			GIS_RS_EPSG_2495 = StringProtection.EncodedStrings.Get (
				442840
			);

			GIS_RS_EPSG_2496 = StringProtection.EncodedStrings.Get (
				442920
			);

			GIS_RS_EPSG_2497 = StringProtection.EncodedStrings.Get (
				443000
			);

			GIS_RS_EPSG_2498 = StringProtection.EncodedStrings.Get (
				443080
			);

			GIS_RS_EPSG_2499 = StringProtection.EncodedStrings.Get (
				443160
			);

			// This stretch is written out line by line rather than built in a loop. The compiler
			// therefore sees each field by name, and any field that is renamed or removed fails
			// the build at its own line.
			GIS_RS_EPSG_2500 = StringProtection.EncodedStrings.Get (
				443236
			);

			GIS_RS_EPSG_2501 = StringProtection.EncodedStrings.Get (
				443312
			);

			GIS_RS_EPSG_2502 = StringProtection.EncodedStrings.Get (
				443388
			);

			GIS_RS_EPSG_2503 = StringProtection.EncodedStrings.Get (
				443464
			);

			GIS_RS_EPSG_2504 = StringProtection.EncodedStrings.Get (
				443540
			);

			GIS_RS_EPSG_2505 = StringProtection.EncodedStrings.Get (
				443616
			);

			GIS_RS_EPSG_2506 = StringProtection.EncodedStrings.Get (
				443692
			);

			GIS_RS_EPSG_2507 = StringProtection.EncodedStrings.Get (
				443768
			);

			GIS_RS_EPSG_2508 = StringProtection.EncodedStrings.Get (
				443844
			);

			GIS_RS_EPSG_2509 = StringProtection.EncodedStrings.Get (
				443918
			);

			GIS_RS_EPSG_2510 = StringProtection.EncodedStrings.Get (
				443992
			);

			GIS_RS_EPSG_2511 = StringProtection.EncodedStrings.Get (
				444066
			);

			GIS_RS_EPSG_2512 = StringProtection.EncodedStrings.Get (
				444140
			);

			GIS_RS_EPSG_2513 = StringProtection.EncodedStrings.Get (
				444214
			);

			GIS_RS_EPSG_2514 = StringProtection.EncodedStrings.Get (
				444288
			);

			GIS_RS_EPSG_2515 = StringProtection.EncodedStrings.Get (
				444362
			);

			GIS_RS_EPSG_2516 = StringProtection.EncodedStrings.Get (
				444436
			);

			GIS_RS_EPSG_2517 = StringProtection.EncodedStrings.Get (
				444516
			);

			GIS_RS_EPSG_2518 = StringProtection.EncodedStrings.Get (
				444596
			);

			GIS_RS_EPSG_2519 = StringProtection.EncodedStrings.Get (
				444676
			);

			GIS_RS_EPSG_2520 = StringProtection.EncodedStrings.Get (
				444756
			);

			GIS_RS_EPSG_2521 = StringProtection.EncodedStrings.Get (
				444836
			);

			GIS_RS_EPSG_2522 = StringProtection.EncodedStrings.Get (
				444916
			);

			GIS_RS_EPSG_2523 = StringProtection.EncodedStrings.Get (
				444992
			);

			GIS_RS_EPSG_2524 = StringProtection.EncodedStrings.Get (
				445068
			);

			GIS_RS_EPSG_2525 = StringProtection.EncodedStrings.Get (
				445142
			);

			GIS_RS_EPSG_2526 = StringProtection.EncodedStrings.Get (
				445216
			);

			// After GIS_RS_EPSG_2526 the suffixes become sparse again, jumping to 2547, 2555 and
			// 2570. As before, only fields written here are filled.
			GIS_RS_EPSG_2547 = StringProtection.EncodedStrings.Get (
				445296
			);

			GIS_RS_EPSG_2555 = StringProtection.EncodedStrings.Get (
				445346
			);

			GIS_RS_EPSG_2570 = StringProtection.EncodedStrings.Get (
				445396
			);

			GIS_RS_EPSG_2571 = StringProtection.EncodedStrings.Get (
				445458
			);

			GIS_RS_EPSG_2574 = StringProtection.EncodedStrings.Get (
				445516
			);

			GIS_RS_EPSG_2577 = StringProtection.EncodedStrings.Get (
				445586
			);

			GIS_RS_EPSG_2588 = StringProtection.EncodedStrings.Get (
				445644
			);

			GIS_RS_EPSG_2590 = StringProtection.EncodedStrings.Get (
				445696
			);

			GIS_RS_EPSG_2593 = StringProtection.EncodedStrings.Get (
				445744
			);

			GIS_RS_EPSG_2594 = StringProtection.EncodedStrings.Get (
				445806
			);

			GIS_RS_EPSG_2595 = StringProtection.EncodedStrings.Get (
				445890
			);

			GIS_RS_EPSG_2598 = StringProtection.EncodedStrings.Get (
				445938
			);

			GIS_RS_EPSG_2599 = StringProtection.EncodedStrings.Get (
				445982
			);

			GIS_RS_EPSG_2600 = StringProtection.EncodedStrings.Get (
				446024
			);

			GIS_RS_EPSG_2601 = StringProtection.EncodedStrings.Get (
				446080
			);

			// From GIS_RS_EPSG_2601 the list jumps to 2770 and later to 2816 before the six-digit
			// names begin.
			GIS_RS_EPSG_2770 = StringProtection.EncodedStrings.Get (
				446180
			);

			GIS_RS_EPSG_2771 = StringProtection.EncodedStrings.Get (
				446234
			);

			GIS_RS_EPSG_2780 = StringProtection.EncodedStrings.Get (
				446258
			);

			GIS_RS_EPSG_2781 = StringProtection.EncodedStrings.Get (
				446332
			);

			GIS_RS_EPSG_2782 = StringProtection.EncodedStrings.Get (
				446374
			);

			GIS_RS_EPSG_2783 = StringProtection.EncodedStrings.Get (
				446448
			);

			GIS_RS_EPSG_2785 = StringProtection.EncodedStrings.Get (
				446502
			);

			GIS_RS_EPSG_2786 = StringProtection.EncodedStrings.Get (
				446534
			);

			GIS_RS_EPSG_2816 = StringProtection.EncodedStrings.Get (
				446566
			);

			// The last 25 statements fill fields with six-digit suffixes, starting with
			// GIS_RS_EPSG_907024. They follow the same pattern as the four-digit ones.
			GIS_RS_EPSG_907024 = StringProtection.EncodedStrings.Get (
				446648
			);

			GIS_RS_EPSG_907025 = StringProtection.EncodedStrings.Get (
				446684
			);

			GIS_RS_EPSG_907026 = StringProtection.EncodedStrings.Get (
				446714
			);

			GIS_RS_EPSG_907027 = StringProtection.EncodedStrings.Get (
				446734
			);

			GIS_RS_EPSG_907028 = StringProtection.EncodedStrings.Get (
				446796
			);

			GIS_RS_EPSG_907029 = StringProtection.EncodedStrings.Get (
				446830
			);

			GIS_RS_EPSG_907030 = StringProtection.EncodedStrings.Get (
				446884
			);

			GIS_RS_EPSG_907031 = StringProtection.EncodedStrings.Get (
				446944
			);

			GIS_RS_EPSG_907032 = StringProtection.EncodedStrings.Get (
				447006
			);

			GIS_RS_EPSG_907033 = StringProtection.EncodedStrings.Get (
				447046
			);

			GIS_RS_EPSG_907034 = StringProtection.EncodedStrings.Get (
				447076
			);

			GIS_RS_EPSG_907035 = StringProtection.EncodedStrings.Get (
				447112
			);

			GIS_RS_EPSG_907036 = StringProtection.EncodedStrings.Get (
				447138
			);

			GIS_RS_EPSG_907037 = StringProtection.EncodedStrings.Get (
				447170
			);

			GIS_RS_EPSG_907038 = StringProtection.EncodedStrings.Get (
				447224
			);

			GIS_RS_EPSG_907039 = StringProtection.EncodedStrings.Get (
				447252
			);

			GIS_RS_EPSG_907040 = StringProtection.EncodedStrings.Get (
				447286
			);

			GIS_RS_EPSG_907041 = StringProtection.EncodedStrings.Get (
				447322
			);

			GIS_RS_EPSG_907042 = StringProtection.EncodedStrings.Get (
				447352
			);

			GIS_RS_EPSG_907043 = StringProtection.EncodedStrings.Get (
				447400
			);

			GIS_RS_EPSG_901044 = StringProtection.EncodedStrings.Get (
				447436
			);

			GIS_RS_EPSG_907045 = StringProtection.EncodedStrings.Get (
				447470
			);

			GIS_RS_EPSG_907046 = StringProtection.EncodedStrings.Get (
				447506
			);

			GIS_RS_EPSG_907047 = StringProtection.EncodedStrings.Get (
				447532
			);

			// This is the last assignment. Once it completes, the method reaches its end and
			// returns, having called ShouldSkip once and Get 865 times.
			GIS_RS_EPSG_907048 = StringProtection.EncodedStrings.Get (
				447556
			);
		}

	} // __Global class
} // LorlaRel.NDK namespace
