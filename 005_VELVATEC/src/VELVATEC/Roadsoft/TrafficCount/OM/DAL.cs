namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public static class DAL
    {
        private static ITrafficCountOMDataAccessLayer _TrafficCountOMDAL;

        /// <summary>
        /// Process-wide data access layer of the traffic count objects.
        /// </summary>
        public static ITrafficCountOMDataAccessLayer OMDAL
        {
            get { return _TrafficCountOMDAL; }
            set { if (_TrafficCountOMDAL != value) _TrafficCountOMDAL = value; }
        }
    }
}
