/*
 * Lets the user edit six slices of a caller's address table, each on its own tab in a grid of
 * eight text columns. On load, each tab's local list is filled with blank rows and then with
 * copies of the caller's rows at a fixed offset (0, 32, 64, 96, 200, 560). On close, the edited
 * strings are written back to the same offsets. Each cell move sets the caller's change flag and
 * checks the cell just left. Each repaint draws zero-padded absolute row numbers into the row
 * headers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;

namespace plcprogram
{
	public class AddressTableB : System.Windows.Forms.Form
	{
		/// <summary>
		/// The cell the grid has just moved to. It is copied into the old pair at the end of
		/// CellChange and is -1 until the first move.
		/// </summary>
		private int newCurrentRow;		
		private int newCurrentCol;
		/// <summary>
		/// The cell that was current before the latest move, which is the one CellChange validates.
		/// It is reset to 0,0 on a tab switch.
		/// </summary>
		private int oldCurrentRow;		
		private int oldCurrentCol;
		/// <summary>
		/// Cleared while CellChange moves focus back itself, so the CurrentCellChanged raised by
		/// that move skips validation and shows no second message.
		/// </summary>
		private bool okToValidate;		
		private string newText1;			
		/// <summary>
		/// A point 4 pixels inside cell (0,0) of the grid last bound by SetDataGrid. TopRow
		/// hit-tests it to find the row scrolled to the top, and all six grids share it.
		/// </summary>
		private Point pointInCell00;		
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
		/// <summary>
		/// The caller's full table. Its rows are read on load and written on close, so it must hold
		/// at least 736 rows (560 + 176).
		/// </summary>
		private System.Collections.ArrayList list=new ArrayList();
		/// <summary>
		/// Per-tab working copies that the grids bind to. Edits reach the caller's rows only
		/// through DataCopy when the form closes.
		/// </summary>
		private System.Collections.ArrayList PCMTList=new ArrayList();		
		private System.Collections.ArrayList MTPCList=new ArrayList();		
		private System.Collections.ArrayList NCPCList=new ArrayList();
		private System.Collections.ArrayList PCNCList=new ArrayList();
		private System.Collections.ArrayList RELAYList=new ArrayList();
		private System.Collections.ArrayList BUBBLEList=new ArrayList();
		/// <summary>
		/// A one-element array, so a flag set here is seen by the caller holding the same array.
		/// The constructor replaces this placeholder with the caller's array.
		/// </summary>
		private bool[] AChange=new bool[1];	
		private System.ComponentModel.Container components = null;		

		// for use of language file
		ResourceManager manager=new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
		/// <summary>
		/// Read once when the form is created. CellChange compares its name with zh-CN to pick the
		/// message source.
		/// </summary>
		System.Globalization.CultureInfo ci=Thread.CurrentThread.CurrentCulture;

		/// <summary>
		/// Both arguments are stored by reference, so the caller's list and flag array are the ones
		/// changed.
		/// </summary>
		public AddressTableB(System.Collections.ArrayList CadList, bool[] CChange)
		{
			InitializeComponent();
			list = CadList;	
			AChange = CChange;
			newCurrentRow = -1;			
			newCurrentCol = -1;			
			okToValidate = true;			
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressTableB));
			this.tabControlDef = new System.Windows.Forms.TabControl();
			this.PCMT = new System.Windows.Forms.TabPage();
			this.PCMTdataGrid = new plcprogram.MyDataGrid();
			this.MTPC = new System.Windows.Forms.TabPage();
			this.MTPCdataGrid = new plcprogram.MyDataGrid();
			this.NCPC = new System.Windows.Forms.TabPage();
			this.NCPCdataGrid = new plcprogram.MyDataGrid();
			this.PCNC = new System.Windows.Forms.TabPage();
			this.PCNCdataGrid = new plcprogram.MyDataGrid();
			this.RELAY = new System.Windows.Forms.TabPage();
			this.RELAYdataGrid = new plcprogram.MyDataGrid();
			this.BUBBLE = new System.Windows.Forms.TabPage();
			this.BUBBLEdataGrid = new plcprogram.MyDataGrid();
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
			// 
			// tabControlDef
			// 
			this.tabControlDef.Controls.Add(this.PCMT);
			this.tabControlDef.Controls.Add(this.MTPC);
			this.tabControlDef.Controls.Add(this.NCPC);
			this.tabControlDef.Controls.Add(this.PCNC);
			this.tabControlDef.Controls.Add(this.RELAY);
			this.tabControlDef.Controls.Add(this.BUBBLE);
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
			this.PCMT.Controls.Add(this.PCMTdataGrid);
			this.PCMT.Location = new System.Drawing.Point(4, 24);
			this.PCMT.Name = "PCMT";
			this.PCMT.Size = new System.Drawing.Size(560, 337);
			this.PCMT.TabIndex = 0;
			this.PCMT.Text = "PC→MT";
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
			this.PCMTdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.PCMTdataGrid_Paint);
			this.PCMTdataGrid.Scroll += new System.EventHandler(this.PCMTdataGrid_Scroll);
			this.PCMTdataGrid.CurrentCellChanged += new System.EventHandler(this.PCMTdataGrid_CurrentCellChanged);
			// 
			// MTPC
			// 
			this.MTPC.Controls.Add(this.MTPCdataGrid);
			this.MTPC.Location = new System.Drawing.Point(4, 21);
			this.MTPC.Name = "MTPC";
			this.MTPC.Size = new System.Drawing.Size(560, 340);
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
			this.MTPCdataGrid.Size = new System.Drawing.Size(560, 340);
			this.MTPCdataGrid.TabIndex = 0;
			this.MTPCdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.MTPCdataGrid_Paint);
			this.MTPCdataGrid.Scroll += new System.EventHandler(this.MTPCdataGrid_Scroll);
			this.MTPCdataGrid.CurrentCellChanged += new System.EventHandler(this.MTPCdataGrid_CurrentCellChanged);
			// 
			// NCPC
			// 
			this.NCPC.Controls.Add(this.NCPCdataGrid);
			this.NCPC.Location = new System.Drawing.Point(4, 21);
			this.NCPC.Name = "NCPC";
			this.NCPC.Size = new System.Drawing.Size(560, 340);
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
			this.NCPCdataGrid.Size = new System.Drawing.Size(560, 340);
			this.NCPCdataGrid.TabIndex = 0;
			this.NCPCdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.NCPCdataGrid_Paint);
			this.NCPCdataGrid.Scroll += new System.EventHandler(this.NCPCdataGrid_Scroll);
			this.NCPCdataGrid.CurrentCellChanged += new System.EventHandler(this.NCPCdataGrid_CurrentCellChanged);
			// 
			// PCNC
			// 
			this.PCNC.Controls.Add(this.PCNCdataGrid);
			this.PCNC.Location = new System.Drawing.Point(4, 21);
			this.PCNC.Name = "PCNC";
			this.PCNC.Size = new System.Drawing.Size(560, 340);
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
			this.PCNCdataGrid.Size = new System.Drawing.Size(560, 340);
			this.PCNCdataGrid.TabIndex = 0;
			this.PCNCdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.PCNCdataGrid_Paint);
			this.PCNCdataGrid.Scroll += new System.EventHandler(this.PCNCdataGrid_Scroll);
			this.PCNCdataGrid.CurrentCellChanged += new System.EventHandler(this.PCNCdataGrid_CurrentCellChanged);
			// 
			// RELAY
			// 
			this.RELAY.Controls.Add(this.RELAYdataGrid);
			this.RELAY.Location = new System.Drawing.Point(4, 21);
			this.RELAY.Name = "RELAY";
			this.RELAY.Size = new System.Drawing.Size(560, 340);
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
			this.RELAYdataGrid.Size = new System.Drawing.Size(560, 340);
			this.RELAYdataGrid.TabIndex = 0;
			this.RELAYdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.RELAYdataGrid_Paint);
			this.RELAYdataGrid.Scroll += new System.EventHandler(this.RELAYdataGrid_Scroll);
			this.RELAYdataGrid.CurrentCellChanged += new System.EventHandler(this.RELAYdataGrid_CurrentCellChanged);
			// 
			// BUBBLE
			// 
			this.BUBBLE.Controls.Add(this.BUBBLEdataGrid);
			this.BUBBLE.Location = new System.Drawing.Point(4, 21);
			this.BUBBLE.Name = "BUBBLE";
			this.BUBBLE.Size = new System.Drawing.Size(560, 340);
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
			this.BUBBLEdataGrid.Size = new System.Drawing.Size(560, 340);
			this.BUBBLEdataGrid.TabIndex = 0;
			this.BUBBLEdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.BUBBLEdataGrid_Paint);
			this.BUBBLEdataGrid.Scroll += new System.EventHandler(this.BUBBLEdataGrid_Scroll);
			this.BUBBLEdataGrid.CurrentCellChanged += new System.EventHandler(this.BUBBLEdataGrid_CurrentCellChanged);
			// 
			// AddressTableB
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(568, 365);
			this.Controls.Add(this.tabControlDef);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddressTableB";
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
		#endregion

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Rows per slice are 16, 24, 32, 32, 96 and 176. Initial must run first because
			// DataTran indexes rows that must already exist.
			Initial(0, 16, PCMTList);
			Initial(0, 24, MTPCList);
			Initial(0, 32, NCPCList);
			Initial(0, 32, PCNCList);
			Initial(0, 96, RELAYList);
			Initial(0, 176, BUBBLEList);

			// The third argument is the slice's start in the caller's table; for example, MTPC row
			// 3 takes list[35].
			DataTran(0, 16, 0, PCMTList);
			DataTran(0, 24, 32, MTPCList);
			DataTran(0, 32, 64, NCPCList);
			DataTran(0, 32, 96, PCNCList);
			DataTran(0, 96, 200, RELAYList);
			DataTran(0, 176, 560, BUBBLEList);
			// Only the first tab is bound here. The others are bound when their tab is selected.
			SetDataGrid(PCMTdataGrid, PCMTList);
		}

		/// <summary>
		/// Appends End - Start rows with all eight columns set to empty strings. Calling it twice
		/// on one list doubles its rows.
		/// </summary>
		public void Initial(int Start, int End, System.Collections.ArrayList CList)
		{
			ClassAddressTable Cat;
			for(int i=Start; i < End; i++)
			{															
				Cat = new ClassAddressTable();
				Cat.C0="";
				Cat.C1="";
				Cat.C2="";
				Cat.C3="";
				Cat.C4="";
				Cat.C5="";
				Cat.C6="";
				Cat.C7="";
				CList.Add(Cat);
			}
		}

		/// <summary>
		/// Copies the eight strings of list[i + Rate] into CList[i] for i from Start up to End - 1.
		/// An index past either list's end throws ArgumentOutOfRangeException.
		/// </summary>
		public void DataTran(int Start, int End, int Rate, System.Collections.ArrayList CList)
		{
			for (int i = Start; i < End; i++)
			{							
				ClassAddressTable Cat = ((ClassAddressTable)(list[i + Rate]));
				ClassAddressTable Cat1 = ((ClassAddressTable)(CList[i]));
				Cat1.C0 = Cat.C0;
				Cat1.C1 = Cat.C1;
				Cat1.C2 = Cat.C2;
				Cat1.C3 = Cat.C3;				
				Cat1.C4 = Cat.C4;
				Cat1.C5 = Cat.C5;
				Cat1.C6 = Cat.C6;
				Cat1.C7 = Cat.C7;
			}
		}

		/// <summary>
		/// Rebinds the grid to CList and clears the styles before adding one, so repeated calls do
		/// not stack styles. Columns are added from C7 down to C0, so 7 shows at the left. Input is
		/// upper-cased and capped at 8 characters, and null values display as 0.
		/// </summary>
		public void SetDataGrid(MyDataGrid CdataGrid, System.Collections.ArrayList CList)
		{	
			CdataGrid.SetDataBinding(CList,"");
			CdataGrid.ReadOnly=false;

			CdataGrid.TableStyles.Clear();
			DataGridTableStyle myTableStyle =new DataGridTableStyle();
			myTableStyle.RowHeaderWidth = 60;
			// A list's table style is matched by the list's type name, so this must stay ArrayList
			// or the column styles are ignored.
			myTableStyle.MappingName = "ArrayList";			
			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.MappingName = "C7";
			cs.HeaderText = "7";			
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;			
			cs.TextBox.MaxLength=8;					
			myTableStyle.GridColumnStyles.Add(cs);			
										
			cs = new DataGridTextBoxColumn();
			cs.MappingName = "C6";
			cs.HeaderText = "6";			
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;			
			cs.TextBox.MaxLength=8;					
			myTableStyle.GridColumnStyles.Add(cs);

			cs = new DataGridTextBoxColumn();
			cs.MappingName = "C5";
			cs.HeaderText = "5";			
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;			
			cs.TextBox.MaxLength=8;					
			myTableStyle.GridColumnStyles.Add(cs);

			cs = new DataGridTextBoxColumn();
			cs.MappingName = "C4";
			cs.HeaderText = "4";			
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;			
			cs.TextBox.MaxLength=8;					
			myTableStyle.GridColumnStyles.Add(cs);
			
			cs = new DataGridTextBoxColumn();
			cs.MappingName = "C3";
			cs.HeaderText = "3";			
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;			
			cs.TextBox.MaxLength=8;					
			myTableStyle.GridColumnStyles.Add(cs);
			
			cs = new DataGridTextBoxColumn();
			cs.MappingName = "C2";
			cs.HeaderText = "2";
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;						
			cs.TextBox.MaxLength=8;					
			myTableStyle.GridColumnStyles.Add(cs);
			
			cs = new DataGridTextBoxColumn();												
			cs.MappingName = "C1";
			cs.HeaderText = "1";			
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;			
			cs.TextBox.MaxLength=8;						
			myTableStyle.GridColumnStyles.Add(cs);
				
			cs = new DataGridTextBoxColumn();
			cs.MappingName = "C0";
			cs.HeaderText = "0";
			cs.Width = 55;
			cs.NullText = "0";
			cs.ReadOnly=false;
			cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;
			cs.TextBox.MaxLength=8;						
			myTableStyle.GridColumnStyles.Add(cs);

			myTableStyle.MappingName = "ArrayList";
			myTableStyle.RowHeadersVisible = true;
									
			CdataGrid.TableStyles.Add(myTableStyle);			
			// Measured after the style is added, so the bounds reflect its row header width.
			pointInCell00 = new Point(CdataGrid.GetCellBounds(0,0).X + 4,CdataGrid.GetCellBounds(0,0).Y + 4);		
		}
		
		/// <summary>
		/// The reverse of DataTran: writes each CList[i] into the caller's row list[i + Rate],
		/// changing the caller's objects in place.
		/// </summary>
		public void DataCopy(int Start, int End, int Rate, System.Collections.ArrayList CList)
		{
			for (int i = Start; i < End; i++)
			{							
				ClassAddressTable Cat = ((ClassAddressTable)(list[i + Rate]));
				ClassAddressTable Cat1 = ((ClassAddressTable)(CList[i]));
				Cat.C0 = Cat1.C0;
				Cat.C1 = Cat1.C1;
				Cat.C2 = Cat1.C2;
				Cat.C3 = Cat1.C3;				
				Cat.C4 = Cat1.C4;
				Cat.C5 = Cat1.C5;
				Cat.C6 = Cat1.C6;	
				Cat.C7 = Cat1.C7;	
			}
		}

		/// <summary>
		/// Draws each visible row's absolute address into its row header, adding the slice offset
		/// and padding to four digits. For example, MTPC row 5 gives 37, drawn as "0037". Numbers
		/// above 9999 are not drawn.
		/// </summary>
		public void DataGridPaint(MyDataGrid CdataGrid, System.Windows.Forms.PaintEventArgs e)
		{
			int firstRow = TopRow(CdataGrid); 
			string number="";
			int maxHeight = CdataGrid.GetCellBounds(firstRow, 0).Height + 1; 
			int starty = CdataGrid.GetCellBounds(firstRow, 0).Top + 2;			
			CurrencyManager myCurrencyManager =
			(CurrencyManager)this.BindingContext[CdataGrid.DataSource, CdataGrid.DataMember];
				
			// Steps down one row height (plus 1 for the grid line) from the top visible row,
			// stopping one row short of the grid's bottom or at the list's end.
			for (int i = starty; (i < (CdataGrid.Height - maxHeight))&&(firstRow < myCurrencyManager.Count); i = i + maxHeight, firstRow++) 
				{
					if(CdataGrid == PCMTdataGrid)					
						number = String.Format("{0}",firstRow);
					if(CdataGrid == MTPCdataGrid)					
						number = String.Format("{0}",firstRow+32);
					if(CdataGrid == NCPCdataGrid)					
						number = String.Format("{0}",firstRow+64);					
					if(CdataGrid == PCNCdataGrid)					
						number = String.Format("{0}",firstRow+96);
					if(CdataGrid == RELAYdataGrid)					
						number = String.Format("{0}",firstRow+200);
					if(CdataGrid == BUBBLEdataGrid)					
						number = String.Format("{0}",firstRow+560);															
																					   
					if(Int32.Parse(number) >= 0 && Int32.Parse(number) <= 9)					
						e.Graphics.DrawString("000" + number, CdataGrid.Font,new SolidBrush(Color.Black),12,i);
					if(Int32.Parse(number) > 9  && Int32.Parse(number) <= 99)					
						e.Graphics.DrawString("00" +  number, CdataGrid.Font,new SolidBrush(Color.Black),12,i);
					if(Int32.Parse(number) > 99 && Int32.Parse(number) <= 999)							
						e.Graphics.DrawString("0" +  number, CdataGrid.Font,new SolidBrush(Color.Black),12,i);
					if(Int32.Parse(number) > 999 && Int32.Parse(number) <= 9999)							
						e.Graphics.DrawString( number, CdataGrid.Font,new SolidBrush(Color.Black),12,i);						
				} 
		}

		/// <summary>
		/// Runs after the grid's current cell has already moved, so it validates the cell that was
		/// left. If that cell's text is too long, it shows a message and moves focus back.
		/// </summary>
		public void CellChange(MyDataGrid CdataGrid)
		{	
			newCurrentRow = CdataGrid.CurrentCell.RowNumber; 
			newCurrentCol = CdataGrid.CurrentCell.ColumnNumber; 
			string currentEntry = CdataGrid[oldCurrentRow, oldCurrentCol].ToString();
			if (okToValidate && !IsValidValue(oldCurrentRow, oldCurrentCol, currentEntry))
			{			
				// Uses the resource manager's string for every culture except zh-CN, which gets a
				// fixed string.
				if (ci.ToString()!= "zh-CN")
					MessageBox.Show(manager.GetString("7"));
				else
					MessageBox.Show("字符数目超过5个!");

				okToValidate = false;
				// This re-enters CellChange through CurrentCellChanged with validation off. That
				// inner call sets newCurrentRow to the restored cell, so the lines below keep the
				// old position.
				CdataGrid.CurrentCell = new DataGridCell(oldCurrentRow, oldCurrentCol);
				okToValidate = true;								
			}

			oldCurrentRow = newCurrentRow;
			oldCurrentCol = newCurrentCol;
		}

		/// <summary>
		/// Returns the row under pointInCell00, which is the first row visible after scrolling.
		/// </summary>
		public int TopRow(MyDataGrid CdataGrid)
		{
			DataGrid.HitTestInfo hit = CdataGrid.HitTest(pointInCell00);
			
			return hit.Row;
		}

		/// <summary>
		/// Accepts text of at most 8 characters, the same as the columns' MaxLength. A null text
		/// throws inside the try and counts as invalid.
		/// </summary>
		public bool IsValidValue(int row, int col, string newText)
		{
			bool tryOutcome = true;
			try
			{	
				tryOutcome = newText.Length <= 8;
			}
   
			catch (Exception) 
			{
			   tryOutcome = false;
			}
		 
			return tryOutcome;
		}

		/// <summary>
		/// Writes back every slice with the same counts and offsets as the load, whether or not its
		/// tab was opened.
		/// </summary>
		private void AddressTable_Closed(object sender, System.EventArgs e)
		{
			DataCopy(0,16,0,PCMTList);
			DataCopy(0,24,32,MTPCList);
			DataCopy(0,32,64,NCPCList);
			DataCopy(0,32,96,PCNCList);
			DataCopy(0,96,200,RELAYList);
			DataCopy(0,176,560,BUBBLEList);
		}

		private void PCMTdataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DataGridPaint(PCMTdataGrid, e);
		}

		private void PCMTdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{	
			// Set on any cell move, whether or not a value was changed.
			AChange[0]=true;			
			CellChange(PCMTdataGrid);						
		}

		private void PCMTdataGrid_Scroll(object sender, System.EventArgs e)
		{
			// Forces a full repaint so DataGridPaint numbers the rows from the new top row.
			PCMTdataGrid.Refresh();
		}

		/// <summary>
		/// Rebinds the selected tab's grid, which also recomputes pointInCell00 for that grid.
		/// </summary>
		private void tabControlDef_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oldCurrentRow = 0;
			oldCurrentCol = 0;						

			if(tabControlDef.SelectedIndex==0)			
				SetDataGrid(PCMTdataGrid, PCMTList);											

			if(tabControlDef.SelectedIndex==1)			
				SetDataGrid(MTPCdataGrid, MTPCList);	
											
			if(tabControlDef.SelectedIndex==2)			
				SetDataGrid(NCPCdataGrid, NCPCList);	
					
			if(tabControlDef.SelectedIndex==3)			
				SetDataGrid(PCNCdataGrid, PCNCList);	
						
			if(tabControlDef.SelectedIndex==4)			
				SetDataGrid(RELAYdataGrid, RELAYList);	
		
			if(tabControlDef.SelectedIndex==5)						
				SetDataGrid(BUBBLEdataGrid, BUBBLEList);	
			
		}

		private void MTPCdataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DataGridPaint(MTPCdataGrid, e);
		}

		private void MTPCdataGrid_Scroll(object sender, System.EventArgs e)
		{
			MTPCdataGrid.Refresh();
		}

		private void MTPCdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;			
			CellChange(MTPCdataGrid);			
		}

		private void NCPCdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;			
			CellChange(NCPCdataGrid);			
		}

		private void NCPCdataGrid_Scroll(object sender, System.EventArgs e)
		{
			NCPCdataGrid.Refresh();
		}

		private void NCPCdataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DataGridPaint(NCPCdataGrid, e);
		}

		private void PCNCdataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DataGridPaint(PCNCdataGrid, e);
		}

		private void PCNCdataGrid_Scroll(object sender, System.EventArgs e)
		{
			PCNCdataGrid.Refresh();
		}
		
		private void PCNCdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;			
			CellChange(PCNCdataGrid);			
		}

		private void RELAYdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;			
			CellChange(RELAYdataGrid);			
		}

		private void RELAYdataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DataGridPaint(RELAYdataGrid, e);
		}

		private void RELAYdataGrid_Scroll(object sender, System.EventArgs e)
		{
			RELAYdataGrid.Refresh();
		}
		
		private void BUBBLEdataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DataGridPaint(BUBBLEdataGrid, e);
		}

		private void BUBBLEdataGrid_Scroll(object sender, System.EventArgs e)
		{
			BUBBLEdataGrid.Refresh();
		}

		/// <summary>
		/// Follows the same pattern as the other five grids: flag the change, then validate the
		/// cell that was left.
		/// </summary>
		private void BUBBLEdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;			
			CellChange(BUBBLEdataGrid);			
		}

	}
}
