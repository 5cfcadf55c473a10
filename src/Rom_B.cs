using System.Windows.Forms;
namespace plcprogram
{
	/// <summary>
	/// Builds the .ROM image of a family 'B' controller from the .PMC code that Translate_B has
	/// just written beside the diagram: as Rom_A, with the code at 0xA000.
	/// </summary>
	public class Rom_B : Rom_A
	{
		public Rom_B(TextBox CtextBox, string CfileName, int CSysSelect)
			: base(CtextBox, CfileName, CSysSelect, 0xA000)
		{
		}
	}
}
