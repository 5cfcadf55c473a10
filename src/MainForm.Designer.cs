using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Resources;
using DevExpress.XtraBars;
using System.Collections.Generic;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bar item Ids reach 78; raise MaxItemId (79) when adding items.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.popundo = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.popcut = new System.Windows.Forms.MenuItem();
            this.popDelete = new System.Windows.Forms.MenuItem();
            this.popelement = new System.Windows.Forms.MenuItem();
            this.popnode = new System.Windows.Forms.MenuItem();
            this.PopDeleteRow = new System.Windows.Forms.MenuItem();
            this.popcopy = new System.Windows.Forms.MenuItem();
            this.poppaste = new System.Windows.Forms.MenuItem();
            this.menuItem24 = new System.Windows.Forms.MenuItem();
            this.poprefresh = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.popinsert = new System.Windows.Forms.MenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.menuFile = new DevExpress.XtraBars.BarSubItem();
            this.menuItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.menuItem2open = new DevExpress.XtraBars.BarButtonItem();
            this.menuItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.menuItem3save = new DevExpress.XtraBars.BarButtonItem();
            this.menuSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.menuAddressTable = new DevExpress.XtraBars.BarButtonItem();
            this.Print = new DevExpress.XtraBars.BarButtonItem();
            this.PrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.PrintSelect = new DevExpress.XtraBars.BarSubItem();
            this.Printldd = new DevExpress.XtraBars.BarCheckItem();
            this.Printdef = new DevExpress.XtraBars.BarCheckItem();
            this.Component = new DevExpress.XtraBars.BarSubItem();
            this.OnComponent = new DevExpress.XtraBars.BarButtonItem();
            this.OffComponent = new DevExpress.XtraBars.BarButtonItem();
            this.Hline = new DevExpress.XtraBars.BarButtonItem();
            this.Vline = new DevExpress.XtraBars.BarButtonItem();
            this.Out1 = new DevExpress.XtraBars.BarButtonItem();
            this.Out = new DevExpress.XtraBars.BarButtonItem();
            this.Edit = new DevExpress.XtraBars.BarSubItem();
            this.retract = new DevExpress.XtraBars.BarButtonItem();
            this.cut = new DevExpress.XtraBars.BarButtonItem();
            this.copy = new DevExpress.XtraBars.BarButtonItem();
            this.paste = new DevExpress.XtraBars.BarButtonItem();
            this.delete = new DevExpress.XtraBars.BarSubItem();
            this.element = new DevExpress.XtraBars.BarButtonItem();
            this.node = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteRow = new DevExpress.XtraBars.BarButtonItem();
            this.insert = new DevExpress.XtraBars.BarButtonItem();
            this.check = new DevExpress.XtraBars.BarSubItem();
            this.ccheck = new DevExpress.XtraBars.BarButtonItem();
            this.lcheck = new DevExpress.XtraBars.BarButtonItem();
            this.checkbeg = new DevExpress.XtraBars.BarButtonItem();
            this.checkend = new DevExpress.XtraBars.BarButtonItem();
            this.AlarmessItem = new DevExpress.XtraBars.BarButtonItem();
            this.refresh = new DevExpress.XtraBars.BarButtonItem();
            this.translate = new DevExpress.XtraBars.BarButtonItem();
            this.menuSelect = new DevExpress.XtraBars.BarSubItem();
            this.menuSysSelectM = new DevExpress.XtraBars.BarCheckItem();
            this.menufun = new DevExpress.XtraBars.BarSubItem();
            this.menuend1 = new DevExpress.XtraBars.BarButtonItem();
            this.menuend2 = new DevExpress.XtraBars.BarButtonItem();
            this.menutmr = new DevExpress.XtraBars.BarButtonItem();
            this.menudec = new DevExpress.XtraBars.BarButtonItem();
            this.menuctr = new DevExpress.XtraBars.BarButtonItem();
            this.menurot = new DevExpress.XtraBars.BarButtonItem();
            this.menucod = new DevExpress.XtraBars.BarButtonItem();
            this.menumove = new DevExpress.XtraBars.BarButtonItem();
            this.menucom = new DevExpress.XtraBars.BarButtonItem();
            this.menujmp = new DevExpress.XtraBars.BarButtonItem();
            this.menupari = new DevExpress.XtraBars.BarButtonItem();
            this.menumwrt = new DevExpress.XtraBars.BarButtonItem();
            this.menudcnv = new DevExpress.XtraBars.BarButtonItem();
            this.menucomp = new DevExpress.XtraBars.BarButtonItem();
            this.menucoin = new DevExpress.XtraBars.BarButtonItem();
            this.menudsch = new DevExpress.XtraBars.BarButtonItem();
            this.menuxmov = new DevExpress.XtraBars.BarButtonItem();
            this.menuadd = new DevExpress.XtraBars.BarButtonItem();
            this.menusub = new DevExpress.XtraBars.BarButtonItem();
            this.menumul = new DevExpress.XtraBars.BarButtonItem();
            this.menudiv = new DevExpress.XtraBars.BarButtonItem();
            this.menunume = new DevExpress.XtraBars.BarButtonItem();
            this.menudisp = new DevExpress.XtraBars.BarButtonItem();
            this.menudispb = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.menuSysSelectT = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Silver;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "");
            this.imageList1.Images.SetKeyName(10, "");
            this.imageList1.Images.SetKeyName(11, "");
            this.imageList1.Images.SetKeyName(12, "");
            this.imageList1.Images.SetKeyName(13, "");
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList2, "imageList2", ci);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1", ci);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1", ci);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.popundo,
            this.menuItem2,
            this.popcut,
            this.popDelete,
            this.popcopy,
            this.poppaste,
            this.menuItem24,
            this.poprefresh,
            this.menuItem5,
            this.popinsert});
            resources.ApplyResources(this.contextMenu1, "contextMenu1", ci);
            // 
            // popundo
            // 
            resources.ApplyResources(this.popundo, "popundo", ci);
            this.popundo.Index = 0;
            this.popundo.Click += new System.EventHandler(this.popundo_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2", ci);
            this.menuItem2.Index = 1;
            // 
            // popcut
            // 
            resources.ApplyResources(this.popcut, "popcut", ci);
            this.popcut.Index = 2;
            this.popcut.Click += new System.EventHandler(this.popcut_Click);
            // 
            // popDelete
            // 
            resources.ApplyResources(this.popDelete, "popDelete", ci);
            this.popDelete.Index = 3;
            this.popDelete.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.popelement,
            this.popnode,
            this.PopDeleteRow});
            // 
            // popelement
            // 
            resources.ApplyResources(this.popelement, "popelement", ci);
            this.popelement.Index = 0;
            this.popelement.Click += new System.EventHandler(this.popelement_Click);
            // 
            // popnode
            // 
            resources.ApplyResources(this.popnode, "popnode", ci);
            this.popnode.Index = 1;
            this.popnode.Click += new System.EventHandler(this.popnode_Click);
            // 
            // PopDeleteRow
            // 
            resources.ApplyResources(this.PopDeleteRow, "PopDeleteRow", ci);
            this.PopDeleteRow.Index = 2;
            this.PopDeleteRow.Click += new System.EventHandler(this.PopDeleteRow_Click);
            // 
            // popcopy
            // 
            resources.ApplyResources(this.popcopy, "popcopy", ci);
            this.popcopy.Index = 4;
            this.popcopy.Click += new System.EventHandler(this.popcopy_Click);
            // 
            // poppaste
            // 
            resources.ApplyResources(this.poppaste, "poppaste", ci);
            this.poppaste.Index = 5;
            this.poppaste.Click += new System.EventHandler(this.poppaste_Click);
            // 
            // menuItem24
            // 
            resources.ApplyResources(this.menuItem24, "menuItem24", ci);
            this.menuItem24.Index = 6;
            // 
            // poprefresh
            // 
            resources.ApplyResources(this.poprefresh, "poprefresh", ci);
            this.poprefresh.Index = 7;
            this.poprefresh.Click += new System.EventHandler(this.poprefresh_Click);
            // 
            // menuItem5
            // 
            resources.ApplyResources(this.menuItem5, "menuItem5", ci);
            this.menuItem5.Index = 8;
            // 
            // popinsert
            // 
            resources.ApplyResources(this.popinsert, "popinsert", ci);
            this.popinsert.Index = 9;
            this.popinsert.Click += new System.EventHandler(this.popinsert_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AccessibleDescription = null;
            this.printPreviewDialog1.AccessibleName = null;
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1", ci);
            this.printPreviewDialog1.BackgroundImage = null;
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Font = null;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // textBox1
            // 
            this.textBox1.AccessibleDescription = null;
            this.textBox1.AccessibleName = null;
            resources.ApplyResources(this.textBox1, "textBox1", ci);
            this.textBox1.BackgroundImage = null;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = null;
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuFile,
            this.menuItem1,
            this.menuItem2open,
            this.menuItem4,
            this.menuItem3save,
            this.menuSaveAs,
            this.menuAddressTable,
            this.Print,
            this.PrintPreview,
            this.barButtonItem9,
            this.Component,
            this.OnComponent,
            this.OffComponent,
            this.Hline,
            this.Vline,
            this.Out1,
            this.Out,
            this.menufun,
            this.menuend1,
            this.menuend2,
            this.menutmr,
            this.menudec,
            this.menuctr,
            this.menurot,
            this.menucod,
            this.menumove,
            this.menucom,
            this.menujmp,
            this.menupari,
            this.menumwrt,
            this.menudcnv,
            this.menucomp,
            this.menucoin,
            this.menudsch,
            this.menuxmov,
            this.barButtonItem33,
            this.menuadd,
            this.menusub,
            this.menumul,
            this.menudiv,
            this.menunume,
            this.Edit,
            this.retract,
            this.cut,
            this.copy,
            this.paste,
            this.delete,
            this.element,
            this.node,
            this.insert,
            this.check,
            this.ccheck,
            this.lcheck,
            this.checkbeg,
            this.checkend,
            this.translate,
            this.menuSelect,
            this.menuSysSelectM,
            this.menuSysSelectT,
            this.PrintSelect,
            this.Printldd,
            this.Printdef,
            this.refresh,
            this.DeleteRow,
            this.menudisp,
            this.menudispb,
            this.barButtonItem1,
            this.AlarmessItem});
            this.barManager1.MainMenu = this.bar1;
            this.barManager1.MaxItemId = 79;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.Component),
            new DevExpress.XtraBars.LinkPersistInfo(this.Edit),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.menufun)});
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1", ci);
            // 
            // menuFile
            // 
            resources.ApplyResources(this.menuFile, "menuFile", ci);
            this.menuFile.Id = 0;
            this.menuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuItem2open),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuItem3save),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAddressTable, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.Print, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.PrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.PrintSelect)});
            this.menuFile.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
            this.menuFile.Name = "menuFile";
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1", ci);
            this.menuItem1.Id = 1;
            this.menuItem1.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.menuItem1.Name = "menuItem1";
            // 
            // menuItem2open
            // 
            resources.ApplyResources(this.menuItem2open, "menuItem2open", ci);
            this.menuItem2open.Id = 2;
            this.menuItem2open.MergeOrder = 1;
            this.menuItem2open.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.menuItem2open.Name = "menuItem2open";
            this.menuItem2open.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem2open_Click);
            // 
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4", ci);
            this.menuItem4.Id = 3;
            this.menuItem4.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q));
            this.menuItem4.MergeOrder = 2;
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem4_Click);
            // 
            // menuItem3save
            // 
            resources.ApplyResources(this.menuItem3save, "menuItem3save", ci);
            this.menuItem3save.Id = 4;
            this.menuItem3save.ImageIndex = 2;
            this.menuItem3save.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.menuItem3save.MergeOrder = 3;
            this.menuItem3save.Name = "menuItem3save";
            this.menuItem3save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem3save_Click);
            // 
            // menuSaveAs
            // 
            resources.ApplyResources(this.menuSaveAs, "menuSaveAs", ci);
            this.menuSaveAs.Id = 5;
            this.menuSaveAs.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.menuSaveAs.MergeOrder = 4;
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSaveAs_Click);
            // 
            // menuAddressTable
            // 
            resources.ApplyResources(this.menuAddressTable, "menuAddressTable", ci);
            this.menuAddressTable.Id = 6;
            this.menuAddressTable.MergeOrder = 6;
            this.menuAddressTable.Name = "menuAddressTable";
            this.menuAddressTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAddressTable_Click);
            // 
            // Print
            // 
            resources.ApplyResources(this.Print, "Print", ci);
            this.Print.Id = 7;
            this.Print.ImageIndex = 6;
            this.Print.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F12);
            this.Print.MergeOrder = 8;
            this.Print.Name = "Print";
            this.Print.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Print_Click);
            // 
            // PrintPreview
            // 
            resources.ApplyResources(this.PrintPreview, "PrintPreview", ci);
            this.PrintPreview.Id = 8;
            this.PrintPreview.ImageIndex = 11;
            this.PrintPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F11);
            this.PrintPreview.MergeOrder = 9;
            this.PrintPreview.Name = "PrintPreview";
            this.PrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintPreview_Click);
            // 
            // PrintSelect
            // 
            resources.ApplyResources(this.PrintSelect, "PrintSelect", ci);
            this.PrintSelect.Id = 69;
            this.PrintSelect.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.Printldd),
            new DevExpress.XtraBars.LinkPersistInfo(this.Printdef)});
            this.PrintSelect.MergeOrder = 10;
            this.PrintSelect.Name = "PrintSelect";
            // 
            // Printldd
            // 
            resources.ApplyResources(this.Printldd, "Printldd", ci);
            this.Printldd.Checked = true;
            this.Printldd.Id = 70;
            this.Printldd.Name = "Printldd";
            this.Printldd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Printldd_ItemClick);
            // 
            // Printdef
            // 
            resources.ApplyResources(this.Printdef, "Printdef", ci);
            this.Printdef.Id = 71;
            this.Printdef.Name = "Printdef";
            this.Printdef.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Printdef_ItemClick);
            // 
            // Component
            // 
            resources.ApplyResources(this.Component, "Component", ci);
            this.Component.Id = 10;
            this.Component.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.OnComponent),
            new DevExpress.XtraBars.LinkPersistInfo(this.OffComponent),
            new DevExpress.XtraBars.LinkPersistInfo(this.Hline),
            new DevExpress.XtraBars.LinkPersistInfo(this.Vline),
            new DevExpress.XtraBars.LinkPersistInfo(this.Out1),
            new DevExpress.XtraBars.LinkPersistInfo(this.Out)});
            this.Component.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.Component.Name = "Component";
            // 
            // OnComponent
            // 
            resources.ApplyResources(this.OnComponent, "OnComponent", ci);
            this.OnComponent.Id = 11;
            this.OnComponent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.OnComponent.Name = "OnComponent";
            this.OnComponent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnComponent_Click);
            // 
            // OffComponent
            // 
            resources.ApplyResources(this.OffComponent, "OffComponent", ci);
            this.OffComponent.Id = 12;
            this.OffComponent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.OffComponent.Name = "OffComponent";
            this.OffComponent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OffComponent_Click);
            // 
            // Hline
            // 
            resources.ApplyResources(this.Hline, "Hline", ci);
            this.Hline.Id = 13;
            this.Hline.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            this.Hline.Name = "Hline";
            this.Hline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Hline_Click);
            // 
            // Vline
            // 
            resources.ApplyResources(this.Vline, "Vline", ci);
            this.Vline.Id = 14;
            this.Vline.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.Vline.Name = "Vline";
            this.Vline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Vline_Click);
            // 
            // Out1
            // 
            resources.ApplyResources(this.Out1, "Out1", ci);
            this.Out1.Id = 15;
            this.Out1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.Out1.Name = "Out1";
            this.Out1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Out1_Click);
            // 
            // Out
            // 
            resources.ApplyResources(this.Out, "Out", ci);
            this.Out.Id = 16;
            this.Out.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.Out.Name = "Out";
            this.Out.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Out_Click);
            // 
            // Edit
            // 
            resources.ApplyResources(this.Edit, "Edit", ci);
            this.Edit.Id = 44;
            this.Edit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.retract),
            new DevExpress.XtraBars.LinkPersistInfo(this.cut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.paste),
            new DevExpress.XtraBars.LinkPersistInfo(this.delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.insert),
            new DevExpress.XtraBars.LinkPersistInfo(this.check, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.AlarmessItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.refresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.translate, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.Edit.MergeOrder = 1;
            this.Edit.Name = "Edit";
            // 
            // retract
            // 
            resources.ApplyResources(this.retract, "retract", ci);
            this.retract.Enabled = false;
            this.retract.Id = 45;
            this.retract.ImageIndex = 8;
            this.retract.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U));
            this.retract.Name = "retract";
            this.retract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.retract_Click);
            // 
            // cut
            // 
            resources.ApplyResources(this.cut, "cut", ci);
            this.cut.Id = 46;
            this.cut.ImageIndex = 3;
            this.cut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T));
            this.cut.Name = "cut";
            this.cut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cut_Click);
            // 
            // copy
            // 
            resources.ApplyResources(this.copy, "copy", ci);
            this.copy.Id = 47;
            this.copy.ImageIndex = 5;
            this.copy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.copy.Name = "copy";
            this.copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copy_Click);
            // 
            // paste
            // 
            resources.ApplyResources(this.paste, "paste", ci);
            this.paste.Enabled = false;
            this.paste.Id = 48;
            this.paste.ImageIndex = 4;
            this.paste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.paste.Name = "paste";
            this.paste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.paste_Click);
            // 
            // delete
            // 
            resources.ApplyResources(this.delete, "delete", ci);
            this.delete.Id = 52;
            this.delete.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.element),
            new DevExpress.XtraBars.LinkPersistInfo(this.node),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeleteRow)});
            this.delete.Name = "delete";
            // 
            // element
            // 
            resources.ApplyResources(this.element, "element", ci);
            this.element.Id = 53;
            this.element.Name = "element";
            this.element.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.element_Click);
            // 
            // node
            // 
            resources.ApplyResources(this.node, "node", ci);
            this.node.Id = 54;
            this.node.Name = "node";
            this.node.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.node_Click);
            // 
            // DeleteRow
            // 
            resources.ApplyResources(this.DeleteRow, "DeleteRow", ci);
            this.DeleteRow.Enabled = false;
            this.DeleteRow.Id = 74;
            this.DeleteRow.Name = "DeleteRow";
            this.DeleteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteRow_ItemClick);
            // 
            // insert
            // 
            resources.ApplyResources(this.insert, "insert", ci);
            this.insert.Id = 55;
            this.insert.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I));
            this.insert.Name = "insert";
            this.insert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insert_Click);
            // 
            // check
            // 
            resources.ApplyResources(this.check, "check", ci);
            this.check.Id = 56;
            this.check.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ccheck),
            new DevExpress.XtraBars.LinkPersistInfo(this.lcheck),
            new DevExpress.XtraBars.LinkPersistInfo(this.checkbeg, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.checkend)});
            this.check.Name = "check";
            // 
            // ccheck
            // 
            resources.ApplyResources(this.ccheck, "ccheck", ci);
            this.ccheck.Id = 57;
            this.ccheck.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
            this.ccheck.Name = "ccheck";
            this.ccheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem2_Click);
            // 
            // lcheck
            // 
            resources.ApplyResources(this.lcheck, "lcheck", ci);
            this.lcheck.Id = 58;
            this.lcheck.Name = "lcheck";
            this.lcheck.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.lcheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lcheck_Click);
            // 
            // checkbeg
            // 
            resources.ApplyResources(this.checkbeg, "checkbeg", ci);
            this.checkbeg.Id = 59;
            this.checkbeg.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Home);
            this.checkbeg.Name = "checkbeg";
            this.checkbeg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem8_Click);
            // 
            // checkend
            // 
            resources.ApplyResources(this.checkend, "checkend", ci);
            this.checkend.Id = 60;
            this.checkend.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.End);
            this.checkend.Name = "checkend";
            this.checkend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkend_Click);
            // 
            // AlarmessItem
            // 
            resources.ApplyResources(this.AlarmessItem, "AlarmessItem", ci);
            this.AlarmessItem.Id = 78;
            this.AlarmessItem.Name = "AlarmessItem";
            this.AlarmessItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AlarmessItem_ItemClick);

            // 
            // refresh
            // 
            resources.ApplyResources(this.refresh, "refresh", ci);
            this.refresh.Id = 73;
            this.refresh.ImageIndex = 13;
            this.refresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.refresh.Name = "refresh";
            this.refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refresh_ItemClick);
            // 
            // translate
            // 
            resources.ApplyResources(this.translate, "translate", ci);
            this.translate.Id = 61;
            this.translate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.translate.Name = "translate";
            this.translate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.translate_Click);
            // 
            // menuSelect
            // 
            resources.ApplyResources(this.menuSelect, "menuSelect", ci);
            this.menuSelect.Id = 66;
            this.menuSelect.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSysSelectM)});
            this.menuSelect.MergeOrder = 2;
            this.menuSelect.Name = "menuSelect";
            // 
            // menuSysSelectM
            // 
            resources.ApplyResources(this.menuSysSelectM, "menuSysSelectM", ci);
            this.menuSysSelectM.Id = 67;
            this.menuSysSelectM.Name = "menuSysSelectM";
            this.menuSysSelectM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSysSelectM_ItemClick);
            // 
            // menufun
            // 
            resources.ApplyResources(this.menufun, "menufun", ci);
            this.menufun.Id = 20;
            this.menufun.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuend1),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuend2),
            new DevExpress.XtraBars.LinkPersistInfo(this.menutmr),
            new DevExpress.XtraBars.LinkPersistInfo(this.menudec),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuctr),
            new DevExpress.XtraBars.LinkPersistInfo(this.menurot),
            new DevExpress.XtraBars.LinkPersistInfo(this.menucod),
            new DevExpress.XtraBars.LinkPersistInfo(this.menumove),
            new DevExpress.XtraBars.LinkPersistInfo(this.menucom),
            new DevExpress.XtraBars.LinkPersistInfo(this.menujmp),
            new DevExpress.XtraBars.LinkPersistInfo(this.menupari),
            new DevExpress.XtraBars.LinkPersistInfo(this.menumwrt),
            new DevExpress.XtraBars.LinkPersistInfo(this.menudcnv),
            new DevExpress.XtraBars.LinkPersistInfo(this.menucomp),
            new DevExpress.XtraBars.LinkPersistInfo(this.menucoin),
            new DevExpress.XtraBars.LinkPersistInfo(this.menudsch),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuxmov),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuadd),
            new DevExpress.XtraBars.LinkPersistInfo(this.menusub),
            new DevExpress.XtraBars.LinkPersistInfo(this.menumul),
            new DevExpress.XtraBars.LinkPersistInfo(this.menudiv),
            new DevExpress.XtraBars.LinkPersistInfo(this.menunume),
            new DevExpress.XtraBars.LinkPersistInfo(this.menudisp),
            new DevExpress.XtraBars.LinkPersistInfo(this.menudispb)});
            this.menufun.Name = "menufun";
            this.menufun.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // menuend1
            // 
            resources.ApplyResources(this.menuend1, "menuend1", ci);
            this.menuend1.Id = 21;
            this.menuend1.Name = "menuend1";
            this.menuend1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuend1_Click);
            // 
            // menuend2
            // 
            resources.ApplyResources(this.menuend2, "menuend2", ci);
            this.menuend2.Id = 22;
            this.menuend2.Name = "menuend2";
            this.menuend2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuend2_Click);
            // 
            // menutmr
            // 
            resources.ApplyResources(this.menutmr, "menutmr", ci);
            this.menutmr.Id = 23;
            this.menutmr.Name = "menutmr";
            this.menutmr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menutmr_Click);
            // 
            // menudec
            // 
            resources.ApplyResources(this.menudec, "menudec", ci);
            this.menudec.Id = 24;
            this.menudec.Name = "menudec";
            this.menudec.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menudec_Click);
            // 
            // menuctr
            // 
            resources.ApplyResources(this.menuctr, "menuctr", ci);
            this.menuctr.Id = 25;
            this.menuctr.Name = "menuctr";
            this.menuctr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuctr_Click);
            // 
            // menurot
            // 
            resources.ApplyResources(this.menurot, "menurot", ci);
            this.menurot.Id = 26;
            this.menurot.Name = "menurot";
            this.menurot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menurot_Click);
            // 
            // menucod
            // 
            resources.ApplyResources(this.menucod, "menucod", ci);
            this.menucod.Id = 27;
            this.menucod.Name = "menucod";
            this.menucod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menucod_Click);
            // 
            // menumove
            // 
            resources.ApplyResources(this.menumove, "menumove", ci);
            this.menumove.Id = 28;
            this.menumove.Name = "menumove";
            this.menumove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menumove_Click);
            // 
            // menucom
            // 
            resources.ApplyResources(this.menucom, "menucom", ci);
            this.menucom.Id = 29;
            this.menucom.Name = "menucom";
            this.menucom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menucom_Click);
            // 
            // menujmp
            // 
            resources.ApplyResources(this.menujmp, "menujmp", ci);
            this.menujmp.Id = 30;
            this.menujmp.Name = "menujmp";
            this.menujmp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menujmp_Click);
            // 
            // menupari
            // 
            resources.ApplyResources(this.menupari, "menupari", ci);
            this.menupari.Id = 31;
            this.menupari.Name = "menupari";
            this.menupari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menupari_Click);
            // 
            // menumwrt
            // 
            resources.ApplyResources(this.menumwrt, "menumwrt", ci);
            this.menumwrt.Id = 32;
            this.menumwrt.Name = "menumwrt";
            this.menumwrt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menumwrt_Click);
            // 
            // menudcnv
            // 
            resources.ApplyResources(this.menudcnv, "menudcnv", ci);
            this.menudcnv.Id = 33;
            this.menudcnv.Name = "menudcnv";
            this.menudcnv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menudcnv_Click);
            // 
            // menucomp
            // 
            resources.ApplyResources(this.menucomp, "menucomp", ci);
            this.menucomp.Id = 34;
            this.menucomp.Name = "menucomp";
            this.menucomp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menucomp_Click);
            // 
            // menucoin
            // 
            resources.ApplyResources(this.menucoin, "menucoin", ci);
            this.menucoin.Id = 35;
            this.menucoin.Name = "menucoin";
            this.menucoin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menucoin_Click);
            // 
            // menudsch
            // 
            resources.ApplyResources(this.menudsch, "menudsch", ci);
            this.menudsch.Id = 36;
            this.menudsch.Name = "menudsch";
            this.menudsch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menudsch_Click);
            // 
            // menuxmov
            // 
            resources.ApplyResources(this.menuxmov, "menuxmov", ci);
            this.menuxmov.Id = 37;
            this.menuxmov.Name = "menuxmov";
            this.menuxmov.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuxmov_Click);
            // 
            // menuadd
            // 
            resources.ApplyResources(this.menuadd, "menuadd", ci);
            this.menuadd.Id = 39;
            this.menuadd.Name = "menuadd";
            this.menuadd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuadd_Click);
            // 
            // menusub
            // 
            resources.ApplyResources(this.menusub, "menusub", ci);
            this.menusub.Id = 40;
            this.menusub.Name = "menusub";
            this.menusub.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menusub_Click);
            // 
            // menumul
            // 
            resources.ApplyResources(this.menumul, "menumul", ci);
            this.menumul.Id = 41;
            this.menumul.Name = "menumul";
            this.menumul.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menumul_Click);
            // 
            // menudiv
            // 
            resources.ApplyResources(this.menudiv, "menudiv", ci);
            this.menudiv.Id = 42;
            this.menudiv.Name = "menudiv";
            this.menudiv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menudiv_Click);
            // 
            // menunume
            // 
            resources.ApplyResources(this.menunume, "menunume", ci);
            this.menunume.Id = 43;
            this.menunume.Name = "menunume";
            this.menunume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menunume_Click);
            // 
            // menudisp
            // 
            resources.ApplyResources(this.menudisp, "menudisp", ci);
            this.menudisp.Id = 75;
            this.menudisp.Name = "menudisp";
            this.menudisp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menudisp_Click);
            // 
            // menudispb
            // 
            resources.ApplyResources(this.menudispb, "menudispb", ci);
            this.menudispb.Id = 76;
            this.menudispb.Name = "menudispb";
            this.menudispb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menudispb_Click);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop", ci);
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom", ci);
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft", ci);
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight", ci);
            this.barDockControlRight.Font = null;
            // 
            // barButtonItem9
            // 
            resources.ApplyResources(this.barButtonItem9, "barButtonItem9", ci);
            this.barButtonItem9.Id = 9;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barButtonItem33
            // 
            resources.ApplyResources(this.barButtonItem33, "barButtonItem33", ci);
            this.barButtonItem33.Id = 38;
            this.barButtonItem33.Name = "barButtonItem33";
            // 
            // menuSysSelectT
            // 
            resources.ApplyResources(this.menuSysSelectT, "menuSysSelectT", ci);
            this.menuSysSelectT.Id = 68;
            this.menuSysSelectT.Name = "menuSysSelectT";
            this.menuSysSelectT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSysSelectT_ItemClick);
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1", ci);
            this.barButtonItem1.Id = 77;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete", ci)));
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError", ci)));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask", ci);
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank", ci)));
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType", ci)));
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder", ci)));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral", ci)));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders", ci)));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // MainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", ci);
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = null;
            this.ContextMenu = this.contextMenu1;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
