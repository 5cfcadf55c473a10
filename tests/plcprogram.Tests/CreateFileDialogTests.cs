/*
 * Shows a new CreateFileDialog and checks that it lists three models, selects the first one, and
 * copies that model into the name box.
 */
using System.Linq;
using Xunit;

namespace plcprogram.Tests
{
	public class CreateFileDialogTests
	{
		[Fact]
		public void NewFileDialogOffersTheModelsOfNcVerIni()
		{
			using (var dialog = new CreateFileDialog())
			{
				dialog.Show();
				Assert.Equal(new object[] { "MODEL-A", "MODEL-B", "MODEL-C" }, dialog.lbox_cncType.Items.Cast<object>());
				Assert.Equal(0, dialog.lbox_cncType.SelectedIndex);
				Assert.Equal("MODEL-A", dialog.tbox_cncName.Text);
				dialog.Close();
			}
		}
	}
}
