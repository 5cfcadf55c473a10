using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace plcprogram.Tests
{
	/// <summary>
	/// The jobs of the main window: a new diagram edited, saved, reopened and translated; an old
	/// file updated; the buttons it hands to the diagram windows.
	/// </summary>
	public class MainWindowTests
	{
		// An empty folder of the temp folder, for the files of one test.
		static string TempDir(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "plcprogram-" + name);
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			return dir;
		}

		// File > New names the diagram and its model; the menu handlers place a contact and a
		// coil, the main window's Function menu the END rows; Save names the file; File > Open reads the same cells back into a
		// second window, whose translation writes the code, listing and ROM files (a MODEL-C ROM
		// is packed into the .LDR) and tells so in the output box.
		[Theory]
		[InlineData("MODEL-A", ".ROM")]
		[InlineData("MODEL-B", ".ROM")]
		[InlineData("MODEL-C", ".LDR")]
		public void NewDiagramIsEditedSavedReopenedAndTranslated(string model, string rom)
		{
			string path = Path.Combine(TempDir(model), "job.ldd");
			using (MainWindow window = User.Start())
			{
				User.Answering(() => User.Click(window, "New"), dialog =>
				{
					var create = (CreateFileDialog)dialog;
					create.tbox_fileName.Text = "job";
					create.lbox_cncType.SelectedItem = model;
					create.DialogResult = DialogResult.OK;
				});
				var edited = (MainForm)window.ActiveMdiChild;
				User.Answering(edited.ClickOnComponentMenu, User.Type("32.0"));
				User.Answering(edited.ClickOut, User.Type("0.1"));
				User.Click(window, "END1 (End of First Level)");
				User.Click(window, "END2 (End of Second Level)");
				User.Answering(edited.ClickBarSave, User.Pick(path));
				User.Answering(() => User.Click(window, "Open..."), User.Pick(path));
				var reopened = (MainForm)window.ActiveMdiChild;
				Assert.NotSame(edited, reopened);
				Assert.Equal(User.Cells(edited), User.Cells(reopened));
				reopened.Clicktranslate();
				string stem = path.Substring(0, path.Length - 4);
				Assert.True(File.Exists(stem + ".PMC") && File.Exists(stem + ".txt") && File.Exists(stem + rom));
				Assert.Equal("Compiled. ROM file: " + stem + ".ROM", window.textBox1.Text);
			}
		}

		// An instruction with a dialog, chosen from the main window's Function menu, lands in the
		// active diagram's cells: the timer block at column 4, fed by a line from the rail.
		[Fact]
		public void FunctionMenuPlacesAnInstructionInTheActiveDiagram()
		{
			using (MainWindow window = User.Start())
			{
				window.OpenDiagram(Path.Combine(TempDir("function"), "other.ldd"), "MODEL-B", "MODEL-B", false);
				MainForm form = window.OpenDiagram(Path.Combine(TempDir("function"), "tmr.ldd"), "MODEL-B", "MODEL-B", false);
				User.Answering(() => User.Click(window, "TMR (Timer)"), User.Type("7"));
				Assert.Equal("1  0 | 1  0 | 1  0 | 1  0 | 15 0007 0 | 0  0 | 0  0 | 0  0", User.Cells(form)[0]);
			}
		}

		// File > Update reads a file of the earlier layout, which has no model and version
		// strings, as the model chosen in its dialog; saved, it is read back by File > Open.
		[Fact]
		public void UpdateReadsAFileWithoutModelAndVersion()
		{
			string current = MainFormTests.WriteLdd("update.ldd", 0, new[] {
				new object[] { 2, "X0032.0", 0, 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 4, "Y0000.1", 0 },
				new object[] { 13, "", 0 }, new object[0], new object[0] }, new[] { new[] { 13, 1, 0, 2, 7 } });
			string old = Path.Combine(TempDir("update"), "old.ldd");
			using (var r = new BinaryReader(File.OpenRead(current)))
			{
				r.ReadString();
				r.ReadString();
				File.WriteAllBytes(old, r.ReadBytes((int)r.BaseStream.Length));
			}
			using (MainWindow window = User.Start())
			{
				MainForm expected = window.OpenDiagram(current, "MODEL-B", "V1", false);
				User.Answering(() => User.Click(window, "Update..."), User.Pick(old), dialog =>
				{
					((UpdateFileDialog)dialog).lbox_cncType.SelectedItem = "MODEL-B";
					dialog.DialogResult = DialogResult.OK;
				});
				var updated = (MainForm)window.ActiveMdiChild;
				Assert.Equal(User.Cells(expected), User.Cells(updated));
				updated.ClickBarSave();
				User.Answering(() => User.Click(window, "Open..."), User.Pick(old));
				Assert.Equal(User.Cells(expected), User.Cells((MainForm)window.ActiveMdiChild));
			}
		}

		// DISP and DISPB serve the models of family B, the alarm messages the models that
		// NcVer.INI lists under 983e.
		[Theory]
		[InlineData("MODEL-A", "False False False")]
		[InlineData("MODEL-B", "True True False")]
		[InlineData("MODEL-C", "True True True")]
		public void DispAndAlarmButtonsServeTheirModels(string model, string enabled)
		{
			using (MainWindow window = User.Start())
			{
				window.OpenDiagram(Path.Combine(TempDir("buttons"), model + ".ldd"), model, model, false);
				Assert.Equal(enabled, window.popdisp.Enabled + " " + window.popdispb.Enabled + " " + window.alarmButton.Enabled);
			}
		}

		// A key of a diagram's menus, pressed in the active diagram, acts on that diagram and not
		// on the one opened first.
		[Fact]
		public void KeysActOnTheActiveDiagram()
		{
			using (MainWindow window = User.Start())
			{
				MainForm first = window.OpenDiagram(Path.Combine(TempDir("keys"), "b.ldd"), "MODEL-B", "MODEL-B", false);
				MainForm active = window.OpenDiagram(Path.Combine(TempDir("keys"), "c.ldd"), "MODEL-C", "MODEL-C", false);
				var before = User.Cells(first);
				User.Answering(() => Press(active, Keys.F2), User.Type("1.1"));
				Assert.Equal("Y0001.1", User.Rows(active)[0][0].addr);
				Assert.Equal(before, User.Cells(first));
			}
		}

		// DISP and the alarm button follow the MODEL-B diagram when it becomes active again, by
		// Ctrl+Tab or when the MODEL-C diagram closes.
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ButtonsFollowTheDiagramThatBecomesActive(bool close)
		{
			using (MainWindow window = User.Start())
			{
				MainForm modelB = window.OpenDiagram(Path.Combine(TempDir("active"), "b.ldd"), "MODEL-B", "MODEL-B", false);
				MainForm other = window.OpenDiagram(Path.Combine(TempDir("active"), "c.ldd"), "MODEL-C", "MODEL-C", false);
				Assert.True(window.alarmButton.Enabled);
				if (close)
					other.Close();
				else
					Press(other, Keys.Control | Keys.Tab);
				Application.DoEvents();
				Assert.Same(modelB, window.ActiveMdiChild);
				Assert.Equal("True False", window.popdisp.Enabled + " " + window.alarmButton.Enabled);
			}
		}

		// The key as Windows Forms passes it through a window's key processing.
		static void Press(Form form, Keys key)
		{
			Message down = Message.Create(form.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
			form.PreProcessMessage(ref down);
		}

		// A copy offers Paste, which pastes into the active diagram and stays offered; another
		// diagram's activation leaves it, and a closing diagram withdraws it.
		[Fact]
		public void PasteButtonFollowsTheStateBox()
		{
			string source = MainFormTests.WriteLdd("copy.ldd", 0, new[] { new object[] { 2, "X0032.0", 0 }, new object[0] }, new int[0][]);
			using (MainWindow window = User.Start())
			{
				MainForm form = window.OpenDiagram(source, "MODEL-B", "V1", false);
				Assert.False(window.tbpaste.Enabled);
				form.ClickBarCopy();
				Assert.True(window.tbpaste.Enabled);
				MainFormTests.Press(form, Keys.Right);
				User.Click(window, "Paste");
				Assert.Equal("X0032.0", User.Rows(form)[0][1].addr);
				MainForm other = window.OpenDiagram(Path.Combine(TempDir("paste"), "other.ldd"), "MODEL-B", "MODEL-B", false);
				Assert.True(window.tbpaste.Enabled);
				other.Close();
				Assert.False(window.tbpaste.Enabled);
			}
		}

		// A copied seven-row ROT block pasted where the third and the seventh row below hold
		// contacts: rows open at the nearer one, so both contacts move down under the block.
		[Fact]
		public void PastedRotBlockOpensRowsAtTheNearestContent()
		{
			object[] contact = { 0, "", 0, 0, "", 0, 0, "", 0, 0, "", 0, 2, "X0001.0", 0 };
			var rows = new object[17][];
			for (int r = 0; r < rows.Length; r++)
				rows[r] = r == 0 ? new object[] { 1, "", 0, 1, "", 0, 1, "", 0, 1, "", 0, 18, "0004R0000R0001R0002", 0 }
					: r < 6 ? new object[] { 0, "", 0, 0, "", 0, 0, "", 0, 1, "", 0 }
					: r == 10 || r == 14 ? contact : new object[0];
			string source = MainFormTests.WriteLdd("rot.ldd", 0, rows, new[] { new[] { 18, 0, 3, 6, 6 } });
			using (MainWindow window = User.Start())
			{
				MainForm form = window.OpenDiagram(source, "MODEL-B", "V1", false);
				var cursor = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
				typeof(MainForm).GetField("Col", cursor).SetValue(form, 4);
				form.ClickBarCopy();
				typeof(MainForm).GetField("Row", cursor).SetValue(form, 8);
				typeof(MainForm).GetField("Col", cursor).SetValue(form, 0);
				User.Click(window, "Paste");
				Assert.Equal(new[] { 15, 19 }, User.Rows(form).Select((r, i) => r[4].addr == "X0001.0" ? i : -1).Where(i => i >= 0));
			}
		}
	}
}
