using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Manning.MyPhotoAlbum;

namespace plcprogram
{
	/// <summary>
	/// The main window: the MDI container of the diagram windows (MainForm). File > New, Open and
	/// Update create them; the output panel shows their translation results and errors; the
	/// paste, DISP, DISPB and alarm buttons act on the active diagram.
	/// </summary>
	public class MainWindow : System.Windows.Forms.Form
	{
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarSubItem menuFile;
		private DevExpress.XtraBars.BarButtonItem menuNew;
		private DevExpress.XtraBars.BarButtonItem menuOpen;
		private DevExpress.XtraBars.BarButtonItem menuUpdate;
		private DevExpress.XtraBars.BarSubItem menufun;
		public DevExpress.XtraBars.BarButtonItem tbpaste;
		public DevExpress.XtraBars.BarButtonItem popdisp;
		public DevExpress.XtraBars.BarButtonItem popdispb;
		public DevExpress.XtraBars.BarButtonItem alarmButton;
		public DevExpress.XtraBars.Docking.DockPanel dockPanel1;
		public System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// The diagram windows' state box: "1" after a copy, "2" after a paste, "3" to "5" for the
		/// undo state, "" when a diagram closes.
		/// </summary>
		public System.Windows.Forms.TextBox text;
		private CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// The diagram whose activation MdiChildActivate told last.
		/// </summary>
		private Form activeChild;
		/// <summary>
		/// The Function menu: each entry's name (its caption's key) and the wrapper of MainForm
		/// that it calls on the active diagram, in the order of MainForm's own, hidden menufun.
		/// DISP and DISPB have their buttons.
		/// </summary>
		private static readonly (string name, Action<MainForm> click)[] functions = {
			("menuend1", f => f.Clickmenuend1()), ("menuend2", f => f.Clickmenuend2()),
			("menutmr", f => f.Clickmenutmr()), ("menudec", f => f.Clickmenudec()),
			("menuctr", f => f.Clickmenuctr()), ("menurot", f => f.Clickmenurot()),
			("menucod", f => f.Clickmenucod()), ("menumove", f => f.Clickmenumove()),
			("menucom", f => f.Clickmenucom()), ("menujmp", f => f.Clickmenujmp()),
			("menupari", f => f.Clickmenupari()), ("menumwrt", f => f.Clickmenumwrt()),
			("menudcnv", f => f.Clickmenudcnv()), ("menucomp", f => f.Clickmenucomp()),
			("menucoin", f => f.Clickmenucoin()), ("menudsch", f => f.Clickmenudsch()),
			("menuxmov", f => f.Clickmenuxmov()), ("menuadd", f => f.Clickmenuadd()),
			("menusub", f => f.Clickmenusub()), ("menumul", f => f.Clickmenumul()),
			("menudiv", f => f.Clickmenudiv()), ("menunume", f => f.Clickmenunume()) };

		public MainWindow()
		{
			if (CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.menuFile = new DevExpress.XtraBars.BarSubItem();
			this.menuNew = new DevExpress.XtraBars.BarButtonItem();
			this.menuOpen = new DevExpress.XtraBars.BarButtonItem();
			this.menuUpdate = new DevExpress.XtraBars.BarButtonItem();
			this.menufun = new DevExpress.XtraBars.BarSubItem();
			this.tbpaste = new DevExpress.XtraBars.BarButtonItem();
			this.popdisp = new DevExpress.XtraBars.BarButtonItem();
			this.popdispb = new DevExpress.XtraBars.BarButtonItem();
			this.alarmButton = new DevExpress.XtraBars.BarButtonItem();
			this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.text = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.dockPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1, this.bar2 });
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.menuFile, this.menuNew, this.menuOpen, this.menuUpdate,
			this.tbpaste, this.popdisp, this.popdispb, this.alarmButton, this.menufun});
			this.barManager1.MainMenu = this.bar1;
			// 
			// bar1: the main menu, into which the active diagram's menu merges
			// 
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuFile),
			new DevExpress.XtraBars.LinkPersistInfo(this.menufun)});
			this.menuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuNew),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuOpen),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuUpdate)});
			this.menuFile.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
			resources.ApplyResources(this.menuFile, "menuFile", ci);
			resources.ApplyResources(this.menuNew, "menuNew", ci);
			this.menuNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
			this.menuNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNew_ItemClick);
			resources.ApplyResources(this.menuOpen, "menuOpen", ci);
			this.menuOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
			this.menuOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpen_ItemClick);
			resources.ApplyResources(this.menuUpdate, "menuUpdate", ci);
			this.menuUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuUpdate_ItemClick);
			resources.ApplyResources(this.menufun, "menufun", ci);
			foreach (var function in functions)
			{
				DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
				resources.ApplyResources(item, function.name, ci);
				item.Name = function.name;
				item.ItemClick += delegate
				{
					MainForm form = this.ActiveMdiChild as MainForm;
					if (form != null) function.click(form);
				};
				this.barManager1.Items.Add(item);
				this.menufun.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));
			}
			// 
			// bar2: the buttons handed to each diagram window
			// 
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.tbpaste),
			new DevExpress.XtraBars.LinkPersistInfo(this.popdisp),
			new DevExpress.XtraBars.LinkPersistInfo(this.popdispb),
			new DevExpress.XtraBars.LinkPersistInfo(this.alarmButton)});
			resources.ApplyResources(this.tbpaste, "tbpaste", ci);
			this.tbpaste.Enabled = false;
			this.tbpaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbpaste_ItemClick);
			resources.ApplyResources(this.popdisp, "popdisp", ci);
			this.popdisp.Enabled = false;
			this.popdisp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popdisp_ItemClick);
			resources.ApplyResources(this.popdispb, "popdispb", ci);
			this.popdispb.Enabled = false;
			this.popdispb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popdispb_ItemClick);
			resources.ApplyResources(this.alarmButton, "alarmButton", ci);
			this.alarmButton.Enabled = false;
			this.alarmButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.alarmButton_ItemClick);
			// 
			// dockPanel1: the output panel
			// 
			this.dockPanel1.Controls.Add(this.textBox1);
			this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			resources.ApplyResources(this.dockPanel1, "dockPanel1", ci);
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// text: the state box, not shown
			// 
			this.text.Visible = false;
			this.text.TextChanged += new System.EventHandler(this.text_TextChanged);
			// 
			// MainWindow
			// 
			resources.ApplyResources(this, "$this", ci);
			this.Controls.Add(this.dockPanel1);
			this.Controls.Add(this.text);
			this.IsMdiContainer = true;
			this.MdiChildActivate += new System.EventHandler(this.MainWindow_MdiChildActivate);
			foreach (Control control in this.Controls)
				if (control is MdiClient) control.Layout += new LayoutEventHandler(this.mdiClient_Layout);
			this.Name = "MainWindow";
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.dockPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Opens a diagram window for fileName. ctype is the model; cver the version string,
		/// "…@model" for an update, whose file holds no model and version strings.
		/// </summary>
		public MainForm OpenDiagram(string fileName, string ctype, string cver, bool update)
		{
			MainForm form = new MainForm(textBox1, fileName, this.MdiChildren.Length, tbpaste, dockPanel1, text,
				ctype, cver, popdisp, popdispb, update, alarmButton);
			form.MdiParent = this;
			form.Show();
			return form;
		}

		private void menuNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CreateFileDialog dlg = new CreateFileDialog();
			if (dlg.ShowDialog() == DialogResult.OK && dlg.tbox_fileName.Text != "" && dlg.lbox_cncType.SelectedItem != null)
			{
				string fileName = dlg.tbox_fileName.Text;
				if (!fileName.EndsWith(".ldd", StringComparison.OrdinalIgnoreCase))
				{
					fileName += ".ldd";
				}
				string ctype = dlg.lbox_cncType.SelectedItem.ToString();
				OpenDiagram(fileName, ctype, ctype, false);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// The model and version strings at the head of the file decide the translator and the
		/// address ranges, so they are read before the window is made.
		/// </summary>
		private void menuOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string fileName = ChooseLdd();
			if (fileName != null)
			{
				string ctype, cver;
				using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
				{
					ctype = r.ReadString();
					cver = r.ReadString();
				}
				OpenDiagram(fileName, ctype, cver, false);
			}
		}

		/// <summary>
		/// A file of an earlier version holds no model and version strings: the model is chosen in
		/// UpdateFileDialog and handed over after '@'.
		/// </summary>
		private void menuUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string fileName = ChooseLdd();
			if (fileName != null)
			{
				UpdateFileDialog dlg = new UpdateFileDialog();
				dlg.tbox_fileName.Text = fileName;
				if (dlg.ShowDialog() == DialogResult.OK && dlg.lbox_cncType.SelectedItem != null)
				{
					string ctype = dlg.lbox_cncType.SelectedItem.ToString();
					OpenDiagram(fileName, ctype, ctype + "@" + ctype, true);
				}
				dlg.Dispose();
			}
		}

		private string ChooseLdd()
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "LDD files(*.ldd)|*.ldd|All files|*.*";
			openFileDialog1.InitialDirectory = PhotoAlbum.DefaultDir;
			string fileName = null;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				fileName = openFileDialog1.FileName;
			}
			openFileDialog1.Dispose();
			return fileName;
		}

		/// <summary>
		/// Under Mono a diagram window raises Activated, and the main window MdiChildActivate,
		/// only when the diagram is shown or clicked; after Ctrl+Tab or when another diagram
		/// closes, the MDI area only lays out again. The change is told then.
		/// </summary>
		private void mdiClient_Layout(object sender, LayoutEventArgs e)
		{
			if (this.ActiveMdiChild != activeChild) OnMdiChildActivate(EventArgs.Empty);
		}

		/// <summary>
		/// The newly active diagram sets the DISP, DISPB and alarm buttons and the state box.
		/// </summary>
		private void MainWindow_MdiChildActivate(object sender, EventArgs e)
		{
			activeChild = this.ActiveMdiChild;
			MainForm form = activeChild as MainForm;
			if (form != null) form.ClickActivated();
		}

		private void tbpaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MainForm form = this.ActiveMdiChild as MainForm;
			if (form != null) form.ClickBarPaste();
		}

		private void popdisp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MainForm form = this.ActiveMdiChild as MainForm;
			if (form != null) form.Clickmenudisp();
		}

		private void popdispb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MainForm form = this.ActiveMdiChild as MainForm;
			if (form != null) form.Clickmenudispb();
		}

		private void alarmButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MainForm form = this.ActiveMdiChild as MainForm;
			if (form != null) form.ClickAlarmessage();
		}

		/// <summary>
		/// Paste is offered once a diagram has copied ("1") and stays after a paste ("2"); a
		/// closing diagram ("") withdraws it. The undo states leave it as it is.
		/// </summary>
		private void text_TextChanged(object sender, System.EventArgs e)
		{
			if (text.Text == "1" || text.Text == "2")
			{
				tbpaste.Enabled = true;
			}
			else if (text.Text == "")
			{
				tbpaste.Enabled = false;
			}
		}
	}
}
