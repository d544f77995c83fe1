/*
 * Keeps one process-wide data access layer in a static property, which stays null until something
 * assigns it.
 */
using VELVATEC.Roadsoft.Sign.OM;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public static class DAL
    {
        private static ISignOMDataAccessLayer _SignOMDAL;

        public static ISignOMDataAccessLayer OMDAL
        {
            get { return _SignOMDAL; }
            set { if (_SignOMDAL != value) _SignOMDAL = value; }
        }
    }
}
