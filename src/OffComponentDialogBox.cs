namespace plcprogram
{
	/// <summary>
	/// Dialog for the address of a normally closed contact (cell type 3): OnComponentDialogBox,
	/// whose rules a closed contact shares, with the caption of OffComponentDialogBox.resx.
	/// </summary>
	public class OffComponentDialogBox : OnComponentDialogBox
	{
		public OffComponentDialogBox(char tempType) : base(tempType)
		{
		}
	}
}
