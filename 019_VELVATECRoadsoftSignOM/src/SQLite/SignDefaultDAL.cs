/*
 * Stores sign defaults in SIGN_Default. Every method writes a null MUTCD as the empty code, so
 * reading, saving and deleting all match the same key. Save replaces a row by deleting it and
 * inserting it again in one batch. GetSignDefault does not filter by hierarchy, so it returns the
 * row of every level that has defaults for the sign type and code.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM.SQLite
{
    /// <summary>
    /// Sign defaults in SIGN_Default, one row per hierarchy level, sign type and MUTCD code; an
    /// empty MMUTCD stands for no code.
    /// </summary>
    public class SignDefaultDAL : DALBase, ISignDefaultDAL
    {
        public SignDefaultDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider) { }

        public DataTable GetSignDefault(SignType signType, MUTCD mutcd)
        {
            // The sign type is sent as a byte, the same way Save and Delete write it. For example,
            // a null mutcd searches for MMUTCD = ''.
            return DALUtils.Inline.GetDataTable(ConnectionProvider,
                "SELECT * FROM [SIGN_Default] WHERE [SignType] = @SignType AND [MMUTCD] = @MMUTCD",
                "@SignType", (byte)signType, "@MMUTCD", mutcd?.Code ?? "");
        }

        /// <summary>
        /// signDefault must not be null, because its members are read without a check. Missing
        /// material, sheeting type and product references are saved as 0. DirectionFaces is written
        /// as a short, and PayCode and HeightUnit as ints.
        /// </summary>
        public void Save(SignDefaultHierarchy level, SignType signType, MUTCD mutcd, bool useDefaults, SignDefault signDefault)
        {
            // The DELETE removes every row with this key, so after the INSERT exactly one row
            // remains, even if duplicates existed before. Both statements run in a single
            // ExecuteNonQuery call.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                @"DELETE FROM [SIGN_Default] WHERE [Hierarchy] = @Hierarchy AND [SignType] = @SignType AND [MMUTCD] = @MMUTCD;
                  INSERT INTO [SIGN_Default] ([Hierarchy], [SignType], [MMUTCD], [fUseDefaults], [UserInvNo], [DirFaces], [BottomHt], [SubstrMat],
                      [sDesc], [SightDist], [Memo], [PayCode], [Height], [Width], [SizeUnit], [BackgrdRetroType], [BackgrdProduct], [BackgrdLotNo],
                      [LegendRetroType], [LegendProduct], [LegendLotNo])
                  VALUES (@Hierarchy, @SignType, @MMUTCD, @fUseDefaults, @UserInvNo, @DirFaces, @BottomHt, @SubstrMat,
                      @sDesc, @SightDist, @Memo, @PayCode, @Height, @Width, @SizeUnit, @BackgrdRetroType, @BackgrdProduct, @BackgrdLotNo,
                      @LegendRetroType, @LegendProduct, @LegendLotNo)",
                "@Hierarchy", (int)level, "@SignType", (byte)signType, "@MMUTCD", mutcd?.Code ?? "", "@fUseDefaults", useDefaults,
                "@UserInvNo", signDefault.InventoryNumber, "@DirFaces", (short)signDefault.DirectionFaces, "@BottomHt", signDefault.BottomHeight,
                "@SubstrMat", signDefault.SubstrateMaterial?.ID ?? 0, "@sDesc", signDefault.Description, "@SightDist", signDefault.SightDistance,
                "@Memo", signDefault.Memo, "@PayCode", (int)signDefault.PayCode, "@Height", signDefault.Height, "@Width", signDefault.Width,
                "@SizeUnit", (int)signDefault.HeightUnit, "@BackgrdRetroType", signDefault.BackgroundRetroType?.ID ?? 0,
                "@BackgrdProduct", signDefault.BackgroundRetroProduct?.ID ?? 0, "@BackgrdLotNo", signDefault.BackgroundLotNumber,
                "@LegendRetroType", signDefault.LegendRetroType?.ID ?? 0, "@LegendProduct", signDefault.LegendRetroProduct?.ID ?? 0,
                "@LegendLotNo", signDefault.LegendLotNumber);
        }

        /// <summary>
        /// Only the row for the given level is removed; the rows of other hierarchy levels for the
        /// same sign type and code stay.
        /// </summary>
        public void Delete(SignDefaultHierarchy level, SignType signType, MUTCD mutcd)
        {
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                "DELETE FROM [SIGN_Default] WHERE [Hierarchy] = @Hierarchy AND [SignType] = @SignType AND [MMUTCD] = @MMUTCD",
                "@Hierarchy", (int)level, "@SignType", (byte)signType, "@MMUTCD", mutcd?.Code ?? "");
        }
    }
}
