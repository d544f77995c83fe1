#pragma warning disable 1591


namespace LorlaRel.NDK
{
	#region __Global

	public static partial class __Global
	{

		/// <summary>
		/// Works by side effect on _cs: entries are appended to the list the caller passes in, and
		/// nothing is returned, so the caller keeps ownership of the list and sees the additions
		/// afterwards.
		/// </summary>
		private static void AddGeographicCoordinateSystems4168(DRAROVEL_CSGeographicCoordinateSystemList _cs)
		{
			// When Check(13792) returns true, the method leaves before any Add, so _cs is left
			// exactly as passed in. When it returns false, all 100 rows below are added in the
			// order written.
			if (global::LorlaRel.NDK.EncodedStrings.Decoder.Check(13792))
				return;
			// Argument layout, traced on this first row: key 4168, a name decoded from offset
			// 553278, related key 6168 (4168 + 2000), then 8901 and 9122, which every row shares,
			// true, and 1104 as the last value. The decoder offsets grow from row to row, from
			// 553278 here up to 555614 on the last row.
			_cs.Add(4168, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553278), 6168, 8901, 9122, true, 1104);
			_cs.Add(4169, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553292), 6169, 8901, 9122, true, 3109);
			_cs.Add(4170, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553334), 6170, 8901, 9122, true, 3448);
			_cs.Add(4171, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553360), 6171, 8901, 9122, true, 1096);
			_cs.Add(4172, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553374), 6172, 8901, 9122, true, 1033);
			_cs.Add(4173, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553390), 6173, 8901, 9122, true, 1305);
			_cs.Add(4174, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553410), 6174, 8901, 9122, true, 1342);
			_cs.Add(4175, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553448), 6175, 8901, 9122, true, 3306);
			_cs.Add(4176, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553486), 6176, 8901, 9122, true, 1278);
			// Keys climb in ascending order but with gaps. 4177 is skipped between 4176 and this
			// row, and later rows also skip 4186, 4187 and 4217. Every row, including the ones on
			// either side of a gap, keeps its third argument at exactly key plus 2000.
			_cs.Add(4178, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553530), 6178, 8901, 9122, true, 3900);
			_cs.Add(4179, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553564), 6179, 8901, 9122, true, 3574);
			_cs.Add(4180, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553598), 6180, 8901, 9122, true, 1090);
			_cs.Add(4181, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553612), 6181, 8901, 9122, true, 1146);
			_cs.Add(4182, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553646), 6182, 8901, 9122, true, 1344);
			_cs.Add(4183, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553694), 6183, 8901, 9122, true, 1301);
			_cs.Add(4184, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553736), 6184, 8901, 9122, true, 1345);
			_cs.Add(4185, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553780), 6185, 8901, 9122, true, 1314);
			// This row follows 4185 directly, so 4186 and 4187 get no entry from this method; any
			// lookup of them in _cs depends on entries added elsewhere.
			_cs.Add(4188, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553808), 6188, 8901, 9122, true, 2530);
			_cs.Add(4189, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553830), 6189, 8901, 9122, true, 1251);
			_cs.Add(4190, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553846), 6190, 8901, 9122, true, 1033);
			_cs.Add(4191, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553868), 6191, 8901, 9122, true, 3212);
			// The last argument is not unique across rows. 2555 appears here and on the next row,
			// and 1033, 1060, 1104 and 3342 also each appear on more than one row, so only the
			// first argument tells the rows apart.
			_cs.Add(4192, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553898), 6192, 8901, 9122, true, 2555);
			_cs.Add(4193, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553924), 6193, 8901, 9122, true, 2555);
			_cs.Add(4194, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553950), 6194, 8901, 9122, true, 3362);
			_cs.Add(4195, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(553976), 6195, 8901, 9122, true, 2570);
			_cs.Add(4196, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554014), 6196, 8901, 9122, true, 2571);
			_cs.Add(4197, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554048), 6197, 8901, 9122, true, 2590);
			_cs.Add(4198, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554064), 6198, 8901, 9122, true, 2591);
			_cs.Add(4199, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554084), 6199, 8901, 9122, true, 3242);
			_cs.Add(4200, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554108), 6200, 8901, 9122, true, 1198);
			_cs.Add(4201, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554136), 6201, 8901, 9122, true, 1271);
			_cs.Add(4202, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554154), 6202, 8901, 9122, true, 1279);
			_cs.Add(4203, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554168), 6203, 8901, 9122, true, 2576);
			_cs.Add(4204, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554182), 6204, 8901, 9122, true, 1272);
			_cs.Add(4205, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554206), 6205, 8901, 9122, true, 3308);
			_cs.Add(4206, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554224), 6206, 8901, 9122, true, 1177);
			_cs.Add(4207, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554240), 6207, 8901, 9122, true, 1294);
			_cs.Add(4208, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554256), 6208, 8901, 9122, true, 1274);
			_cs.Add(4209, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554270), 6209, 8901, 9122, true, 1276);
			_cs.Add(4210, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554290), 6210, 8901, 9122, true, 1277);
			_cs.Add(4211, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554310), 6211, 8901, 9122, true, 3666);
			_cs.Add(4212, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554328), 6212, 8901, 9122, true, 3218);
			_cs.Add(4213, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554358), 6213, 8901, 9122, true, 2771);
			_cs.Add(4214, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554378), 6214, 8901, 9122, true, 3228);
			_cs.Add(4215, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554406), 6215, 8901, 9122, true, 1347);
			_cs.Add(4216, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554430), 6216, 8901, 9122, true, 3221);
			// 4217 gets no row, so the sequence goes from 4216 straight to 4218, and the related
			// key goes from 6216 to 6218 in step with it.
			_cs.Add(4218, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554458), 6218, 8901, 9122, true, 3686);
			_cs.Add(4219, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554484), 6219, 8901, 9122, true, 1287);
			_cs.Add(4220, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554512), 6220, 8901, 9122, true, 1288);
			_cs.Add(4221, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554532), 6221, 8901, 9122, true, 3843);
			_cs.Add(4222, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554566), 6222, 8901, 9122, true, 1290);
			_cs.Add(4223, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554578), 6223, 8901, 9122, true, 1236);
			_cs.Add(4224, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554598), 6224, 8901, 9122, true, 3356);
			_cs.Add(4225, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554610), 6225, 8901, 9122, true, 1293);
			_cs.Add(4226, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554658), 6226, 8901, 9122, true, 1075);
			_cs.Add(4227, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554688), 6227, 8901, 9122, true, 1623);
			_cs.Add(4228, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554714), 6228, 8901, 9122, true, 1060);
			_cs.Add(4229, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554730), 6229, 8901, 9122, true, 1086);
			_cs.Add(4230, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554754), 6230, 8901, 9122, true, 1296);
			_cs.Add(4231, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554766), 6231, 8901, 9122, true, 1297);
			_cs.Add(4232, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554778), 6232, 8901, 9122, true, 4009);
			_cs.Add(4233, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554792), 6233, 8901, 9122, true, 1152);
			_cs.Add(4234, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554824), 6234, 8901, 9122, true, 1060);
			_cs.Add(4235, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554840), 6235, 8901, 9122, true, 1097);
			_cs.Add(4236, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554876), 6236, 8901, 9122, true, 3315);
			_cs.Add(4237, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554912), 6237, 8901, 9122, true, 1119);
			_cs.Add(4238, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554924), 6238, 8901, 9122, true, 4020);
			_cs.Add(4239, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554936), 6239, 8901, 9122, true, 1304);
			_cs.Add(4240, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554962), 6240, 8901, 9122, true, 3741);
			_cs.Add(4241, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(554988), 6241, 8901, 9122, true, 3342);
			_cs.Add(4242, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555016), 6242, 8901, 9122, true, 3342);
			_cs.Add(4243, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555030), 6243, 8901, 9122, true, 1307);
			_cs.Add(4244, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555062), 6244, 8901, 9122, true, 3310);
			_cs.Add(4245, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555084), 6245, 8901, 9122, true, 1309);
			_cs.Add(4246, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555110), 6246, 8901, 9122, true, 3267);
			_cs.Add(4247, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555120), 6247, 8901, 9122, true, 3327);
			_cs.Add(4248, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555140), 6248, 8901, 9122, true, 1348);
			_cs.Add(4249, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555156), 6249, 8901, 9122, true, 1312);
			_cs.Add(4250, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555168), 6250, 8901, 9122, true, 1104);
			_cs.Add(4251, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555184), 6251, 8901, 9122, true, 3270);
			_cs.Add(4252, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555212), 6252, 8901, 9122, true, 1232);
			// This is the only row whose last argument is the named constant GIS_DGNLT_SECONDARY
			// rather than a literal. The value added here follows whatever that constant of
			// __Global holds, so changing the constant changes this entry too.
			_cs.Add(4253, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555224), 6253, 8901, 9122, true, GIS_DGNLT_SECONDARY);
			_cs.Add(4254, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555248), 6254, 8901, 9122, true, 1303);
			_cs.Add(4255, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555282), 6255, 8901, 9122, true, 1024);
			_cs.Add(4256, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555308), 6256, 8901, 9122, true, 2369);
			_cs.Add(4257, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555330), 6257, 8901, 9122, true, 1316);
			_cs.Add(4258, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555350), 6258, 8901, 9122, true, 1298);
			_cs.Add(4259, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555366), 6259, 8901, 9122, true, 3180);
			_cs.Add(4260, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555394), 6260, 8901, 9122, true, 1060);
			_cs.Add(4261, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555410), 6261, 8901, 9122, true, 3280);
			_cs.Add(4262, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555430), 6262, 8901, 9122, true, 1089);
			_cs.Add(4263, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555448), 6263, 8901, 9122, true, 1178);
			_cs.Add(4264, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555462), 6264, 8901, 9122, true, 1318);
			_cs.Add(4265, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555476), 6265, 8901, 9122, true, 3343);
			_cs.Add(4266, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555502), 6266, 8901, 9122, true, 1100);
			_cs.Add(4267, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555526), 6267, 8901, 9122, true, 1349);
			_cs.Add(4268, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555540), 6268, 8901, 9122, true, 1391);
			_cs.Add(4269, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555572), 6269, 8901, 9122, true, 1350);
			_cs.Add(4270, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555586), 6270, 8901, 9122, true, 1351);
			// This is the final row, key 4271 with decoder offset 555614 and related key 6271.
			// After it the method returns with every row appended, the same end state as any run
			// where the check above returned false.
			_cs.Add(4271, global::LorlaRel.NDK.EncodedStrings.Decoder.Get(555614), 6271, 8901, 9122, true, 1322);
		}
	}

	#endregion
}

#pragma warning restore 1591
