using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace plcprogram.Tests
{
	/// <summary>
	/// The OK rules of the contact, CTR, PARI and MOVE dialogs, pressed through the dialog's own
	/// accept button. A refusal shows a message box, which a timer closes so the click returns.
	/// </summary>
	public class InstructionDialogTests
	{
		// Shows dlg, presses OK and returns the dialog's result; messages counts the message
		// boxes that the press opened.
		static DialogResult PressOk(Form dlg, out int messages)
		{
			int shown = 0;
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			dlg.Show();
			var closer = new Timer { Interval = 50 };
			closer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (f != dlg && !before.Contains(f)) { f.Close(); shown++; }
				}
			};
			closer.Start();
			((Button)dlg.AcceptButton).PerformClick();
			closer.Stop();
			closer.Dispose();
			messages = shown;
			return dlg.DialogResult;
		}

		static void AssertOutcome(DialogResult result, int messages, bool accepted)
		{
			Assert.Equal(accepted ? DialogResult.OK : DialogResult.None, result);
			Assert.Equal(accepted ? 0 : 1, messages);
		}

		// The caller reads the dialog's text back as the cell's addr: the area letter comes
		// from the byte number and the board's table, and what the table refuses stays open.
		[Theory]
		[InlineData(false, 'A', "12.3", "Y0012.3")]
		[InlineData(false, 'A', "0040.5", "X0040.5")]
		[InlineData(false, 'A', "81.7", "F0081.7")]
		[InlineData(false, 'A', "241.0", "K0241.0")]
		[InlineData(false, 'B', "95.1", "F0095.1")]
		[InlineData(false, 'B', "241.0", "R0241.0")]
		[InlineData(true, 'B', "700.2", "K0700.2")]
		[InlineData(true, 'A', ".3", "Y0000.3")]
		[InlineData(false, 'A', "82.0", null)]
		[InlineData(false, 'A', "700.0", null)]
		[InlineData(true, 'B', "16.0", null)]
		[InlineData(false, 'B', "300.0", null)]
		[InlineData(false, 'A', "12.8", null)]
		[InlineData(true, 'A', "X12.3", null)]
		[InlineData(false, 'B', "12", null)]
		public void ContactAddressGetsItsAreaLetter(bool normallyClosed, char pctype, string typed, string stored)
		{
			using (Form dlg = normallyClosed ? (Form)new OffComponentDialogBox(pctype) : new OnComponentDialogBox(pctype))
			{
				TextBox box = normallyClosed ? ((OffComponentDialogBox)dlg).textBox1 : ((OnComponentDialogBox)dlg).textBox1;
				box.Text = typed;
				int messages;
				DialogResult result = PressOk(dlg, out messages);
				AssertOutcome(result, messages, stored != null);
				if (stored != null)
					Assert.Equal(stored, box.Text);
			}
		}

		[Theory]
		[InlineData('A', "18", true)]
		[InlineData('A', "19", false)]
		[InlineData('B', "40", true)]
		[InlineData('B', "41", false)]
		[InlineData('B', "0", false)]
		[InlineData('B', "99999999999", false)]
		[InlineData('A', "1a", false)]
		[InlineData('A', "", false)]
		public void CounterNumberMustLieInTheBoardsRange(char pctype, string typed, bool accepted)
		{
			using (var dlg = new CtrComponentDialogBox(pctype))
			{
				dlg.textBox1.Text = typed;
				int messages;
				DialogResult result = PressOk(dlg, out messages);
				AssertOutcome(result, messages, accepted);
				Assert.Equal(typed, dlg.textBox1.Text);
			}
		}

		[Theory]
		[InlineData('A', "45", "X0045")]
		[InlineData('A', "240", "K0240")]
		[InlineData('B', "240", "R0240")]
		[InlineData('B', "735", "K0735")]
		[InlineData('A', "300", null)]
		[InlineData('B', "736", null)]
		[InlineData('A', "12345", null)]
		[InlineData('B', "", null)]
		public void ParityAddressGetsItsAreaLetter(char pctype, string typed, string stored)
		{
			using (var dlg = new ParComponentDialogBox(pctype))
			{
				dlg.textBox1.Text = typed;
				int messages;
				DialogResult result = PressOk(dlg, out messages);
				AssertOutcome(result, messages, stored != null);
				if (stored != null)
					Assert.Equal(stored, dlg.textBox1.Text);
			}
		}

		// On OK the caller joins the boxes as 4+4+5+5 characters: the two compare numbers padded,
		// then the processed-data and result addresses with their area letters.
		[Theory]
		[InlineData('A', "1111", "0", "40", "210", "11110000X0040R0210")]
		[InlineData('B', "1", "2", "240", "700", "00010002R0240K0700")]
		[InlineData('B', "1", "2", "90", "96", "00010002F0090G0096")]
		[InlineData('A', "12345", "0", "40", "210", null)]
		[InlineData('A', "1", "", "40", "210", null)]
		[InlineData('A', "1", "1", "X40", "210", null)]
		[InlineData('A', "1", "1", "40", "", null)]
		[InlineData('A', "1", "1", "90", "210", null)]
		[InlineData('A', "1", "1", "40", "250", null)]
		[InlineData('B', "1", "1", "40", "736", null)]
		public void MoveBlockAddressesGetTheirAreaLetters(char pctype, string high, string low, string input, string output, string stored)
		{
			using (var dlg = new MovComponentDialogBox(pctype))
			{
				dlg.textBox1.Text = high;
				dlg.textBox2.Text = low;
				dlg.textBox3.Text = input;
				dlg.textBox4.Text = output;
				int messages;
				DialogResult result = PressOk(dlg, out messages);
				AssertOutcome(result, messages, stored != null);
				if (stored != null)
					Assert.Equal(stored, dlg.textBox1.Text.PadLeft(4, '0') + dlg.textBox2.Text.PadLeft(4, '0') + dlg.textBox3.Text + dlg.textBox4.Text);
			}
		}
	}
}
