/*
 * Dialog that reads two numeric addresses, a processed-data address in textBox1 and a result
 * address in textBox2, and checks them against range tables chosen by the mode character passed to
 * the constructor. When OK is clicked, button1_Click validates the digits, pads each to four
 * digits and rejects values outside the allowed ranges. It then prefixes each box with its area
 * letter (Y, X, F, G, R or K), using outtext for textBox2, and sets DialogResult to OK. The caller
 * reads the rewritten public text boxes, for example "X0037", once the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;

namespace plcprogram
{
	//判断转换部位对话框实现代码
	public class DcnvComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Public so the caller can read the prefixed, padded address after the dialog returns OK;
		/// textBox2 is public for the same reason.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Supplies the non-Chinese message texts under the keys "26" to "29" used in
		/// button1_Click.
		/// </summary>
		ResourceManager manager = new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
		/// <summary>
		/// Decides both the resource culture applied in InitializeComponent and which message
		/// language button1_Click shows.
		/// </summary>
		CultureInfo ci=Thread.CurrentThread.CurrentCulture;
		char pctype;//type of mode
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// tempType selects the range table: 'A' uses one set of ranges and any other character
		/// uses the other.
		/// </summary>
		public DcnvComponentDialogBox(char tempType)
		{
			// ci must be fixed before InitializeComponent, because every ApplyResources call there
			// passes ci; any culture other than zh-CN falls back to en-US.
			if(CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				ci=CultureInfo.GetCultureInfo("en-US");
			}
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			pctype = tempType;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcnvComponentDialogBox));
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
			resources.ApplyResources(this.label1, "label1", ci);
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1", ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2", ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2", ci);
			this.textBox2.BackgroundImage = null;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1", ci);
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.AccessibleDescription = null;
			this.button2.AccessibleName = null;
			resources.ApplyResources(this.button2, "button2", ci);
			this.button2.BackgroundImage = null;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = null;
			this.button2.Name = "button2";
			// 
			// DcnvComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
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
			this.Name = "DcnvComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DcnvComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void DcnvComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}

		#region 自定义方法
		/// <summary>
		/// Matches a letter, up to four digits, a dot and one digit from 0 to 7, for example
		/// "X12.7"; "X12.8" fails.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			// Return true if strIn is in valid Adress format.
			//Adress format:A0000.0
			return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");

		}

		private bool IsValidNumAdress(string strIn)
		{
			// Return true if strIn consists of digits only.
			return Regex.IsMatch(strIn, @"^\d+$");

		}
		/// <summary>
		/// 被处理数地址
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			// Return true if strIn is a number of one to four digits.
			return Regex.IsMatch(strIn, "^[0-9]{1,4}$");

		}

		/// <summary>
		/// 操作结果地址
		/// </summary>
		private bool IsValidOutAdress(string strIn)
		{
			// Return true if strIn is a number of one to four digits.
			return Regex.IsMatch(strIn, "^[0-9]{1,4}$");

		}


		/// <summary>
		/// Prefixes textBox2 with the area letter for a, using the same table as button1_Click for
		/// the current mode; a value in no branch leaves the text unchanged, but button1_Click only
		/// calls this after a has passed its range check.
		/// </summary>
		private void outtext(int a)
		{
			
			if(pctype=='A')
			{
				if(a<=15)//Y
				{
					textBox2.Text="Y"+textBox2.Text;
				}
				else if(a>=32&&a<=55)//X
				{
					textBox2.Text="X"+textBox2.Text;
				}
				else if(a>=64&&a<=81)//F
				{
					textBox2.Text="F"+textBox2.Text;
				}
				else if(a>=96&&a<=127)//G
				{
					textBox2.Text="G"+textBox2.Text;
				}
				else if(a>=200&&a<=232)//R
				{
					textBox2.Text="R"+textBox2.Text;
				}
				else if((a>=240&&a<=241)||(a>=596&&a<=639))//K
				{
					// In mode 'A' the K area is split into two ranges, 240-241 and 596-639.
					textBox2.Text="K"+textBox2.Text;
				}
			}
			else
			{
				// In the other mode F runs to 95, R to 295 and K covers 560-735, so 64-127 is one
				// unbroken valid span.
				if(a<=15)//Y
				{
					textBox2.Text="Y"+textBox2.Text;
				}
				else if(a>=32&&a<=55)//X
				{
					textBox2.Text="X"+textBox2.Text;
				}
				else if(a>=64&&a<=95)//F
				{
					textBox2.Text="F"+textBox2.Text;
				}
				else if(a>=96&&a<=127)//G
				{
					textBox2.Text="G"+textBox2.Text;
				}
				else if(a>=200&&a<=295)//R
				{
					textBox2.Text="R"+textBox2.Text;
				}
				else if((a>=560&&a<=735))//K
				{
					textBox2.Text="K"+textBox2.Text;
				}
			}
		}
		#endregion

		/// <summary>
		/// Setting DialogResult to None keeps the modal dialog open after an error, and OK closes
		/// it; the checks run in order, input format, padding, range of textBox1 and then range of
		/// textBox2.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(pctype=='A')
			{
				if(IsValidOnAdress(textBox1.Text)==false)
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("29"));
					}
					else
					{
						MessageBox.Show("被处理数据输入错误！");
					}
					DialogResult =  DialogResult.None;
				}
				else 
				{
					// textBox1 is padded in place before textBox2 is checked, so a failure on
					// textBox2 still leaves textBox1 showing "0037" for an input of "37"; a padded
					// value passes the digit check again on the next click.
					textBox1.Text=textBox1.Text.PadLeft(4,'0');
					if(IsValidOutAdress(textBox2.Text)==false)
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("28"));
						}
						else
						{
							MessageBox.Show("操作结果地址输入错误！");
						}
						DialogResult =  DialogResult.None;
					}
					else 
					{
						textBox2.Text=textBox2.Text.PadLeft(4,'0');
						// After IsValidOnAdress accepts 1 to 4 digits and padding, the text is
						// exactly four digits, so Substring(0,4) and int.Parse cannot fail and the
						// value lies between 0 and 9999.
						int temp = int.Parse(textBox1.Text.Substring(0,4));
						int test = int.Parse(textBox2.Text.Substring(0,4));
						// Rejects every value in a gap between the mode 'A' areas or above 639, so
						// any value that passes falls into exactly one of the letter branches
						// below.
						if((temp>15 &&temp<32)|| (temp>55 && temp<64)||
											(temp>81 && temp<96)||(temp>127&& temp<200)|| 
											(temp>232 && temp<240)|| (temp>241&&temp<596)||temp>639)
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("26")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,"+"\r\n\r\n200-232, 240-241, 596-639!");
							}
							else
							{
								MessageBox.Show("被处理数地址范围"+"\r\n\r\n0-15, 32-55, 64-81, 96-127,"+"\r\n\r\n200-232, 240-241, 596-639!");
							}
							DialogResult =  DialogResult.None;
							return;
						}
						if((test>15 &&test<32)|| (test>55 && test<64)||
											(test>81 && test<96)||(test>127&& test<200)|| 
											(test>232 && test<240)|| (test>241&&test<596)||test>639)						
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("27")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,"+"\r\n\r\n200-232, 240-241, 596-639!");
							}
							else
							{
								MessageBox.Show("操作结果地址范围"+"\r\n\r\n0-15, 32-55, 64-81, 96-127,"+"\r\n\r\n200-232, 240-241, 596-639!");
							}
							DialogResult =  DialogResult.None;
							return;
						}
						// Worked example: textBox1 "37" and textBox2 "5" become temp 37 and test
						// 5, so textBox1 becomes "X0037" and outtext turns textBox2 into "Y0005".
						if(temp<=15)//Y
						{
							outtext(test);
							textBox1.Text="Y"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=32&&temp<=55)//X
						{
							outtext(test);
							textBox1.Text="X"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=64&&temp<=81)//F
						{
							outtext(test);
							textBox1.Text="F"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=96&&temp<=127)//G
						{
							outtext(test);
							textBox1.Text="G"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=200&&temp<=232)//R
						{
							outtext(test);
							textBox1.Text="R"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if((temp>=240&&temp<=241)||(temp>=596&&temp<=639))//K
						{
							outtext(test);
							textBox1.Text="K"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
					}
				}
			}
			else
			{
				// The non-'A' branch repeats the same steps with the second range table.
				if(IsValidOnAdress(textBox1.Text)==false)
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("29"));
					}
					else
					{
						MessageBox.Show("被处理数据输入错误！");
					}
					DialogResult =  DialogResult.None;
				}
				else 
				{
					textBox1.Text=textBox1.Text.PadLeft(4,'0');
					if(IsValidOutAdress(textBox2.Text)==false)
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("28"));
						}
						else
						{
							MessageBox.Show("操作结果地址输入错误！");
						}
						DialogResult =  DialogResult.None;
					}
					else 
					{
						textBox2.Text=textBox2.Text.PadLeft(4,'0');
						int temp = int.Parse(textBox1.Text.Substring(0,4));
						int test = int.Parse(textBox2.Text.Substring(0,4));
						// && binds tighter than ||, so temp>295&&temp<560 is tested as one gap;
						// 82-95 is allowed here, unlike in mode 'A'.
						if((temp>15 &&temp<32)|| (temp>55 && temp<64)||
							(temp>127 && temp<200)||temp>295&&temp<560||temp>735)
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("26")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,"+"\r\n\r\n200-295,560-735!");
							}
							else
							{
								MessageBox.Show("被处理数地址范围"+"\r\n\r\n0-15, 32-55, 64-95, 96-127,"+"\r\n\r\n200-295,560-735!");
							}
							DialogResult =  DialogResult.None;
							return;
						}
						if((test>15 &&test<32)|| (test>55 && test<64)||
							(test>127 && test<200)||test>295&&test<560||test>735)
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("27")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,"+"\r\n\r\n200-295,560-735!");
							}
							else
							{
								MessageBox.Show("操作结果地址范围"+"\r\n\r\n0-15, 32-55, 64-95, 96-127,"+"\r\n\r\n200-295,560-735!");
							}
							DialogResult =  DialogResult.None;
							return;
						}
						
						// Each branch matches one allowed range from the check above, so a value
						// that passed always gets a letter and the dialog closes with OK.
						if(temp<=15)//Y
						{
							outtext(test);
							textBox1.Text="Y"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=32&&temp<=55)//X
						{
							outtext(test);
							textBox1.Text="X"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=64&&temp<=95)//F
						{
							outtext(test);
							textBox1.Text="F"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=96&&temp<=127)//G
						{
							outtext(test);
							textBox1.Text="G"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=200&&temp<=295)//R
						{
							outtext(test);
							textBox1.Text="R"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
						else if(temp>=560&&temp<=735)//K
						{
							outtext(test);
							textBox1.Text="K"+textBox1.Text;
							DialogResult =  DialogResult.OK;
						}
					}
				}
			}
		}
	}
}
