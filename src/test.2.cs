using System.Drawing;
using System.ComponentModel ;
using System.Windows.Forms ;



namespace plcprogram
{
	/// <summary>
	/// Form holding two public link labels, x and y, laid out by InitializeComponent. Outside code
	/// can reach them directly.
	/// </summary>
	public class test : System.Windows.Forms.Form
	{
         
		public System.Windows.Forms.LinkLabel x;
		public System.Windows.Forms.LinkLabel y;

		private System.ComponentModel.Container components= null;

		public test()
		{
			InitializeComponent();

		
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.x = new System.Windows.Forms.LinkLabel();
			this.y = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// x
			// 
			this.x.Location = new System.Drawing.Point(88, 32);
			this.x.Name = "x";
			this.x.TabIndex = 0;
			// 
			// y
			// 
			this.y.Location = new System.Drawing.Point(88, 104);
			this.y.Name = "y";
			this.y.TabIndex = 1;
			// 
			// test
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.y,
																																this.x});
			this.Name = "test";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
