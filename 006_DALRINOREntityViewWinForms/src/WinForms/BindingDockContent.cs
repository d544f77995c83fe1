using System.Drawing;
using System.Windows.Forms;
using DALRINOR.Entity.View.WinForms;
using WeifenLuo.WinFormsUI.Docking;

namespace DALRINOR.WinForms.Controls
{
    /// <summary>
    /// A dockable window bound to a model (its BindingContext) that keeps its size in the
    /// settings under <see cref="SizeSettingKey"/>.
    /// </summary>
    public class BindingDockContent : DockContent
    {
        private readonly ICTTSettings _Settings;

        public BindingDockContent(ICTTSettings settings)
        {
            _Settings = settings;
            HasSettings = settings != null;
        }

        /// <summary>The model the window shows.</summary>
        public new object BindingContext { get; set; }

        /// <summary>Whether the size is restored from and saved to the settings.</summary>
        protected bool HasSettings { get; set; }

        protected virtual string SizeSettingKey
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Mono lays out no docked child of a form whose AutoSize is on: the children that fill
        /// the window are given its display area here, as Windows does.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (AutoSize && System.Type.GetType("Mono.Runtime") != null)
            {
                foreach (Control child in Controls)
                {
                    if (child.Dock == DockStyle.Fill)
                        child.Bounds = DisplayRectangle;
                }
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (HasSettings && _Settings[SizeSettingKey] is Size)
                Size = (Size)_Settings[SizeSettingKey];
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (HasSettings)
            {
                _Settings[SizeSettingKey] = Size;
                _Settings.Save();
            }
            base.OnFormClosed(e);
        }
    }
}
