using System.Windows.Forms;

namespace plcprogram
{
	/// <summary>
	/// The grid of the symbol tables (AddressTable, AddressTableB): a plain DataGrid.
	/// </summary>
	public class MyDataGrid : System.Windows.Forms.DataGrid
	{
	}
}
