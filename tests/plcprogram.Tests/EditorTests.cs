using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace plcprogram.Tests
{
	/// <summary>
	/// The symbol table with notes and the alarm message editor, opened modally as MainForm opens
	/// them; each test acts on the grid once the form is shown, then closes it.
	/// </summary>
	public class EditorTests
	{
		static void ShowAndClose(Form form, Action act)
		{
			form.Shown += (s, e) => { act(); form.Close(); };
			form.ShowDialog();
		}

		static ArrayList NewAdList()
		{
			ArrayList adList = new ArrayList();
			for (int i = 0; i < 1000; i++)
			{
				ClassAddressTable row = new ClassAddressTable();
				row.C0 = row.C1 = row.C2 = row.C3 = row.C4 = row.C5 = row.C6 = row.C7 = "";
				adList.Add(row);
			}
			return adList;
		}

		static DataGrid TabGrid(Form form, int tab)
		{
			TabControl tabs = (TabControl)form.Controls[0];
			tabs.SelectedIndex = tab;
			return (DataGrid)tabs.TabPages[tab].Controls[0];
		}

		// The DISPB dialog's message rows: F2 edits a row's message without its "280.0 " label,
		// and leaving the editor stores the message back under the same label.
		[Fact]
		public void DispbRowEditorKeepsTheRowsLabel()
		{
			using (var dialog = new DispbComponentDialogBox(new string[16], new string[4, 16], false))
			{
				dialog.Show();
				MultiLineListBox3 list = dialog.multiLineListBox1;
				list.Items.Add("280.0 1500Pump");
				list.SelectedIndex = 0;
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new KeyEventArgs(Keys.F2) });
				TextBox editor = list.Controls.OfType<TextBox>().Single();
				Assert.Equal("1500Pump", editor.Text);
				typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { EventArgs.Empty });
				Assert.Equal("280.0 1500Pump", list.Items[0]);
			}
		}

		[Fact]
		public void AddressTableMeEditsLandInAdListAndMNote()
		{
			ArrayList adList = NewAdList();
			bool[] change = new bool[1];
			string[] mNote = new string[9546];
			AddressTableMe form = new AddressTableMe(adList, change, mNote);
			ShowAndClose(form, () =>
			{
				// MT→PC row 2, column "2" is bit 2 of byte 34.
				DataGrid grid = TabGrid(form, 1);
				grid[2, 5] = "LIMIT";
				grid.CurrentCell = new DataGridCell(3, 0);
				TabGrid(form, 6)[130, 1] = "spindle";
			});
			Assert.Equal("LIMIT", ((ClassAddressTable)adList[34]).C2);
			Assert.Equal("spindle", mNote[130]);
			Assert.True(change[0]);
		}

		/// <summary>
		/// Row o of the NOTE tab is the address that Savefun labels offset o with in the .DGN
		/// file, and note column k writes mNote[(k-1)*3182 + o].
		/// </summary>
		[Theory]
		[InlineData(13, "Y0001.5", 1)]
		[InlineData(128, "X0032.0", 2)]
		[InlineData(320, "F0064.0", 3)]
		[InlineData(831, "G0127.7", 1)]
		[InlineData(832, "R0200.0", 2)]
		[InlineData(3007, "K0735.7", 3)]
		[InlineData(3008, "1001", 1)]
		[InlineData(3057, "2010", 2)]
		[InlineData(3058, "2101", 3)]
		[InlineData(3068, "3001", 1)]
		[InlineData(3181, "4099", 3)]
		public void NoteRowsFollowTheDgnLayout(int offset, string address, int column)
		{
			string[] mNote = new string[9546];
			mNote[(column - 1) * 3182 + offset] = "old";
			AddressTableMe form = new AddressTableMe(NewAdList(), new bool[1], mNote);
			string shown = null, note = null;
			ShowAndClose(form, () =>
			{
				DataGrid grid = TabGrid(form, 6);
				shown = (string)grid[offset, 0];
				note = (string)grid[offset, column];
				grid[offset, column] = "new";
			});
			Assert.Equal(address, shown);
			Assert.Equal("old", note);
			Assert.Equal("new", mNote[(column - 1) * 3182 + offset]);
		}

		[Theory]
		[InlineData("ABCDEFGH", true)]
		[InlineData("ABCDEFGHI", false)]
		[InlineData(null, false)]
		public void SymbolsHoldUpToEightCharacters(string text, bool valid)
		{
			AddressTableMe form = new AddressTableMe(NewAdList(), new bool[1], new string[9546]);
			Assert.Equal(valid, form.IsValidValue(0, 0, text));
		}

		[Fact]
		public void AlarmessageEditLandsInAlarmNote()
		{
			DispMessage[] alarmNote = new DispMessage[192];
			bool[] change = new bool[1];
			Alarmessage form = new Alarmessage(new DispMessage[64], new ArrayList(), "MODEL-C", alarmNote, change);
			ShowAndClose(form, () =>
			{
				DataGrid grid = (DataGrid)form.Controls[0];
				grid.CurrentCell = new DataGridCell(5, 0);
				grid[5, 0] = "1005";
				grid[5, 1] = "Oil pressure low";
				grid.CurrentCell = new DataGridCell(6, 0);
			});
			Assert.Equal("1005", alarmNote[5].No);
			Assert.Equal("Oil pressure low", alarmNote[5].M);
			Assert.True(change[0]);
		}

		/// <summary>
		/// MainForm_Load reads the first four characters of an .ALM line as the number, so a
		/// number is empty or four digits, in the alarm range 1000 to 2999.
		/// </summary>
		[Theory]
		[InlineData(0, "", true)]
		[InlineData(0, "1000", true)]
		[InlineData(0, "2999", true)]
		[InlineData(0, "0999", false)]
		[InlineData(0, "3000", false)]
		[InlineData(0, "100", false)]
		[InlineData(0, "1A00", false)]
		[InlineData(1, "Any text 1", true)]
		[InlineData(1, null, false)]
		public void AlarmNumberRule(int col, string text, bool valid)
		{
			Alarmessage form = new Alarmessage(new DispMessage[64], new ArrayList(), "MODEL-C", new DispMessage[192], new bool[1]);
			Assert.Equal(valid, form.IsValidValue(0, col, text));
		}

		[Fact]
		public void InvalidAlarmNumberNeverReachesAlarmNote()
		{
			DispMessage[] alarmNote = new DispMessage[192];
			alarmNote[7].No = "1007";
			alarmNote[7].M = "Door open";
			bool[] change = new bool[1];
			Alarmessage form = new Alarmessage(new DispMessage[64], new ArrayList(), "MODEL-C", alarmNote, change);
			ShowAndClose(form, () => { ((DataGrid)form.Controls[0])[7, 0] = "300"; });
			Assert.Equal("1007", alarmNote[7].No);
			Assert.Equal("Door open", alarmNote[7].M);
			Assert.False(change[0]);
		}
	}
}
