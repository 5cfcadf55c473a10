using System;
using System.Drawing;
using System.Windows.Forms;

namespace plcprogram
{
	/// <summary>
	/// The main window: the MDI container of the diagram windows, with the output box
	/// in which they report translation results and errors.
	/// </summary>
	public class MainWindow : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBox1;

		public MainWindow()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = ScrollBars.Vertical;
			this.textBox1.Dock = DockStyle.Bottom;
			this.textBox1.Height = 120;
			this.IsMdiContainer = true;
			this.ClientSize = new Size(900, 650);
			this.Text = "plcprogram";
			this.Controls.Add(this.textBox1);
		}
	}
}
