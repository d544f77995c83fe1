/*
 * Holds one station's fields, filled once in the constructor from the row that
 * DAL.OMDAL.Station.GetStation returns, plus two scalar queries for the intersection name and the
 * city or township. Every load, save and delete goes through the process-wide DAL.OMDAL, which
 * must be set before a Station is built. Summary counts and custom fields load on first access and
 * are cached. Save writes the station first and then its custom fields, but only if they were ever
 * read. The latest ADT, AADT and AWDT properties are not filled here; callers set them.
 */
using System;
using System.ComponentModel;
using System.Data;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.Shared.OM;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// A traffic count station on a road, with its counts and its latest ADT, AADT and AWDT.
    /// </summary>
    public class Station
    {
        private BindingList<StationSummaryCount> _SummaryCounts;
        private TrafficCountCustomFieldsAddOn _CustomFields;

        /// <summary>
        /// Loads the station with the given ID through DAL.OMDAL.
        /// </summary>
        public Station(int id)
        {
            ID = id;
            // Only the first row is read, and an empty table throws on Rows[0]. The table is
            // disposed as soon as the fields are copied out.
            using (DataTable dt = DAL.OMDAL.Station.GetStation(id))
            {
                DataRow row = dt.Rows[0];
                PR = new PR(Get<int>(row, "PRNo"), Get<string>(row, "PRName"));
                MilePoint = Get<decimal>(row, "MP");
                RefMiles = Get<decimal>(row, "RefMiles");
                PtID = Get<string>(row, "PtID");
                FWSegID = Get<int>(row, "FWSegID");
                HPMSStation = Get<bool>(row, "HPMS");
                Memo = Get<string>(row, "Memo");
                GPSLocation = Get<bool>(row, "GPSLocation");
                Latitude = Get<decimal>(row, "Latitude");
                Longitude = Get<decimal>(row, "Longitude");
                UID = Get<int>(row, "UID");
                UserStationID = Get<string>(row, "UserStationID");
                Commercial = Get<decimal>(row, "Commercial");
            }
            // Looked up by the PtID and PRNo just loaded, so the order after the using block
            // matters; ?.ToString leaves the name null when the scalar is null.
            IntersectionName = DALUtils.Inline.GetScalar(DAL.OMDAL.ConnectionProvider,
                "SELECT Name FROM FWIntersection WHERE PtID = @PtID AND PRNo = @PRNo", "@PtID", PtID, "@PRNo", PRNo)?.ToString();
            // The LEFT JOIN with IFNULL gives 'Other' when the segment's CityTwpL has no matching
            // ownership code.
            CityTwp = DALUtils.Inline.GetScalar(DAL.OMDAL.ConnectionProvider,
                "SELECT IFNULL(owner.Description, 'Other') FROM FWSegMst LEFT JOIN zlkROAD_Ownership owner ON FWSegMst.CityTwpL = owner.Code WHERE FWSegMst.FWSegID = @FWSegID",
                "@FWSegID", FWSegID)?.ToString();
        }

        /// <summary>
        /// Takes the value only when it is already of type T. DBNull or any other type gives
        /// default(T): 0, false or null.
        /// </summary>
        private static T Get<T>(DataRow row, string column)
        {
            return row[column] is T value ? value : default(T);
        }

        public int ID { get; private set; }
        public int UID { get; private set; }
        public PR PR { get; set; }
        /// <summary>
        /// Reads through PR, so it throws if PR has been set to null.
        /// </summary>
        public int PRNo { get { return PR.PRNo; } }
        public decimal MilePoint { get; set; }
        public decimal RefMiles { get; set; }
        public string PtID { get; set; }
        public int FWSegID { get; set; }
        public bool HPMSStation { get; set; }
        public string Memo { get; set; }
        public bool GPSLocation { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public string UserStationID { get; set; }
        public decimal Commercial { get; set; }
        public string IntersectionName { get; private set; }
        public string CityTwp { get; private set; }

        /// <summary>
        /// The percent commercial as text, to a tenth of a percent.
        /// </summary>
        public string CommercialString
        {
            get { return Commercial.ToString("0.0"); }
            // Parses with decimal.Parse and rounds to one decimal using Math.Round's default
            // to-even rule: "12.34" becomes 12.3, "12.35" becomes 12.4 and "12.25" becomes 12.2.
            // Text that does not parse throws.
            set { Commercial = Math.Round(decimal.Parse(value), 1); }
        }

        public StationAADT LatestAADT { get; set; }
        public StationADT LatestADT { get; set; }
        public StationAWDT LatestAWDT { get; set; }

        public BindingList<StationSummaryCount> SummaryCounts
        {
            get
            {
                // Loaded once on first read. RefreshSummaryCounts replaces the list, so a list
                // fetched earlier is not updated.
                if (_SummaryCounts == null) RefreshSummaryCounts();
                return _SummaryCounts;
            }
        }

        /// <summary>
        /// The station's custom field values, read on first use; Save writes them.
        /// </summary>
        public TrafficCountCustomFieldsAddOn CustomFields
        {
            get { return _CustomFields ?? (_CustomFields = new TrafficCountCustomFieldsAddOn(ID)); }
        }

        public void RefreshSummaryCounts()
        {
            _SummaryCounts = DAL.OMDAL.StationSummaryCountDAL.GetStationSummaryCountByStation(ID);
        }

        public void Save()
        {
            DAL.OMDAL.Station.Save(this);
            // Custom fields are saved only if CustomFields was read at some point, since
            // _CustomFields stays null until then.
            _CustomFields?.Save();
        }

        /// <summary>
        /// Passes only the ID to the station DAL; nothing is changed on this object.
        /// </summary>
        public void Delete()
        {
            DAL.OMDAL.Station.Delete(ID);
        }

        public string ToPrettyString()
        {
            // MilePoint is shown with three decimals, for example "MP: 1.250", followed by a line
            // break and the PR name.
            return string.Format("MP: {0:0.000}{1}{2}", MilePoint, Environment.NewLine, PR.Name);
        }
    }
}
