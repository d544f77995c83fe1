namespace VELVATEC.Roadsoft.PointPMark.OM
{
    public static class DAL
    {
        private static IPointMarkOMDataAccessLayer _PointMarkOMDAL;

        /// <summary>
        /// Process-wide data access layer of the point pavement mark objects.
        /// </summary>
        public static IPointMarkOMDataAccessLayer OMDAL
        {
            get { return _PointMarkOMDAL; }
            set { if (_PointMarkOMDAL != value) _PointMarkOMDAL = value; }
        }
    }
}
