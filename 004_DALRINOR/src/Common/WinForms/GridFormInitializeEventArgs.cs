/*
 * Packages a form, its DataGridView and a flag telling whether the grid is data-bound, plus a
 * Handled flag that can be set but not cleared.
 */
using System;
using System.Windows.Forms;

namespace DALRINOR.Common.WinForms
{
    public class GridFormInitializeEventArgs
        : EventArgs
    {
        private readonly Form _ParentForm;
        private readonly DataGridView _Grid;
        private readonly bool _GridDataBound;

        private bool _Handled;

        public GridFormInitializeEventArgs(Form parentForm, DataGridView grid, bool gridDataBound)
        {
            // Both the form and the grid are required, so each throws ArgumentNullException when
            // null.
            if (parentForm == null) {
                throw new ArgumentNullException(nameof(parentForm));
            }

            if (grid == null)
            {
                throw new ArgumentNullException(nameof(grid));
            }

            _ParentForm = parentForm;
            _Grid = grid;
            _GridDataBound = gridDataBound;
        }

        public DataGridView Grid => _Grid;

        public bool GridDataBound => _GridDataBound;

        public bool Handled
        {
            get
            {
                return _Handled;
            }
            set
            {
                // Handled only goes from false to true: assigning false after it is true is
                // ignored, so once set it stays set.
                if (_Handled != value)
                {
                    if (value)
                    {
                        _Handled = value;
                    }
                }
            }
        }

        public Form ParentForm => _ParentForm;
    }
}
