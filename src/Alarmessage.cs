using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Text.RegularExpressions;

namespace plcprogram
{
	/// <summary>
	/// Alarm message editor of the CNC_TYPE models: one row per entry of MainForm's alarmNote (192),
	/// the alarm number No and its message M, that Savefun writes to the .ALM file as one line
	/// each, number first. MainForm_Load reads the first four characters back as the number, so a
	/// number is empty (saved as "####") or four digits; it must be 1000 to 2999, the program's
	/// alarm-number range. Edits reach the caller's array when the form closes.
	/// </summary>
	public class Alarmessage : System.Windows.Forms.Form
	{
		private int newCurrentRow;
		private int newCurrentCol;
		private int oldCurrentRow;
		private int oldCurrentCol;
		private bool okToValidate;
		private MyDataGrid AlarmdataGrid;
		/// <summary>
		/// One row per alarmNote entry: C0 is the number, C1 the message.
		/// </summary>
		private System.Collections.ArrayList AlarmList=new ArrayList();
		private DispMessage[] AlarmNote=new DispMessage[192];
		private bool[] AChange=new bool[1];
		private System.ComponentModel.Container components = null;

		// for use of language file
		ResourceManager manager=new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
		System.Globalization.CultureInfo ci=Thread.CurrentThread.CurrentCulture;

		/// <summary>
		/// CalarmNote and CChange are kept by reference. MDispList (the DISPB message numbers),
		/// myList (the ladder rows) and ctype_M (the model) are not part of the .ALM entries
		/// and are left as they are.
		/// </summary>
		public Alarmessage(DispMessage[] MDispList, System.Collections.ArrayList myList, string ctype_M, DispMessage[] CalarmNote, bool[] CChange)
		{
			// Only zh-CN keeps the thread culture; every other culture loads the en-US resources.
			if (ci.Name != "zh-CN")
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
			AlarmNote = CalarmNote;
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alarmessage));
			this.AlarmdataGrid = new plcprogram.MyDataGrid();
			((System.ComponentModel.ISupportInitialize)(this.AlarmdataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// AlarmdataGrid
			// 
			this.AlarmdataGrid.CaptionVisible = false;
			this.AlarmdataGrid.DataMember = "";
			this.AlarmdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AlarmdataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.AlarmdataGrid, "AlarmdataGrid", ci);
			this.AlarmdataGrid.Name = "AlarmdataGrid";
			this.AlarmdataGrid.CurrentCellChanged += new System.EventHandler(this.AlarmdataGrid_CurrentCellChanged);
			// 
			// Alarmessage
			// 
			resources.ApplyResources(this, "$this", ci);
			this.Controls.Add(this.AlarmdataGrid);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Alarmessage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.Alarmessage_Load);
			this.Closed += new System.EventHandler(this.Alarmessage_Closed);
			((System.ComponentModel.ISupportInitialize)(this.AlarmdataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void Alarmessage_Load(object sender, System.EventArgs e)
		{
			// A null number or message (an entry never set) shows as empty text.
			for (int i = 0; i < AlarmNote.Length; i++)
			{
				ClassAddressTable Cat = new ClassAddressTable();
				Cat.C0 = (AlarmNote[i].No == null) ? "" : AlarmNote[i].No;
				Cat.C1 = (AlarmNote[i].M == null) ? "" : AlarmNote[i].M;
				AlarmList.Add(Cat);
			}
			SetDataGrid();
		}

		public void SetDataGrid()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alarmessage));
			AlarmdataGrid.SetDataBinding(AlarmList,"");
			AlarmdataGrid.ReadOnly=false;

			AlarmdataGrid.TableStyles.Clear();
			DataGridTableStyle myTableStyle =new DataGridTableStyle();
			myTableStyle.RowHeaderWidth = 20;
			myTableStyle.MappingName = "ArrayList";

			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.MappingName = "C0";
			cs.HeaderText = resources.GetString("AlarmdataGrid.C0", ci);
			cs.Width = 60;
			cs.ReadOnly=false;
			// MaxLength 4 matches the four characters that MainForm_Load reads as the number.
			cs.TextBox.MaxLength=4;
			myTableStyle.GridColumnStyles.Add(cs);

			cs = new DataGridTextBoxColumn();
			cs.MappingName = "C1";
			cs.HeaderText = resources.GetString("AlarmdataGrid.C1", ci);
			cs.Width = 440;
			cs.ReadOnly=false;
			myTableStyle.GridColumnStyles.Add(cs);

			myTableStyle.RowHeadersVisible = true;
			AlarmdataGrid.TableStyles.Add(myTableStyle);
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
					MessageBox.Show(manager.GetString("9"), manager.GetString("10"));
				else
					MessageBox.Show("报警号无效!有效范围:1000~2999!", "提示");

				// Setting CurrentCell raises CurrentCellChanged again. Clearing okToValidate stops
				// that nested call from validating and showing the message a second time.
				okToValidate = false;
				CdataGrid.CurrentCell = new DataGridCell(oldCurrentRow, oldCurrentCol);
				okToValidate = true;
			}

			oldCurrentRow = newCurrentRow;
			oldCurrentCol = newCurrentCol;
		}

		/// <summary>
		/// Column 0 is the number: empty, or four digits from 1000 to 2999. Column 1, the message,
		/// takes any text the one-line cell holds. A null string is invalid.
		/// </summary>
		public bool IsValidValue(int row, int col, string newText)
		{
			if (newText == null)
				return false;
			if (col == 0)
				return newText == "" || Regex.IsMatch(newText, @"^[1-2][0-9]{3}$");
			return true;
		}

		/// <summary>
		/// Writes every row back into the caller's alarmNote. A number that is not valid is not
		/// written, so the entry keeps the number it had. Change[0] is set when anything changed.
		/// </summary>
		private void Alarmessage_Closed(object sender, System.EventArgs e)
		{
			for (int i = 0; i < AlarmNote.Length; i++)
			{
				ClassAddressTable Cat = ((ClassAddressTable)(AlarmList[i]));
				if (IsValidValue(i, 0, Cat.C0) && Cat.C0 != ((AlarmNote[i].No == null) ? "" : AlarmNote[i].No))
				{
					AlarmNote[i].No = Cat.C0;
					AChange[0] = true;
				}
				if (Cat.C1 != ((AlarmNote[i].M == null) ? "" : AlarmNote[i].M))
				{
					AlarmNote[i].M = Cat.C1;
					AChange[0] = true;
				}
			}
		}

		private void AlarmdataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			AChange[0]=true;
			CellChange(AlarmdataGrid);
		}
	}
}
