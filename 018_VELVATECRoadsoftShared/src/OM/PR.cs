/*
 * Holds a road number and its display name, and lets that pair stand in for a plain int through
 * implicit conversions in both directions. A null PR converts to NULL_PRNo (-1). Equality, the ==
 * operator and the hash code use only the number, so two PRs with different names are equal. Name
 * is the only mutable state, and it raises PropertyChanged when it changes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace VELVATEC.Roadsoft.Shared.OM
{
    /// <summary>
    /// Defines a PR (road number and name) for reference purposes
    /// </summary>
    public class PR : IEquatable<int>, IEquatable<PR>, INotifyPropertyChanged
    {
        public static readonly int NULL_PRNo = -1;
        /// <summary>
        /// A shared instance with PRNo -1 and an empty name; its ToString gives "".
        /// </summary>
        public static readonly PR Empty = new PR();

        private string _Name;
        private readonly int _PRNo;

        #region Constructors

        public PR() : this(NULL_PRNo, string.Empty) { }

        public PR(int prno) : this(prno, string.Empty) { }

        public PR(int prno, string name)
        {
            this._PRNo = prno;
            this._Name = name;
        }

        #endregion // Constructors

        #region Properties

        public int PRNo
        {
            [DebuggerStepThrough]
            get { return _PRNo; }
        }

        public string Name
        {
            [DebuggerStepThrough]
            get { return _Name; }
            set
            {
                // The event fires only on a real change, since string != compares content; null
                // and "" count as different values.
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        #endregion // Properties

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The field: target puts NonSerialized on the event's hidden delegate field, so
        /// subscribers are left out when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The interface event forwards to the public event, so handlers added through
        /// INotifyPropertyChanged join the same invocation list.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            [DebuggerStepThrough]
            add { PropertyChanged += value; }
            [DebuggerStepThrough]
            remove { PropertyChanged -= value; }
        }

        #endregion // INotifyPropertyChanged Members

        #region Equality members

        /// <summary>
        /// Implements implicit cast to int
        /// </summary>
        /// <example>int prNo = pr;</example>
        /// <param name="pr"></param>
        /// <returns></returns>
        public static implicit operator int(PR pr)
        {
            // The cast to object avoids calling the overloaded == and so avoids recursion. A null
            // PR yields NULL_PRNo.
            return ((object)pr != null) ? pr._PRNo : NULL_PRNo;
        }

        /// <summary>
        /// Implements implicit cast from int
        /// </summary>
        /// <example>PR pr = 100034;             if (someprno == pr)</example>
        /// <param name="prno"></param>
        /// <returns></returns>
        public static implicit operator PR(int prno)
        {
            // Each conversion makes a new instance with an empty name, so PR x = 100034 equals any
            // PR numbered 100034, whatever its name.
            return new PR(prno, string.Empty);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This requires the exact same runtime type, so an instance of a derived type never
            // equals a plain PR here, although Equals(PR) compares only the numbers.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((PR)obj);
        }

        public bool Equals(PR other)
        {
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return (this._PRNo == other._PRNo);
        }

        public bool Equals(int other)
        {
            return (this._PRNo == other);
        }

        public static bool operator ==(PR lhs, PR rhs)
        {
            // A null on the left equals only null; otherwise Equals(PR) handles a null on the
            // right by returning false.
            return (object)lhs == null ? (object)rhs == null : lhs.Equals(rhs);
        }

        public static bool operator !=(PR lhs, PR rhs)
        {
            return !(lhs == rhs);
        }

        public override int GetHashCode()
        {
            // This stays consistent with Equals, because both depend only on the number.
            return _PRNo;
        }

        #endregion // Equality members

        public override string ToString()
        {
            // Numbers of 0 and below give ""; for example, 100034 with the name "Main" gives
            // "100034 : Main".
            return (_PRNo > 0) ? string.Format("{0} : {1}", _PRNo.ToString(), _Name) : string.Empty;
        }
    }
}
