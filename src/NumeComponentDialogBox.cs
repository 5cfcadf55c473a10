/*
 * Collects a constant and a result address in a modal dialog. button1_Click first requires
 * textBox1 to be all digits and at most four characters long, and leaves it as typed. It then
 * validates textBox2 against a range table chosen by the constructor's type character and rewrites
 * it with a letter prefix, e.g. "35" becomes "X0035". Success sets DialogResult OK; each failure
 * shows a message and sets DialogResult None so the dialog stays open. The caller reads both
 * public text boxes afterwards, and messages are Chinese literals for zh-CN and resource strings
 * otherwise.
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
	public class NumeComponentDialogBox : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// The constant; button1_Click validates it but never changes its text.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// The result address; on success it is replaced by its prefixed four-digit form.
		/// </summary>
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 'A' selects the narrower address table in button1_Click; any other character selects the
		/// wider one.
		/// </summary>
		private char pctype;

		private ResourceManager manager=new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());//加载07.22
		/// <summary>
		/// The constructor switches this to en-US for non-Chinese cultures; it drives both the
		/// designer resources and the message language.
		/// </summary>
		private System.Globalization.CultureInfo ci=Thread.CurrentThread.CurrentCulture;
		private System.ComponentModel.Container components = null;

		public NumeComponentDialogBox(char tempType)
		{
			//
            //Windows 窗体设计器支持所必需的
			//
			if(CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				// Must happen before InitializeComponent, which reads ci when applying resources.
				ci=CultureInfo.GetCultureInfo("en-US");
			}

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NumeComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1", this.ci);
			this.label1.Font = null;
			this.label1.Name = "label1";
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
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2", this.ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2", this.ci);
			this.textBox2.BackgroundImage = null;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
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
			// NumeComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", this.ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NumeComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.NumeComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void NumeComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}

		//常数近指令地址有效性判定
		private bool IsValidAdress(string strIn)
		{
			// Matches, for example, "M10.3"; the digit after the dot is limited to 0-7.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		private bool IsValidNumAdress(string strIn)
		{
			// Accepts digits of any length; button1_Click bounds the length separately.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$");		//正则表达式，只允许输入数字
		}

		private bool IsValidOnAdress(string strIn)
		{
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
				// The constant is checked before the result address, so only the first failing
				// field is reported.
				if(IsValidNumAdress(textBox1.Text))
				{
					// The bound is on character count rather than value, so "0012" is accepted
					// while "00012" is rejected even though its value is small.
					if(textBox1.Text.Length<5)
					{
						if (IsValidOutAdress(textBox2.Text))
						{
							// The input is 1-4 digits, so padding gives exactly four: "200"
							// becomes "0200" and parses to 200.
							textBox2.Text=textBox2.Text.PadLeft(4,'0');
							i=int.Parse(textBox2.Text.Substring(0,4));
							// Allowed blocks for 'A' are 0-15, 32-55, 64-81, 96-127, 200-232,
							// 240-241 and 596-639. A value in any gap is rejected here, so every
							// passing value matches exactly one prefix branch below.
							if((i>15)&&(i<32)||((i>55)&&(i<64))||((i>81)&&(i<96))||((i>127)&&(i<200))||(i>232)&&(i<240)||(i>241)&&(i<596)||(i>639))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("116")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								// The dialog stays open and textBox2 keeps its padded text, e.g.
								// "20" is shown as "0020".
								DialogResult = DialogResult.None;
							}
							else if(i<=15)
							{
								textBox2.Text="Y"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=32)&&(i<=55))
							{
								textBox2.Text="X"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=64)&&(i<=81))
							{
								textBox2.Text="F"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=96)&&(i<=127))
							{
								textBox2.Text="G"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=200)&&(i<=232))
							{
								textBox2.Text="R"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if(((i>=240)&&(i<=241))||((i>=596)&&(i<=639)))
							{
								// Two separate blocks share K: 240 gives "K0240" and 600 gives
								// "K0600".
								textBox2.Text="K"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
						}
						else
						{
							if (ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("117"));
							}
							else
							{
								MessageBox.Show("操作结果地址输入错误！");
							}
							DialogResult = DialogResult.None;
						}
					}
					else
					{
						// Reached when the constant has five or more digits.
						if (ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
						DialogResult = DialogResult.None;
					}
				}
				else
				{
					// Reached when textBox1 is empty or holds anything other than digits.
					if (ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("118"));
					}
					else
					{
						MessageBox.Show("常数输入错误！");
					}
					DialogResult = DialogResult.None;
				}
			}
			else
			{
				if(IsValidNumAdress(textBox1.Text))
				{
					if(textBox1.Text.Length<5)
					{
						if (IsValidOutAdress(textBox2.Text))
						{
							textBox2.Text=textBox2.Text.PadLeft(4,'0');
							i=int.Parse(textBox2.Text.Substring(0,4));
							// The wider table lets F cover 64-95, R 200-295 and K 560-735, and
							// rejects everything from 296 to 559 and above 735.
							if((i>15)&&(i<32)||((i>55)&&(i<64))||((i>127)&&(i<200))||(i>295)&&(i<560)||(i>735))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("116")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								DialogResult = DialogResult.None;
								// Leaves before the prefix chain, so the padded text is not
								// changed further.
								return;
							}
							if(i<=15)
							{
								textBox2.Text="Y"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=32)&&(i<=55))
							{
								textBox2.Text="X"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=64)&&(i<=95))
							{
								textBox2.Text="F"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=96)&&(i<=127))
							{
								textBox2.Text="G"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=200)&&(i<=295))
							{
								// E.g. "250" is padded to "0250" and becomes "R0250".
								textBox2.Text="R"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
							else if((i>=560)&&(i<=735))
							{
								textBox2.Text="K"+textBox2.Text;
								DialogResult = DialogResult.OK;
							}
						}
						else
						{
							if (ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("117"));
							}
							else
							{
								MessageBox.Show("操作结果地址输入错误！");
							}
							DialogResult = DialogResult.None;
						}
					}
					else
					{
						if (ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
						DialogResult = DialogResult.None;
					}
				}
				else
				{
					if (ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("118"));
					}
					else
					{
						MessageBox.Show("常数输入错误！");
					}
					DialogResult = DialogResult.None;
				}		
			}
		}
	}
}
