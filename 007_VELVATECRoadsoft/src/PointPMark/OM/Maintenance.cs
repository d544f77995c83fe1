/*
 * Holds one maintenance record of a point mark as plain settable properties that the constructor
 * fills. PMarkID links it to its mark, and IsNew is kept exactly as the caller passes it.
 */
using System;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    /// <summary>
    /// Work performed on a point pavement mark.
    /// </summary>
    public class Maintenance
    {
        /// <summary>
        /// No argument is checked, so a null crew, work type or memo is stored as is.
        /// </summary>
        public Maintenance(int id, int pmarkID, DateTime workDate, string crew, WorkTypeLookupValue workType, string memo, bool isNew)
        {
            ID = id;
            PMarkID = pmarkID;
            WorkDate = workDate;
            Crew = crew;
            WorkType = workType;
            Memo = memo;
            IsNew = isNew;
        }

        public int ID { get; set; }
        public int PMarkID { get; set; }
        public DateTime WorkDate { get; set; }
        public string Crew { get; set; }
        public WorkTypeLookupValue WorkType { get; set; }
        public string Memo { get; set; }
        public bool IsNew { get; set; }
    }
}
