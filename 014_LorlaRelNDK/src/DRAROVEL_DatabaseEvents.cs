namespace LorlaRel.NDK {
    using System ;
    using System.Runtime.InteropServices ;

    /// <summary>
    /// Argument for DRAROVEL_GetShapeGeometryEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_GetShapeGeometryEventArgs : EventArgs {

    #region private

        /// <summary>
        /// Only Shape has a setter; the request fields are fixed at construction so a handler
        /// cannot alter what it was asked for.
        /// </summary>
        private int               fUid      ;
        private bool              fInMemory ;
        private int               fCursor   ;
        private DRAROVEL_Shape        fShape    ;
    #endregion // private

    #region public
        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_uid">Unique id of record which should be return.</param>
        /// <param name="_inMemory">If result should be stored only in memory.</param>
        /// <param name="_cursor">Special user data as passed by SetFieldEvent.</param>
        public DRAROVEL_GetShapeGeometryEventArgs(
            int _uid, bool _inMemory, int _cursor
        ) : base() {
            fUid        = _uid ;
            fInMemory   = _inMemory ;
            fCursor     = _cursor ;

            // Shape starts null and is only filled by the handler through the setter; a caller
            // reading it after the event must expect null when no handler answered or the uid was
            // not found.
            fShape      = null ;
        }

        /// <summary>
        /// Unique identifier of requested shape.
        /// </summary>
        public int Uid {
            get { return fUid; }
        }

        /// <summary>
        /// If result should be stored only in memory. For example recomended for
        /// BLOB columns
        /// </summary>
        public bool InMemory {
            get { return fInMemory; }
        }

        /// <summary>
        /// Special user data as passed by SetFieldEvent.
        /// </summary>
        public int Cursor {
            get { return fCursor; }
        }

        /// <summary>
        /// Actual shape.
        /// </summary>
        public DRAROVEL_Shape Shape {
            get { return fShape; }
            set { fShape = value; }
        }
    #endregion // public
    }

    /// <summary>
    /// Argument for DRAROVEL_GetLayerExtentEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_GetLayerExtentEventArgs : EventArgs {

    #region private

        private DRAROVEL_Extent fExtent ;

    #endregion // private

    #region public

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_extent">Stored extent.</param>
        public DRAROVEL_GetLayerExtentEventArgs(
            DRAROVEL_Extent _extent
        ) : base() {
            // The passed extent is the stored one; a handler may replace it through the setter,
            // and the caller reads Extent back after the event, so the value it sees is the
            // handler's answer when one was given.
            fExtent   = _extent ;
        }

        /// <summary>
        /// Stored extent (i.e. before recalculation).
        /// </summary>
        public DRAROVEL_Extent Extent {
            get { return fExtent; }
            set { fExtent = value; }
        }

    #endregion // public
    }

    /// <summary>
    /// Argument for DRAROVEL_GetFieldEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_GetShapeFieldEventArgs : EventArgs {

    #region private

        /// <summary>
        /// Field, Uid and Cursor are read-only request data; Value is the only member a handler
        /// writes.
        /// </summary>
        private string fField  ;
        private int    fUid    ;
        private int    fCursor ;
        private object fValue  ;

    #endregion // private

    #region public

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_field">The name of the column which should be return.</param>
        /// <param name="_uid">Identifier of object.</param>
        /// <param name="_cursor">Special user data as passed by SetFieldEvent.</param>
        public DRAROVEL_GetShapeFieldEventArgs(
            string _field  , int _uid   , int _cursor
        ) : base() {
            fField  = _field   ;
            fUid    = _uid     ;
            fCursor = _cursor  ;
            // Value starts as the library's unassigned marker, not null, so a handler that never
            // sets Value can be told apart from one that sets null on purpose; a caller testing
            // only for null would treat an unanswered request as a null field.
            fValue  = LorlaRel.RTL.__Global.Unassigned();
        }

        /// <summary>
        /// The name of the column which should be return.
        /// </summary>
        public string Field {
            get { return fField; }
        }

        /// <summary>
        /// Identifier of object.
        /// </summary>
        public int Uid {
            get { return fUid; }
        }

        /// <summary>
        /// Special user data as passed by SetFieldEvent.
        /// </summary>
        public int Cursor {
            get { return fCursor; }
        }

        /// <summary>
        /// Actual value.
        /// </summary>
        public object Value {
            get { return fValue; }
            set { fValue = value; }
        }

    #endregion // public

    }

    /// <summary>
    /// Argument for DRAROVEL_LayerMoveFirstEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_LayerMoveFirstEventArgs : EventArgs  {

    #region private

        /// <summary>
        /// Every member here is read-only: this event only tells the handler where to position the
        /// cursor and how to filter, and returns nothing through the argument object.
        /// </summary>
        private int fCursor     ;
        private DRAROVEL_Extent fExtent    ;
        private string fQuery     ;
        private DRAROVEL_Shape fShape     ;
        private string fDe9i      ;
        private bool   fSkipDeleted ;

    #endregion // private

    #region public

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_cursor">Special user data as passed by SetFieldEvent.</param>
        /// <param name="_extent">Extent for searching scope.</param>
        /// <param name="_query">Additional expression query.</param>
        /// <param name="_de9i">Topological sepcifier.</param>
        /// <param name="_skipDeleted">Is deleted/recycled shapes should be skipped.</param>
        /// <param name="_shape">Shape for searching scope.</param>
        public DRAROVEL_LayerMoveFirstEventArgs(
            int    _cursor   ,
            DRAROVEL_Extent  _extent  ,
            string _query    ,
            DRAROVEL_Shape   _shape   ,
            string _de9i     ,
            bool   _skipDeleted
        ) : base() {
            // All filters arrive together, extent, query, shape with its topological predicate and
            // the deleted-shape switch, so a handler applying only some of them yields a wider set
            // than the caller asked for.
            fCursor         = _cursor      ;
            fExtent         = _extent      ;
            fQuery          = _query       ;
            fShape          = _shape       ;
            // De9i is stored as given with no check; it pairs with Shape, so it is only meaningful
            // together with a searching shape.
            fDe9i           = _de9i        ;
            fSkipDeleted    = _skipDeleted ;
        }

        /// <summary>
        /// Special user data as passed by SetFieldEvent.
        /// </summary>
        public int Cursor {
            get { return fCursor; }
        }

        /// <summary>
        /// Searching extent.
        /// </summary>
        public DRAROVEL_Extent Extent {
            get { return fExtent; }
        }

        /// <summary>
        /// Query expression.
        /// </summary>
        public string Query {
            get { return fQuery; }
        }

        /// <summary>
        /// Searching shape.
        /// </summary>
        public DRAROVEL_Shape Shape {
            get { return fShape; }
        }

        /// <summary>
        /// Topological predicate.
        /// </summary>
        public string De9i {
            get { return fDe9i; }
        }

        /// <summary>
        /// If shape should be skipped or not.
        /// </summary>
        public bool SkipDeleted {
            get { return fSkipDeleted ; }
        }
    #endregion // public
    }

    /// <summary>
    /// Argument for DRAROVEL_LayerMoveNextEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_LayerMoveNextEventArgs : EventArgs {

    #region private

        /// <summary>
        /// Cursor is the only content; the handler advances the cursor tied to this value and
        /// reports nothing back here, with the end of range read through the Eof event instead.
        /// </summary>
        private int fCursor ;

    #endregion // private

    #region public

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_cursor">Special user data as passed by SetFieldEvent.</param>
        public DRAROVEL_LayerMoveNextEventArgs(
            int _cursor
        ) : base() {
            fCursor = _cursor ;
        }

        /// <summary>
        /// Special user data as passed by SetFieldEvent.
        /// </summary>
        public int Cursor {
            get { return fCursor; }
        }

    #endregion // public
    }

    /// <summary>
    /// Argument for DRAROVEL_LayerEofEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_LayerEofEventArgs : EventArgs {

    #region private

        /// <summary>
        /// Cursor identifies which cursor is asked about, so several cursors on one layer can be
        /// checked apart.
        /// </summary>
        private int    fCursor ;
        private bool   fEof    ;

    #endregion // private

    #region public

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_cursor">Special user data as passed by SetFieldEvent.</param>
        public DRAROVEL_LayerEofEventArgs(
            int _cursor
        ) : base() {
            fCursor  = _cursor ;
            // Eof starts false, so a handler that never sets it leaves the cursor reporting more
            // shapes; a loop driven only by this flag then never ends unless the handler sets Eof
            // to true at the end of the range.
            fEof     = false   ;
        }

        /// <summary>
        /// Special user data as passed by SetFieldEvent.
        /// </summary>
        public int Cursor {
            get { return fCursor; }
        }

        /// <summary>
        /// If cursor reached end of range.
        /// </summary>
        public bool Eof {
            get { return fEof; }
            set { fEof = value; }
        }

    #endregion // public
    }

    /// <summary>
    /// Argument for DRAROVEL_GetShapeObjectEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_GetShapeObjectEventArgs : EventArgs  {

    #region private

        /// <summary>
        /// Unlike the geometry request, this one carries no in-memory flag; only uid and cursor
        /// choose the shape.
        /// </summary>
        private int fUid    ;
        private int fCursor ;
        private DRAROVEL_Shape fShape  ;

    #endregion // private

    #region public

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_uid">Unique identifier of requested shape.</param>
        /// <param name="_cursor">Special user data as passed by SetFieldEvent.</param>
        public DRAROVEL_GetShapeObjectEventArgs(
            int _uid, int _cursor
        ) : base() {
            fUid    = _uid    ;
            fCursor = _cursor ;

            // Shape stays null until a handler assigns it, so null after the event means no shape
            // was supplied for this uid.
            fShape = null ;
        }

        /// <summary>
        /// Unique identifier of requested shape.
        /// </summary>
        public int Uid {
           get { return fUid; }
        }

        /// <summary>
        /// Special user data as passed by SetFieldEvent.
        /// </summary>
        public int Cursor {
           get { return fCursor; }
        }

        /// <summary>
        /// Actual shape.
        /// </summary>
        public DRAROVEL_Shape Shape {
           get { return fShape; }
           set { fShape = value; }
        }
    #endregion // public
    }

    /// <summary>
    /// Argument for DRAROVEL_GetLayerLastShapeUidEvent.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public class DRAROVEL_GetLayerLastShapeUidEventArgs : EventArgs  {

    #region private

       /// <summary>
       /// Uid is both input and output: the constructor value is the default answer if no handler
       /// changes it.
       /// </summary>
       private int fUid    ;

    #endregion // private

    #region public

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="_uid">Unique id of last record.</param>
        public DRAROVEL_GetLayerLastShapeUidEventArgs(
            int _uid
        ) : base() {
            // The uid passed in is the caller's current value; it comes back unchanged unless a
            // handler assigns a new one through the setter.
            fUid = _uid    ;
        }

        /// <summary>
        /// Unique id of last record.
        /// </summary>
        public int Uid {
           get { return fUid; }
           set { fUid = value; }
        }

    #endregion // public
    }

}
