using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace plcprogram.Tests
{
	public class FormLayoutTests1
	{
		// Each dialog is built as MainForm builds it (with the model type where it takes one),
		// and its .resx must lay every control out visibly, apart from the others, inside the
		// client area, with captions on the buttons and the combo's items in place.
		[Theory]
		[InlineData(typeof(AddComponentDialogBox))]
		[InlineData(typeof(SubComponentDialogBox))]
		[InlineData(typeof(MulComponentDialogBox))]
		[InlineData(typeof(DivComponentDialogBox))]
		[InlineData(typeof(CompComponentDialogBox))]
		[InlineData(typeof(CoinComponentDialogBox))]
		[InlineData(typeof(DschComponentDialogBox))]
		[InlineData(typeof(XmovComponentDialogBox))]
		[InlineData(typeof(RotComponentDialogBox))]
		[InlineData(typeof(DcnvComponentDialogBox))]
		[InlineData(typeof(DecComponentDialogBox))]
		[InlineData(typeof(JmpComponentDialogBox))]
		[InlineData(typeof(DispComponentDialogBox))]
		public void DialogLayoutShowsEveryControl(Type formType)
		{
			Form form = formType.GetConstructor(new[] { typeof(char) }) != null
				? (Form)Activator.CreateInstance(formType, 'A')
				: (Form)Activator.CreateInstance(formType);
			form.Show();
			try
			{
				Assert.False(string.IsNullOrEmpty(form.Text));
				Rectangle client = form.ClientRectangle;
				foreach (Control c in form.Controls)
				{
					Assert.True(c.Visible, c.Name);
					Assert.True(c.Width > 0 && c.Height > 0 && client.Contains(c.Bounds), c.Name + " " + c.Bounds);
					foreach (Control other in form.Controls)
						Assert.True(c == other || !c.Bounds.IntersectsWith(other.Bounds), c.Name + " overlaps " + other.Name);
					if (c is Button || c is Label)
						Assert.False(string.IsNullOrEmpty(c.Text), c.Name);
					ComboBox combo = c as ComboBox;
					if (combo != null)
					{
						Assert.Equal(2, combo.Items.Count);
						Assert.False(string.IsNullOrEmpty(combo.Items[0] as string));
						Assert.NotEqual(combo.Items[0], combo.Items[1]);
						Assert.Equal(0, combo.SelectedIndex);
					}
				}
			}
			finally
			{
				form.Close();
			}
		}
	}
}
