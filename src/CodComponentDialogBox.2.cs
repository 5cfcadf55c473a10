/*
 * Dialog that takes a table row count and two numeric addresses, and turns each address into an
 * area letter followed by four digits. The constructor stores a board type char that picks one of
 * two range maps: 'A' selects the first, and any other value selects the second. Typing in
 * textBox1 refills the list with that many placeholder rows. OK runs button1_Click, which checks
 * the three boxes in order, pads and prefixes the reference address itself, and has outtext prefix
 * the output address. DialogResult is set to OK only when every check passes, so any failure keeps
 * the modal form open for correction.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using System.Threading;
using System.Resources;
using System.Globalization;

namespace plcprogram
{
	//译码器输入输出转换
    ///<summary>
    ///CodComponentDialogBox 的摘要说明.
    ///</summary>
    public class CodComponentDialogBox : System.Windows.Forms.Form
    {
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Public, like textBox2, textBox3 and multiLineListBox1, so code holding the dialog can
		/// read the converted values after it closes.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label4;
		public  MultiLineListBox multiLineListBox1;
		//多行ListBox
		
		private char pctype;

        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.Container components;
		/// <summary>
		/// Looks up message texts by short numeric keys such as "11" to "16". It is read only when
		/// ci is not zh-CN, so every message needs an entry here for the non-Chinese path.
		/// </summary>
		private ResourceManager manager=new ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// The field initializer runs before the constructor body. ci therefore holds the thread
		/// culture first, and the constructor then narrows it to either zh-CN or en-US.
		/// </summary>
		private CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// tempType chooses the address map used by button1_Click and outtext.
        /// </summary>
        public CodComponentDialogBox(char tempType)
        {
            //
            // Windows 窗体设计器支持所必需的
            //

			if(System.Globalization.CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				// This must run before InitializeComponent, which passes ci to every
				// ApplyResources call. Any culture other than zh-CN, for example fr-FR, therefore
				// gets the en-US layout and texts.
				ci=System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
            InitializeComponent();

		    // Read only by button1_Click and outtext. The value 'A' selects the first range map,
		    // and every other value selects the second.
		    pctype=tempType;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(CodComponentDialogBox));
			this.multiLineListBox1=new MultiLineListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// multiLineListBox1
			//
			this.multiLineListBox1.AccessibleDescription = null;
			this.multiLineListBox1.AccessibleName = null;
			resources.ApplyResources(this.multiLineListBox1, "multiLineListBox1", ci);
			this.multiLineListBox1.BackgroundImage = null;
			this.multiLineListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.multiLineListBox1.Font = null;
			this.multiLineListBox1.Name = "multiLineListBox1";
			this.multiLineListBox1.SelectedIndexChanged += new System.EventHandler(this.multiLineListBox1_SelectedIndexChanged);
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
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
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
			this.button2.Click += new System.EventHandler(this.button2_Click);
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
			// label3
			//
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3", ci);
			this.label3.Font = null;
			this.label3.Name = "label3";
			//
			// textBox3
			//
			this.textBox3.AccessibleDescription = null;
			this.textBox3.AccessibleName = null;
			resources.ApplyResources(this.textBox3, "textBox3", ci);
			this.textBox3.BackgroundImage = null;
			this.textBox3.Font = null;
			this.textBox3.Name = "textBox3";
			//
			// label4
			//
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4", ci);
			this.label4.Font = null;
			this.label4.Name = "label4";
			//
			// CodComponentDialogBox
			//
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.multiLineListBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CodComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CodComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Also reached by pressing Escape, because button2 is the form's CancelButton.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
			// button2 already carries DialogResult Cancel from InitializeComponent, so this path
			// always ends with Cancel.
			this.DialogResult = DialogResult.Cancel;
		}

        //判断有效地址 
        private bool IsValidAdress(string strIn)
        {
            // Accepts a letter, then up to four digits, a dot, and one digit from 0 to 7. "X12.3"
            // and "Y.0" pass; "X12.8" and "X12345.0" fail.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
        } 

        /// <summary>
        /// Has no length limit, so text too long for Int32 passes here and reaches the TryParse
        /// fallback in textBox1_TextChanged. In .NET, \d also matches non-ASCII decimal digits,
        /// which TryParse rejects into the same fallback.
        /// </summary>
        private bool IsValidNumAdress(string strIn)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^\d+$");
        }
        //长度 数字
        private bool IsValidOnAdress(string strIn)  
        {
            // Digits only, 1-4 of them; the letter is added later by button1_Click or outtext.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
        }
		//长度 数字
        private bool IsValidOutAdress(string strIn)
        {
            // Same pattern as IsValidOnAdress, applied to the output box textBox3.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
        }


		/// <summary>
		/// Adds the area letter for output number a to textBox3, using the same ranges as the
		/// checks in button1_Click. A value in no range leaves the text unchanged; for example n=37
		/// gives "0037" and then "X0037".
		/// </summary>
		private void outtext(int a)
		{
				// Only the letter is added here, because button1_Click pads textBox3 to four
				// digits before calling. Values in the gaps between ranges never arrive, since
				// button1_Click rejects them first.
				if(pctype=='A')    //A52
				{
					if(a<=15){textBox3.Text="Y"+textBox3.Text;}                           //Y0000
					else if(a>=32&&a<=55){textBox3.Text="X"+textBox3.Text;}               //X0000
					else if(a>=64&&a<=81){textBox3.Text="F"+textBox3.Text;}               //F0000
					else if(a>=96&&a<=127){textBox3.Text="G"+textBox3.Text;}              //G0000
					else if(a>=200&&a<=232){textBox3.Text="R"+textBox3.Text;}             //R0000
					else if((a>=240&&a<=241)||(a>=596&&a<=639)){textBox3.Text="K"+textBox3.Text;}  //K0000
				}
				else       //B52
				{
					// On the second board, F widens to 64-95 and R to 200-295, and K becomes the
					// single range 560-735.
					if(a<=15){textBox3.Text="Y"+textBox3.Text;}                           //Y0000
					else if(a>=32&&a<=55){textBox3.Text="X"+textBox3.Text;}               //X0000
					else if(a>=64&&a<=95){textBox3.Text="F"+textBox3.Text;}               //F0000
					else if(a>=96&&a<=127){textBox3.Text="G"+textBox3.Text;}              //G0000
					else if(a>=200&&a<=295){textBox3.Text="R"+textBox3.Text;}             //R0000
					else if(a>=560&&a<=735){textBox3.Text="K"+textBox3.Text;}             //K0000
				}
			
		}
   
        //写文本框测试判定长度 1 自动
       private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
			//多行ListBox
			if(IsValidNumAdress(textBox1.Text))
			{
				int m;
				// A digit string too large for Int32, such as "99999999999", fails TryParse. The
				// fallback 100 is outside 0-99, so the error branch runs.
				if(!System.Int32.TryParse(textBox1.Text, out m)) m=100;
               			
				// The table size is 0-99. Text that is not all digits is ignored and leaves the
				// list as it was.
				if(m>=0&&m<100)
				{	
				
				// All 100 labels are built on every change, although only the first m are added.
				string[] tempString=new string[100];
				// Builds "001 0000" to "100 0000", then shows the first m rows; for example m=3
				// gives rows 001 to 003.
				for(int i=1;i<=100;i++)
				{
					// i = 7 gives "007 0000". PadLeft never shortens a string, so i = 100 stays
					// "100 0000".
					tempString[i-1]=i.ToString().PadLeft(3,'0')+" 0000";
				}
					// Clearing first keeps the list at exactly m rows instead of appending to the
					// previous rows. m = 0 leaves the list empty.
					multiLineListBox1.Items.Clear();

					for(int j=0;j<m;j++)
					{
						multiLineListBox1.Items.Add(tempString[j]);
					}

				}
				else
				{
				// After the constructor, ci is either zh-CN or en-US, so this test chooses between
				// the two message sources.
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("11"));
				}
				else
				{
					MessageBox.Show("有效输入0~99，请重新输入！");
				}
					multiLineListBox1.Items.Clear();
					
					// Setting the text here raises TextChanged again. "0000" parses to 0, so the
					// list stays empty and no second message appears.
					this.textBox1.Text="0000";

				}

			}
        }

        /// <summary>
        /// Empty handler, but it is wired in InitializeComponent, so removing it means removing
        /// that line too.
        /// </summary>
        private void multiLineListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        	
        }

		private void button1_Click(object sender, System.EventArgs e)
		{
			// The checks run in order: table count, then reference address, then output address.
			// Only the first failure is reported.
			if(pctype=='A') //二进制小板
			{   //长度 数字 
				// Only checks that the count is all digits. The 0 to 99 limit is enforced while
				// the user types, by textBox1_TextChanged.
				if(IsValidNumAdress(textBox1.Text))
				{
						if(IsValidOnAdress(textBox2.Text))
						{
							// The number is padded to exactly four digits before the letter is
							// added, so "5" becomes "0005" and then "Y0005". Because
							// IsValidOnAdress allows only 1-4 digits, Substring(0,4) below always
							// fits.
							textBox2.Text = textBox2.Text.PadLeft(4,'0');
						// textBox2 is already padded if this check fails, but "0005" still matches
						// ^[0-9]{1,4}$, so pressing OK again works.
						if(IsValidOutAdress(textBox3.Text))
						{   textBox3.Text = textBox3.Text.PadLeft(4,'0');
							// Both strings are exactly four digits after padding, so Parse cannot
							// fail. For example, "0640" gives 640, which the first board's range
							// test below rejects.
							int m   =   System.Int32.Parse(textBox2.Text.Substring(0,4));
							int n   =   System.Int32.Parse(textBox3.Text.Substring(0,4));

							// Board A accepts only 0-15, 32-55, 64-81, 96-127, 200-232, 240-241
							// and 596-639. Each range must match one prefix branch below and in
							// outtext, or a value passes here but gets no letter.
							if(m>15&&m<32||m>55&&m<64||m>81&&m<96||m>127&&m<200||m>232&&m<240||m>241&&m<596||m>639)  //变量格式错误
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("12")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								
								// None keeps the modal dialog open so the user can correct the
								// entry, with the text as left by the padding.
								this.DialogResult = DialogResult.None;

							}
							else if(n>15&&n<32||n>55&&n<64||n>81&&n<96||n>127&&n<200||n>232&&n<240||n>241&&n<596||n>639)     //写入目标变量格式错误 (已检查完)
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("13")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("输出地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								
								this.DialogResult = DialogResult.None;

							}
							else
							{
								// The reference letter is added first, then outtext adds the
								// output letter to textBox3. OK is set only inside these branches,
								// so a value matching no branch leaves the dialog open.
								if(m<=15){textBox2.Text="Y"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;} 
								else if(m>=32&&m<=55){textBox2.Text="X"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if(m>=64&&m<=81){textBox2.Text="F"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if(m>=96&&m<=127){textBox2.Text="G"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if(m>=200&&m<=232){textBox2.Text="R"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if((m>=240&&m<=241)||(m>=596&&m<=639)){textBox2.Text="K"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}


							}
						}
							else
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("14"));
								}
								else
								{
									MessageBox.Show("转换输出地址输入错误！");
								}
								
								this.DialogResult = DialogResult.None;
							}

						}
						else
						{
							// Reached when textBox2 is empty, has more than four digits, or
							// contains a non-digit. textBox3 is not examined in that case.
							if(ci.ToString()!="zh-CN")
							{
							MessageBox.Show(manager.GetString("15"));
							}
							else
							{
							MessageBox.Show("转换参考数地址输入错误！");
							}

							this.DialogResult = DialogResult.None;
						}
				}
				else
				{
						   // Neither address box is touched when the count is not all digits.
						   if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("16"));
						}
						else
						{
						 MessageBox.Show("请输入有效的转换表数据数目");
						}
						
					this.DialogResult = DialogResult.None;
				}

			}
			else
			{
				// Same flow for every pctype other than 'A'; only the accepted ranges differ.
				if(IsValidNumAdress(textBox1.Text))
				{
						// As on the small board, textBox2 is padded before textBox3 is checked.
						if(IsValidOnAdress(textBox2.Text))
						{
							textBox2.Text = textBox2.Text.PadLeft(4,'0');
						if(IsValidOutAdress(textBox3.Text))
						{   textBox3.Text = textBox3.Text.PadLeft(4,'0');
							// Same parsing as on the first board. Here "0700" gives 700, which the
							// K range 560-735 accepts.
							int m   =   System.Int32.Parse(textBox2.Text.Substring(0,4));
							int n   =   System.Int32.Parse(textBox3.Text.Substring(0,4));

							// On the large board, F 64-95 and G 96-127 touch each other, so no gap
							// is tested between 63 and 128. This list must stay in step with the
							// else-if chain below and with outtext.
							if(m>15&&m<32||m>55&&m<64||m>127&&m<200||m>295&&m<560||m>735)  //变量格式错误
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("12")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{                                      
									MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								
								this.DialogResult = DialogResult.None;

							}
							else if(n>15&&n<32||n>55&&n<64||n>127&&n<200||n>295&&n<560||n>735)     //写入目标变量格式错误 (已检查完)
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("13")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									MessageBox.Show("输出地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								this.DialogResult = DialogResult.None;

							}
							else
							{
								// These prefix letters match outtext's second-board branch, so
								// both boxes follow one map.
								if(m<=15){textBox2.Text="Y"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;} 
								else if(m>=32&&m<=55){textBox2.Text="X"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if(m>=64&&m<=95){textBox2.Text="F"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if(m>=96&&m<=127){textBox2.Text="G"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if(m>=200&&m<=295){textBox2.Text="R"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}
								else if(m>=560&&m<=735){textBox2.Text="K"+textBox2.Text;outtext(n);this.DialogResult = DialogResult.OK;}


							}
						}
							else
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("14"));
								}
								else
								{
									MessageBox.Show("转换输出地址输入错误！");
								}

								this.DialogResult = DialogResult.None;
							}

						}
						else
						{
							if(ci.ToString()!="zh-CN")
							{
							MessageBox.Show(manager.GetString("15"));
							}
							else
							{
							MessageBox.Show("转换参考数地址输入错误！");
							}
							this.DialogResult = DialogResult.None;
						}
				}
				else
				{
						   if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("16"));
						}
						else
						{
						 MessageBox.Show("请输入有效的转换表数据数目");
						}

							this.DialogResult = DialogResult.None;
				}
			}
		}

		/// <summary>
		/// Empty Load handler, registered in InitializeComponent.
		/// </summary>
		private void CodComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
