// Stands in for the LDC host program's base of the panes a module shows in its dock panel.
using WeifenLuo.WinFormsUI.Docking;

namespace VELVATEC.Roadsoft.Shared
{
    public class RSLDCBaseDockableForm : DockContent
    {
    }
}
