/*
 * Fills a long list of static text fields of __Global by handing each field, by reference, to a
 * callback supplied by the caller, together with the value EncodedStrings.Get returns for an
 * integer key. LoadLocalizedStrings is the only method in the file, and its body is 859
 * straight-line calls to that callback in a fixed order, with no branches or loops. Control runs
 * from the top of the list to the bottom, so the character-set field is handled first and the EPSG
 * fields last. The callback decides what each field ends up holding; this code only fixes which
 * key goes with which field and the order of the calls.
 */
namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Invokes _fn once for every field listed below, always as _fn(ref field,
        /// EncodedStrings.Get(key)). The ref argument lets the callback read the field's current
        /// value and store a new one straight into the static field, so no return value is needed.
        /// Passing a field by ref only compiles for a writable variable, which means none of these
        /// fields can be a property or a readonly field assigned outside a static constructor. The
        /// method is private, so only code inside __Global can start this load. It reports nothing
        /// back, and a field the callback leaves alone keeps whatever it held before.
        /// </summary>
        private static void LoadLocalizedStrings(DRAROVEL_GetLocalizedString _fn)
        {
            // _fn must not be null, because invoking a null delegate throws NullReferenceException
            // here, before any field has been touched. C# evaluates the arguments from left to
            // right: it first forms the reference to the field, then calls EncodedStrings.Get, and
            // only then invokes _fn. If Get throws, _fn is not called for that field. This field
            // comes first, so it is handed to the callback before every other field in the list.
            _fn(ref GIS_RS_CHARSET, EncodedStrings.Get(447598));
            // Each call is independent of the others within this method: the key for this field is
            // a literal, and nothing from the previous call feeds into it. Moving a line therefore
            // changes only the order in which the callback sees the fields, not which key goes
            // with which field. A callback that depends on earlier fields, such as the one passed
            // just above, would still be affected by a reordering.
            _fn(ref GIS_RS_SHOULD_NOT_BE_CALLED, EncodedStrings.Get(447630));
            // The next nine calls cover the GIS_RS_BTN_* fields. Suppose
            // EncodedStrings.Get(447688) threw an exception. Then GIS_RS_CHARSET and
            // GIS_RS_SHOULD_NOT_BE_CALLED have already gone through _fn, but GIS_RS_BTN_OK and the
            // 856 fields after it keep their previous values, because the exception leaves the
            // method before any later statement runs.
            _fn(ref GIS_RS_BTN_OK, EncodedStrings.Get(447688));
            _fn(ref GIS_RS_BTN_APPLY, EncodedStrings.Get(447718));
            _fn(ref GIS_RS_BTN_CANCEL, EncodedStrings.Get(447754));
            _fn(ref GIS_RS_BTN_RESET, EncodedStrings.Get(447792));
            _fn(ref GIS_RS_BTN_SELECT, EncodedStrings.Get(447828));
            _fn(ref GIS_RS_BTN_WIZARD, EncodedStrings.Get(447866));
            _fn(ref GIS_RS_BTN_NEXT, EncodedStrings.Get(447904));
            _fn(ref GIS_RS_BTN_PREVIOUS, EncodedStrings.Get(447938));
            _fn(ref GIS_RS_BTN_HELP, EncodedStrings.Get(447980));
            // From here through GIS_RS_ERR_3D_TOPOLOGY there are 69 consecutive calls for the
            // GIS_RS_ERR_* fields, in the same one-call-per-field form. A field that is declared
            // in __Global but has no line in this method is never passed to the callback and keeps
            // its initial or default value. Adding a new field therefore needs a matching call
            // here.
            _fn(ref GIS_RS_ERR_UNIMPLEMENTED, EncodedStrings.Get(448014));
            _fn(ref GIS_RS_ERR_UNTESTED, EncodedStrings.Get(448066));
            _fn(ref GIS_RS_ERR_INI_PARAMS, EncodedStrings.Get(448108));
            _fn(ref GIS_RS_ERR_ABSTRACT_CLASS, EncodedStrings.Get(448154));
            _fn(ref GIS_RS_ERR_ABSTRACT_METHOD, EncodedStrings.Get(448208));
            _fn(ref GIS_RS_ERR_BAD_CALL, EncodedStrings.Get(448264));
            // The key literal is the only thing tying a field to its text source. Changing the
            // number changes what Get returns for this field alone and leaves every neighbouring
            // field as it was.
            _fn(ref GIS_RS_ERR_NOTLICENSED, EncodedStrings.Get(448306));
            _fn(ref GIS_RS_ERR_WRONGSHAPE, EncodedStrings.Get(448354));
            _fn(ref GIS_RS_ERR_WRONGFIELD, EncodedStrings.Get(448400));
            _fn(ref GIS_RS_ERR_SQLQUERY, EncodedStrings.Get(448446));
            // The next nine calls cover the GIS_RS_ERR_FILE* fields. As with every other call, Get
            // runs before _fn for the same line, so a failure in either one stops the whole
            // remaining sequence, not just this group.
            _fn(ref GIS_RS_ERR_FILEMAPPING, EncodedStrings.Get(448488));
            _fn(ref GIS_RS_ERR_FILEREAD, EncodedStrings.Get(448536));
            _fn(ref GIS_RS_ERR_FILEWRITE, EncodedStrings.Get(448578));
            _fn(ref GIS_RS_ERR_FILEEXIST, EncodedStrings.Get(448622));
            _fn(ref GIS_RS_ERR_FILEBADFORMAT, EncodedStrings.Get(448666));
            _fn(ref GIS_RS_ERR_FILENEWERVERSION, EncodedStrings.Get(448718));
            _fn(ref GIS_RS_ERR_FILEEXTENSION, EncodedStrings.Get(448776));
            _fn(ref GIS_RS_ERR_FILEPASSWORD, EncodedStrings.Get(448828));
            _fn(ref GIS_RS_ERR_FILEDELETE, EncodedStrings.Get(448878));
            _fn(ref GIS_RS_ERR_GEOMETRY, EncodedStrings.Get(448924));
            // Three GIS_RS_ERR_FIELD* fields come first, then GIS_RS_ERR_NOEDITABLE, then the four
            // GIS_RS_ERR_WRONG* value fields through WRONGVALUE. Each is handed over separately,
            // so the callback may give them different values.
            _fn(ref GIS_RS_ERR_FIELDEXIST, EncodedStrings.Get(448966));
            _fn(ref GIS_RS_ERR_FIELDNOEXIST, EncodedStrings.Get(449012));
            _fn(ref GIS_RS_ERR_FIELDREADONLY, EncodedStrings.Get(449062));
            _fn(ref GIS_RS_ERR_NOEDITABLE, EncodedStrings.Get(449114));
            _fn(ref GIS_RS_ERR_WRONGFLOAT, EncodedStrings.Get(449160));
            _fn(ref GIS_RS_ERR_WRONGBOOLEAN, EncodedStrings.Get(449206));
            _fn(ref GIS_RS_ERR_WRONGDATE, EncodedStrings.Get(449256));
            _fn(ref GIS_RS_ERR_WRONGVALUE, EncodedStrings.Get(449300));
            // The next seven calls cover the GIS_RS_ERR_LAYER* fields. A callback that writes
            // nothing leaves a field as it was, so after this method a field can still hold its
            // pre-call value without any error being raised here.
            _fn(ref GIS_RS_ERR_LAYEREXIST, EncodedStrings.Get(449346));
            _fn(ref GIS_RS_ERR_LAYERNOEXIST, EncodedStrings.Get(449392));
            _fn(ref GIS_RS_ERR_LAYERMISSED, EncodedStrings.Get(449442));
            _fn(ref GIS_RS_ERR_LAYERBADFORMAT, EncodedStrings.Get(449490));
            _fn(ref GIS_RS_ERR_LAYERSQLERROR, EncodedStrings.Get(449544));
            _fn(ref GIS_RS_ERR_LAYERSAVERROR, EncodedStrings.Get(449596));
            _fn(ref GIS_RS_ERR_LAYERBADEXTENT, EncodedStrings.Get(449648));
            // The next six calls are single fields that belong to no wider prefix group here. They
            // sit between the layer errors and the GIS_RS_ERR_UNSUPPORTED* block, and their order
            // only decides when the callback sees each one.
            _fn(ref GIS_RS_ERR_TXTFILESTRUCT, EncodedStrings.Get(449702));
            _fn(ref GIS_RS_ERR_E00ENTRY, EncodedStrings.Get(449754));
            _fn(ref GIS_RS_ERR_ADOJOIN, EncodedStrings.Get(449796));
            _fn(ref GIS_RS_ERR_BADPARAM, EncodedStrings.Get(449836));
            _fn(ref GIS_RS_ERR_BADPIXELFORMAT, EncodedStrings.Get(449878));
            _fn(ref GIS_RS_ERR_IMAGETOBIG, EncodedStrings.Get(449932));
            // The next eight calls cover the GIS_RS_ERR_UNSUPPORTED* fields. If _fn is a multicast
            // delegate, its targets run in order for each call and share the same ref, so a later
            // target sees any value an earlier target stored in the field.
            _fn(ref GIS_RS_ERR_UNSUPPORTEDWKB, EncodedStrings.Get(449978));
            _fn(ref GIS_RS_ERR_UNSUPPORTEDEWKB, EncodedStrings.Get(450032));
            _fn(ref GIS_RS_ERR_UNSUPPORTEDWKT, EncodedStrings.Get(450088));
            _fn(ref GIS_RS_ERR_UNSUPPORTEDEWKT, EncodedStrings.Get(450142));
            _fn(ref GIS_RS_ERR_UNSUPPORTEDJSON, EncodedStrings.Get(450198));
            _fn(ref GIS_RS_ERR_UNSUPPORTEDGDO, EncodedStrings.Get(450254));
            _fn(ref GIS_RS_ERR_UNSUPPORTEDFEATURE, EncodedStrings.Get(450308));
            _fn(ref GIS_RS_ERR_UNSUPPORTEDDIALECT, EncodedStrings.Get(450370));
            // Two GIS_RS_ERR_TOPOLOGY_* fields come first, followed by
            // GIS_RS_ERR_PIXELSTORE_WRONGSOURCE. Each gets its own Get call and its own _fn call.
            _fn(ref GIS_RS_ERR_TOPOLOGY_CANTBEFIXED, EncodedStrings.Get(450432));
            _fn(ref GIS_RS_ERR_TOPOLOGY_EMPTYAFTERFIX, EncodedStrings.Get(450498));
            _fn(ref GIS_RS_ERR_PIXELSTORE_WRONGSOURCE, EncodedStrings.Get(450568));
            // The next four calls cover the GIS_RS_ERR_SERVER_* fields, followed by the single
            // GIS_RS_ERR_PAINT_EXCEPTION field.
            _fn(ref GIS_RS_ERR_SERVER_WRONGURL, EncodedStrings.Get(450638));
            _fn(ref GIS_RS_ERR_SERVER_ERROR, EncodedStrings.Get(450694));
            _fn(ref GIS_RS_ERR_SERVER_TIMEOUT, EncodedStrings.Get(450744));
            _fn(ref GIS_RS_ERR_SERVER_AUTHORIZATIONREQ, EncodedStrings.Get(450798));
            _fn(ref GIS_RS_ERR_PAINT_EXCEPTION, EncodedStrings.Get(450870));
            // The next eight calls cover the GIS_RS_ERR_PRJ_* fields. They are followed by
            // GIS_RS_ERR_COORDINATE_INVALID and the three GIS_RS_ERR_3D_* fields that close the
            // 69-call error block.
            _fn(ref GIS_RS_ERR_PRJ_UNITS_NOEXIST, EncodedStrings.Get(450926));
            _fn(ref GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST, EncodedStrings.Get(450986));
            _fn(ref GIS_RS_ERR_PRJ_PRIMEMERIDIAN_NOEXIST, EncodedStrings.Get(451054));
            _fn(ref GIS_RS_ERR_PRJ_DATUM_NOEXIST, EncodedStrings.Get(451130));
            _fn(ref GIS_RS_ERR_PRJ_GEOCS_NOEXIST, EncodedStrings.Get(451190));
            _fn(ref GIS_RS_ERR_PRJ_PROJECTION_NOEXIST, EncodedStrings.Get(451250));
            _fn(ref GIS_RS_ERR_PRJ_INCOMPATIBLE_CS, EncodedStrings.Get(451320));
            _fn(ref GIS_RS_ERR_PRJ_NOTSOLVABLE, EncodedStrings.Get(451384));
            _fn(ref GIS_RS_ERR_COORDINATE_INVALID, EncodedStrings.Get(451440));
            _fn(ref GIS_RS_ERR_3D_FAIL, EncodedStrings.Get(451502));
            _fn(ref GIS_RS_ERR_3D_GEOMETRYSIZE, EncodedStrings.Get(451542));
            _fn(ref GIS_RS_ERR_3D_TOPOLOGY, EncodedStrings.Get(451598));
            // The next eight calls cover the GIS_RS_GENERAL_* fields. They are made only after
            // every error field has been through the callback, so anything _fn does that depends
            // on order sees the error texts first.
            _fn(ref GIS_RS_GENERAL_ALLFILES, EncodedStrings.Get(451646));
            _fn(ref GIS_RS_GENERAL_COMMONFILES, EncodedStrings.Get(451696));
            _fn(ref GIS_RS_GENERAL_ALLSUPPORTED, EncodedStrings.Get(451752));
            _fn(ref GIS_RS_GENERAL_ALLPROJECT, EncodedStrings.Get(451810));
            _fn(ref GIS_RS_GENERAL_ALLVECTOR, EncodedStrings.Get(451864));
            _fn(ref GIS_RS_GENERAL_ALLGRID, EncodedStrings.Get(451916));
            _fn(ref GIS_RS_GENERAL_ALLPIXEL, EncodedStrings.Get(451964));
            _fn(ref GIS_RS_GENERAL_DEFAULT_LAYERNAME, EncodedStrings.Get(452014));
            // From here through GIS_RS_LEGEND_TEXT_DEFAULTLABEL there are 174 consecutive calls
            // for the GIS_RS_LEGEND_* fields. This is the largest block before the EPSG entries.
            // The first four fields sit directly under the GIS_RS_LEGEND_ prefix.
            _fn(ref GIS_RS_LEGEND_NONE, EncodedStrings.Get(452082));
            _fn(ref GIS_RS_LEGEND_DLGVECTOR, EncodedStrings.Get(452122));
            _fn(ref GIS_RS_LEGEND_DLGPIXEL, EncodedStrings.Get(452172));
            _fn(ref GIS_RS_LEGEND_OTHER, EncodedStrings.Get(452220));
            // The next five calls cover the GIS_RS_LEGEND_SEC_* fields.
            _fn(ref GIS_RS_LEGEND_SEC_VISIBLE, EncodedStrings.Get(452262));
            _fn(ref GIS_RS_LEGEND_SEC_HIDDEN, EncodedStrings.Get(452316));
            _fn(ref GIS_RS_LEGEND_SEC_SCALE, EncodedStrings.Get(452368));
            _fn(ref GIS_RS_LEGEND_SEC_QUERY, EncodedStrings.Get(452418));
            _fn(ref GIS_RS_LEGEND_SEC_RENDERER, EncodedStrings.Get(452468));
            // The next eleven calls cover the GIS_RS_LEGEND_PAG_* fields. The 3D entry,
            // GIS_RS_LEGEND_PAG_3D, comes last.
            _fn(ref GIS_RS_LEGEND_PAG_LAYER, EncodedStrings.Get(452524));
            _fn(ref GIS_RS_LEGEND_PAG_SECTION, EncodedStrings.Get(452574));
            _fn(ref GIS_RS_LEGEND_PAG_RENDERER, EncodedStrings.Get(452628));
            _fn(ref GIS_RS_LEGEND_PAG_LINE, EncodedStrings.Get(452684));
            _fn(ref GIS_RS_LEGEND_PAG_AREA, EncodedStrings.Get(452732));
            _fn(ref GIS_RS_LEGEND_PAG_MARKER, EncodedStrings.Get(452780));
            _fn(ref GIS_RS_LEGEND_PAG_LABEL, EncodedStrings.Get(452832));
            _fn(ref GIS_RS_LEGEND_PAG_CHART, EncodedStrings.Get(452882));
            _fn(ref GIS_RS_LEGEND_PAG_PIXEL, EncodedStrings.Get(452932));
            _fn(ref GIS_RS_LEGEND_PAG_GRID, EncodedStrings.Get(452982));
            _fn(ref GIS_RS_LEGEND_PAG_3D, EncodedStrings.Get(453030));
            // The next fourteen calls cover the GIS_RS_LEGEND_TAB_* fields. VALUES14 and VALUES58
            // are separate fields with separate keys.
            _fn(ref GIS_RS_LEGEND_TAB_PARAMS, EncodedStrings.Get(453074));
            _fn(ref GIS_RS_LEGEND_TAB_INFO, EncodedStrings.Get(453126));
            _fn(ref GIS_RS_LEGEND_TAB_FIRST, EncodedStrings.Get(453174));
            _fn(ref GIS_RS_LEGEND_TAB_SECOND, EncodedStrings.Get(453224));
            _fn(ref GIS_RS_LEGEND_TAB_LINE, EncodedStrings.Get(453276));
            _fn(ref GIS_RS_LEGEND_TAB_AREA, EncodedStrings.Get(453324));
            _fn(ref GIS_RS_LEGEND_TAB_OUTLINE, EncodedStrings.Get(453372));
            _fn(ref GIS_RS_LEGEND_TAB_MARKER, EncodedStrings.Get(453426));
            _fn(ref GIS_RS_LEGEND_TAB_LABEL, EncodedStrings.Get(453478));
            _fn(ref GIS_RS_LEGEND_TAB_POSITION, EncodedStrings.Get(453528));
            _fn(ref GIS_RS_LEGEND_TAB_SMART, EncodedStrings.Get(453584));
            _fn(ref GIS_RS_LEGEND_TAB_CHART, EncodedStrings.Get(453634));
            _fn(ref GIS_RS_LEGEND_TAB_VALUES14, EncodedStrings.Get(453684));
            _fn(ref GIS_RS_LEGEND_TAB_VALUES58, EncodedStrings.Get(453740));
            // From here through GIS_RS_LEGEND_PRM_LOWEST there are 95 calls for the
            // GIS_RS_LEGEND_PRM_* fields. Because the pairing of field and key is written out by
            // hand, a mistake in one line affects only that field.
            _fn(ref GIS_RS_LEGEND_PRM_VISIBLE, EncodedStrings.Get(453796));
            _fn(ref GIS_RS_LEGEND_PRM_PATH, EncodedStrings.Get(453850));
            _fn(ref GIS_RS_LEGEND_PRM_NAME, EncodedStrings.Get(453898));
            _fn(ref GIS_RS_LEGEND_PRM_CAPTION, EncodedStrings.Get(453946));
            _fn(ref GIS_RS_LEGEND_PRM_CATEGORY, EncodedStrings.Get(454000));
            _fn(ref GIS_RS_LEGEND_PRM_CS, EncodedStrings.Get(454056));
            _fn(ref GIS_RS_LEGEND_PRM_SELECT, EncodedStrings.Get(454100));
            _fn(ref GIS_RS_LEGEND_PRM_CACHEDPAINT, EncodedStrings.Get(454152));
            _fn(ref GIS_RS_LEGEND_PRM_INCREMENTALPAINT, EncodedStrings.Get(454214));
            _fn(ref GIS_RS_LEGEND_PRM_LABELSONTOP, EncodedStrings.Get(454286));
            _fn(ref GIS_RS_LEGEND_PRM_MINSCALE, EncodedStrings.Get(454348));
            _fn(ref GIS_RS_LEGEND_PRM_SCALE_CURRENT, EncodedStrings.Get(454404));
            _fn(ref GIS_RS_LEGEND_PRM_MAXSCALE, EncodedStrings.Get(454470));
            _fn(ref GIS_RS_LEGEND_PRM_TRANSPARENCY, EncodedStrings.Get(454526));
            _fn(ref GIS_RS_LEGEND_PRM_ADDITION, EncodedStrings.Get(454590));
            _fn(ref GIS_RS_LEGEND_PRM_INFO, EncodedStrings.Get(454646));
            _fn(ref GIS_RS_LEGEND_PRM_COMMENTS, EncodedStrings.Get(454694));
            _fn(ref GIS_RS_LEGEND_PRM_CODEPAGE, EncodedStrings.Get(454750));
            _fn(ref GIS_RS_LEGEND_PRM_OUTCODEPAGE, EncodedStrings.Get(454806));
            _fn(ref GIS_RS_LEGEND_PRM_IGNORESHAPEPARAMS, EncodedStrings.Get(454868));
            _fn(ref GIS_RS_LEGEND_PRM_QUERY, EncodedStrings.Get(454942));
            _fn(ref GIS_RS_LEGEND_PRM_LEGEND, EncodedStrings.Get(454992));
            _fn(ref GIS_RS_LEGEND_PRM_ZONES, EncodedStrings.Get(455044));
            _fn(ref GIS_RS_LEGEND_PRM_MINVAL, EncodedStrings.Get(455094));
            _fn(ref GIS_RS_LEGEND_PRM_MAXVAL, EncodedStrings.Get(455146));
            _fn(ref GIS_RS_LEGEND_PRM_STARTCOLOR, EncodedStrings.Get(455198));
            _fn(ref GIS_RS_LEGEND_PRM_ENDCOLOR, EncodedStrings.Get(455258));
            _fn(ref GIS_RS_LEGEND_PRM_DEFAULTCOLOR, EncodedStrings.Get(455314));
            _fn(ref GIS_RS_LEGEND_PRM_STARTSIZE, EncodedStrings.Get(455378));
            _fn(ref GIS_RS_LEGEND_PRM_ENDSIZE, EncodedStrings.Get(455436));
            _fn(ref GIS_RS_LEGEND_PRM_DEFAULTSIZE, EncodedStrings.Get(455490));
            _fn(ref GIS_RS_LEGEND_PRM_EXPRESSION, EncodedStrings.Get(455552));
            _fn(ref GIS_RS_LEGEND_PRM_ROUND, EncodedStrings.Get(455612));
            _fn(ref GIS_RS_LEGEND_PRM_STYLE, EncodedStrings.Get(455662));
            _fn(ref GIS_RS_LEGEND_PRM_WIDTH, EncodedStrings.Get(455712));
            _fn(ref GIS_RS_LEGEND_PRM_HEIGHT, EncodedStrings.Get(455762));
            // GIS_RS_LEGEND_PRM_USERENDERER and the following appearance fields run in the same
            // fixed sequence as the rest. No field here is conditional on another's value.
            _fn(ref GIS_RS_LEGEND_PRM_USERENDERER, EncodedStrings.Get(455814));
            _fn(ref GIS_RS_LEGEND_PRM_COLOR, EncodedStrings.Get(455876));
            _fn(ref GIS_RS_LEGEND_PRM_BITMAP, EncodedStrings.Get(455926));
            _fn(ref GIS_RS_LEGEND_PRM_PATTERN, EncodedStrings.Get(455978));
            _fn(ref GIS_RS_LEGEND_PRM_SYMBOL, EncodedStrings.Get(456032));
            _fn(ref GIS_RS_LEGEND_PRM_SYMBOLGAP, EncodedStrings.Get(456084));
            _fn(ref GIS_RS_LEGEND_PRM_SYMBOLROTATE, EncodedStrings.Get(456142));
            _fn(ref GIS_RS_LEGEND_PRM_LABELROTATE, EncodedStrings.Get(456206));
            _fn(ref GIS_RS_LEGEND_PRM_SYMBOLSIZE, EncodedStrings.Get(456268));
            _fn(ref GIS_RS_LEGEND_PRM_SIZE, EncodedStrings.Get(456328));
            _fn(ref GIS_RS_LEGEND_PRM_FIELD, EncodedStrings.Get(456376));
            _fn(ref GIS_RS_LEGEND_PRM_VALUE, EncodedStrings.Get(456426));
            _fn(ref GIS_RS_LEGEND_PRM_FONT, EncodedStrings.Get(456476));
            _fn(ref GIS_RS_LEGEND_PRM_POSITION, EncodedStrings.Get(456524));
            _fn(ref GIS_RS_LEGEND_PRM_FLOW, EncodedStrings.Get(456580));
            _fn(ref GIS_RS_LEGEND_PRM_ALIGNMENT, EncodedStrings.Get(456628));
            _fn(ref GIS_RS_LEGEND_PRM_SINGLELINE, EncodedStrings.Get(456686));
            _fn(ref GIS_RS_LEGEND_PRM_LEFTJUSTIFY, EncodedStrings.Get(456746));
            _fn(ref GIS_RS_LEGEND_PRM_CENTER, EncodedStrings.Get(456808));
            _fn(ref GIS_RS_LEGEND_PRM_RIGHTJUSTIFY, EncodedStrings.Get(456860));
            _fn(ref GIS_RS_LEGEND_PRM_FOLLOW, EncodedStrings.Get(456924));
            _fn(ref GIS_RS_LEGEND_PRM_AVOIDOVERLAP, EncodedStrings.Get(456976));
            _fn(ref GIS_RS_LEGEND_PRM_AVOIDDUPLICATES, EncodedStrings.Get(457040));
            _fn(ref GIS_RS_LEGEND_PRM_MINIMUM, EncodedStrings.Get(457110));
            _fn(ref GIS_RS_LEGEND_PRM_MAXIMUM, EncodedStrings.Get(457164));
            _fn(ref GIS_RS_LEGEND_PRM_MIN, EncodedStrings.Get(457218));
            _fn(ref GIS_RS_LEGEND_PRM_MAX, EncodedStrings.Get(457264));
            _fn(ref GIS_RS_LEGEND_PRM_VALUES, EncodedStrings.Get(457310));
            _fn(ref GIS_RS_LEGEND_PRM_LEGENDS, EncodedStrings.Get(457362));
            // The next four calls cover the colour-channel fields, RED, GREEN, BLUE and
            // BRIGHTNESS, and the four band fields follow soon after. Each has its own key, so the
            // callback handles them one by one.
            _fn(ref GIS_RS_LEGEND_PRM_RED, EncodedStrings.Get(457416));
            _fn(ref GIS_RS_LEGEND_PRM_GREEN, EncodedStrings.Get(457462));
            _fn(ref GIS_RS_LEGEND_PRM_BLUE, EncodedStrings.Get(457512));
            _fn(ref GIS_RS_LEGEND_PRM_BRIGHTNESS, EncodedStrings.Get(457560));
            _fn(ref GIS_RS_LEGEND_PRM_CONTRAST, EncodedStrings.Get(457620));
            _fn(ref GIS_RS_LEGEND_PRM_REDBAND, EncodedStrings.Get(457676));
            _fn(ref GIS_RS_LEGEND_PRM_GREENBAND, EncodedStrings.Get(457730));
            _fn(ref GIS_RS_LEGEND_PRM_BLUEBAND, EncodedStrings.Get(457788));
            _fn(ref GIS_RS_LEGEND_PRM_ALPHABAND, EncodedStrings.Get(457844));
            _fn(ref GIS_RS_LEGEND_PRM_INVERSION, EncodedStrings.Get(457902));
            _fn(ref GIS_RS_LEGEND_PRM_GRAYSCALE, EncodedStrings.Get(457960));
            _fn(ref GIS_RS_LEGEND_PRM_HISTOGRAM, EncodedStrings.Get(458018));
            _fn(ref GIS_RS_LEGEND_PRM_INCLUDEINLEGEND, EncodedStrings.Get(458076));
            _fn(ref GIS_RS_LEGEND_PRM_SHADOW, EncodedStrings.Get(458146));
            _fn(ref GIS_RS_LEGEND_PRM_GRIDBAND, EncodedStrings.Get(458198));
            _fn(ref GIS_RS_LEGEND_PRM_OFF, EncodedStrings.Get(458254));
            _fn(ref GIS_RS_LEGEND_PRM_DEFAULT, EncodedStrings.Get(458300));
            // This is the run of PRM fields with 3D-related names, ending with
            // GIS_RS_LEGEND_PRM_LOWEST, which closes the PRM group.
            _fn(ref GIS_RS_LEGEND_PRM_TREAT_AS_2D, EncodedStrings.Get(458354));
            _fn(ref GIS_RS_LEGEND_PRM_TREAT_AS_DEM, EncodedStrings.Get(458416));
            _fn(ref GIS_RS_LEGEND_PRM_TREAT_AS_3DSHAPES, EncodedStrings.Get(458480));
            _fn(ref GIS_RS_LEGEND_PRM_SCALE_Z, EncodedStrings.Get(458554));
            _fn(ref GIS_RS_LEGEND_PRM_SCALE_M, EncodedStrings.Get(458608));
            _fn(ref GIS_RS_LEGEND_PRM_FALSE_Z, EncodedStrings.Get(458662));
            _fn(ref GIS_RS_LEGEND_PRM_FALSE_M, EncodedStrings.Get(458716));
            _fn(ref GIS_RS_LEGEND_PRM_ADJUST_Z, EncodedStrings.Get(458770));
            _fn(ref GIS_RS_LEGEND_PRM_RELATIVE_0, EncodedStrings.Get(458826));
            _fn(ref GIS_RS_LEGEND_PRM_RELATIVE_DEM, EncodedStrings.Get(458886));
            _fn(ref GIS_RS_LEGEND_PRM_EQUAL_DEM, EncodedStrings.Get(458950));
            _fn(ref GIS_RS_LEGEND_PRM_ADJUST_BASEMENT, EncodedStrings.Get(459008));
            _fn(ref GIS_RS_LEGEND_PRM_LOWEST, EncodedStrings.Get(459078));
            // The next eight calls cover the GIS_RS_LEGEND_DLGFONT* fields. The bitmap and symbol
            // dialog fields follow them.
            _fn(ref GIS_RS_LEGEND_DLGFONT, EncodedStrings.Get(459130));
            _fn(ref GIS_RS_LEGEND_DLGFONT_LBLFONTS, EncodedStrings.Get(459176));
            _fn(ref GIS_RS_LEGEND_DLGFONT_LBLCHARS, EncodedStrings.Get(459240));
            _fn(ref GIS_RS_LEGEND_DLGFONT_GRPSTYLES, EncodedStrings.Get(459304));
            _fn(ref GIS_RS_LEGEND_DLGFONT_CHKBOLD, EncodedStrings.Get(459370));
            _fn(ref GIS_RS_LEGEND_DLGFONT_CHKITALIC, EncodedStrings.Get(459432));
            _fn(ref GIS_RS_LEGEND_DLGFONT_CHKUNDELINE, EncodedStrings.Get(459498));
            _fn(ref GIS_RS_LEGEND_DLGFONT_STRIKEOUT, EncodedStrings.Get(459568));
            // Two GIS_RS_LEGEND_DLGBITMAP* fields come first, then five GIS_RS_LEGEND_DLGSYMBOL*
            // fields.
            _fn(ref GIS_RS_LEGEND_DLGBITMAP, EncodedStrings.Get(459634));
            _fn(ref GIS_RS_LEGEND_DLGBITMAP_FILTER, EncodedStrings.Get(459684));
            _fn(ref GIS_RS_LEGEND_DLGSYMBOL, EncodedStrings.Get(459748));
            _fn(ref GIS_RS_LEGEND_DLGSYMBOL_TRANSPARENT, EncodedStrings.Get(459798));
            _fn(ref GIS_RS_LEGEND_DLGSYMBOL_FONT, EncodedStrings.Get(459872));
            _fn(ref GIS_RS_LEGEND_DLGSYMBOL_FILE, EncodedStrings.Get(459932));
            _fn(ref GIS_RS_LEGEND_DLGSYMBOL_FILTER, EncodedStrings.Get(459992));
            // The next 28 calls cover the GIS_RS_LEGEND_WIZARD_* fields.
            _fn(ref GIS_RS_LEGEND_WIZARD_RENDER, EncodedStrings.Get(460056));
            _fn(ref GIS_RS_LEGEND_WIZARD_GRID, EncodedStrings.Get(460114));
            _fn(ref GIS_RS_LEGEND_WIZARD_VALLIMIT, EncodedStrings.Get(460168));
            _fn(ref GIS_RS_LEGEND_WIZARD_RECLIMIT, EncodedStrings.Get(460230));
            _fn(ref GIS_RS_LEGEND_WIZARD_FORMULA, EncodedStrings.Get(460292));
            _fn(ref GIS_RS_LEGEND_WIZARD_RDBUNIQUE, EncodedStrings.Get(460352));
            _fn(ref GIS_RS_LEGEND_WIZARD_RDBCONTINOUS, EncodedStrings.Get(460416));
            _fn(ref GIS_RS_LEGEND_WIZARD_LBLUNIQUE, EncodedStrings.Get(460486));
            _fn(ref GIS_RS_LEGEND_WIZARD_LBLMIN, EncodedStrings.Get(460550));
            _fn(ref GIS_RS_LEGEND_WIZARD_LBLMAX, EncodedStrings.Get(460608));
            _fn(ref GIS_RS_LEGEND_WIZARD_LBLSTEP, EncodedStrings.Get(460666));
            _fn(ref GIS_RS_LEGEND_WIZARD_LBLLEGSTEP, EncodedStrings.Get(460726));
            _fn(ref GIS_RS_LEGEND_WIZARD_CHKAVG, EncodedStrings.Get(460792));
            _fn(ref GIS_RS_LEGEND_WIZARD_CHKLOG, EncodedStrings.Get(460850));
            _fn(ref GIS_RS_LEGEND_WIZARD_GRPSHAPE, EncodedStrings.Get(460908));
            _fn(ref GIS_RS_LEGEND_WIZARD_GRPVALUE, EncodedStrings.Get(460970));
            _fn(ref GIS_RS_LEGEND_WIZARD_RDBMARKER, EncodedStrings.Get(461032));
            _fn(ref GIS_RS_LEGEND_WIZARD_RDBLINE, EncodedStrings.Get(461096));
            _fn(ref GIS_RS_LEGEND_WIZARD_RDBAREA, EncodedStrings.Get(461156));
            _fn(ref GIS_RS_LEGEND_WIZARD_RBDSIZE, EncodedStrings.Get(461216));
            _fn(ref GIS_RS_LEGEND_WIZARD_RBDCOLOR, EncodedStrings.Get(461276));
            _fn(ref GIS_RS_LEGEND_WIZARD_OUTLINEWIDTH, EncodedStrings.Get(461338));
            _fn(ref GIS_RS_LEGEND_WIZARD_OUTLINECOLOR, EncodedStrings.Get(461408));
            _fn(ref GIS_RS_LEGEND_WIZARD_OVERLIMIT, EncodedStrings.Get(461478));
            // The four RAMP fields close the wizard group. The two GIS_RS_LEGEND_TEXT_* fields
            // follow them and end the 174-call legend block.
            _fn(ref GIS_RS_LEGEND_WIZARD_RAMP_NEW, EncodedStrings.Get(461542));
            _fn(ref GIS_RS_LEGEND_WIZARD_RAMP_ADD, EncodedStrings.Get(461604));
            _fn(ref GIS_RS_LEGEND_WIZARD_RAMP_SELECT, EncodedStrings.Get(461666));
            _fn(ref GIS_RS_LEGEND_WIZARD_RAMPS, EncodedStrings.Get(461734));
            _fn(ref GIS_RS_LEGEND_TEXT_OTHER, EncodedStrings.Get(461790));
            _fn(ref GIS_RS_LEGEND_TEXT_DEFAULTLABEL, EncodedStrings.Get(461842));
            // The next five calls cover the GIS_RS_FIELDFACTOR* fields.
            _fn(ref GIS_RS_FIELDFACTOR, EncodedStrings.Get(461908));
            _fn(ref GIS_RS_FIELDFACTOR_FIELD, EncodedStrings.Get(461948));
            _fn(ref GIS_RS_FIELDFACTOR_FACTOR, EncodedStrings.Get(462000));
            _fn(ref GIS_RS_FIELDFACTOR_UNITS, EncodedStrings.Get(462054));
            _fn(ref GIS_RS_FIELDFACTOR_SCALABLE, EncodedStrings.Get(462106));
            // The next 21 calls cover the GIS_RS_ATTRIBUTES_* fields. The five
            // GIS_RS_ATTR_INVALID_* fields that follow are a separate prefix and are handled
            // afterwards.
            _fn(ref GIS_RS_ATTRIBUTES_MNUADD, EncodedStrings.Get(462164));
            _fn(ref GIS_RS_ATTRIBUTES_MNUMODIFY, EncodedStrings.Get(462216));
            _fn(ref GIS_RS_ATTRIBUTES_MNUDELETE, EncodedStrings.Get(462274));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_LBLNAME, EncodedStrings.Get(462332));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_LBLTYPE, EncodedStrings.Get(462394));
            // Each of the five CMBTYPE fields below is passed separately, so the callback can give
            // each type name its own value.
            _fn(ref GIS_RS_ATTRIBUTES_DLG_CMBTYPE_STRING, EncodedStrings.Get(462456));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_CMBTYPE_NUMBER, EncodedStrings.Get(462532));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_CMBTYPE_FLOAT, EncodedStrings.Get(462608));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_CMBTYPE_BOOLEAN, EncodedStrings.Get(462682));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_CMBTYPE_DATE, EncodedStrings.Get(462760));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_LBLWIDTH, EncodedStrings.Get(462832));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_LBLDECIMAL, EncodedStrings.Get(462896));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_NEWFIELD, EncodedStrings.Get(462964));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_ADD, EncodedStrings.Get(463028));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_MODIFY, EncodedStrings.Get(463082));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_DELETE, EncodedStrings.Get(463142));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_COUNT, EncodedStrings.Get(463202));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_SUM, EncodedStrings.Get(463260));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_AVG, EncodedStrings.Get(463314));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_MIN, EncodedStrings.Get(463368));
            _fn(ref GIS_RS_ATTRIBUTES_DLG_MAX, EncodedStrings.Get(463422));
            // The next five calls cover the GIS_RS_ATTR_INVALID_* fields.
            _fn(ref GIS_RS_ATTR_INVALID_FLOAT, EncodedStrings.Get(463476));
            _fn(ref GIS_RS_ATTR_INVALID_NUMERIC, EncodedStrings.Get(463530));
            _fn(ref GIS_RS_ATTR_INVALID_LOGICAL, EncodedStrings.Get(463588));
            _fn(ref GIS_RS_ATTR_INVALID_DATE, EncodedStrings.Get(463646));
            _fn(ref GIS_RS_ATTR_INVALID_ALPHANUM, EncodedStrings.Get(463698));
            // The next six calls cover the GIS_RS_PREVIEW_* fields.
            _fn(ref GIS_RS_PREVIEW_DLG, EncodedStrings.Get(463758));
            _fn(ref GIS_RS_PREVIEW_PRINT, EncodedStrings.Get(463798));
            _fn(ref GIS_RS_PREVIEW_PRINTERSETUP, EncodedStrings.Get(463842));
            _fn(ref GIS_RS_PREVIEW_NEXTPAGE, EncodedStrings.Get(463900));
            _fn(ref GIS_RS_PREVIEW_PREVPAGE, EncodedStrings.Get(463950));
            _fn(ref GIS_RS_PREVIEW_HELP, EncodedStrings.Get(464000));
            // The next nine calls cover the GIS_RS_GPS_* fields.
            _fn(ref GIS_RS_GPS_TIME, EncodedStrings.Get(464042));
            _fn(ref GIS_RS_GPS_LONGITUDE, EncodedStrings.Get(464076));
            _fn(ref GIS_RS_GPS_LATITUDE, EncodedStrings.Get(464120));
            _fn(ref GIS_RS_GPS_PRECISION, EncodedStrings.Get(464162));
            _fn(ref GIS_RS_GPS_ALTITUDE, EncodedStrings.Get(464206));
            _fn(ref GIS_RS_GPS_SPEED, EncodedStrings.Get(464248));
            _fn(ref GIS_RS_GPS_COURSE, EncodedStrings.Get(464284));
            _fn(ref GIS_RS_GPS_SATELLITES, EncodedStrings.Get(464322));
            _fn(ref GIS_RS_GPS_UNDEFINED, EncodedStrings.Get(464368));
            // Four GIS_RS_CS_* fields come first. The 31 GIS_RS_CSSETUP_* fields follow, through
            // GIS_RS_CSSETUP_PRETTY_WKT.
            _fn(ref GIS_RS_CS_DLG, EncodedStrings.Get(464412));
            _fn(ref GIS_RS_CS_GEOGCS, EncodedStrings.Get(464442));
            _fn(ref GIS_RS_CS_PROJCS, EncodedStrings.Get(464478));
            _fn(ref GIS_RS_CS_UNKNOWN, EncodedStrings.Get(464514));
            _fn(ref GIS_RS_CSSETUP_DLG, EncodedStrings.Get(464552));
            _fn(ref GIS_RS_CSSETUP_GEOGCS, EncodedStrings.Get(464592));
            _fn(ref GIS_RS_CSSETUP_PROJCS, EncodedStrings.Get(464638));
            _fn(ref GIS_RS_CSSETUP_PROJCS_WKT, EncodedStrings.Get(464684));
            _fn(ref GIS_RS_CSSETUP_DATUM, EncodedStrings.Get(464738));
            _fn(ref GIS_RS_CSSETUP_PRIME_MERIDIAN, EncodedStrings.Get(464782));
            _fn(ref GIS_RS_CSSETUP_PROJECTION, EncodedStrings.Get(464844));
            _fn(ref GIS_RS_CSSETUP_UNIT, EncodedStrings.Get(464898));
            // The CSSETUP parameter fields use the same call pattern as the rest. Field names are
            // used exactly as declared, so renaming a field means updating this call too, or the
            // method will not compile.
            _fn(ref GIS_RS_CSSETUP_CENTRAL_MERIDIAN, EncodedStrings.Get(464940));
            _fn(ref GIS_RS_CSSETUP_LATITUDE_OF_ORIGIN, EncodedStrings.Get(465006));
            _fn(ref GIS_RS_CSSETUP_FALSE_EASTING, EncodedStrings.Get(465076));
            _fn(ref GIS_RS_CSSETUP_FALSE_NORTHING, EncodedStrings.Get(465136));
            _fn(ref GIS_RS_CSSETUP_STANDARD_PARELLEL_1, EncodedStrings.Get(465198));
            _fn(ref GIS_RS_CSSETUP_STANDARD_PARALLEL_2, EncodedStrings.Get(465270));
            _fn(ref GIS_RS_CSSETUP_PSEUDO_STANDARD_PARALLEL_1, EncodedStrings.Get(465342));
            _fn(ref GIS_RS_CSSETUP_ZONE, EncodedStrings.Get(465428));
            _fn(ref GIS_RS_CSSETUP_SCALE_FACTOR, EncodedStrings.Get(465470));
            _fn(ref GIS_RS_CSSETUP_LONGITUDE_OF_CENTER, EncodedStrings.Get(465528));
            _fn(ref GIS_RS_CSSETUP_LATITUDE_OF_CENTER, EncodedStrings.Get(465600));
            _fn(ref GIS_RS_CSSETUP_AZIMUTH, EncodedStrings.Get(465670));
            _fn(ref GIS_RS_CSSETUP_LONGITUDE_OF_POINT_1, EncodedStrings.Get(465718));
            _fn(ref GIS_RS_CSSETUP_LATITUDE_OF_POINT_1, EncodedStrings.Get(465792));
            _fn(ref GIS_RS_CSSETUP_LONGITUDE_OF_POINT_2, EncodedStrings.Get(465864));
            _fn(ref GIS_RS_CSSETUP_LATITUDE_OF_POINT_2, EncodedStrings.Get(465938));
            _fn(ref GIS_RS_CSSETUP_X_SCALE, EncodedStrings.Get(466010));
            _fn(ref GIS_RS_CSSETUP_Y_SCALE, EncodedStrings.Get(466058));
            _fn(ref GIS_RS_CSSETUP_XY_PLANE_ROTATION, EncodedStrings.Get(466106));
            _fn(ref GIS_RS_CSSETUP_CENTRAL_PARALLEL, EncodedStrings.Get(466174));
            _fn(ref GIS_RS_CSSETUP_IMPORT, EncodedStrings.Get(466240));
            _fn(ref GIS_RS_CSSETUP_EXPORT, EncodedStrings.Get(466286));
            _fn(ref GIS_RS_CSSETUP_PRETTY_WKT, EncodedStrings.Get(466332));
            // The next 30 calls cover the GIS_RS_3D_* fields, through GIS_RS_3D_WALLS_TEXTURE.
            // They are separate from the three GIS_RS_ERR_3D_* fields in the error block.
            _fn(ref GIS_RS_3D_REFERENCE_POINT, EncodedStrings.Get(466386));
            _fn(ref GIS_RS_3D_LIGHTS, EncodedStrings.Get(466440));
            _fn(ref GIS_RS_3D_SHADOW_INTESITY, EncodedStrings.Get(466476));
            _fn(ref GIS_RS_3D_BASEPLANE, EncodedStrings.Get(466530));
            _fn(ref GIS_RS_3D_WIREFRAME, EncodedStrings.Get(466572));
            _fn(ref GIS_RS_3D_EDGES, EncodedStrings.Get(466614));
            _fn(ref GIS_RS_3D_SCALE_Z, EncodedStrings.Get(466648));
            _fn(ref GIS_RS_3D_SCALE_M, EncodedStrings.Get(466686));
            _fn(ref GIS_RS_3D_FLOOD, EncodedStrings.Get(466724));
            _fn(ref GIS_RS_3D_WALL, EncodedStrings.Get(466758));
            _fn(ref GIS_RS_3D_ROTATION, EncodedStrings.Get(466790));
            _fn(ref GIS_RS_3D_XYZ_POSITION, EncodedStrings.Get(466830));
            _fn(ref GIS_RS_3D_CAMERA_ANGLE, EncodedStrings.Get(466878));
            _fn(ref GIS_RS_3D_SUN_POSITION, EncodedStrings.Get(466926));
            // The seven COORDINATE fields are passed one by one. The six REFERENCE fields and the
            // three WALLS fields follow them.
            _fn(ref GIS_RS_3D_COORDINATE_VERTICAL, EncodedStrings.Get(466974));
            _fn(ref GIS_RS_3D_COORDINATE_HORIZONTAL, EncodedStrings.Get(467036));
            _fn(ref GIS_RS_3D_COORDINATE_DISTANCE, EncodedStrings.Get(467102));
            _fn(ref GIS_RS_3D_COORDINATE_TILT, EncodedStrings.Get(467164));
            _fn(ref GIS_RS_3D_COORDINATE_X, EncodedStrings.Get(467218));
            _fn(ref GIS_RS_3D_COORDINATE_Y, EncodedStrings.Get(467266));
            _fn(ref GIS_RS_3D_COORDINATE_Z, EncodedStrings.Get(467314));
            _fn(ref GIS_RS_3D_REFERENCE_BASE, EncodedStrings.Get(467362));
            _fn(ref GIS_RS_3D_REFERENCE_ZERO, EncodedStrings.Get(467414));
            _fn(ref GIS_RS_3D_REFERENCE_LOWEST, EncodedStrings.Get(467466));
            _fn(ref GIS_RS_3D_REFERENCE_HIGHEST, EncodedStrings.Get(467522));
            _fn(ref GIS_RS_3D_REFERENCE_ON_DEM, EncodedStrings.Get(467580));
            _fn(ref GIS_RS_3D_REFERENCE_FLY_ON_DEM, EncodedStrings.Get(467636));
            _fn(ref GIS_RS_3D_WALLS_OFF, EncodedStrings.Get(467700));
            _fn(ref GIS_RS_3D_WALLS_COLOR, EncodedStrings.Get(467742));
            _fn(ref GIS_RS_3D_WALLS_TEXTURE, EncodedStrings.Get(467788));
            // The next thirteen calls cover the GIS_RS_BUSY_* fields, and they are the last group
            // before the EPSG block.
            _fn(ref GIS_RS_BUSY_DEFAULT, EncodedStrings.Get(467838));
            _fn(ref GIS_RS_BUSY_PAINT, EncodedStrings.Get(467880));
            _fn(ref GIS_RS_BUSY_READ, EncodedStrings.Get(467918));
            _fn(ref GIS_RS_BUSY_OPEN, EncodedStrings.Get(467954));
            _fn(ref GIS_RS_BUSY_SAVE, EncodedStrings.Get(467990));
            _fn(ref GIS_RS_BUSY_RTREE, EncodedStrings.Get(468026));
            _fn(ref GIS_RS_BUSY_EXPORT, EncodedStrings.Get(468064));
            _fn(ref GIS_RS_BUSY_DATA_LOAD, EncodedStrings.Get(468104));
            _fn(ref GIS_RS_BUSY_GEOCODE, EncodedStrings.Get(468150));
            _fn(ref GIS_RS_BUSY_ROUTE_BUILD, EncodedStrings.Get(468192));
            _fn(ref GIS_RS_BUSY_ROUTE_UPDATE, EncodedStrings.Get(468242));
            _fn(ref GIS_RS_BUSY_ROUTE_FIND, EncodedStrings.Get(468294));
            _fn(ref GIS_RS_BUSY_EDIT, EncodedStrings.Get(468342));
            // From here to the end of the method there are 473 calls for the GIS_RS_EPSG_* fields,
            // more than half of the 859 calls in total. The number in each field name and the
            // integer passed to Get are unrelated as far as this code shows, so neither should be
            // derived from the other.
            _fn(ref GIS_RS_EPSG_1024, EncodedStrings.Get(468378));
            _fn(ref GIS_RS_EPSG_1025, EncodedStrings.Get(468414));
            _fn(ref GIS_RS_EPSG_1026, EncodedStrings.Get(468450));
            _fn(ref GIS_RS_EPSG_1027, EncodedStrings.Get(468486));
            _fn(ref GIS_RS_EPSG_1030, EncodedStrings.Get(468522));
            _fn(ref GIS_RS_EPSG_1031, EncodedStrings.Get(468558));
            _fn(ref GIS_RS_EPSG_1033, EncodedStrings.Get(468594));
            _fn(ref GIS_RS_EPSG_1036, EncodedStrings.Get(468630));
            _fn(ref GIS_RS_EPSG_1037, EncodedStrings.Get(468666));
            _fn(ref GIS_RS_EPSG_1038, EncodedStrings.Get(468702));
            _fn(ref GIS_RS_EPSG_1040, EncodedStrings.Get(468738));
            _fn(ref GIS_RS_EPSG_1041, EncodedStrings.Get(468774));
            _fn(ref GIS_RS_EPSG_1044, EncodedStrings.Get(468810));
            _fn(ref GIS_RS_EPSG_1047, EncodedStrings.Get(468846));
            _fn(ref GIS_RS_EPSG_1049, EncodedStrings.Get(468882));
            _fn(ref GIS_RS_EPSG_1051, EncodedStrings.Get(468918));
            _fn(ref GIS_RS_EPSG_1053, EncodedStrings.Get(468954));
            _fn(ref GIS_RS_EPSG_1057, EncodedStrings.Get(468990));
            _fn(ref GIS_RS_EPSG_1058, EncodedStrings.Get(469026));
            _fn(ref GIS_RS_EPSG_1060, EncodedStrings.Get(469062));
            _fn(ref GIS_RS_EPSG_1061, EncodedStrings.Get(469098));
            _fn(ref GIS_RS_EPSG_1063, EncodedStrings.Get(469134));
            _fn(ref GIS_RS_EPSG_1066, EncodedStrings.Get(469170));
            _fn(ref GIS_RS_EPSG_1067, EncodedStrings.Get(469206));
            _fn(ref GIS_RS_EPSG_1069, EncodedStrings.Get(469242));
            _fn(ref GIS_RS_EPSG_1070, EncodedStrings.Get(469278));
            _fn(ref GIS_RS_EPSG_1072, EncodedStrings.Get(469314));
            _fn(ref GIS_RS_EPSG_1076, EncodedStrings.Get(469350));
            _fn(ref GIS_RS_EPSG_1077, EncodedStrings.Get(469386));
            _fn(ref GIS_RS_EPSG_1078, EncodedStrings.Get(469422));
            _fn(ref GIS_RS_EPSG_1079, EncodedStrings.Get(469458));
            _fn(ref GIS_RS_EPSG_1080, EncodedStrings.Get(469494));
            _fn(ref GIS_RS_EPSG_1081, EncodedStrings.Get(469530));
            _fn(ref GIS_RS_EPSG_1082, EncodedStrings.Get(469566));
            _fn(ref GIS_RS_EPSG_1085, EncodedStrings.Get(469602));
            _fn(ref GIS_RS_EPSG_1086, EncodedStrings.Get(469638));
            _fn(ref GIS_RS_EPSG_1089, EncodedStrings.Get(469674));
            _fn(ref GIS_RS_EPSG_1090, EncodedStrings.Get(469710));
            _fn(ref GIS_RS_EPSG_1091, EncodedStrings.Get(469746));
            _fn(ref GIS_RS_EPSG_1094, EncodedStrings.Get(469782));
            _fn(ref GIS_RS_EPSG_1095, EncodedStrings.Get(469818));
            _fn(ref GIS_RS_EPSG_1096, EncodedStrings.Get(469854));
            _fn(ref GIS_RS_EPSG_1100, EncodedStrings.Get(469890));
            _fn(ref GIS_RS_EPSG_1104, EncodedStrings.Get(469926));
            _fn(ref GIS_RS_EPSG_1105, EncodedStrings.Get(469962));
            _fn(ref GIS_RS_EPSG_1106, EncodedStrings.Get(469998));
            _fn(ref GIS_RS_EPSG_1107, EncodedStrings.Get(470034));
            _fn(ref GIS_RS_EPSG_1108, EncodedStrings.Get(470070));
            _fn(ref GIS_RS_EPSG_1110, EncodedStrings.Get(470106));
            _fn(ref GIS_RS_EPSG_1112, EncodedStrings.Get(470142));
            _fn(ref GIS_RS_EPSG_1113, EncodedStrings.Get(470178));
            _fn(ref GIS_RS_EPSG_1114, EncodedStrings.Get(470214));
            _fn(ref GIS_RS_EPSG_1118, EncodedStrings.Get(470250));
            _fn(ref GIS_RS_EPSG_1119, EncodedStrings.Get(470286));
            _fn(ref GIS_RS_EPSG_1120, EncodedStrings.Get(470322));
            _fn(ref GIS_RS_EPSG_1122, EncodedStrings.Get(470358));
            _fn(ref GIS_RS_EPSG_1123, EncodedStrings.Get(470394));
            _fn(ref GIS_RS_EPSG_1128, EncodedStrings.Get(470430));
            _fn(ref GIS_RS_EPSG_1129, EncodedStrings.Get(470466));
            _fn(ref GIS_RS_EPSG_1131, EncodedStrings.Get(470502));
            _fn(ref GIS_RS_EPSG_1132, EncodedStrings.Get(470538));
            _fn(ref GIS_RS_EPSG_1135, EncodedStrings.Get(470574));
            _fn(ref GIS_RS_EPSG_1136, EncodedStrings.Get(470610));
            _fn(ref GIS_RS_EPSG_1139, EncodedStrings.Get(470646));
            _fn(ref GIS_RS_EPSG_1141, EncodedStrings.Get(470682));
            _fn(ref GIS_RS_EPSG_1142, EncodedStrings.Get(470718));
            _fn(ref GIS_RS_EPSG_1145, EncodedStrings.Get(470754));
            _fn(ref GIS_RS_EPSG_1146, EncodedStrings.Get(470790));
            _fn(ref GIS_RS_EPSG_1149, EncodedStrings.Get(470826));
            _fn(ref GIS_RS_EPSG_1150, EncodedStrings.Get(470862));
            _fn(ref GIS_RS_EPSG_1152, EncodedStrings.Get(470898));
            _fn(ref GIS_RS_EPSG_1153, EncodedStrings.Get(470934));
            _fn(ref GIS_RS_EPSG_1154, EncodedStrings.Get(470970));
            _fn(ref GIS_RS_EPSG_1160, EncodedStrings.Get(471006));
            _fn(ref GIS_RS_EPSG_1165, EncodedStrings.Get(471042));
            _fn(ref GIS_RS_EPSG_1166, EncodedStrings.Get(471078));
            _fn(ref GIS_RS_EPSG_1167, EncodedStrings.Get(471114));
            _fn(ref GIS_RS_EPSG_1169, EncodedStrings.Get(471150));
            _fn(ref GIS_RS_EPSG_1172, EncodedStrings.Get(471186));
            _fn(ref GIS_RS_EPSG_1175, EncodedStrings.Get(471222));
            _fn(ref GIS_RS_EPSG_1178, EncodedStrings.Get(471258));
            _fn(ref GIS_RS_EPSG_1183, EncodedStrings.Get(471294));
            _fn(ref GIS_RS_EPSG_1184, EncodedStrings.Get(471330));
            _fn(ref GIS_RS_EPSG_1188, EncodedStrings.Get(471366));
            _fn(ref GIS_RS_EPSG_1189, EncodedStrings.Get(471402));
            _fn(ref GIS_RS_EPSG_1191, EncodedStrings.Get(471438));
            _fn(ref GIS_RS_EPSG_1192, EncodedStrings.Get(471474));
            _fn(ref GIS_RS_EPSG_1193, EncodedStrings.Get(471510));
            _fn(ref GIS_RS_EPSG_1195, EncodedStrings.Get(471546));
            _fn(ref GIS_RS_EPSG_1197, EncodedStrings.Get(471582));
            _fn(ref GIS_RS_EPSG_1198, EncodedStrings.Get(471618));
            _fn(ref GIS_RS_EPSG_1200, EncodedStrings.Get(471654));
            _fn(ref GIS_RS_EPSG_1201, EncodedStrings.Get(471690));
            _fn(ref GIS_RS_EPSG_1202, EncodedStrings.Get(471726));
            _fn(ref GIS_RS_EPSG_1206, EncodedStrings.Get(471762));
            _fn(ref GIS_RS_EPSG_1207, EncodedStrings.Get(471798));
            _fn(ref GIS_RS_EPSG_1209, EncodedStrings.Get(471834));
            _fn(ref GIS_RS_EPSG_1210, EncodedStrings.Get(471870));
            _fn(ref GIS_RS_EPSG_1211, EncodedStrings.Get(471906));
            _fn(ref GIS_RS_EPSG_1212, EncodedStrings.Get(471942));
            _fn(ref GIS_RS_EPSG_1214, EncodedStrings.Get(471978));
            _fn(ref GIS_RS_EPSG_1215, EncodedStrings.Get(472014));
            _fn(ref GIS_RS_EPSG_1218, EncodedStrings.Get(472050));
            _fn(ref GIS_RS_EPSG_1219, EncodedStrings.Get(472086));
            _fn(ref GIS_RS_EPSG_1221, EncodedStrings.Get(472122));
            _fn(ref GIS_RS_EPSG_1222, EncodedStrings.Get(472158));
            // The EPSG calls keep the same form as all the others. If one of them throws, the
            // fields before it in this list have already been through _fn and the fields after it
            // have not.
            _fn(ref GIS_RS_EPSG_1224, EncodedStrings.Get(472194));
            _fn(ref GIS_RS_EPSG_1225, EncodedStrings.Get(472230));
            _fn(ref GIS_RS_EPSG_1226, EncodedStrings.Get(472266));
            _fn(ref GIS_RS_EPSG_1227, EncodedStrings.Get(472302));
            _fn(ref GIS_RS_EPSG_1228, EncodedStrings.Get(472338));
            _fn(ref GIS_RS_EPSG_1230, EncodedStrings.Get(472374));
            _fn(ref GIS_RS_EPSG_1231, EncodedStrings.Get(472410));
            _fn(ref GIS_RS_EPSG_1235, EncodedStrings.Get(472446));
            _fn(ref GIS_RS_EPSG_1236, EncodedStrings.Get(472482));
            _fn(ref GIS_RS_EPSG_1237, EncodedStrings.Get(472518));
            _fn(ref GIS_RS_EPSG_1243, EncodedStrings.Get(472554));
            _fn(ref GIS_RS_EPSG_1247, EncodedStrings.Get(472590));
            _fn(ref GIS_RS_EPSG_1251, EncodedStrings.Get(472626));
            _fn(ref GIS_RS_EPSG_1252, EncodedStrings.Get(472662));
            _fn(ref GIS_RS_EPSG_1257, EncodedStrings.Get(472698));
            _fn(ref GIS_RS_EPSG_1259, EncodedStrings.Get(472734));
            _fn(ref GIS_RS_EPSG_1260, EncodedStrings.Get(472770));
            _fn(ref GIS_RS_EPSG_1261, EncodedStrings.Get(472806));
            _fn(ref GIS_RS_EPSG_1262, EncodedStrings.Get(472842));
            _fn(ref GIS_RS_EPSG_1264, EncodedStrings.Get(472878));
            _fn(ref GIS_RS_EPSG_1271, EncodedStrings.Get(472914));
            _fn(ref GIS_RS_EPSG_1273, EncodedStrings.Get(472950));
            _fn(ref GIS_RS_EPSG_1275, EncodedStrings.Get(472986));
            _fn(ref GIS_RS_EPSG_1282, EncodedStrings.Get(473022));
            _fn(ref GIS_RS_EPSG_1286, EncodedStrings.Get(473058));
            _fn(ref GIS_RS_EPSG_1287, EncodedStrings.Get(473094));
            _fn(ref GIS_RS_EPSG_1301, EncodedStrings.Get(473130));
            _fn(ref GIS_RS_EPSG_1305, EncodedStrings.Get(473166));
            _fn(ref GIS_RS_EPSG_1309, EncodedStrings.Get(473202));
            _fn(ref GIS_RS_EPSG_1312, EncodedStrings.Get(473238));
            _fn(ref GIS_RS_EPSG_1314, EncodedStrings.Get(473274));
            _fn(ref GIS_RS_EPSG_1316, EncodedStrings.Get(473310));
            _fn(ref GIS_RS_EPSG_1317, EncodedStrings.Get(473346));
            _fn(ref GIS_RS_EPSG_1322, EncodedStrings.Get(473382));
            _fn(ref GIS_RS_EPSG_1323, EncodedStrings.Get(473418));
            _fn(ref GIS_RS_EPSG_1325, EncodedStrings.Get(473454));
            _fn(ref GIS_RS_EPSG_1328, EncodedStrings.Get(473490));
            _fn(ref GIS_RS_EPSG_1331, EncodedStrings.Get(473526));
            _fn(ref GIS_RS_EPSG_1332, EncodedStrings.Get(473562));
            _fn(ref GIS_RS_EPSG_1333, EncodedStrings.Get(473598));
            _fn(ref GIS_RS_EPSG_1334, EncodedStrings.Get(473634));
            _fn(ref GIS_RS_EPSG_1335, EncodedStrings.Get(473670));
            _fn(ref GIS_RS_EPSG_1336, EncodedStrings.Get(473706));
            _fn(ref GIS_RS_EPSG_1338, EncodedStrings.Get(473742));
            _fn(ref GIS_RS_EPSG_1339, EncodedStrings.Get(473778));
            _fn(ref GIS_RS_EPSG_1340, EncodedStrings.Get(473814));
            _fn(ref GIS_RS_EPSG_1341, EncodedStrings.Get(473850));
            _fn(ref GIS_RS_EPSG_1343, EncodedStrings.Get(473886));
            _fn(ref GIS_RS_EPSG_1344, EncodedStrings.Get(473922));
            _fn(ref GIS_RS_EPSG_1345, EncodedStrings.Get(473958));
            _fn(ref GIS_RS_EPSG_1346, EncodedStrings.Get(473994));
            _fn(ref GIS_RS_EPSG_1352, EncodedStrings.Get(474030));
            _fn(ref GIS_RS_EPSG_1355, EncodedStrings.Get(474066));
            _fn(ref GIS_RS_EPSG_1360, EncodedStrings.Get(474102));
            _fn(ref GIS_RS_EPSG_1362, EncodedStrings.Get(474138));
            _fn(ref GIS_RS_EPSG_1365, EncodedStrings.Get(474174));
            _fn(ref GIS_RS_EPSG_1367, EncodedStrings.Get(474210));
            _fn(ref GIS_RS_EPSG_1368, EncodedStrings.Get(474246));
            _fn(ref GIS_RS_EPSG_1372, EncodedStrings.Get(474282));
            _fn(ref GIS_RS_EPSG_1373, EncodedStrings.Get(474318));
            _fn(ref GIS_RS_EPSG_1374, EncodedStrings.Get(474354));
            _fn(ref GIS_RS_EPSG_1376, EncodedStrings.Get(474390));
            _fn(ref GIS_RS_EPSG_1379, EncodedStrings.Get(474426));
            _fn(ref GIS_RS_EPSG_1380, EncodedStrings.Get(474462));
            _fn(ref GIS_RS_EPSG_1382, EncodedStrings.Get(474498));
            _fn(ref GIS_RS_EPSG_1383, EncodedStrings.Get(474534));
            _fn(ref GIS_RS_EPSG_1384, EncodedStrings.Get(474570));
            _fn(ref GIS_RS_EPSG_1385, EncodedStrings.Get(474606));
            _fn(ref GIS_RS_EPSG_1386, EncodedStrings.Get(474642));
            _fn(ref GIS_RS_EPSG_1387, EncodedStrings.Get(474678));
            _fn(ref GIS_RS_EPSG_1388, EncodedStrings.Get(474714));
            _fn(ref GIS_RS_EPSG_1391, EncodedStrings.Get(474750));
            _fn(ref GIS_RS_EPSG_1392, EncodedStrings.Get(474786));
            _fn(ref GIS_RS_EPSG_1393, EncodedStrings.Get(474822));
            _fn(ref GIS_RS_EPSG_1394, EncodedStrings.Get(474858));
            _fn(ref GIS_RS_EPSG_1396, EncodedStrings.Get(474894));
            _fn(ref GIS_RS_EPSG_1397, EncodedStrings.Get(474930));
            _fn(ref GIS_RS_EPSG_1399, EncodedStrings.Get(474966));
            _fn(ref GIS_RS_EPSG_1400, EncodedStrings.Get(475002));
            _fn(ref GIS_RS_EPSG_1401, EncodedStrings.Get(475038));
            _fn(ref GIS_RS_EPSG_1403, EncodedStrings.Get(475074));
            _fn(ref GIS_RS_EPSG_1404, EncodedStrings.Get(475110));
            _fn(ref GIS_RS_EPSG_1405, EncodedStrings.Get(475146));
            _fn(ref GIS_RS_EPSG_1410, EncodedStrings.Get(475182));
            _fn(ref GIS_RS_EPSG_1411, EncodedStrings.Get(475218));
            _fn(ref GIS_RS_EPSG_1413, EncodedStrings.Get(475254));
            _fn(ref GIS_RS_EPSG_1415, EncodedStrings.Get(475290));
            _fn(ref GIS_RS_EPSG_1417, EncodedStrings.Get(475326));
            _fn(ref GIS_RS_EPSG_1418, EncodedStrings.Get(475362));
            _fn(ref GIS_RS_EPSG_1419, EncodedStrings.Get(475398));
            _fn(ref GIS_RS_EPSG_1447, EncodedStrings.Get(475434));
            _fn(ref GIS_RS_EPSG_1489, EncodedStrings.Get(475470));
            _fn(ref GIS_RS_EPSG_1494, EncodedStrings.Get(475506));
            _fn(ref GIS_RS_EPSG_1533, EncodedStrings.Get(475542));
            _fn(ref GIS_RS_EPSG_1546, EncodedStrings.Get(475578));
            _fn(ref GIS_RS_EPSG_1547, EncodedStrings.Get(475614));
            _fn(ref GIS_RS_EPSG_1548, EncodedStrings.Get(475650));
            _fn(ref GIS_RS_EPSG_1549, EncodedStrings.Get(475686));
            _fn(ref GIS_RS_EPSG_1550, EncodedStrings.Get(475722));
            _fn(ref GIS_RS_EPSG_1623, EncodedStrings.Get(475758));
            _fn(ref GIS_RS_EPSG_1717, EncodedStrings.Get(475794));
            _fn(ref GIS_RS_EPSG_1754, EncodedStrings.Get(475830));
            // The field names jump here from the GIS_RS_EPSG_1xxx range to the GIS_RS_EPSG_2xxx
            // range, but the call pattern is unchanged.
            _fn(ref GIS_RS_EPSG_2157, EncodedStrings.Get(475866));
            _fn(ref GIS_RS_EPSG_2282, EncodedStrings.Get(475902));
            _fn(ref GIS_RS_EPSG_2283, EncodedStrings.Get(475938));
            _fn(ref GIS_RS_EPSG_2284, EncodedStrings.Get(475974));
            _fn(ref GIS_RS_EPSG_2286, EncodedStrings.Get(476010));
            _fn(ref GIS_RS_EPSG_2288, EncodedStrings.Get(476046));
            _fn(ref GIS_RS_EPSG_2289, EncodedStrings.Get(476082));
            _fn(ref GIS_RS_EPSG_2297, EncodedStrings.Get(476118));
            _fn(ref GIS_RS_EPSG_2298, EncodedStrings.Get(476154));
            _fn(ref GIS_RS_EPSG_2307, EncodedStrings.Get(476190));
            _fn(ref GIS_RS_EPSG_2308, EncodedStrings.Get(476226));
            _fn(ref GIS_RS_EPSG_2309, EncodedStrings.Get(476262));
            _fn(ref GIS_RS_EPSG_2310, EncodedStrings.Get(476298));
            _fn(ref GIS_RS_EPSG_2311, EncodedStrings.Get(476334));
            _fn(ref GIS_RS_EPSG_2312, EncodedStrings.Get(476370));
            _fn(ref GIS_RS_EPSG_2313, EncodedStrings.Get(476406));
            _fn(ref GIS_RS_EPSG_2315, EncodedStrings.Get(476442));
            _fn(ref GIS_RS_EPSG_2316, EncodedStrings.Get(476478));
            _fn(ref GIS_RS_EPSG_2317, EncodedStrings.Get(476514));
            _fn(ref GIS_RS_EPSG_2318, EncodedStrings.Get(476550));
            _fn(ref GIS_RS_EPSG_2319, EncodedStrings.Get(476586));
            _fn(ref GIS_RS_EPSG_2320, EncodedStrings.Get(476622));
            _fn(ref GIS_RS_EPSG_2321, EncodedStrings.Get(476658));
            _fn(ref GIS_RS_EPSG_2322, EncodedStrings.Get(476694));
            _fn(ref GIS_RS_EPSG_2323, EncodedStrings.Get(476730));
            _fn(ref GIS_RS_EPSG_2324, EncodedStrings.Get(476766));
            _fn(ref GIS_RS_EPSG_2325, EncodedStrings.Get(476802));
            _fn(ref GIS_RS_EPSG_2326, EncodedStrings.Get(476838));
            _fn(ref GIS_RS_EPSG_2327, EncodedStrings.Get(476874));
            _fn(ref GIS_RS_EPSG_2328, EncodedStrings.Get(476910));
            _fn(ref GIS_RS_EPSG_2330, EncodedStrings.Get(476946));
            _fn(ref GIS_RS_EPSG_2333, EncodedStrings.Get(476982));
            _fn(ref GIS_RS_EPSG_2334, EncodedStrings.Get(477018));
            _fn(ref GIS_RS_EPSG_2335, EncodedStrings.Get(477054));
            _fn(ref GIS_RS_EPSG_2336, EncodedStrings.Get(477090));
            _fn(ref GIS_RS_EPSG_2337, EncodedStrings.Get(477126));
            _fn(ref GIS_RS_EPSG_2338, EncodedStrings.Get(477162));
            _fn(ref GIS_RS_EPSG_2339, EncodedStrings.Get(477198));
            _fn(ref GIS_RS_EPSG_2340, EncodedStrings.Get(477234));
            _fn(ref GIS_RS_EPSG_2341, EncodedStrings.Get(477270));
            _fn(ref GIS_RS_EPSG_2342, EncodedStrings.Get(477306));
            _fn(ref GIS_RS_EPSG_2343, EncodedStrings.Get(477342));
            _fn(ref GIS_RS_EPSG_2344, EncodedStrings.Get(477378));
            _fn(ref GIS_RS_EPSG_2345, EncodedStrings.Get(477414));
            _fn(ref GIS_RS_EPSG_2346, EncodedStrings.Get(477450));
            _fn(ref GIS_RS_EPSG_2347, EncodedStrings.Get(477486));
            _fn(ref GIS_RS_EPSG_2348, EncodedStrings.Get(477522));
            _fn(ref GIS_RS_EPSG_2349, EncodedStrings.Get(477558));
            _fn(ref GIS_RS_EPSG_2350, EncodedStrings.Get(477594));
            _fn(ref GIS_RS_EPSG_2351, EncodedStrings.Get(477630));
            _fn(ref GIS_RS_EPSG_2352, EncodedStrings.Get(477666));
            _fn(ref GIS_RS_EPSG_2353, EncodedStrings.Get(477702));
            _fn(ref GIS_RS_EPSG_2354, EncodedStrings.Get(477738));
            _fn(ref GIS_RS_EPSG_2355, EncodedStrings.Get(477774));
            _fn(ref GIS_RS_EPSG_2356, EncodedStrings.Get(477810));
            _fn(ref GIS_RS_EPSG_2357, EncodedStrings.Get(477846));
            _fn(ref GIS_RS_EPSG_2358, EncodedStrings.Get(477882));
            _fn(ref GIS_RS_EPSG_2359, EncodedStrings.Get(477918));
            _fn(ref GIS_RS_EPSG_2360, EncodedStrings.Get(477954));
            _fn(ref GIS_RS_EPSG_2361, EncodedStrings.Get(477990));
            _fn(ref GIS_RS_EPSG_2362, EncodedStrings.Get(478026));
            _fn(ref GIS_RS_EPSG_2363, EncodedStrings.Get(478062));
            _fn(ref GIS_RS_EPSG_2364, EncodedStrings.Get(478098));
            _fn(ref GIS_RS_EPSG_2365, EncodedStrings.Get(478134));
            _fn(ref GIS_RS_EPSG_2369, EncodedStrings.Get(478170));
            _fn(ref GIS_RS_EPSG_2370, EncodedStrings.Get(478206));
            _fn(ref GIS_RS_EPSG_2372, EncodedStrings.Get(478242));
            _fn(ref GIS_RS_EPSG_2375, EncodedStrings.Get(478278));
            _fn(ref GIS_RS_EPSG_2376, EncodedStrings.Get(478314));
            _fn(ref GIS_RS_EPSG_2377, EncodedStrings.Get(478350));
            _fn(ref GIS_RS_EPSG_2378, EncodedStrings.Get(478386));
            _fn(ref GIS_RS_EPSG_2379, EncodedStrings.Get(478422));
            _fn(ref GIS_RS_EPSG_2380, EncodedStrings.Get(478458));
            _fn(ref GIS_RS_EPSG_2381, EncodedStrings.Get(478494));
            _fn(ref GIS_RS_EPSG_2382, EncodedStrings.Get(478530));
            _fn(ref GIS_RS_EPSG_2383, EncodedStrings.Get(478566));
            _fn(ref GIS_RS_EPSG_2384, EncodedStrings.Get(478602));
            _fn(ref GIS_RS_EPSG_2385, EncodedStrings.Get(478638));
            _fn(ref GIS_RS_EPSG_2386, EncodedStrings.Get(478674));
            _fn(ref GIS_RS_EPSG_2387, EncodedStrings.Get(478710));
            _fn(ref GIS_RS_EPSG_2388, EncodedStrings.Get(478746));
            _fn(ref GIS_RS_EPSG_2389, EncodedStrings.Get(478782));
            _fn(ref GIS_RS_EPSG_2390, EncodedStrings.Get(478818));
            _fn(ref GIS_RS_EPSG_2391, EncodedStrings.Get(478854));
            _fn(ref GIS_RS_EPSG_2392, EncodedStrings.Get(478890));
            _fn(ref GIS_RS_EPSG_2394, EncodedStrings.Get(478926));
            _fn(ref GIS_RS_EPSG_2395, EncodedStrings.Get(478962));
            _fn(ref GIS_RS_EPSG_2396, EncodedStrings.Get(478998));
            _fn(ref GIS_RS_EPSG_2397, EncodedStrings.Get(479034));
            _fn(ref GIS_RS_EPSG_2398, EncodedStrings.Get(479070));
            _fn(ref GIS_RS_EPSG_2399, EncodedStrings.Get(479106));
            _fn(ref GIS_RS_EPSG_2400, EncodedStrings.Get(479142));
            _fn(ref GIS_RS_EPSG_2401, EncodedStrings.Get(479178));
            _fn(ref GIS_RS_EPSG_2402, EncodedStrings.Get(479214));
            _fn(ref GIS_RS_EPSG_2403, EncodedStrings.Get(479250));
            _fn(ref GIS_RS_EPSG_2404, EncodedStrings.Get(479286));
            _fn(ref GIS_RS_EPSG_2405, EncodedStrings.Get(479322));
            _fn(ref GIS_RS_EPSG_2406, EncodedStrings.Get(479358));
            _fn(ref GIS_RS_EPSG_2407, EncodedStrings.Get(479394));
            _fn(ref GIS_RS_EPSG_2408, EncodedStrings.Get(479430));
            _fn(ref GIS_RS_EPSG_2409, EncodedStrings.Get(479466));
            _fn(ref GIS_RS_EPSG_2410, EncodedStrings.Get(479502));
            _fn(ref GIS_RS_EPSG_2411, EncodedStrings.Get(479538));
            _fn(ref GIS_RS_EPSG_2412, EncodedStrings.Get(479574));
            _fn(ref GIS_RS_EPSG_2413, EncodedStrings.Get(479610));
            _fn(ref GIS_RS_EPSG_2414, EncodedStrings.Get(479646));
            _fn(ref GIS_RS_EPSG_2415, EncodedStrings.Get(479682));
            _fn(ref GIS_RS_EPSG_2416, EncodedStrings.Get(479718));
            _fn(ref GIS_RS_EPSG_2417, EncodedStrings.Get(479754));
            _fn(ref GIS_RS_EPSG_2418, EncodedStrings.Get(479790));
            _fn(ref GIS_RS_EPSG_2419, EncodedStrings.Get(479826));
            _fn(ref GIS_RS_EPSG_2420, EncodedStrings.Get(479862));
            _fn(ref GIS_RS_EPSG_2421, EncodedStrings.Get(479898));
            _fn(ref GIS_RS_EPSG_2424, EncodedStrings.Get(479934));
            _fn(ref GIS_RS_EPSG_2425, EncodedStrings.Get(479970));
            _fn(ref GIS_RS_EPSG_2426, EncodedStrings.Get(480006));
            _fn(ref GIS_RS_EPSG_2427, EncodedStrings.Get(480042));
            _fn(ref GIS_RS_EPSG_2428, EncodedStrings.Get(480078));
            _fn(ref GIS_RS_EPSG_2429, EncodedStrings.Get(480114));
            _fn(ref GIS_RS_EPSG_2430, EncodedStrings.Get(480150));
            _fn(ref GIS_RS_EPSG_2431, EncodedStrings.Get(480186));
            _fn(ref GIS_RS_EPSG_2432, EncodedStrings.Get(480222));
            _fn(ref GIS_RS_EPSG_2433, EncodedStrings.Get(480258));
            _fn(ref GIS_RS_EPSG_2434, EncodedStrings.Get(480294));
            _fn(ref GIS_RS_EPSG_2435, EncodedStrings.Get(480330));
            _fn(ref GIS_RS_EPSG_2436, EncodedStrings.Get(480366));
            _fn(ref GIS_RS_EPSG_2437, EncodedStrings.Get(480402));
            _fn(ref GIS_RS_EPSG_2438, EncodedStrings.Get(480438));
            _fn(ref GIS_RS_EPSG_2439, EncodedStrings.Get(480474));
            _fn(ref GIS_RS_EPSG_2440, EncodedStrings.Get(480510));
            _fn(ref GIS_RS_EPSG_2441, EncodedStrings.Get(480546));
            _fn(ref GIS_RS_EPSG_2442, EncodedStrings.Get(480582));
            _fn(ref GIS_RS_EPSG_2443, EncodedStrings.Get(480618));
            _fn(ref GIS_RS_EPSG_2444, EncodedStrings.Get(480654));
            _fn(ref GIS_RS_EPSG_2445, EncodedStrings.Get(480690));
            _fn(ref GIS_RS_EPSG_2446, EncodedStrings.Get(480726));
            _fn(ref GIS_RS_EPSG_2447, EncodedStrings.Get(480762));
            _fn(ref GIS_RS_EPSG_2448, EncodedStrings.Get(480798));
            _fn(ref GIS_RS_EPSG_2449, EncodedStrings.Get(480834));
            _fn(ref GIS_RS_EPSG_2450, EncodedStrings.Get(480870));
            _fn(ref GIS_RS_EPSG_2451, EncodedStrings.Get(480906));
            _fn(ref GIS_RS_EPSG_2452, EncodedStrings.Get(480942));
            _fn(ref GIS_RS_EPSG_2453, EncodedStrings.Get(480978));
            _fn(ref GIS_RS_EPSG_2454, EncodedStrings.Get(481014));
            _fn(ref GIS_RS_EPSG_2455, EncodedStrings.Get(481050));
            _fn(ref GIS_RS_EPSG_2456, EncodedStrings.Get(481086));
            _fn(ref GIS_RS_EPSG_2457, EncodedStrings.Get(481122));
            _fn(ref GIS_RS_EPSG_2458, EncodedStrings.Get(481158));
            _fn(ref GIS_RS_EPSG_2459, EncodedStrings.Get(481194));
            _fn(ref GIS_RS_EPSG_2460, EncodedStrings.Get(481230));
            _fn(ref GIS_RS_EPSG_2461, EncodedStrings.Get(481266));
            _fn(ref GIS_RS_EPSG_2462, EncodedStrings.Get(481302));
            _fn(ref GIS_RS_EPSG_2463, EncodedStrings.Get(481338));
            _fn(ref GIS_RS_EPSG_2464, EncodedStrings.Get(481374));
            _fn(ref GIS_RS_EPSG_2465, EncodedStrings.Get(481410));
            _fn(ref GIS_RS_EPSG_2466, EncodedStrings.Get(481446));
            _fn(ref GIS_RS_EPSG_2467, EncodedStrings.Get(481482));
            _fn(ref GIS_RS_EPSG_2468, EncodedStrings.Get(481518));
            _fn(ref GIS_RS_EPSG_2469, EncodedStrings.Get(481554));
            _fn(ref GIS_RS_EPSG_2470, EncodedStrings.Get(481590));
            _fn(ref GIS_RS_EPSG_2471, EncodedStrings.Get(481626));
            _fn(ref GIS_RS_EPSG_2472, EncodedStrings.Get(481662));
            _fn(ref GIS_RS_EPSG_2473, EncodedStrings.Get(481698));
            _fn(ref GIS_RS_EPSG_2474, EncodedStrings.Get(481734));
            _fn(ref GIS_RS_EPSG_2475, EncodedStrings.Get(481770));
            _fn(ref GIS_RS_EPSG_2476, EncodedStrings.Get(481806));
            _fn(ref GIS_RS_EPSG_2477, EncodedStrings.Get(481842));
            _fn(ref GIS_RS_EPSG_2478, EncodedStrings.Get(481878));
            _fn(ref GIS_RS_EPSG_2479, EncodedStrings.Get(481914));
            _fn(ref GIS_RS_EPSG_2480, EncodedStrings.Get(481950));
            _fn(ref GIS_RS_EPSG_2481, EncodedStrings.Get(481986));
            _fn(ref GIS_RS_EPSG_2482, EncodedStrings.Get(482022));
            _fn(ref GIS_RS_EPSG_2483, EncodedStrings.Get(482058));
            _fn(ref GIS_RS_EPSG_2484, EncodedStrings.Get(482094));
            _fn(ref GIS_RS_EPSG_2485, EncodedStrings.Get(482130));
            _fn(ref GIS_RS_EPSG_2486, EncodedStrings.Get(482166));
            _fn(ref GIS_RS_EPSG_2487, EncodedStrings.Get(482202));
            _fn(ref GIS_RS_EPSG_2488, EncodedStrings.Get(482238));
            _fn(ref GIS_RS_EPSG_2489, EncodedStrings.Get(482274));
            _fn(ref GIS_RS_EPSG_2490, EncodedStrings.Get(482310));
            _fn(ref GIS_RS_EPSG_2491, EncodedStrings.Get(482346));
            _fn(ref GIS_RS_EPSG_2492, EncodedStrings.Get(482382));
            _fn(ref GIS_RS_EPSG_2493, EncodedStrings.Get(482418));
            _fn(ref GIS_RS_EPSG_2494, EncodedStrings.Get(482454));
            _fn(ref GIS_RS_EPSG_2495, EncodedStrings.Get(482490));
            _fn(ref GIS_RS_EPSG_2496, EncodedStrings.Get(482526));
            _fn(ref GIS_RS_EPSG_2497, EncodedStrings.Get(482562));
            _fn(ref GIS_RS_EPSG_2498, EncodedStrings.Get(482598));
            _fn(ref GIS_RS_EPSG_2499, EncodedStrings.Get(482634));
            _fn(ref GIS_RS_EPSG_2500, EncodedStrings.Get(482670));
            _fn(ref GIS_RS_EPSG_2501, EncodedStrings.Get(482706));
            _fn(ref GIS_RS_EPSG_2502, EncodedStrings.Get(482742));
            _fn(ref GIS_RS_EPSG_2503, EncodedStrings.Get(482778));
            _fn(ref GIS_RS_EPSG_2504, EncodedStrings.Get(482814));
            _fn(ref GIS_RS_EPSG_2505, EncodedStrings.Get(482850));
            _fn(ref GIS_RS_EPSG_2506, EncodedStrings.Get(482886));
            _fn(ref GIS_RS_EPSG_2507, EncodedStrings.Get(482922));
            _fn(ref GIS_RS_EPSG_2508, EncodedStrings.Get(482958));
            _fn(ref GIS_RS_EPSG_2509, EncodedStrings.Get(482994));
            _fn(ref GIS_RS_EPSG_2510, EncodedStrings.Get(483030));
            _fn(ref GIS_RS_EPSG_2511, EncodedStrings.Get(483066));
            _fn(ref GIS_RS_EPSG_2512, EncodedStrings.Get(483102));
            _fn(ref GIS_RS_EPSG_2513, EncodedStrings.Get(483138));
            _fn(ref GIS_RS_EPSG_2514, EncodedStrings.Get(483174));
            _fn(ref GIS_RS_EPSG_2515, EncodedStrings.Get(483210));
            _fn(ref GIS_RS_EPSG_2516, EncodedStrings.Get(483246));
            _fn(ref GIS_RS_EPSG_2517, EncodedStrings.Get(483282));
            _fn(ref GIS_RS_EPSG_2518, EncodedStrings.Get(483318));
            _fn(ref GIS_RS_EPSG_2519, EncodedStrings.Get(483354));
            _fn(ref GIS_RS_EPSG_2520, EncodedStrings.Get(483390));
            _fn(ref GIS_RS_EPSG_2521, EncodedStrings.Get(483426));
            _fn(ref GIS_RS_EPSG_2522, EncodedStrings.Get(483462));
            _fn(ref GIS_RS_EPSG_2523, EncodedStrings.Get(483498));
            _fn(ref GIS_RS_EPSG_2524, EncodedStrings.Get(483534));
            _fn(ref GIS_RS_EPSG_2525, EncodedStrings.Get(483570));
            _fn(ref GIS_RS_EPSG_2526, EncodedStrings.Get(483606));
            _fn(ref GIS_RS_EPSG_2547, EncodedStrings.Get(483642));
            _fn(ref GIS_RS_EPSG_2555, EncodedStrings.Get(483678));
            _fn(ref GIS_RS_EPSG_2570, EncodedStrings.Get(483714));
            _fn(ref GIS_RS_EPSG_2571, EncodedStrings.Get(483750));
            _fn(ref GIS_RS_EPSG_2574, EncodedStrings.Get(483786));
            _fn(ref GIS_RS_EPSG_2577, EncodedStrings.Get(483822));
            _fn(ref GIS_RS_EPSG_2588, EncodedStrings.Get(483858));
            _fn(ref GIS_RS_EPSG_2590, EncodedStrings.Get(483894));
            _fn(ref GIS_RS_EPSG_2593, EncodedStrings.Get(483930));
            _fn(ref GIS_RS_EPSG_2594, EncodedStrings.Get(483966));
            _fn(ref GIS_RS_EPSG_2595, EncodedStrings.Get(484002));
            _fn(ref GIS_RS_EPSG_2598, EncodedStrings.Get(484038));
            _fn(ref GIS_RS_EPSG_2599, EncodedStrings.Get(484074));
            _fn(ref GIS_RS_EPSG_2600, EncodedStrings.Get(484110));
            _fn(ref GIS_RS_EPSG_2601, EncodedStrings.Get(484146));
            _fn(ref GIS_RS_EPSG_2770, EncodedStrings.Get(484182));
            _fn(ref GIS_RS_EPSG_2771, EncodedStrings.Get(484218));
            _fn(ref GIS_RS_EPSG_2780, EncodedStrings.Get(484254));
            _fn(ref GIS_RS_EPSG_2781, EncodedStrings.Get(484290));
            _fn(ref GIS_RS_EPSG_2782, EncodedStrings.Get(484326));
            _fn(ref GIS_RS_EPSG_2783, EncodedStrings.Get(484362));
            _fn(ref GIS_RS_EPSG_2785, EncodedStrings.Get(484398));
            _fn(ref GIS_RS_EPSG_2786, EncodedStrings.Get(484434));
            _fn(ref GIS_RS_EPSG_2816, EncodedStrings.Get(484470));
            // The last 25 calls use fields with six-digit EPSG suffixes.
            _fn(ref GIS_RS_EPSG_907024, EncodedStrings.Get(484506));
            _fn(ref GIS_RS_EPSG_907025, EncodedStrings.Get(484546));
            _fn(ref GIS_RS_EPSG_907026, EncodedStrings.Get(484586));
            _fn(ref GIS_RS_EPSG_907027, EncodedStrings.Get(484626));
            _fn(ref GIS_RS_EPSG_907028, EncodedStrings.Get(484666));
            _fn(ref GIS_RS_EPSG_907029, EncodedStrings.Get(484706));
            _fn(ref GIS_RS_EPSG_907030, EncodedStrings.Get(484746));
            _fn(ref GIS_RS_EPSG_907031, EncodedStrings.Get(484786));
            _fn(ref GIS_RS_EPSG_907032, EncodedStrings.Get(484826));
            _fn(ref GIS_RS_EPSG_907033, EncodedStrings.Get(484866));
            _fn(ref GIS_RS_EPSG_907034, EncodedStrings.Get(484906));
            _fn(ref GIS_RS_EPSG_907035, EncodedStrings.Get(484946));
            _fn(ref GIS_RS_EPSG_907036, EncodedStrings.Get(484986));
            _fn(ref GIS_RS_EPSG_907037, EncodedStrings.Get(485026));
            _fn(ref GIS_RS_EPSG_907038, EncodedStrings.Get(485066));
            _fn(ref GIS_RS_EPSG_907039, EncodedStrings.Get(485106));
            _fn(ref GIS_RS_EPSG_907040, EncodedStrings.Get(485146));
            _fn(ref GIS_RS_EPSG_907041, EncodedStrings.Get(485186));
            _fn(ref GIS_RS_EPSG_907042, EncodedStrings.Get(485226));
            _fn(ref GIS_RS_EPSG_907043, EncodedStrings.Get(485266));
            _fn(ref GIS_RS_EPSG_901044, EncodedStrings.Get(485306));
            _fn(ref GIS_RS_EPSG_907045, EncodedStrings.Get(485346));
            _fn(ref GIS_RS_EPSG_907046, EncodedStrings.Get(485386));
            _fn(ref GIS_RS_EPSG_907047, EncodedStrings.Get(485426));
            // This is the final call. Once it returns, every field listed in this method has been
            // passed to _fn once. What each field holds then depends on what the callback stored,
            // or on its prior value if the callback stored nothing.
            _fn(ref GIS_RS_EPSG_907048, EncodedStrings.Get(485466));
        }
    }
}
