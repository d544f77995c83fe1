/*
 * Defines the argument objects passed with GPS events: a read-only course, a read-only position
 * that cannot be null, and a changeable pair of event type and raw sentence text.
 */
using System;

namespace VELVATEC.GPS
{
    #region CourseEventArgs

    public class CourseEventArgs : EventArgs
    {
        private readonly double _Course;

        public double Course => _Course;

        /// <summary>
        /// Any double is stored as given, with no range check on the course.
        /// </summary>
        public CourseEventArgs(double course) => _Course = course;
    }
    #endregion

    #region PositionEventArgs

    public class PositionEventArgs : EventArgs
    {
        private readonly Coordinate _Position;

        public Coordinate Position => _Position;

        public PositionEventArgs(Coordinate position)
        {
            // Null is rejected here, so handlers reading Position never receive null.
            if (position == null)
                throw new ArgumentNullException("position", "Parameter 'position' can not be null.");

            _Position = position;
        }
    }
    #endregion

    #region GpsEventArgs

    /// <summary>
    /// Unlike the two classes above, this one is not public and both of its values can be replaced
    /// after construction.
    /// </summary>
    class GpsEventArgs : EventArgs
    {
        #region Variables

        private GpsEventType _EventType;
        private string _RawSentence;

        #endregion

        #region Constructor

        public GpsEventArgs(GpsEventType eventType, string rawSentence)
        {
            _EventType = eventType;
            _RawSentence = rawSentence;
        }
        #endregion

        #region Properties

        public string RawSentence
        {
            get { return _RawSentence; }
            set
            {
                // The inequality check only skips an assignment that would change nothing.
                if (_RawSentence != value)
                    _RawSentence = value;
            }
        }
        public GpsEventType EventType
        {
            get { return _EventType; }
            set
            {
                if (_EventType != value)
                    _EventType = value;
            }
        }
        #endregion
    }
    #endregion
}
