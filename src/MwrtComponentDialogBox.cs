/*
 * Collects one numeric address in a modal dialog and converts it into a letter-prefixed form such
 * as "X0035". The constructor fixes the display culture and stores a type character. button1 is
 * the accept button; its handler checks the text against the range table chosen by that character.
 * On success it writes the converted address back into the public textBox1 and sets DialogResult
 * OK; on failure it shows a message and sets DialogResult None so the dialog stays open. Messages
 * use hard-coded Chinese text for zh-CN and strings from the "plcprogram.a" resources otherwise.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace plcprogram
{
	public class MwrtComponentDialogBox : System.Windows.Forms.Form
	{

		/// <summary>
		/// Public so the caller can read the converted address after the dialog returns OK.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Selects the range table in button1_Click: 'A' uses one table and any other value uses
		/// the other.
		/// </summary>
		private char pctype;

		private ResourceManager manager=new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());//加载07.22
		/// <summary>
		/// Passed to ApplyResources and compared with "zh-CN" to pick the message language; the
		/// constructor replaces it with en-US for every other culture.
		/// </summary>
		private System.Globalization.CultureInfo ci=Thread.CurrentThread.CurrentCulture;
		private System.ComponentModel.Container components = null;

		public MwrtComponentDialogBox(char tempType)
		{
			//
			if(CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				// Set before InitializeComponent, because the designer code reads ci when it
				// applies resources.
				ci=CultureInfo.GetCultureInfo("en-US");
			}
            //Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			pctype=tempType;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MwrtComponentDialogBox));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1", this.ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1", this.ci);
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.AccessibleDescription = null;
			this.button2.AccessibleName = null;
			resources.ApplyResources(this.button2, "button2", this.ci);
			this.button2.BackgroundImage = null;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = null;
			this.button2.Name = "button2";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1", this.ci);
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// MwrtComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", this.ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MwrtComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.MwrtComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void MwrtComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}

		//宏指令近指令地址有效性判定
		private bool IsValidAdress(string strIn)
		{
			// A letter, up to four digits, a dot and one digit 0-7, e.g. "X12.7".
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		private bool IsValidNumAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$");		//正则表达式，只允许输入数字
		}

		private bool IsValidOnAdress(string strIn)
		{
			// One to four decimal digits, so the value is 0-9999 and never carries a sign or
			// spaces.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		private bool IsValidOutAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			//常数(归整为4位)
			int i;
			if (pctype=='A')
			{
				if(IsValidOnAdress(textBox1.Text))
				{
					// The regex guarantees 1-4 digits, so padding always yields exactly four: "35"
					// becomes "0035" and parses to 35.
					textBox1.Text=textBox1.Text.PadLeft(4,'0');
					i=int.Parse(textBox1.Text.Substring(0,4));
					// Rejects the gaps between the permitted blocks, so every value that passes
					// matches exactly one prefix branch below.
					if((i>15)&&(i<32)||((i>55)&&(i<64))||((i>81)&&(i<96))||((i>127)&&(i<200))||(i>232)&&(i<240)||(i>241)&&(i<596)||(i>639))
					{
						if (ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("114")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}
						else
						{
							MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}
						// None keeps the dialog open so the user can correct the entry, which
						// stays zero-padded.
						DialogResult = DialogResult.None;
					}
					else if(i<=15)
					{
						// The prefix keeps the padded digits, e.g. "7" ends as "Y0007".
						textBox1.Text="Y"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=32)&&(i<=55))
					{
						textBox1.Text="X"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=64)&&(i<=81))
					{
						textBox1.Text="F"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=96)&&(i<=127))
					{
						textBox1.Text="G"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=200)&&(i<=232))
					{
						textBox1.Text="R"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if(((i>=240)&&(i<=241))||((i>=596)&&(i<=639)))
					{
						// Two separate blocks share the K prefix: 240 gives "K0240" and 600 gives
						// "K0600".
						textBox1.Text="K"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
				}
				else 
				{
					if (ci.ToString()!="zh-CN")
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
			else
			{
				if(IsValidOnAdress(textBox1.Text))
				{
					textBox1.Text=textBox1.Text.PadLeft(4,'0');
					i=int.Parse(textBox1.Text.Substring(0,4));
					// Compared with the 'A' table, F widens to 64-95, R to 200-295 and K to
					// 560-735.
					if((i>15)&&(i<32)||((i>55)&&(i<64))||((i>127)&&(i<200))||(i>295)&&(i<560)||(i>735))
					{
						if (ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("114")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
						}
						else
						{
							MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
						}
						DialogResult = DialogResult.None;
						return;
					}
					if(i<=15)
					{
						textBox1.Text="Y"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=32)&&(i<=55))
					{
						textBox1.Text="X"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=64)&&(i<=95))
					{
						textBox1.Text="F"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=96)&&(i<=127))
					{
						textBox1.Text="G"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=200)&&(i<=295))
					{
						textBox1.Text="R"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
					else if((i>=560)&&(i<=735))
					{
						textBox1.Text="K"+textBox1.Text;
						DialogResult = DialogResult.OK;
					}
				}
				else 
				{
					if (ci.ToString()!="zh-CN")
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
}
