using System;
using System.Windows.Forms;

namespace plcprogram
{
	/// <summary>
	/// The start: runs the main window, which opens the ladder diagrams.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainWindow());
		}
	}
}
