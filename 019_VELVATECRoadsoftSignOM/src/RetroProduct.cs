using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A retroreflective sheeting product, read from SIGN_RetroProduct.
    /// </summary>
    public class RetroProduct
    {
        public RetroProduct(int id, string manufacturer, string product)
        {
            ID = id;
            Manufacturer = manufacturer;
            Product = product;
        }

        public int ID { get; }
        public string Manufacturer { get; }
        public string Product { get; }

        /// <summary>
        /// Returns null when SIGN_RetroProduct holds no row with this ID.
        /// </summary>
        public static RetroProduct GetRetroProduct(int id)
        {
            DataRow row = DALUtils.Inline.GetDataRow(DAL.OMDAL.ConnectionProvider,
                "SELECT [ID], [Manufacturer], [Product] FROM [SIGN_RetroProduct] WHERE [ID] = @ID", "@ID", id);
            return row == null ? null : new RetroProduct(id, row["Manufacturer"].ToString(), row["Product"].ToString());
        }

        public override string ToString() => Manufacturer + " " + Product;
    }
}
