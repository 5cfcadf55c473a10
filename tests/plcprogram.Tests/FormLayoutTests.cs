using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace plcprogram.Tests
{
	public class FormLayoutTests
	{
		// Each form built with the arguments MainForm passes it: the instruction dialogs with the
		// model type where they take one.
		static Form Open(string kind)
		{
			switch (kind)
			{
				case "Out": return new OutComponentDialogBox(new TextBox(), 'B');
				case "Out1": return new Out1ComponentDialogBox(new TextBox(), 'B');
				case "serch": return new serch(new TextBox(), 'B');
				case "Nume": return new NumeComponentDialogBox('B');
				case "Mwrt": return new MwrtComponentDialogBox('B');
				case "Tmr": return new TmrComponentDialogBox('B');
				case "Com": return new ComComponentDialogBox();
				case "Cod": return new CodComponentDialogBox('B');
				case "Dispb": return new DispbComponentDialogBox(new string[16], new string[4, 16], false);
				case "Dispb1": return new DispbComponentDialogBox1(new DispMessage[64]);
				case "MegBox": return new MegBox();
			}
			if (!kind.StartsWith("AddressTable"))
			{
				Type type = typeof(MegBox).Assembly.GetType("plcprogram." + kind + "ComponentDialogBox");
				return type.GetConstructor(new[] { typeof(char) }) != null
					? (Form)Activator.CreateInstance(type, 'A')
					: (Form)Activator.CreateInstance(type);
			}
			ArrayList adList = new ArrayList();
			for (int i = 0; i < 1000; i++)
			{
				adList.Add(new ClassAddressTable { C0 = "", C1 = "", C2 = "", C3 = "", C4 = "", C5 = "", C6 = "", C7 = "" });
			}
			if (kind == "AddressTable")
				return new AddressTable(adList, new bool[1]);
			return new AddressTableB(adList, new bool[1]);
		}

		// combos: "name=item|item;name=item|..." for the lists the form's code compares with.
		[Theory]
		[InlineData("Out", "")]
		[InlineData("Out1", "")]
		[InlineData("serch", "comboBox1=NO contact|NC contact|Output coil|Inverted coil|Function instruction;comboBox2=Horizontal line|NO contact|NC contact|Output coil|Inverted coil")]
		[InlineData("Nume", "")]
		[InlineData("Mwrt", "")]
		[InlineData("Tmr", "")]
		[InlineData("Com", "")]
		[InlineData("Cod", "")]
		[InlineData("Dispb", "comboBox1=280|284|288|292")]
		[InlineData("Dispb1", "comboBox1=280|284|288|292")]
		[InlineData("MegBox", "")]
		[InlineData("AddressTable", "")]
		[InlineData("AddressTableB", "")]
		[InlineData("Add", "comboBox1=Address|Constant")]
		[InlineData("Sub", "comboBox1=Address|Constant")]
		[InlineData("Mul", "comboBox1=Address|Constant")]
		[InlineData("Div", "comboBox1=Address|Constant")]
		[InlineData("Comp", "comboBox1=Address|Constant")]
		[InlineData("Coin", "comboBox1=Address|Constant")]
		[InlineData("Dsch", "")]
		[InlineData("Xmov", "")]
		[InlineData("Rot", "")]
		[InlineData("Dcnv", "")]
		[InlineData("Dec", "")]
		[InlineData("Jmp", "")]
		[InlineData("Disp", "")]
		public void FormShowsEveryControlInsideItsClientArea(string kind, string combos)
		{
			using (Form form = Open(kind))
			{
				form.Show();
				Assert.NotEqual("", form.Text);
				var seen = new HashSet<Control>();
				CheckChildren(form, seen);
				// The find dialog shows its replace controls, in place of "Replace...", once that
				// button is pressed.
				if (form is serch)
				{
					((serch)form).button4.PerformClick();
					CheckChildren(form, seen);
				}
				foreach (Control c in Named(form))
					Assert.True(seen.Contains(c), c.Name + " never shown");
				foreach (string combo in combos.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] parts = combo.Split('=');
					ComboBox box = (ComboBox)form.Controls.Find(parts[0], true)[0];
					Assert.Equal(parts[1], string.Join("|", box.Items.Cast<object>()));
				}
				form.Close();
			}
		}

		// The named controls under parent. Tab pages share one place by design and only the chosen
		// one shows; unnamed children are a control's own parts (a list box's editor).
		static IEnumerable<Control> Named(Control parent)
		{
			if (parent is TabControl)
				return new Control[0];
			return parent.Controls.Cast<Control>().Where(c => c.Name != "").SelectMany(c => new[] { c }.Concat(Named(c)));
		}

		// Each shown control lies inside its parent, clear of its shown siblings, and a shown
		// button has a caption.
		static void CheckChildren(Control parent, HashSet<Control> seen)
		{
			if (parent is TabControl)
				return;
			Control[] shown = parent.Controls.Cast<Control>().Where(c => c.Name != "" && c.Visible).ToArray();
			foreach (Control c in shown)
			{
				seen.Add(c);
				Assert.True(parent.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds + " outside " + parent.Name + " " + parent.ClientRectangle);
				if (c is Button)
					Assert.NotEqual("", c.Text);
				foreach (Control other in shown)
					Assert.True(other == c || !other.Bounds.IntersectsWith(c.Bounds), c.Name + " overlaps " + other.Name);
				CheckChildren(c, seen);
			}
		}
	}
}
