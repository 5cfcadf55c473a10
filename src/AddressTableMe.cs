using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace plcprogram
{
	/// <summary>
	/// Symbol table of the CNC_TYPE models: AddressTableB, whose six address tabs edit the shared
	/// address list, plus a NOTE tab. The NOTE tab edits the notes that MainForm keeps in mNote and
	/// saves to the .DGN file: three blocks of 3182 notes, block b holding note b+1 of every
	/// address, so row o of the NOTE tab shows mNote[o], mNote[3182+o] and mNote[6364+o]. Notes
	/// reach the caller's array when the form closes.
	/// </summary>
	public class AddressTableMe : AddressTableB
	{
		private TabControl tabControlDef;
		private TabPage NOTE;
		private MyDataGrid NOTEdataGrid;
		/// <summary>
		/// One row per note address: C0 is the address shown, C1 to C3 are its three notes.
		/// </summary>
		private System.Collections.ArrayList NOTEList=new ArrayList();
		private bool[] AChange=new bool[1];
		private string[] Note=new string[9546];
		/// <summary>
		/// Notes per block of mNote (Savefun writes three blocks of this size).
		/// </summary>
		private const int NoteBlock = 3182;

		System.Globalization.CultureInfo ci=Thread.CurrentThread.CurrentCulture;

		/// <summary>
		/// CadList, CChange and CNote are kept by reference, as in AddressTableB. CNote is MainForm's
		/// mNote (9546 strings).
		/// </summary>
		public AddressTableMe(System.Collections.ArrayList CadList, bool[] CChange, string[] CNote) : base(CadList, CChange)
		{
			// Only zh-CN keeps the thread culture; every other culture loads the en-US resources.
			if (ci.Name != "zh-CN")
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
			AChange = CChange;
			Note = CNote;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Adds the NOTE tab to the tab control that AddressTableB built.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressTableMe));
			this.tabControlDef = (TabControl)this.Controls["tabControlDef"];
			this.NOTE = new System.Windows.Forms.TabPage();
			this.NOTEdataGrid = new plcprogram.MyDataGrid();
			this.tabControlDef.SuspendLayout();
			this.NOTE.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NOTEdataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlDef
			// 
			this.tabControlDef.Controls.Add(this.NOTE);
			this.tabControlDef.SelectedIndexChanged += new System.EventHandler(this.tabControlDef_SelectedIndexChanged);
			// 
			// NOTE
			// 
			this.NOTE.Controls.Add(this.NOTEdataGrid);
			resources.ApplyResources(this.NOTE, "NOTE", ci);
			this.NOTE.Name = "NOTE";
			// 
			// NOTEdataGrid
			// 
			this.NOTEdataGrid.CaptionVisible = false;
			this.NOTEdataGrid.DataMember = "";
			this.NOTEdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NOTEdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.NOTEdataGrid.Name = "NOTEdataGrid";
			this.NOTEdataGrid.CurrentCellChanged += new System.EventHandler(this.NOTEdataGrid_CurrentCellChanged);
			// 
			// AddressTableMe
			// 
			this.Name = "AddressTableMe";
			this.Load += new System.EventHandler(this.AddressTableMe_Load);
			this.Closed += new System.EventHandler(this.AddressTableMe_Closed);
			this.tabControlDef.ResumeLayout(false);
			this.NOTE.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NOTEdataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs after AddressTableB has filled the six address tabs.
		/// </summary>
		private void AddressTableMe_Load(object sender, System.EventArgs e)
		{
			NoteTran();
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
		/// Runs on every close, after AddressTableB has written back the address tabs.
		/// </summary>
		private void AddressTableMe_Closed(object sender, System.EventArgs e)
		{
			NoteCopy();
		}

		/// <summary>
		/// Any cell move marks the document changed, as on the address tabs. Notes have no limit.
		/// </summary>
		private void NOTEdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;
		}

		/// <summary>
		/// AddressTableB binds the six address tabs; the NOTE grid is bound here when its tab is
		/// selected.
		/// </summary>
		private void tabControlDef_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControlDef.SelectedTab == NOTE)
				SetNoteGrid();
		}
	}
}
