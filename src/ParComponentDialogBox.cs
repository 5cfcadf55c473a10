using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Text.RegularExpressions;

namespace plcprogram
{
	/// <summary>
	/// Dialog for the address of the data a PARI block (type 23) checks. The user types one to
	/// four digits; on OK textBox1 holds the area letter and the padded number, for example "45"
	/// becomes "X0045", which the caller stores as the block's addr.
	/// </summary>
	public class ParComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// 'A' selects the first range table, and any other value selects the second.
		/// </summary>
		private char pctype;

		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		private System.ComponentModel.Container components = null;

		public ParComponentDialogBox(char tempType)
		{
			// ci must be set before InitializeComponent, which applies the layout with it. Any
			// culture but zh-CN uses en-US.
			if(CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				ci=CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
			pctype=tempType;
		}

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
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ParComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1", ci);
			this.label1.Name = "label1";
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1", ci);
			this.textBox1.Name = "textBox1";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1", ci);
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2", ci);
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Name = "button2";
			// 
			// ParComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			resources.ApplyResources(this, "$this", ci);
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParComponentDialogBox";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// One to four digits only: "45" passes, "", "12345" and "X45" fail.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		/// <summary>
		/// The checked data may lie in any area. A refusal shows a message and sets DialogResult to
		/// None, which keeps the dialog open; only a valid address sets OK.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int i;
			if(IsValidOnAdress(textBox1.Text))
			{
				// "45" becomes "0045".
				textBox1.Text=textBox1.Text.PadLeft(4,'0');
				i=int.Parse(textBox1.Text.Substring(0,4));
				if(!OnComponentDialogBox.InArea(textBox1, pctype, i, manager, ci))
				{
					DialogResult = DialogResult.None;
					return;
				}
				DialogResult = DialogResult.OK;
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("115"));
				}
				else
				{
					MessageBox.Show("输入地址错误!");
				}
				DialogResult = DialogResult.None;
			}
		}
	}
}
