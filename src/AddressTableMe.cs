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
	/// <summary>
	/// Symbol table of the CNC_TYPE models. The six address tabs are those of AddressTableB and
	/// edit the same entries of the shared address list. The NOTE tab edits the notes that MainForm
	/// keeps in mNote and saves to the .DGN file: three blocks of 3182 notes, block b holding note
	/// b+1 of every address, so row o of the NOTE tab shows mNote[o], mNote[3182+o] and
	/// mNote[6364+o]. Edits reach the caller's list and array when the form closes.
	/// </summary>
	public class AddressTableMe : System.Windows.Forms.Form
	{
		private int newCurrentRow;
		private int newCurrentCol;
		private int oldCurrentRow;
		private int oldCurrentCol;
		private bool okToValidate;
		private Point pointInCell00;
		private TabControl tabControlDef;
		private TabPage PCMT;
		private TabPage MTPC;
		private TabPage NCPC;
		private TabPage PCNC;
		private TabPage RELAY;
		private TabPage BUBBLE;
		private TabPage NOTE;
		private MyDataGrid PCMTdataGrid;
		private MyDataGrid MTPCdataGrid;
		private MyDataGrid NCPCdataGrid;
		private MyDataGrid PCNCdataGrid;
		private MyDataGrid RELAYdataGrid;
		private MyDataGrid BUBBLEdataGrid;
		private MyDataGrid NOTEdataGrid;
		private System.Collections.ArrayList list=new ArrayList();
		private System.Collections.ArrayList PCMTList=new ArrayList();
		private System.Collections.ArrayList MTPCList=new ArrayList();
		private System.Collections.ArrayList NCPCList=new ArrayList();
		private System.Collections.ArrayList PCNCList=new ArrayList();
		private System.Collections.ArrayList RELAYList=new ArrayList();
		private System.Collections.ArrayList BUBBLEList=new ArrayList();
		/// <summary>
		/// One row per note address: C0 is the address shown, C1 to C3 are its three notes.
		/// </summary>
		private System.Collections.ArrayList NOTEList=new ArrayList();
		private MyDataGrid[] grids;
		private System.Collections.ArrayList[] lists;
		private bool[] AChange=new bool[1];
		private string[] Note=new string[9546];
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Rows and shared-list offsets of the six address tabs, the same as in AddressTableB.
		/// </summary>
		private static readonly int[] Rows = {16, 24, 32, 32, 96, 176};
		private static readonly int[] Rates = {0, 32, 64, 96, 200, 560};
		/// <summary>
		/// Notes per block of mNote (Savefun writes three blocks of this size).
		/// </summary>
		private const int NoteBlock = 3182;

		// for use of language file
		ResourceManager manager=new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
		System.Globalization.CultureInfo ci=Thread.CurrentThread.CurrentCulture;

		/// <summary>
		/// CadList, CChange and CNote are kept by reference, as in AddressTableB. CNote is MainForm's
		/// mNote (9546 strings).
		/// </summary>
		public AddressTableMe(System.Collections.ArrayList CadList, bool[] CChange, string[] CNote)
		{
			// Only zh-CN keeps the thread culture; every other culture loads the en-US resources.
			if (ci.Name != "zh-CN")
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
			list = CadList;
			AChange = CChange;
			Note = CNote;
			grids = new MyDataGrid[] {PCMTdataGrid, MTPCdataGrid, NCPCdataGrid, PCNCdataGrid, RELAYdataGrid, BUBBLEdataGrid};
			lists = new ArrayList[] {PCMTList, MTPCList, NCPCList, PCNCList, RELAYList, BUBBLEList};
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressTableMe));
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
			this.NOTE = new System.Windows.Forms.TabPage();
			this.NOTEdataGrid = new plcprogram.MyDataGrid();
			this.tabControlDef.SuspendLayout();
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
			this.tabControlDef.Controls.Add(this.NOTE);
			this.tabControlDef.Dock = System.Windows.Forms.DockStyle.Fill;
			resources.ApplyResources(this.tabControlDef, "tabControlDef", ci);
			this.tabControlDef.Name = "tabControlDef";
			this.tabControlDef.SelectedIndex = 0;
			this.tabControlDef.SelectedIndexChanged += new System.EventHandler(this.tabControlDef_SelectedIndexChanged);
			// 
			// tab pages and their grids
			// 
			InitPage(resources, this.PCMT, "PCMT", this.PCMTdataGrid, "PCMTdataGrid");
			InitPage(resources, this.MTPC, "MTPC", this.MTPCdataGrid, "MTPCdataGrid");
			InitPage(resources, this.NCPC, "NCPC", this.NCPCdataGrid, "NCPCdataGrid");
			InitPage(resources, this.PCNC, "PCNC", this.PCNCdataGrid, "PCNCdataGrid");
			InitPage(resources, this.RELAY, "RELAY", this.RELAYdataGrid, "RELAYdataGrid");
			InitPage(resources, this.BUBBLE, "BUBBLE", this.BUBBLEdataGrid, "BUBBLEdataGrid");
			InitPage(resources, this.NOTE, "NOTE", this.NOTEdataGrid, "NOTEdataGrid");
			this.PCMTdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
			this.MTPCdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
			this.NCPCdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
			this.PCNCdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
			this.RELAYdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
			this.BUBBLEdataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
			// 
			// AddressTableMe
			// 
			resources.ApplyResources(this, "$this", ci);
			this.Controls.Add(this.tabControlDef);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddressTableMe";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Closed += new System.EventHandler(this.AddressTable_Closed);
			this.tabControlDef.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Puts one grid, filling the page, on one tab page. Every grid has the same events; the
		/// handlers tell the grids apart by sender.
		/// </summary>
		private void InitPage(System.ComponentModel.ComponentResourceManager resources, TabPage page, string pageName, MyDataGrid grid, string gridName)
		{
			((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
			page.Controls.Add(grid);
			resources.ApplyResources(page, pageName, ci);
			page.Name = pageName;
			grid.CaptionVisible = false;
			grid.DataMember = "";
			grid.Dock = System.Windows.Forms.DockStyle.Fill;
			grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			grid.Name = gridName;
			grid.Scroll += new System.EventHandler(this.dataGrid_Scroll);
			grid.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
			((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
		}
		#endregion

		private void Form1_Load(object sender, System.EventArgs e)
		{
			for (int t = 0; t < grids.Length; t++)
			{
				Initial(0, Rows[t], lists[t]);
				DataTran(0, Rows[t], Rates[t], lists[t]);
			}
			NoteTran();
			// Only the first tab is bound here. The other grids are bound when their tab is
			// selected.
			SetDataGrid(PCMTdataGrid, PCMTList);
		}

		/// <summary>
		/// Appends End-Start rows whose eight columns are empty strings.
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
		/// Copies rows from the shared table into a tab's list: row i of CList comes from
		/// list[i + Rate].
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
		/// Reverse of DataTran: writes tab row i back into list[i + Rate].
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
		/// Builds one NOTE row per note address, with the three notes of that address. A note never
		/// set (null) shows as empty text; Savefun writes both alike.
		/// </summary>
		private void NoteTran()
		{
			for (int o = 0; o < NoteBlock; o++)
			{
				ClassAddressTable Cat = new ClassAddressTable();
				Cat.C0 = NoteAddress(o);
				Cat.C1 = (Note[o] == null) ? "" : Note[o];
				Cat.C2 = (Note[NoteBlock + o] == null) ? "" : Note[NoteBlock + o];
				Cat.C3 = (Note[2 * NoteBlock + o] == null) ? "" : Note[2 * NoteBlock + o];
				NOTEList.Add(Cat);
			}
		}

		/// <summary>
		/// Reverse of NoteTran: writes the three notes of each row back into the caller's mNote.
		/// </summary>
		private void NoteCopy()
		{
			for (int o = 0; o < NoteBlock; o++)
			{
				ClassAddressTable Cat = ((ClassAddressTable)(NOTEList[o]));
				Note[o] = Cat.C1;
				Note[NoteBlock + o] = Cat.C2;
				Note[2 * NoteBlock + o] = Cat.C3;
			}
		}

		/// <summary>
		/// The address that note o of a block belongs to, from the labels Savefun writes to the
		/// .DGN file: offsets 0 to 3007 are the bits of the six address tabs (o=13 is byte 1 bit 5
		/// of PC→MT, "Y0001.5"; o=128 is "X0032.0"), with the letter that DispbComponentDialogBox
		/// gives each range. Offsets 3008 to 3181 are numbered entries: 1001-1040, 2001-2010,
		/// 2101-2110, 3001-3014 and 4000-4099.
		/// </summary>
		private string NoteAddress(int o)
		{
			if (o < 128)
				return "Y" + BitLabel(o / 8, o);
			if (o < 320)
				return "X" + BitLabel(16 + o / 8, o);
			if (o < 576)
				return "F" + BitLabel(24 + o / 8, o);
			if (o < 832)
				return "G" + BitLabel(24 + o / 8, o);
			if (o < 1600)
				return "R" + BitLabel(96 + o / 8, o);
			if (o < 3008)
				return "K" + BitLabel(360 + o / 8, o);
			if (o < 3048)
				return (o - 3008 + 1001).ToString();
			if (o < 3058)
				return (o - 3048 + 2001).ToString();
			if (o < 3068)
				return (o - 3058 + 2101).ToString();
			if (o < 3082)
				return (o - 3068 + 3001).ToString();
			return (o - 3082 + 4000).ToString();
		}

		private string BitLabel(int address, int o)
		{
			return address.ToString().PadLeft(4, '0') + "." + (o % 8).ToString();
		}

		public void SetDataGrid(MyDataGrid CdataGrid, System.Collections.ArrayList CList)
		{
			CdataGrid.SetDataBinding(CList,"");
			CdataGrid.ReadOnly=false;

			CdataGrid.TableStyles.Clear();
			DataGridTableStyle myTableStyle =new DataGridTableStyle();
			myTableStyle.RowHeaderWidth = 60;
			// "ArrayList" is the type name of the bound list. The table style applies only when
			// this matches.
			myTableStyle.MappingName = "ArrayList";
			// Columns are added from C7 down to C0, so bit 7 appears leftmost.
			for (int bit = 7; bit >= 0; bit--)
			{
				DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
				cs.MappingName = "C" + bit;
				cs.HeaderText = bit.ToString();
				cs.Width = 55;
				cs.NullText = "0";
				cs.ReadOnly=false;
				cs.TextBox.CharacterCasing= System.Windows.Forms.CharacterCasing.Upper;
				// MaxLength 8 matches the limit checked in IsValidValue.
				cs.TextBox.MaxLength=8;
				myTableStyle.GridColumnStyles.Add(cs);
			}
			myTableStyle.RowHeadersVisible = true;

			CdataGrid.TableStyles.Add(myTableStyle);
			pointInCell00 = new Point(CdataGrid.GetCellBounds(0,0).X + 4,CdataGrid.GetCellBounds(0,0).Y + 4);
		}

		/// <summary>
		/// Binds the NOTE grid: the address column is read-only, the three note columns are free
		/// text of one line.
		/// </summary>
		private void SetNoteGrid()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressTableMe));
			NOTEdataGrid.SetDataBinding(NOTEList,"");
			NOTEdataGrid.ReadOnly=false;

			NOTEdataGrid.TableStyles.Clear();
			DataGridTableStyle myTableStyle =new DataGridTableStyle();
			myTableStyle.RowHeaderWidth = 20;
			myTableStyle.MappingName = "ArrayList";
			for (int c = 0; c <= 3; c++)
			{
				DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
				cs.MappingName = "C" + c;
				cs.HeaderText = resources.GetString("NOTEdataGrid.C" + c, ci);
				cs.Width = (c == 0) ? 70 : 150;
				cs.ReadOnly = (c == 0);
				myTableStyle.GridColumnStyles.Add(cs);
			}
			myTableStyle.RowHeadersVisible = true;
			NOTEdataGrid.TableStyles.Add(myTableStyle);
		}

		/// <summary>
		/// Draws the shared-table row number in each visible row header of an address tab,
		/// zero-padded to four digits, as AddressTableB does.
		/// </summary>
		public void DataGridPaint(MyDataGrid CdataGrid, System.Windows.Forms.PaintEventArgs e)
		{
			int firstRow = TopRow(CdataGrid);
			int maxHeight = CdataGrid.GetCellBounds(firstRow, 0).Height + 1;
			int starty = CdataGrid.GetCellBounds(firstRow, 0).Top + 2;
			int rate = Rates[Array.IndexOf(grids, CdataGrid)];
			CurrencyManager myCurrencyManager =
			(CurrencyManager)this.BindingContext[CdataGrid.DataSource, CdataGrid.DataMember];

			for (int i = starty; (i < (CdataGrid.Height - maxHeight))&&(firstRow < myCurrencyManager.Count); i = i + maxHeight, firstRow++)
			{
				e.Graphics.DrawString((firstRow + rate).ToString().PadLeft(4, '0'), CdataGrid.Font,new SolidBrush(Color.Black),12,i);
			}
		}

		/// <summary>
		/// Validates the cell just left (old row/col), not the one just entered.
		/// </summary>
		public void CellChange(MyDataGrid CdataGrid)
		{
			newCurrentRow = CdataGrid.CurrentCell.RowNumber;
			newCurrentCol = CdataGrid.CurrentCell.ColumnNumber;
			string currentEntry = CdataGrid[oldCurrentRow, oldCurrentCol].ToString();
			if (okToValidate && !IsValidValue(oldCurrentRow, oldCurrentCol, currentEntry))
			{
				if (ci.ToString()!= "zh-CN")
					MessageBox.Show(manager.GetString("7"));
				else
					MessageBox.Show("字符数目超过5个!");

				// Setting CurrentCell raises CurrentCellChanged again. Clearing okToValidate stops
				// that nested call from validating and showing the message a second time.
				okToValidate = false;
				CdataGrid.CurrentCell = new DataGridCell(oldCurrentRow, oldCurrentCol);
				okToValidate = true;
			}

			oldCurrentRow = newCurrentRow;
			oldCurrentCol = newCurrentCol;
		}

		public int TopRow(MyDataGrid CdataGrid)
		{
			DataGrid.HitTestInfo hit = CdataGrid.HitTest(pointInCell00);

			return hit.Row;
		}

		/// <summary>
		/// A symbol may have up to 8 characters; a null string is invalid.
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

		private void AddressTable_Closed(object sender, System.EventArgs e)
		{
			// Runs on every close, so grid edits always reach the caller, however the dialog was
			// dismissed.
			for (int t = 0; t < grids.Length; t++)
			{
				DataCopy(0, Rows[t], Rates[t], lists[t]);
			}
			NoteCopy();
		}

		private void dataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DataGridPaint((MyDataGrid)sender, e);
		}

		/// <summary>
		/// Scrolling moves the rows, so the header numbers must be redrawn.
		/// </summary>
		private void dataGrid_Scroll(object sender, System.EventArgs e)
		{
			((MyDataGrid)sender).Refresh();
		}

		/// <summary>
		/// Any cell move marks the document changed. Symbols are checked; notes have no limit.
		/// </summary>
		private void dataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;
			if (sender != NOTEdataGrid)
				CellChange((MyDataGrid)sender);
		}

		/// <summary>
		/// Resets the old cell to (0,0) so the first validation on the newly bound grid reads a
		/// cell that exists in it.
		/// </summary>
		private void tabControlDef_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oldCurrentRow = 0;
			oldCurrentCol = 0;

			if (tabControlDef.SelectedIndex < grids.Length)
				SetDataGrid(grids[tabControlDef.SelectedIndex], lists[tabControlDef.SelectedIndex]);
			else
				SetNoteGrid();
		}
	}
}
