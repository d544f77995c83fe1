namespace DALRINOR.Common.DB.PCL
{
    public abstract partial class DALBase
    {
        /// <summary>
        /// Format of the date and time values written as text into the SQLite databases.
        /// </summary>
        public const string DTMFS = "yyyy-MM-dd HH:mm:ss";
    }
}
