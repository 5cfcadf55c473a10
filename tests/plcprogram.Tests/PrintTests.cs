using System;
using System.Drawing;
using System.Drawing.Printing;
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
	/// The print jobs through MainForm's own printDocument1, as Print and Print Preview hand it
	/// over, into a PreviewPrintController: no dialog and no paper. Mono's PrintDocument still asks
	/// for an installed printer (for the page settings); .ci/run adds CUPS's PDF printer, which the
	/// last test prints to through the File menu's own dialogs.
	/// </summary>
	public class PrintTests
	{
		// A diagram of the given rows, the first with a contact at X0032.1, and beside it the
		// symbol table (.DEF) with the names of bits 0 and 1 of address 32.
		static MainForm Open(string model, int rows)
		{
			object[][] cells = new object[rows][];
			cells[0] = new object[] { 2, "X0032.1", 0 };
			for (int r = 1; r < rows; r++)
				cells[r] = new object[0];
			string path = MainFormTests.WriteLdd("print" + model + rows + ".ldd", 0, cells, new int[0][], model);
			using (var w = new BinaryWriter(File.Create(Path.ChangeExtension(path, ".DEF"))))
			{
				for (int i = 0; i < 1000; i++)
					for (int bit = 0; bit < 8; bit++)
						w.Write(i == 32 && bit < 2 ? "START" + bit : "");
				w.Write('.');
			}
			var form = new MainForm(new TextBox(), path, 0, new BarButtonItem(), new DevExpress.XtraBars.Docking.DockPanel(),
				new TextBox(), model, model, new BarButtonItem(), new BarButtonItem(), false, new BarButtonItem());
			form.Show();
			Application.DoEvents();
			return form;
		}

		// Prints the form's document on A4 with the default margins of 100, so MarginBounds is
		// 969 high: 24 ladder rows a page.
		static PreviewPageInfo[] Pages(MainForm form)
		{
			var doc = (PrintDocument)typeof(MainForm).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			doc.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
			var preview = new PreviewPrintController();
			doc.PrintController = preview;
			doc.Print();
			return preview.GetPreviewPageInfo();
		}

		// The ladder: PrintRowCount carries on from page to page, 24 rows each, and the job ends
		// on the page that draws the last row: its rails cross the middle of the page.
		[Theory]
		[InlineData(2, 1)]   // all rows on one page
		[InlineData(25, 2)]  // 24 rows, then the last row
		[InlineData(30, 2)]  // 24 rows, then 6 rows
		public void LadderPrintsItsRowsPageByPage(int rows, int pages)
		{
			using (MainForm form = Open("MODEL-B", rows))
			{
				PreviewPageInfo[] printed = Pages(form);
				Assert.Equal(pages, printed.Length);
				var last = (Bitmap)printed[pages - 1].Image;
				Assert.Contains(Enumerable.Range(0, last.Width), x => last.GetPixel(x, 500).ToArgb() != Color.White.ToArgb());
			}
		}

		// The symbol table, chosen under Print What: family 'A' prints its bands on 5 pages,
		// family 'B' on 9, each job ending on the call after the last band.
		[Theory]
		[InlineData("MODEL-A", 6)]
		[InlineData("MODEL-B", 10)]
		public void SymbolTablePrintsTheFamilysBands(string model, int pages)
		{
			using (MainForm form = Open(model, 2))
			{
				typeof(MainForm).GetMethod("Printdef_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
				Assert.Equal(pages, Pages(form).Length);
			}
		}

		// Runs a File menu handler while its dialog is answered by act; a further dialog (a print
		// error) fails the test rather than waits.
		static void Click(MainForm form, string handler, Action<Form> act)
		{
			User.Answering(() => typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }), act);
		}

		// Whether the preview shows a page: a white pixel down the middle of its grey area.
		static bool ShowsAPage(Form dialog)
		{
			Control view = dialog.Controls.OfType<PrintPreviewControl>().First();
			dialog.Refresh();
			Application.DoEvents();
			Thread.Sleep(200);
			using (var shot = new Bitmap(1, view.Height))
			{
				using (Graphics g = Graphics.FromImage(shot))
					g.CopyFromScreen(view.PointToScreen(new Point(view.Width / 2, 0)), Point.Empty, shot.Size);
				return Enumerable.Range(0, view.Height).Any(y => shot.GetPixel(0, y).ToArgb() == Color.White.ToArgb());
			}
		}

		// File > Print, OK to the default printer, CUPS's "PDF": waits for one more PDF in ~/PDF.
		static void PrintToPdf(MainForm form)
		{
			string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			Func<int> count = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Length : 0;
			int before = count();
			Click(form, "Print_Click", d => ((Button)d.AcceptButton).PerformClick());
			for (int i = 0; i < 100 && count() == before; i++)
				Thread.Sleep(300);
			Assert.Equal(before + 1, count());
		}

		// Print, Print Preview and Print again, each through its dialog: the print dialog leaves
		// its own controller on the document, and each handler starts from the standard one, so
		// the preview shows the page rather than sending it to the printer, and the print after
		// the preview still reaches the printer.
		[Fact]
		public void PrintWritesAPdfAndPreviewShowsThePage()
		{
			using (MainForm form = Open("MODEL-B", 2))
			{
				PrintToPdf(form);
				bool shown = false;
				Click(form, "PrintPreview_Click", d => { shown = ShowsAPage(d); d.Close(); });
				Assert.True(shown);
				PrintToPdf(form);
			}
		}
	}
}
