using VisualHint.SmartPropertyGrid;

namespace DALRINOR.SmartPropertyGrid
{
    public static class SmartPropertyGridExtensions
    {
        public enum DALRINORPropertyGridStyle
        {
            EditableWithComments,
            ReadOnlyWithoutComments
        }

        /// <summary>Applies one of the program's grid styles.</summary>
        public static void SetStyle(this PropertyGrid grid, DALRINORPropertyGridStyle style)
        {
            bool editable = style == DALRINORPropertyGridStyle.EditableWithComments;
            grid.CommentsVisibility = editable;
            grid.ReadOnlyVisual = PropertyGrid.ReadOnlyVisuals.Gray;
            grid.LabelColumnWidthRatio = editable ? 0.4 : 0.5;
        }
    }
}
