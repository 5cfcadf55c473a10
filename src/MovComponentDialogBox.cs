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
	/// Dialog for a MOVE block (type 20): the high and low 4-bit compare numbers (textBox1,
	/// textBox2, left as typed; the caller pads them to four digits), the address of the data
	/// processed (textBox3) and the result address (textBox4). On OK each address box holds an
	/// area letter plus four digits, for example "R0210", so the caller's 4+4+5+5 fields line up.
	/// </summary>
	public class MovComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// 'A' selects the first range table, and any other value selects the second.
		/// </summary>
		private char pctype;

		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		private System.ComponentModel.Container components = null;

		public MovComponentDialogBox(char tempType)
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MovComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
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
			// label2
			// 
			resources.ApplyResources(this.label2, "label2", ci);
			this.label2.Name = "label2";
			// 
			// textBox2
			// 
			resources.ApplyResources(this.textBox2, "textBox2", ci);
			this.textBox2.Name = "textBox2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3", ci);
			this.label3.Name = "label3";
			// 
			// textBox3
			// 
			resources.ApplyResources(this.textBox3, "textBox3", ci);
			this.textBox3.Name = "textBox3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4", ci);
			this.label4.Name = "label4";
			// 
			// textBox4
			// 
			resources.ApplyResources(this.textBox4, "textBox4", ci);
			this.textBox4.Name = "textBox4";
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
			// MovComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			resources.ApplyResources(this, "$this", ci);
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MovComponentDialogBox";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// One to four digits only, so 0 to 9999; empty text fails. Every box takes this form.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Checks the boxes in order and stops at the first refusal, which shows a message and sets
		/// DialogResult to None to keep the dialog open. Only a fully valid entry sets OK.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int d,k;
			if(!IsValidOnAdress(textBox1.Text)||!IsValidOnAdress(textBox2.Text))
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("31"));
				}
				else
				{
					MessageBox.Show("有效输入比较数0~9999");
				}
				DialogResult = DialogResult.None;
				return;
			}
			if(!IsValidOnAdress(textBox3.Text))
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("29"));
				}
				else
				{
					MessageBox.Show("被处理数据输入错误！");
				}
				DialogResult = DialogResult.None;
				return;
			}
			// If a later check fails, the padded text stays in the box and still passes the
			// pattern on the next click.
			textBox3.Text=textBox3.Text.PadLeft(4,'0');
			if(!IsValidOnAdress(textBox4.Text))
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("28"));
				}
				else
				{
					MessageBox.Show("操作结果地址输入错误！");
				}
				DialogResult = DialogResult.None;
				return;
			}
			textBox4.Text=textBox4.Text.PadLeft(4,'0');
			d=int.Parse(textBox3.Text.Substring(0,4));
			k=int.Parse(textBox4.Text.Substring(0,4));
			if(pctype=='A')
			{
				if((d>15&&d<32)||(d>55&&d<64)||(d>81&&d<96)||(d>127&&d<200)||(d>232&&d<240)||(d>241&&d<596)||(d>639))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("26")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
					}
					else
					{
						MessageBox.Show("被处理数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
					}
					DialogResult = DialogResult.None;
					return;
				}
				if((k>15&&k<32)||(k>55&&k<64)||(k>81&&k<96)||(k>127&&k<200)||(k>232&&k<240)||(k>241&&k<596)||(k>639))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("27")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
					}
					else
					{
						MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
					}
					DialogResult = DialogResult.None;
					return;
				}
			}
			else
			{
				if((d>15&&d<32)||(d>55&&d<64)||(d>127&&d<200)||(d>295&&d<560)||(d>735))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("26")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
					}
					else
					{
						MessageBox.Show("被处理数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
					}
					DialogResult = DialogResult.None;
					return;
				}
				if((k>15&&k<32)||(k>55&&k<64)||(k>127&&k<200)||(k>295&&k<560)||(k>735))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("27")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
					}
					else
					{
						MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
					}
					DialogResult = DialogResult.None;
					return;
				}
			}
			// Both addresses get their area letter only once both have passed.
			OnComponentDialogBox.intext(textBox3, pctype, d);
			OnComponentDialogBox.intext(textBox4, pctype, k);
			DialogResult = DialogResult.OK;
		}
	}
}
