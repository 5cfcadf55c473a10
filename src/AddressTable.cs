/*
 * Lets the user edit slices of a caller-owned list of eight-column rows (ClassAddressTable, fields
 * C0 to C7), one tab per slice. On load, six local lists are filled with empty rows and then
 * copied from the shared list at fixed offsets (0, 32, 64, 80, 200, 240 and 594). On close, the
 * same ranges are copied back. A tab's grid is bound to its local list when that tab is selected
 * (the first tab on load). A custom paint pass writes each row's shared-list number in the row
 * header. Moving the current cell sets the caller's change flag and checks the length of the cell
 * just left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;

namespace plcprogram
{
	public class AddressTable : Form
	{
		/// <summary>
		/// Cell positions used by CellChange. The old pair is the cell being left, whose text is
		/// checked. The new pair is where the user moved, and it becomes the old pair after each
		/// check.
		/// </summary>
		private int newCurrentRow;
		private int newCurrentCol;
		private int oldCurrentRow;
		private int oldCurrentCol;
		/// <summary>
		/// The caller's list is stored by reference and indexed directly. The BUBBLE range reaches
		/// list[45+594] = list[639], so it needs at least 640 entries.
		/// </summary>
		private System.Collections.ArrayList list=new System.Collections.ArrayList();
		/// <summary>
		/// Cleared while CellChange moves the current cell back, so that this move is not validated
		/// again.
		/// </summary>
		private bool okToValidate;
		private string newText1;
		/// <summary>
		/// A point 4 pixels inside cell (0,0) of the last grid passed to SetDataGrid. TopRow
		/// hit-tests here to find the first visible row.
		/// </summary>
		private System.Drawing.Point pointInCell00;
		private TabControl tabControlDef;
		private TabPage PCMT;
		private TabPage MTPC;
		private TabPage NCPC;
		private TabPage PCNC;
		private TabPage RELAY;
		private TabPage BUBBLE;
		private MyDataGrid PCMTdataGrid;
		private MyDataGrid MTPCdataGrid;
		private MyDataGrid NCPCdataGrid;
		private MyDataGrid PCNCdataGrid;
		private MyDataGrid RELAYdataGrid;
		private MyDataGrid BUBBLEdataGrid;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// One local list per tab. Grids edit these copies, not the shared rows, until the form
		/// closes.
		/// </summary>
		private System.Collections.ArrayList PCMTList=new System.Collections.ArrayList();
		private System.Collections.ArrayList MTPCList=new System.Collections.ArrayList();
		private System.Collections.ArrayList NCPCList=new System.Collections.ArrayList();
		private System.Collections.ArrayList PCNCList=new System.Collections.ArrayList();
		private System.Collections.ArrayList RELAYList=new System.Collections.ArrayList();
		private System.Collections.ArrayList BUBBLEList=new System.Collections.ArrayList();
		
		/// <summary>
		/// The caller's one-element array is kept by reference, so setting element 0 is visible to
		/// the caller after the form closes.
		/// </summary>
		private bool[] AChange=new bool[1];


		ResourceManager manager = new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
		/// <summary>
		/// The culture is read once when the form is created. CellChange compares it with "zh-CN"
		/// to pick the message text.
		/// </summary>
		CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		
		public AddressTable(System.Collections.ArrayList CadList,bool[] CChange)
		{
			InitializeComponent();
			this.list=CadList;
			AChange=CChange;
			// The new position starts at -1. The old position keeps its default of 0, so the first
			// check reads cell (0,0).
			newCurrentRow=-1;
			newCurrentCol=-1;
			okToValidate=true;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressTable));
			this.tabControlDef = new System.Windows.Forms.TabControl();
			this.PCMT = new System.Windows.Forms.TabPage();
			this.PCMTdataGrid = new MyDataGrid();
			this.MTPC = new System.Windows.Forms.TabPage();
			this.MTPCdataGrid = new MyDataGrid();
			this.NCPC = new System.Windows.Forms.TabPage();
			this.NCPCdataGrid = new MyDataGrid();
			this.PCNC = new System.Windows.Forms.TabPage();
			this.PCNCdataGrid = new MyDataGrid();
			this.RELAY = new System.Windows.Forms.TabPage();
			this.RELAYdataGrid = new MyDataGrid();
			this.BUBBLE = new System.Windows.Forms.TabPage();
			this.BUBBLEdataGrid = new MyDataGrid();
			this.tabControlDef.SuspendLayout();
			this.PCMT.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PCMTdataGrid)).BeginInit();
			this.MTPC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MTPCdataGrid)).BeginInit();
			this.NCPC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NCPCdataGrid)).BeginInit();
			this.PCNC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PCNCdataGrid)).BeginInit();
			this.RELAY.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RELAYdataGrid)).BeginInit();
			this.BUBBLE.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BUBBLEdataGrid)).BeginInit();
			this.SuspendLayout();
			this.tabControlDef.Controls.AddRange(new System.Windows.Forms.Control[] {
																																								this.PCMT,
																																								this.MTPC,
																																								this.NCPC,
																																								this.PCNC,
																																								this.RELAY,
																																								this.BUBBLE});
			this.tabControlDef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlDef.Location = new System.Drawing.Point(0, 0);
			this.tabControlDef.Name = "tabControlDef";
			this.tabControlDef.SelectedIndex = 0;
			this.tabControlDef.Size = new System.Drawing.Size(568, 365);
			this.tabControlDef.TabIndex = 0;
			this.tabControlDef.SelectedIndexChanged += new System.EventHandler(this.tabControlDef_SelectedIndexChanged);
			// 
			// PCMT
			// 
			this.PCMT.Controls.AddRange(new System.Windows.Forms.Control[] {
																															 this.PCMTdataGrid});
			this.PCMT.Location = new System.Drawing.Point(4, 24);
			this.PCMT.Name = "PCMT";
			this.PCMT.Size = new System.Drawing.Size(560, 337);
			this.PCMT.TabIndex = 0;
			this.PCMT.Text = "PC→MT" ;
			// 
			// PCMTdataGrid
			// 
			this.PCMTdataGrid.CaptionVisible = false;
			this.PCMTdataGrid.DataMember = "";
			this.PCMTdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PCMTdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.PCMTdataGrid.Location = new System.Drawing.Point(0, 0);
			this.PCMTdataGrid.Name = "PCMTdataGrid";
			this.PCMTdataGrid.Size = new System.Drawing.Size(560, 337);
			this.PCMTdataGrid.TabIndex = 0;
			this.PCMTdataGrid.Paint += new PaintEventHandler(this.PCMTdataGrid_Paint);
			this.PCMTdataGrid.Scroll += new System.EventHandler(this.PCMTdataGrid_Scroll);
			this.PCMTdataGrid.CurrentCellChanged += new System.EventHandler(this.PCMTdataGrid_CurrentCellChanged);
			// 
			// MTPC
			// 
			this.MTPC.Controls.AddRange(new System.Windows.Forms.Control[] {
																															 this.MTPCdataGrid});
			this.MTPC.Location = new System.Drawing.Point(4, 24);
			this.MTPC.Name = "MTPC";
			this.MTPC.Size = new System.Drawing.Size(560, 337);
			this.MTPC.TabIndex = 1;
			this.MTPC.Text = "MT→PC";  
			// 
			// MTPCdataGrid
			// 
			this.MTPCdataGrid.CaptionVisible = false;
			this.MTPCdataGrid.DataMember = "";
			this.MTPCdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MTPCdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.MTPCdataGrid.Location = new System.Drawing.Point(0, 0);
			this.MTPCdataGrid.Name = "MTPCdataGrid";
			this.MTPCdataGrid.Size = new System.Drawing.Size(560, 337);
			this.MTPCdataGrid.TabIndex = 0;
			this.MTPCdataGrid.Paint += new PaintEventHandler(this.MTPCdataGrid_Paint);
			this.MTPCdataGrid.Scroll += new System.EventHandler(this.MTPCdataGrid_Scroll);
			this.MTPCdataGrid.CurrentCellChanged += new System.EventHandler(this.MTPCdataGrid_CurrentCellChanged);
			// 
			// NCPC
			// 
			this.NCPC.Controls.AddRange(new System.Windows.Forms.Control[] {
																															 this.NCPCdataGrid});
			this.NCPC.Location = new System.Drawing.Point(4, 24);
			this.NCPC.Name = "NCPC";
			this.NCPC.Size = new System.Drawing.Size(560, 337);
			this.NCPC.TabIndex = 2;
			this.NCPC.Text = "NC→PC";  
			// 
			// NCPCdataGrid
			// 
			this.NCPCdataGrid.CaptionVisible = false;
			this.NCPCdataGrid.DataMember = "";
			this.NCPCdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NCPCdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.NCPCdataGrid.Location = new System.Drawing.Point(0, 0);
			this.NCPCdataGrid.Name = "NCPCdataGrid";
			this.NCPCdataGrid.Size = new System.Drawing.Size(560, 337);
			this.NCPCdataGrid.TabIndex = 0;
			this.NCPCdataGrid.Paint += new PaintEventHandler(this.NCPCdataGrid_Paint);
			this.NCPCdataGrid.Scroll += new System.EventHandler(this.NCPCdataGrid_Scroll);
			this.NCPCdataGrid.CurrentCellChanged += new System.EventHandler(this.NCPCdataGrid_CurrentCellChanged);
			// 
			// PCNC
			// 
			this.PCNC.Controls.AddRange(new System.Windows.Forms.Control[] {
																															 this.PCNCdataGrid});
			this.PCNC.Location = new System.Drawing.Point(4, 24);
			this.PCNC.Name = "PCNC";
			this.PCNC.Size = new System.Drawing.Size(560, 337);
			this.PCNC.TabIndex = 3;
			this.PCNC.Text = "PC→NC";  
			// 
			// PCNCdataGrid
			// 
			this.PCNCdataGrid.CaptionVisible = false;
			this.PCNCdataGrid.DataMember = "";
			this.PCNCdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PCNCdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.PCNCdataGrid.Location = new System.Drawing.Point(0, 0);
			this.PCNCdataGrid.Name = "PCNCdataGrid";
			this.PCNCdataGrid.Size = new System.Drawing.Size(560, 337);
			this.PCNCdataGrid.TabIndex = 0;
			this.PCNCdataGrid.Paint += new PaintEventHandler(this.PCNCdataGrid_Paint);
			this.PCNCdataGrid.Scroll += new System.EventHandler(this.PCNCdataGrid_Scroll);
			this.PCNCdataGrid.CurrentCellChanged += new System.EventHandler(this.PCNCdataGrid_CurrentCellChanged);
			// 
			// RELAY
			// 
			this.RELAY.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.RELAYdataGrid});
			this.RELAY.Location = new System.Drawing.Point(4, 24);
			this.RELAY.Name = "RELAY";
			this.RELAY.Size = new System.Drawing.Size(560, 337);
			this.RELAY.TabIndex = 4;
			this.RELAY.Text = "RELAY";  
			// 
			// RELAYdataGrid
			// 
			this.RELAYdataGrid.CaptionVisible = false;
			this.RELAYdataGrid.DataMember = "";
			this.RELAYdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RELAYdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.RELAYdataGrid.Location = new System.Drawing.Point(0, 0);
			this.RELAYdataGrid.Name = "RELAYdataGrid";
			this.RELAYdataGrid.Size = new System.Drawing.Size(560, 337);
			this.RELAYdataGrid.TabIndex = 0;
			this.RELAYdataGrid.Paint += new PaintEventHandler(this.RELAYdataGrid_Paint);
			this.RELAYdataGrid.Scroll += new System.EventHandler(this.RELAYdataGrid_Scroll);
			this.RELAYdataGrid.CurrentCellChanged += new System.EventHandler(this.RELAYdataGrid_CurrentCellChanged);
			// 
			// BUBBLE
			// 
			this.BUBBLE.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	 this.BUBBLEdataGrid});
			this.BUBBLE.Location = new System.Drawing.Point(4, 24);
			this.BUBBLE.Name = "BUBBLE";
			this.BUBBLE.Size = new System.Drawing.Size(560, 337);
			this.BUBBLE.TabIndex = 5;
			this.BUBBLE.Text = "BUBBLE";  
			// 
			// BUBBLEdataGrid
			// 
			this.BUBBLEdataGrid.CaptionVisible = false;
			this.BUBBLEdataGrid.DataMember = "";
			this.BUBBLEdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BUBBLEdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.BUBBLEdataGrid.Location = new System.Drawing.Point(0, 0);
			this.BUBBLEdataGrid.Name = "BUBBLEdataGrid";
			this.BUBBLEdataGrid.Size = new System.Drawing.Size(560, 337);
			this.BUBBLEdataGrid.TabIndex = 0;
			this.BUBBLEdataGrid.Paint += new PaintEventHandler(this.BUBBLEdataGrid_Paint);
			this.BUBBLEdataGrid.Scroll += new System.EventHandler(this.BUBBLEdataGrid_Scroll);
			this.BUBBLEdataGrid.CurrentCellChanged += new System.EventHandler(this.BUBBLEdataGrid_CurrentCellChanged);
			// 
			// AddressTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(568, 365);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.tabControlDef});
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddressTable";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Define Address Table";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Closed += new System.EventHandler(this.AddressTable_Closed);
			this.tabControlDef.ResumeLayout(false);
			this.PCMT.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PCMTdataGrid)).EndInit();
			this.MTPC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MTPCdataGrid)).EndInit();
			this.NCPC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NCPCdataGrid)).EndInit();
			this.PCNC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PCNCdataGrid)).EndInit();
			this.RELAY.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RELAYdataGrid)).EndInit();
			this.BUBBLE.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BUBBLEdataGrid)).EndInit();
			this.ResumeLayout(false);

		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Initial must run before DataTran, because DataTran casts and overwrites entries that
			// must already exist in each local list.
			Initial(0,16,this.PCMTList);
			Initial(0,24,this.MTPCList);
			Initial(0,16,this.NCPCList);
			Initial(0,48,this.PCNCList);
			Initial(0,33,this.RELAYList);
			// BUBBLE is built in two parts. Rows 0 to 1 map to shared 240 to 241, and rows 2 to 45
			// map to shared 596 to 639.
			Initial(0,2,this.BUBBLEList);
			Initial(2,46,this.BUBBLEList);

			this.DataTran(0,16,	0, PCMTList);
			this.DataTran(0,24,	32, MTPCList);
			this.DataTran(0,16,	64, NCPCList);
			this.DataTran(0,48,	80, PCNCList);
			this.DataTran(0,33,	200,RELAYList);
			this.DataTran(0,2,	240,BUBBLEList);
			this.DataTran(2,46,594,BUBBLEList);

			// Only the first tab is bound here. The other grids are bound in
			// tabControlDef_SelectedIndexChanged.
			this.SetDataGrid(this.PCMTdataGrid,PCMTList);

		}

		/// <summary>
		/// Appends End minus Start empty rows; Start affects only the count. Calling (0,2) and then
		/// (2,46) gives 46 rows, indexed 0 to 45.
		/// </summary>
		public void Initial(int Start,int End,System.Collections.ArrayList CList)
		{
			for(int i=Start;i<End;i++)
			{
				ClassAddressTable x=new ClassAddressTable();
				x.C0="";
				x.C1="";
				x.C2="";
				x.C3="";
				x.C4="";
				x.C5="";
				x.C6="";
				x.C7="";
				CList.Add(x);
			}
		}
		/// <summary>
		/// Copies the eight fields of list[i+Rate] into the existing local row CList[i]. For
		/// example, PCNC with i=0 reads list[80]. The local row objects stay separate from the
		/// shared ones.
		/// </summary>
		public void DataTran(int Start,int End,int Rate,System.Collections.ArrayList CList)
		{
			for(int i=Start;i<End;i++)
			{
				ClassAddressTable x=(ClassAddressTable)list[i+Rate];
				ClassAddressTable x1=(ClassAddressTable)CList[i];
				x1.C0=x.C0;
				x1.C1=x.C1;
				x1.C2=x.C2;
				x1.C3=x.C3;
				x1.C4=x.C4;
				x1.C5=x.C5;
				x1.C6=x.C6;
				x1.C7=x.C7;
			}
		}
		/// <summary>
		/// Rebinds the grid and rebuilds its only table style on every call.
		/// </summary>
		public void SetDataGrid(MyDataGrid CdataGrid,System.Collections.ArrayList CList)
		{
			CdataGrid.SetDataBinding(CList,"");
			CdataGrid.ReadOnly=false;
			CdataGrid.TableStyles.Clear();
			
			DataGridTableStyle ts=new DataGridTableStyle();
			ts.RowHeaderWidth = 60;
			// The style applies only because this name matches the bound list's type name.
			ts.MappingName="ArrayList";

			// Columns are added from C7 down to C0, so the leftmost column is headed 7. Each
			// column is uppercase and limits typing to 8 characters.
			DataGridTextBoxColumn C7 = new DataGridTextBoxColumn();
			C7.MappingName ="C7";
			C7.HeaderText ="7";
			C7.Width = 55;				
			C7.NullText="0";						
			C7.ReadOnly=false;
			C7.TextBox.CharacterCasing=CharacterCasing.Upper;
			C7.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C7);

			DataGridTextBoxColumn C6 = new DataGridTextBoxColumn();
			C6.MappingName ="C6";
			C6.HeaderText ="6";
			C6.Width = 55;				
			C6.NullText="0";						
			C6.ReadOnly=false;
			C6.TextBox.CharacterCasing=CharacterCasing.Upper;
			C6.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C6);

			DataGridTextBoxColumn C5= new DataGridTextBoxColumn();
			C5.MappingName ="C5";
			C5.HeaderText ="5";
			C5.Width = 55;				
			C5.NullText="0";						
			C5.ReadOnly=false;
			C5.TextBox.CharacterCasing=CharacterCasing.Upper;
			C5.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C5);

			DataGridTextBoxColumn C4= new DataGridTextBoxColumn();
			C4.MappingName ="C4";
			C4.HeaderText ="4";
			C4.Width = 55;				
			C4.NullText="0";						
			C4.ReadOnly=false;
			C4.TextBox.CharacterCasing=CharacterCasing.Upper;
			C4.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C4);

			DataGridTextBoxColumn C3 = new DataGridTextBoxColumn();
			C3.MappingName ="C3";
			C3.HeaderText ="3";
			C3.Width = 55;				
			C3.NullText="0";						
			C3.ReadOnly=false;
			C3.TextBox.CharacterCasing=CharacterCasing.Upper;
			C3.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C3);

			DataGridTextBoxColumn C2 = new DataGridTextBoxColumn();
			C2.MappingName ="C2";
			C2.HeaderText ="2";
			C2.Width = 55;				
			C2.NullText="0";						
			C2.ReadOnly=false;
			C2.TextBox.CharacterCasing=CharacterCasing.Upper;
			C2.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C2);

			DataGridTextBoxColumn C1 = new DataGridTextBoxColumn();
			C1.MappingName ="C1";
			C1.HeaderText ="1";
			C1.Width = 55;				
			C1.NullText="0";						
			C1.ReadOnly=false;
			C1.TextBox.CharacterCasing=CharacterCasing.Upper;
			C1.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C1);

			DataGridTextBoxColumn C0 = new DataGridTextBoxColumn();
			C0.MappingName ="C0";
			C0.HeaderText ="0";
			C0.Width = 55;				
			C0.NullText="0";						
			C0.ReadOnly=false;
			C0.TextBox.CharacterCasing=CharacterCasing.Upper;
			C0.TextBox.MaxLength =8;
			ts.GridColumnStyles.Add(C0);

			ts.MappingName="ArrayList";
			ts.RowHeadersVisible = true;
			CdataGrid.TableStyles.Add(ts);	

			// This field is overwritten on every call, so it follows whichever grid was bound
			// last.
			pointInCell00=new System.Drawing.Point(CdataGrid.GetCellBounds(0, 0).X + 4, CdataGrid.GetCellBounds(0, 0).Y + 4);
	
		}

		/// <summary>
		/// The reverse of DataTran: writes CList[i] back into list[i+Rate], over the same ranges.
		/// </summary>
		public void DataCopy(int Start,int End,int Rate,System.Collections.ArrayList CList)
		{
			for(int i=Start;i<End;i++)
			{
				ClassAddressTable x=(ClassAddressTable)list[i+Rate];
				ClassAddressTable x1=(ClassAddressTable)CList[i];
				x.C0=x1.C0;
				x.C1=x1.C1;
				x.C2=x1.C2;
				x.C3=x1.C3;
				x.C4=x1.C4;
				x.C5=x1.C5;
				x.C6=x1.C6;
				x.C7=x1.C7;
			}
		}
		/// <summary>
		/// After scrolling, the fixed point inside the first cell lies over the top visible row, so
		/// the hit row is that row's index.
		/// </summary>
		public int TopRow(MyDataGrid CdataGrid)
		{
			System.Windows.Forms.DataGrid.HitTestInfo myHit;
			myHit = CdataGrid.HitTest(pointInCell00);
			return myHit.Row;
		}
		/// <summary>
		/// Draws a zero-padded, four-digit shared-list number at x=12 in each visible row header.
		/// </summary>
		public void DataGridPaint(MyDataGrid CdataGrid,PaintEventArgs e)
		{
			int rowNum = TopRow(CdataGrid);
			string  tempstring="";
			int rowHeight=CdataGrid.GetCellBounds(rowNum,0).Height+1;
			int rowTop=CdataGrid.GetCellBounds(rowNum,0).Top+2;
			CurrencyManager myCurrencyManager = (CurrencyManager)this.BindingContext[CdataGrid.DataSource,CdataGrid.DataMember];
			// Stops when the next row would pass the grid's bottom edge or when the bound rows run
			// out.
			while(rowTop<CdataGrid.Height-rowHeight && rowNum<myCurrencyManager.Count)
			{
				// Each grid's offset matches its DataTran offset. For example, MTPC row 3 is drawn
				// as 35.
				if(CdataGrid==PCMTdataGrid) 
				{					
					tempstring = String.Format("{0}",rowNum);
				}
				if(CdataGrid==MTPCdataGrid) 
				{					
					tempstring = String.Format("{0}",rowNum+32);
				}
				if(CdataGrid==NCPCdataGrid) 
				{					
					tempstring = String.Format("{0}",rowNum+64);
				}
				if(CdataGrid==PCNCdataGrid) 
				{					
					tempstring = String.Format("{0}",rowNum+80);
				}
				if(CdataGrid==RELAYdataGrid) 
				{					
					tempstring = String.Format("{0}",rowNum+200);
				}
				if(CdataGrid==BUBBLEdataGrid) 
				{					
					// BUBBLE rows 0 and 1 show 240 and 241. From row 2 on, the offset jumps to
					// 594, so row 2 shows 596.
					if((rowNum+240)<=241)
					tempstring = String.Format("{0}",rowNum+240);
					else 
					tempstring = String.Format("{0}",rowNum+594);
				}
				// Padding is chosen by range. For example, 35 is drawn as "0035" and 240 as
				// "0240". A number above 9999 matches no branch and is not drawn.
				if(int.Parse(tempstring)>=0 && int.Parse(tempstring)<=9)
				{e.Graphics.DrawString("000"+tempstring ,CdataGrid.Font,new SolidBrush(Color.Black),12,rowTop);}
				if(int.Parse(tempstring)>9 && int.Parse(tempstring)<=99)
				{e.Graphics.DrawString("00"+tempstring ,CdataGrid.Font,new SolidBrush(Color.Black),12,rowTop);}
				if(int.Parse(tempstring)>99 && int.Parse(tempstring)<=999)
				{e.Graphics.DrawString("0"+tempstring ,CdataGrid.Font,new SolidBrush(Color.Black),12,rowTop);}
				if(int.Parse(tempstring)>999 && int.Parse(tempstring)<=9999)
				{e.Graphics.DrawString(tempstring ,CdataGrid.Font,new SolidBrush(Color.Black),12,rowTop);}
				
				rowTop += rowHeight;
				rowNum++;
			}
		}
		public void CellChange(MyDataGrid CdataGrid)
		{
			newCurrentRow=CdataGrid.CurrentCell.RowNumber;
			newCurrentCol=CdataGrid.CurrentCell.ColumnNumber;		
			// The text of the cell just left is read from the grid, not from the list.
			string newText1 =CdataGrid[oldCurrentRow,oldCurrentCol].ToString(); 
			if(okToValidate && !IsValidValue(oldCurrentRow,oldCurrentCol,newText1))
			{
				// The zh-CN culture shows a fixed literal. Every other culture gets resource "7".
				if(ci.ToString()!="zh-CN") MessageBox.Show(manager.GetString("7"));
				else MessageBox.Show("字符数目超过5个!");
				okToValidate=false;
				// Moves the focus back to the rejected cell. The flag is cleared around this so
				// the change event it causes skips validation.
				CdataGrid.CurrentCell = new DataGridCell(oldCurrentRow,oldCurrentCol);
				okToValidate=true;
			}
			// The old position is updated even after a rejection.
			oldCurrentRow=newCurrentRow;
			oldCurrentCol=newCurrentCol;

		}
		/// <summary>
		/// Returns true when the text has 8 or fewer characters. Any exception, such as a null
		/// string, returns false.
		/// </summary>
		public bool IsValidValue(int row,int col, string newText)
		{ 
			bool flag = true;
			try
			{
				flag=newText.Length<=8;   
			}
			catch (Exception)
			{
				flag=false;
			}
			return flag;
		}


		/// <summary>
		/// Runs on every close, so edits are always written back over the same seven ranges that
		/// Load read.
		/// </summary>
		private void AddressTable_Closed(object sender, System.EventArgs e)
		{
			this.DataCopy(0,16,	0, PCMTList);
			this.DataCopy(0,24,	32, MTPCList);
			this.DataCopy(0,16,	64, NCPCList);
			this.DataCopy(0,48,	80, PCNCList);
			this.DataCopy(0,33,	200,RELAYList);
			this.DataCopy(0,2,	240,BUBBLEList);
			this.DataCopy(2,46,594,BUBBLEList);
		
		}

		private void PCMTdataGrid_Paint(object sender, PaintEventArgs e)
		{
			this.DataGridPaint(this.PCMTdataGrid,e);
		}

		/// <summary>
		/// The change flag is set before validation, so it is set even when the value is rejected.
		/// </summary>
		private void PCMTdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.AChange[0]=true;
			this.CellChange(this.PCMTdataGrid);
			
		}

		/// <summary>
		/// Forces a repaint so the custom row numbers follow the scrolled rows.
		/// </summary>
		private void PCMTdataGrid_Scroll(object sender, System.EventArgs e)
		{
			this.PCMTdataGrid.Refresh();
		}

		private void tabControlDef_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The saved position belonged to the previous grid, so it is reset to (0,0) before the
			// new grid is bound.
			this.oldCurrentRow=0;
			this.oldCurrentCol=0;
			if(tabControlDef.SelectedIndex==0)
			{
				this.SetDataGrid(this.PCMTdataGrid,PCMTList);
			}
			if(tabControlDef.SelectedIndex==1)
			{
				this.SetDataGrid(this.MTPCdataGrid,MTPCList);
			}
			if(tabControlDef.SelectedIndex==2)
			{
				this.SetDataGrid(this.NCPCdataGrid,NCPCList);
			}
			if(tabControlDef.SelectedIndex==3)
			{
				this.SetDataGrid(this.PCNCdataGrid,PCNCList);
			}
			if(tabControlDef.SelectedIndex==4)
			{
				this.SetDataGrid(this.RELAYdataGrid,RELAYList);
			}
			if(tabControlDef.SelectedIndex==5)
			{
				// BUBBLE uses one list for both of its shared ranges. DataGridPaint alone splits
				// them for display.
				this.SetDataGrid(this.BUBBLEdataGrid,BUBBLEList);
			}

		}

		private void MTPCdataGrid_Paint(object sender, PaintEventArgs e)
		{
			this.DataGridPaint(this.MTPCdataGrid,e);
		}

		private void MTPCdataGrid_Scroll(object sender, System.EventArgs e)
		{
			this.MTPCdataGrid.Refresh();
		}

		private void MTPCdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.AChange[0]=true;
			this.CellChange(this.MTPCdataGrid);
		}

		private void NCPCdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.AChange[0]=true;
			this.CellChange(this.NCPCdataGrid);
		}

		private void NCPCdataGrid_Scroll(object sender, EventArgs e)
		{
			this.NCPCdataGrid.Refresh();
		}

		private void NCPCdataGrid_Paint(object sender, PaintEventArgs e)
		{
			this.DataGridPaint(this.NCPCdataGrid,e);		
		}

		private void PCNCdataGrid_Paint(object sender, PaintEventArgs e)
		{
			this.DataGridPaint(this.PCNCdataGrid,e);
		}

		private void PCNCdataGrid_Scroll(object sender, System.EventArgs e)
		{
			this.PCNCdataGrid.Refresh();
		}

		private void PCNCdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.AChange[0]=true;
			this.CellChange(this.PCNCdataGrid);
		}

		private void RELAYdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.AChange[0]=true;
			this.CellChange(this.RELAYdataGrid);
		}

		private void RELAYdataGrid_Paint(object sender, PaintEventArgs e)
		{
			this.DataGridPaint(this.RELAYdataGrid,e);
		}

		private void RELAYdataGrid_Scroll(object sender, System.EventArgs e)
		{
			this.RELAYdataGrid.Refresh();
		}

		private void BUBBLEdataGrid_Paint(object sender, PaintEventArgs e)
		{
			this.DataGridPaint(this.BUBBLEdataGrid,e);
		}

		private void BUBBLEdataGrid_Scroll(object sender, System.EventArgs e)
		{
			this.BUBBLEdataGrid.Refresh();
		}

		private void BUBBLEdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.AChange[0]=true;
			this.CellChange(this.BUBBLEdataGrid);
		}




	}

}
