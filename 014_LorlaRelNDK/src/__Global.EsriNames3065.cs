#pragma warning disable 1591

namespace LorlaRel.NDK
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	using LorlaRel.NDK;


	public static partial class __Global
	{
/// <summary>
/// Writes straight into _cs and returns nothing, so the caller owns the map and sees the entries
/// afterwards. Each code in this method appears once, so no key is added twice here. What happens
/// if the map already holds one of these codes depends on T_esriNamesMap.Add.
/// </summary>
static void AddEsriNames3065To3175(  T_esriNamesMap _cs) { if(true){ _cs.Add( 3065 , "Layers" ) ; _cs.Add( 3066 , "Layers Properties" ) ; _cs.Add(
			3067 , "Layer" ) ; _cs.Add( 3069 , "Clear Selection" ) ; _cs.Add( 3070 , "Query By Attributes" ) ; _cs.Add( 3071 ,
			"Query By Location" ) ; _cs.Add( 3072 , "Query Results" ) ; _cs.Add( 3073 , "Attribute Table" ) ; _cs.Add( 3074 ,
			"Open Attribute Table" ) ; _cs.Add( 3075 , "Select By Attributes" ) ; _cs.Add( 3076 , "Zoom To Selected Features" ) ;
			_cs.Add( 3077 , "Pan To Selected Features" ) ; _cs.Add( 3078 , "Switch Selection" ) ; _cs.Add( 3079 , "Switch Selectable" ) ;
			// Codes are not contiguous: 3068, 3103 to 3105, 3139, 3140, 3143 to 3145, 3152 and
			// 3173 get no entry, so a lookup of those codes finds nothing from this method.
			_cs.Add( 3080 , "Remove All Overrides" ) ; _cs.Add( 3081 , "Toggle all visibilities in the Display!" ) ; _cs.Add( 3082 ,
			"Remove all graphics layers" ) ; _cs.Add( 3083 , "Flash graphic or selected feature" ) ; _cs.Add( 3084 , "Insert Text" ) ;
			_cs.Add( 3085 , "Remove Text that was Inserted" ) ; _cs.Add( 3086 , "Insert Point" ) ; _cs.Add( 3087 , "Move Selected Features To" ) ;
			_cs.Add( 3088 , "Move Selected Features From" ) ; _cs.Add( 3089 , "Remove Selected Features Inside Map Extent" ) ; _cs.Add(
			3090 , "Remove All Unselected Features Inside Map Extent" ) ; _cs.Add( 3091 , "Remove Other Selected Features" ) ; _cs.Add(
			3092 , "Remove Selected Features" ) ; _cs.Add( 3093 , "Insert Polygon" ) ; _cs.Add( 3094 , "Insert Polyline" ) ; _cs.Add(
			3095 , "Insert Multi-Patch" ) ; _cs.Add( 3096 , "Insert Multipoint" ) ; _cs.Add( 3097 , "Insert Annotation" ) ; _cs.Add(
			3098 , "Hide Layer" ) ; _cs.Add( 3099 , "Refresh all visible layers" ) ; _cs.Add( 3100 , "Open Layer File" ) ; _cs.Add( 3101 ,
			"Open Project" ) ; _cs.Add( 3102 , "Recent Projects" ) ; _cs.Add( 3106 , "Save" ) ; _cs.Add( 3107 , "Save As Layer File" ) ;
			_cs.Add( 3108 , "Save As Project" ) ; _cs.Add( 3109 , "Print" ) ; _cs.Add( 3110 , "Exit" ) ; _cs.Add( 3111 , "Export Map" ) ;
			_cs.Add( 3112 , "Page Setup" ) ; _cs.Add( 3113 , "Create projection" ) ; _cs.Add( 3114 , "Define projection" ) ; _cs.Add(
			3115 , "Export Data" ) ; _cs.Add( 3116 , "Print Preview" ) ; _cs.Add( 3117 , "Analysis Tools" ) ; _cs.Add( 3118 , "Convert tools" ) ;
			// Text may repeat under different codes. For example, "Layers" is stored at both 3065
			// and 3120, so a string cannot be mapped back to a single code.
			_cs.Add( 3119 , "Edit Source Parameters" ) ; _cs.Add( 3120 , "Layers" ) ; _cs.Add( 3121 , "Map" ) ; _cs.Add( 3122 , "Display Size" ) ;
			_cs.Add( 3123 , "Table" ) ; _cs.Add( 3124 , "Server Administration" ) ; _cs.Add( 3125 , "Server Layers" ) ; _cs.Add( 3126 ,
			"&Add Layer"     ) ; _cs.Add( 3127 , "&Save"       ) ; _cs.Add( 3128 , "Save &As Layer" ) ; _cs.Add( 3129 , "Save As &Project"    ) ;
			// From 3126 onward many strings carry an ampersand, stored as written. "&Add Layer" at
			// 3126 and "Add Layer" at 3142 are separate entries that differ only by that
			// character.
			_cs.Add( 3130 , "E&xport Map"       ) ; _cs.Add( 3131 , "Page S&etup"   ) ; _cs.Add( 3132 , "P&rint"        ) ; _cs.Add( 3133 , "Rename..."
			) ; _cs.Add( 3134 , "&Delete"       ) ; _cs.Add( 3135 , "&Zoom To Layer"    ) ; _cs.Add( 3136 , "Pan To &Layer"   ) ; _cs.Add(
			3137 , "Export Features"  ) ; _cs.Add( 3138 , "Export Layer..." ) ; _cs.Add( 3141 , "Remove"       ) ; _cs.Add( 3142 ,
			"Add Layer" ) ; _cs.Add( 3146 , "Save As Server Layer File" ) ; _cs.Add( 3147 , "Save As Server Project" ) ; _cs.Add( 3148 ,
			"Open Server Layer File" ) ; _cs.Add( 3149 , "Open Server Project" ) ; _cs.Add( 3150 , "Recent Server Projects" ) ; _cs.Add(
			3151 , "Mxd Export Map" ) ; _cs.Add( 3153 , "&Clear Selection" ) ; _cs.Add( 3154 , "Select By &Attributes" ) ; _cs.Add( 3155 ,
			"Select By &Shape" ) ; _cs.Add( 3156 , "&Zoom to Selected Features" ) ; _cs.Add( 3157 , "Pan To Selected Feature" ) ; _cs.Add(
			3158 , "&Switch Selection" ) ; _cs.Add( 3159 , "Sw&itch Selectable" ) ; _cs.Add( 3160 , "Remove All Overrides" ) ; _cs.Add( 3161 ,
			"&Toggle all visibilities" ) ; _cs.Add( 3162 , "Remove all graphics" ) ; _cs.Add( 3163 , "Flashing Toggle" ) ; _cs.Add( 3164 ,
			"I&nsert Text" ) ; _cs.Add( 3165 , "&Remove Text" ) ; _cs.Add( 3166 , "Add Point" ) ; _cs.Add( 3167 , "Move Selected Feature(s) To" ) ;
			// "Remove All Overrides" (3080 and 3160) and "Remove Other Selected Features" (3091
			// and 3171) are further pairs of codes that share identical text.
			_cs.Add( 3168 , "Move Selected Feature(s) From" ) ; _cs.Add( 3169 , "Remove Sele&cted Features Inside Display" ) ; _cs.Add( 3170 ,
			"Re&move Unselected Features Inside Display" ) ; _cs.Add( 3171 , "Remove Other Selected Features" ) ; _cs.Add( 3172 , "&Remove Selected Feature(s)" ) ;
			_cs.Add( 3174 , "Draw Polygon" ) ; _cs.Add( 3175 , "Sh&ow All Hidden Layers" ) ; } } } } 
