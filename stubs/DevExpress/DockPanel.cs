// Stand-in for the dock panel of the DevExpress.XtraBars docking library, which no registry here
// serves; written from how MainForm and the main window call it, with only the members they use.
// It is a panel that holds the main window's output text box; Visibility shows or hides it.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
	public class DockPanel : Panel
	{
		public DockVisibility Visibility
		{
			get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; }
			set { Visible = value == DockVisibility.Visible; }
		}
	}

	public enum DockVisibility
	{
		Visible,
		Hidden
	}
}
