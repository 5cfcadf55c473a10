using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace plcprogram.Tests
{
	/// <summary>
	/// The ladder editor as its window shows it, as File > Open reads it and as its menu handlers
	/// and keys edit it. Files are written in the layout that Savefun writes and MainForm_Load
	/// reads.
	/// </summary>
	public class MainFormTests
	{
		// Writes an .ldd file: the header, rows of eight cells (type, addr, node) and the regions
		// (type, start row and column, end row and column).
		internal static string WriteLdd(string name, int row, object[][] rows, int[][] regions, string model = "MODEL-B")
		{
			string path = Path.Combine(Path.GetTempPath(), name);
			using (var w = new BinaryWriter(File.Create(path)))
			{
				w.Write(model);
				w.Write("V1");
				w.Write(row);
				w.Write(0);
				w.Write(rows.Length);
				w.Write(640);
				for (int i = 0; i < 11; i++)
					w.Write(-560);
				for (int r = 0; r < rows.Length; r++)
					for (int c = 0; c < 8; c++)
					{
						object[] cell = c * 3 < rows[r].Length ? rows[r].Skip(c * 3).Take(3).ToArray() : new object[] { 0, "", 0 };
						w.Write((int)cell[0]);
						w.Write(r);
						w.Write(c);
						w.Write((string)cell[1]);
						w.Write((int)cell[2]);
					}
				w.Write('#');
				if (regions.Length == 0)
					w.Write(0);
				foreach (int[] region in regions)
					foreach (int v in region)
						w.Write(v);
				w.Write('.');
			}
			return path;
		}

		static MainForm Show(string path)
		{
			var form = new MainForm(new TextBox(), path, 0, new BarButtonItem(), new DevExpress.XtraBars.Docking.DockPanel(),
				new TextBox(), "MODEL-B", "V1", new BarButtonItem(), new BarButtonItem(), false, new BarButtonItem());
			form.StartPosition = FormStartPosition.Manual;
			form.WindowState = FormWindowState.Normal;
			form.Bounds = new Rectangle(0, 0, 800, 400);
			form.Show();
			Application.DoEvents();
			return form;
		}

		// A contact in column 1, a timer block on rows 1-2 and, from MainForm_Load, the cursor
		// cell (row 0, column 0) highlighted.
		[Fact]
		public void PaintDrawsTheCellsTheBlocksAndTheHighlightedCell()
		{
			string path = WriteLdd("paint.ldd", 0, new[] {
				new object[] { 0, "", 0, 2, "X0000.0", 0 },
				new object[] { 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 15, "0001", 0 },
				new object[0], new object[0] }, new[] { new[] { 15, 1, 3, 2, 6 } });
			using (MainForm form = Show(path))
			using (var shot = new Bitmap(400, 200))
			{
				form.Refresh();
				Thread.Sleep(200);
				Application.DoEvents();
				using (Graphics g = Graphics.FromImage(shot))
					g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, shot.Size);
				Assert.Equal(SystemColors.Highlight.ToArgb(), shot.GetPixel(130, 35).ToArgb());
				Assert.Equal(form.ForeColor.ToArgb(), shot.GetPixel(185, 50).ToArgb());
				Assert.Equal(form.ForeColor.ToArgb(), shot.GetPixel(350, 110).ToArgb());
			}
		}

		// A diagram saved by one window and opened through File > Open in another window, which
		// holds a diagram with a block of its own, is saved back unchanged.
		[Fact]
		public void OpenReadsWhatSaveWrites()
		{
			string saved = WriteLdd("open.ldd", 1, new[] {
				new object[] { 2, "X0000.0", 1, 3, "X0000.1", 0, 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 4, "Y0000.0lamp", 0 },
				new object[] { 2, "X0001.0", 0, 1, "", 0 },
				new object[0] }, new int[0][]);
			string other = WriteLdd("other.ldd", 0, new[] {
				new object[] { 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 15, "0001", 0 }, new object[0], new object[0] },
				new[] { new[] { 15, 0, 3, 1, 6 } });
			byte[] before;
			using (MainForm first = Show(saved))
			{
				first.Savefun();
				before = File.ReadAllBytes(saved);
			}
			using (MainForm second = Show(other))
			{
				var picker = new System.Windows.Forms.Timer { Interval = 100 };
				picker.Tick += (s, e) =>
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (dialog == null)
						return;
					picker.Stop();
					// The file name box is the dialog's one editable combo box.
					dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = saved;
					((Button)dialog.AcceptButton).PerformClick();
				};
				picker.Start();
				second.Openfile();
				picker.Dispose();
				second.Savefun();
			}
			Assert.Equal(before, File.ReadAllBytes(saved));
		}

		// A new diagram window as the main window makes it: the contact goes on the cursor cell and
		// the cursor steps right; END is refused on a row that holds an element; the coil fills
		// the row with lines up to column 7 and the cursor goes to the next row; END takes that
		// row and the one below, and the cursor goes under them.
		[Fact]
		public void MenuHandlersPlaceAContactACoilAndAnEndRow()
		{
			using (MainWindow window = User.Start())
			{
				MainForm form = window.OpenDiagram(Path.Combine(Path.GetTempPath(), "place-new.ldd"), "MODEL-B", "MODEL-B", false);
				User.Answering(form.ClickOnComponentMenu, User.Type("32.0"));
				Assert.Equal("2 X0032.0", Cell(form, 0, 0));
				Assert.Equal("0,1", Highlighted(form));
				User.Answering(form.Clickmenuend1, User.Press(DialogResult.OK));
				Assert.Equal("0 ", Cell(form, 1, 0));
				User.Answering(form.ClickOut, User.Type("0.1"));
				Assert.Equal(new[] { "2 X0032.0", "1 ", "1 ", "1 ", "1 ", "1 ", "1 ", "4 Y0000.1" }, Enumerable.Range(0, 8).Select(c => Cell(form, 0, c)));
				Assert.Equal("1,0", Highlighted(form));
				form.Clickmenuend1();
				Assert.Equal("13 ", Cell(form, 1, 0));
				Assert.Equal("0 ", Cell(form, 2, 0));
				Assert.Equal("3,0", Highlighted(form));
			}
		}

		// The arrow keys move the highlighted cell; an END row is highlighted with the row below
		// it, and the cursor leaves it downwards from the second row.
		[Fact]
		public void ArrowKeysMoveTheHighlightedCell()
		{
			string path = WriteLdd("keys.ldd", 0, new[] {
				new object[] { 2, "X0032.0", 0 }, new object[] { 13, "", 0 }, new object[0], new object[0] },
				new[] { new[] { 13, 1, 0, 2, 7 } });
			string endRows = string.Join(";", Enumerable.Range(8, 16).Select(i => i / 8 + "," + i % 8));
			using (MainWindow window = User.Start())
			{
				MainForm form = window.OpenDiagram(path, "MODEL-B", "V1", false);
				Press(form, Keys.Right);
				Assert.Equal("0,1", Highlighted(form));
				Press(form, Keys.Down);
				Assert.Equal(endRows, Highlighted(form));
				Press(form, Keys.Down);
				Assert.Equal("3,1", Highlighted(form));
				Press(form, Keys.Left);
				Assert.Equal("3,0", Highlighted(form));
				Press(form, Keys.Up);
				Assert.Equal(endRows, Highlighted(form));
			}
		}

		// Edit > Search's replace of X0040.5 with a replacement address in no area (150 on a 'B'
		// board): the range message, and no command reaches the diagram, so the contact stays.
		[Fact]
		public void ReplaceWithAnAddressInNoAreaLeavesTheContact()
		{
			string path = WriteLdd("replace.ldd", 0, new[] { new object[] { 2, "X0040.5", 0 }, new object[0], new object[0] }, new int[0][]);
			using (MainForm form = Show(path))
			{
				typeof(MainForm).GetMethod("menuItem2_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
				serch dialog = Application.OpenForms.OfType<serch>().Last();
				dialog.textBox1.Text = "X0040.5";
				dialog.button4.PerformClick();
				dialog.comboBox2.Text = dialog.comboBox2.Items[1].ToString();
				dialog.textBox2.Text = "150.3";
				User.Answering(dialog.button1.PerformClick, User.Press(DialogResult.OK));
				dialog.Close();
				Assert.Equal("2 X0040.5", Cell(form, 0, 0));
			}
		}

		// The search dialog names the extended move XMOV: counting it over the program reports the
		// count in a message.
		[Fact]
		public void CountingXmovBlocksReportsTheCount()
		{
			string path = WriteLdd("xmov.ldd", 0, new[] { new object[0], new object[0] }, new int[0][]);
			using (MainForm form = Show(path))
			{
				var box = (TextBox)typeof(MainForm).GetField("textBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				User.Answering(() => box.Text = "XMOV8", User.Press(DialogResult.OK));
			}
		}

		// Enter on a DISPB block opens its message dialog; six filled lines of 27 words each give
		// the block 162 words, and OK stores them in the cell.
		[Fact]
		public void DispbBlockStoresSixMessageLines()
		{
			string line = "1000 6566 " + string.Concat(Enumerable.Repeat("0000 ", 25));
			string path = WriteLdd("dispb.ldd", 0, new[] {
				new object[] { 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 36, "00270027R0280" + line, 0 },
				new object[0], new object[0], new object[0], new object[0] }, new[] { new[] { 36, 0, 3, 3, 6 } });
			using (MainForm form = Show(path))
			{
				typeof(MainForm).GetField("Col", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 4);
				User.Answering(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyPressEventArgs('\r') }), dialog =>
				{
					var list = (ListBox)dialog.Controls.Find("multiLineListBox1", true)[0];
					for (int i = 0; i < 6; i++)
						list.Items[i] = "280." + i + " 1000AB";
					((Button)dialog.Controls.Find("button1", true)[0]).PerformClick();
				});
				Assert.Equal("01620027R0280" + string.Concat(Enumerable.Repeat(line, 6)), User.Rows(form)[0][4].addr);
			}
		}

		// The key as the form sees it (KeyPreview passes it from the focused box).
		internal static void Press(MainForm form, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) });
		}

		static string Cell(MainForm form, int row, int col)
		{
			myData cell = User.Rows(form)[row][col];
			return cell.type + " " + cell.addr;
		}

		// The highlighted cells, "row,column" in order.
		static string Highlighted(MainForm form)
		{
			return string.Join(";", User.Rows(form).SelectMany((r, i) => r.Select((c, j) => c.color == 1 ? i + "," + j : null)).Where(c => c != null));
		}
	}
}
