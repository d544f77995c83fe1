using LanraVia.Db;
using LanraVia.Db.Style;

namespace LanraVia.Utils.Util
{
    public static class DefaultStyles
    {
        /// <summary>The colours, sizes and symbol of the mark's data type.</summary>
        public static void ApplyDefaultStyle(IMark mark)
        {
            ((IMarkStyle)mark).SetDefaultStyle_old(false);
        }
    }
}
