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
	/// Dialog for the counter number of a CTR block (type 17) in textBox1. The text is left as
	/// typed; the caller pads it to four digits.
	/// </summary>
	public class CtrComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// 'A' selects the small board's range; any other value selects the large board's.
		/// </summary>
		private char pctype;

		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		private System.ComponentModel.Container components = null;

		public CtrComponentDialogBox(char tempType)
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrComponentDialogBox));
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
			// CtrComponentDialogBox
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
			this.Name = "CtrComponentDialogBox";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private bool IsValidNumAdress(string strIn)
		{
			return Regex.IsMatch(strIn, @"^\d+$");
		}

		/// <summary>
		/// As for the timer: digits only, then the number must lie in the board's range (1-18 for
		/// 'A', 1-40 otherwise). A refusal shows a message and sets DialogResult to None, which
		/// keeps the dialog open.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int m;
			if(IsValidNumAdress(textBox1.Text))
			{
				if(!int.TryParse(textBox1.Text, out m)) m=0;
				if(pctype=='A')
				{
					if(m<=18&&m>0)
					{
						DialogResult = DialogResult.OK;
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("101"));
						}
						else
						{
							MessageBox.Show("有效计数器号1-18");
						}
						DialogResult = DialogResult.None;
					}
				}
				else
				{
					if(m<=40&&m>0)
					{
						DialogResult = DialogResult.OK;
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("103"));
						}
						else
						{
							MessageBox.Show("有效计数器号1-40");
						}
						DialogResult = DialogResult.None;
					}
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("102"));
				}
				else
				{
					MessageBox.Show("请输入正确的计数器号！");
				}
				DialogResult = DialogResult.None;
			}
		}
	}
}
