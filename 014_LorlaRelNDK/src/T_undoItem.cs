namespace LorlaRel.NDK {

    /// <summary>
    /// Undo/redo history item of the editor.
    /// </summary>
    internal struct T_undoItem {
            /// <summary>
            /// Undo/Redo state.
            /// </summary>
            internal bool              Undo ;
            /// <summary>
            /// Action of on operation.
            /// </summary>
            internal DRAROVEL_EditorAction Action ;
            /// <summary>
            /// Index of a point if Action is add/replace/delete point.
            /// </summary>
            internal int               PointPos ;
            /// <summary>
            /// Delta of the move if Action is drag/rotate/scale/multiedit.
            /// </summary>
            internal DRAROVEL_Point3D      Delta ;
    }
}
