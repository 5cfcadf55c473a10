using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace plcprogram.Tests
{
	/// <summary>
	/// The user's side of the program for the tests that drive it: answering its modal dialogs,
	/// clicking its menu entries, and reading the cells a diagram window holds.
	/// </summary>
	static class User
	{
		/// <summary>
		/// The main window, shown as the program starts it (its diagram windows load only then).
		/// </summary>
		public static MainWindow Start()
		{
			var window = new MainWindow();
			window.Show();
			Application.DoEvents();
			return window;
		}

		/// <summary>
		/// Runs act while a timer answers, in turn, each modal dialog that it opens. A dialog
		/// beyond the answers is cancelled, so that a test fails rather than hangs.
		/// </summary>
		public static void Answering(Action act, params Action<Form>[] answers)
		{
			int shown = 0;
			Form last = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (dialog == null || dialog == last)
					return;
				last = dialog;
				if (shown < answers.Length)
					answers[shown](dialog);
				else
					dialog.DialogResult = DialogResult.Cancel;
				shown++;
			};
			timer.Start();
			try
			{
				act();
			}
			finally
			{
				timer.Dispose();
			}
			Assert.Equal(answers.Length, shown);
		}

		/// <summary>
		/// Types text into the dialog's box textBox1 and presses OK.
		/// </summary>
		public static Action<Form> Type(string text)
		{
			return dialog =>
			{
				dialog.Controls.Find("textBox1", true)[0].Text = text;
				((Button)dialog.AcceptButton).PerformClick();
			};
		}

		/// <summary>
		/// Gives a file dialog the file name (its one editable combo box) and presses OK.
		/// </summary>
		public static Action<Form> Pick(string path)
		{
			return dialog =>
			{
				dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				((Button)dialog.AcceptButton).PerformClick();
			};
		}

		public static Action<Form> Press(DialogResult result)
		{
			return dialog => dialog.DialogResult = result;
		}

		/// <summary>
		/// Clicks the entry of a form's menus that shows the caption.
		/// </summary>
		public static void Click(Form form, string caption)
		{
			form.Controls.OfType<MenuStrip>().SelectMany(s => Entries(s.Items)).First(i => i.Text == caption).PerformClick();
		}

		static IEnumerable<ToolStripMenuItem> Entries(ToolStripItemCollection items)
		{
			return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Entries(i.DropDownItems)));
		}

		/// <summary>
		/// The diagram's rows of eight cells.
		/// </summary>
		public static List<myData[]> Rows(MainForm form)
		{
			var rows = (ArrayList)typeof(MainForm).GetField("myList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			return rows.Cast<myData[]>().ToList();
		}

		/// <summary>
		/// Each row as "type addr node" per cell, for comparing diagrams.
		/// </summary>
		public static List<string> Cells(MainForm form)
		{
			return Rows(form).Select(r => string.Join(" | ", r.Select(c => c.type + " " + c.addr + " " + c.node))).ToList();
		}
	}
}
