using System.Windows.Forms;
namespace plcprogram
{
	/// <summary>
	/// Builds the .ROM image of a CNC_TYPE model (family 'B') from the .PMC code that
	/// Translate_B58 has just written beside the diagram: as Rom_A, with the code at 0xA000.
	/// translatefun then packs the image into the .LDR.
	/// </summary>
	public class Rom_B58 : Rom_A
	{
		public Rom_B58(TextBox CtextBox, string CfileName, int CSysSelect)
			: base(CtextBox, CfileName, CSysSelect, 0xA000)
		{
		}
	}
}
