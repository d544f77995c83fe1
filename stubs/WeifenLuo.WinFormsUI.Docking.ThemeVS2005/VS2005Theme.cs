// Stands in for DockPanelSuite's VS2005 theme package (ThemeVS2005, not served): DockPanelSuite 3
// shows no content until a theme is set. This is the plainest theme: panes, auto-hide windows,
// splitters and drag outlines work; tabs and captions draw nothing.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Assigns one shared factory to each of the eleven extender slots it sets, so panes, auto-hide
    /// windows, splitters and dock windows come from the library's base classes, while tab strips
    /// and captions measure zero height and draw nothing, unlike the real VS2005 theme, which draws
    /// tabs and captions.
    /// </summary>
    public class VS2005Theme : ThemeBase
    {
        public VS2005Theme()
        {
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneStripFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
        }

        private class Factory : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new Strip(panel);
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new SplitterBase();
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new Window(dockPanel, dockState);
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new Caption(pane);
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new PaneStrip(pane);
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
            public DockOutlineBase CreateDockOutline() => new Outline();
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new Indicator();
            public DockPanel.IPanelIndicator CreatePanelIndicator(System.Windows.Forms.DockStyle style, ThemeBase theme) => new Indicator();
        }

        private class Strip : AutoHideStripBase
        {
            public Strip(DockPanel panel) : base(panel) { }
            protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;
            protected override IDockContent HitTest(Point point) => null;
            protected override int MeasureHeight() => 0;
        }

        private class Window : DockWindow
        {
            public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }
            protected override int MeasureHeight() => 0;
        }

        private class PaneStrip : DockPaneStripBase
        {
            public PaneStrip(DockPane pane) : base(pane) { }
            public override GraphicsPath GetOutline(int index) => new GraphicsPath();
            protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;
            protected override void EnsureTabVisible(IDockContent content) { }
            protected override int HitTest(Point point) => -1;
            protected override int MeasureHeight() => 0;
        }

        private class Indicator : System.Windows.Forms.Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator, DockPanel.IHitTest
        {
            public GraphicsPath DisplayingGraphicsPath { get; } = new GraphicsPath();
            public System.Windows.Forms.DockStyle Status { get; set; }
            /// <summary>
            /// Drop indicators here never report a side, unlike the real theme's indicators, which
            /// return the side under the pointer.
            /// </summary>
            public System.Windows.Forms.DockStyle HitTest(Point pt) => System.Windows.Forms.DockStyle.None;
        }

        private class Outline : DockOutlineBase
        {
            protected override void OnShow() { }
            protected override void OnClose() { }
        }
    }
}
