/*
 * Three Windows Forms dialogs for a PLC program editor: one asks for a single number from 0 to
 * 9999, one collects an entry count, a reference address and an output address for a conversion
 * table, and one is a maximized window that holds a MultiLineListBox2. The two input dialogs
 * choose a culture in their constructors, zh-CN or en-US, and apply their designer resources with
 * it. For messages they use fixed Chinese text when that culture is zh-CN, and otherwise keyed
 * strings from the "plcprogram.a" resources. Their OK handlers set DialogResult to None on bad
 * input so the modal dialog stays open, and set it to OK to close it. The text boxes are public,
 * so the values that were accepted and rewritten stay in them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;//实现资源化
using System.Reflection;
using System.Threading;
using System.Globalization;
namespace plcprogram
{
	/// 插入指令对话框类//////////////
	public class ComComponentDialogBox : System.Windows.Forms.Form
	{ 
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Used only on the non-Chinese message paths, which look up keys such as "11" and "22"
        /// instead of the inline Chinese text.
        /// </summary>
        ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());//资源对象
        /// <summary>
        /// Starts as the thread culture; the constructor may replace it, so later checks of
        /// ci.ToString() see either "zh-CN" or "en-US".
        /// </summary>
        CultureInfo ci = Thread.CurrentThread.CurrentCulture;//本机区域对象
        //构造函数
        public ComComponentDialogBox()
        {
            //设置当前区域，如果不是中文区域，使用英文
            if ((CultureInfo.CurrentCulture.Name) != "zh-CN")
            {
                // This must happen before InitializeComponent, because every ApplyResources call
                // there localizes with ci.
                ci = CultureInfo.GetCultureInfo("en-US");
            }
            //
            InitializeComponent();
        }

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

		/// Designer支持所需的方法 - 不要使用代码编辑器改变此方法的内容。///
		private void InitializeComponent()
		{
            //设置窗体资源对象
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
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
			// ComComponentDialogBox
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
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ComComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ComComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private void ComComponentDialogBox_Load(object sender, System.EventArgs e)
		{
			
		}


		//////// 定义检查地址值的有效性的函数////////////////////////////////


		// 定义检查地址值的有效性的函数
		private bool IsValidAdress(string strIn)
		{
			// Matches one letter, up to four digits, a dot and one bit digit from 0 to 7; "X12.3"
			// matches, while "X12.8" and "X12" do not.
			return Regex.IsMatch(strIn,"^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");
		}


		//定义检查数值的有效性的函数
		private bool IsValidNumAdress(string strIn)
		{
			// Digits only, with at least one required, so an empty box fails and shows the format
			// error.
			return Regex.IsMatch(strIn,"^\\d+$");
		}

		// 定义检查地址的有效性：一个字母加1~4位数字
		private bool IsValidOnAdress(string strIn)
		{
			// Requires one letter followed by one to four digits, for example "R200".
			return Regex.IsMatch(strIn,"^[a-zA-Z][0-9]{1,4}$");
		}


		// 定义检查输出地址的有效性：一个字母加1~4位数字
		private bool IsValidOutAdress(string strIn)
		{
			return Regex.IsMatch(strIn,"^[a-zA-Z][0-9]{1,4}$");
		}




		///////////////////////////////////////基本指令对话框/////////////////////////////////////////////////////////////////

		// 进行OK按钮动作响应的函数
		private void button1_Click(object sender, System.EventArgs e)
		{
					//   验证输入数据的有效性
			if (IsValidNumAdress(this.textBox1.Text))
			{
				// Only the character count is checked, so "9999" passes and "10000" fails; leading
				// zeros count too, so "00012" is rejected.
				if (this.textBox1.Text.Length<5)
				{
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					if (ci.ToString()!="zh-CN")
					{
                            MessageBox.Show(manager.GetString("11"));					
					}
					else
					{
						
						MessageBox.Show("有效输入0~9999，请重新输入！");

					}
				
					// button1 has no DialogResult of its own, so None keeps the form open after
					// the click and the user can correct the entry.
					this.DialogResult = DialogResult.None;
				}
			}				

			else
			{
				if (ci.ToString()!="zh-CN")
				{
                        MessageBox.Show(manager.GetString("22"));		
				}
				else
				{
					
					MessageBox.Show("输入格式错误！");

				}
				
				this.DialogResult = DialogResult.None;
			}

		}

	}
	//////插入转换指令对话框类/////////////////////////


	public class CodComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Filled by textBox1_TextChanged with one placeholder row for each requested entry.
		/// </summary>
		public MultiLineListBox2 multiLineListBox1;
		/// <summary>
		/// 'A' selects the first address map in outtext and button1_Click; any other character
		/// selects the second map.
		/// </summary>
		private char pctype;   // 得到是pc的类型
		private System.ComponentModel.Container components = null;
        ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());//资源对象
        CultureInfo ci = Thread.CurrentThread.CurrentCulture;//本机区域对象
		
		public CodComponentDialogBox(char tempType)
		{
            if ((CultureInfo.CurrentCulture.Name) != "zh-CN")
            {
                ci = CultureInfo.GetCultureInfo("en-US");
            }

			InitializeComponent();
            
			pctype = tempType;
		}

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

		/// Designer支持所需的方法 - 不要使用代码编辑器改变此方法的内容。///
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodComponentDialogBox));
			this.multiLineListBox1 = new MultiLineListBox2();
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
		/// button2 already carries DialogResult.Cancel from the designer, so both steps here leave
		/// the dialog result as Cancel.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.DialogResult = DialogResult.Cancel;
		}

		private bool IsValidAdress(string strIn)
		{
			return Regex.IsMatch(strIn,"^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");
		}


		//定义检查数值的有效性的函数
		private bool IsValidNumAdress(string strIn)
		{
			return Regex.IsMatch(strIn,"^\\d+$");
		}

		// 定义检查参考数地址的有效性：1~4位数字
		private bool IsValidOnAdress(string strIn)
		{
			// Unlike the numeric dialog's version, this takes bare digits; button1_Click adds the
			// letter prefix after checking the range.
			return Regex.IsMatch(strIn,"^[0-9]{1,4}$");
		}


		// 定义检查输出地址的有效性：1~4位数字
		private bool IsValidOutAdress(string strIn)
		{
			return Regex.IsMatch(strIn,"^[0-9]{1,4}$");
		}


		//  自定义函数，不同机型的地址范围转化
		private void outtext(int a)
		{
			if(pctype=='A')
			{
				
				if((a>=0)&&(a<=15))
				{
					this.textBox3.Text="Y"+this.textBox3.Text;
				}
				else if((a>=32)&&(a<=55))
				{
					this.textBox3.Text="X"+this.textBox3.Text;
				}
				else if((a>=64)&&(a<=81))
				{
					this.textBox3.Text="F"+this.textBox3.Text;
				}
				else if((a>=96)&&(a<=127))
				{
					this.textBox3.Text="G"+this.textBox3.Text;
				}
				else if((a>=200)&&(a<=232))
				{
					this.textBox3.Text="R"+this.textBox3.Text;
				}
				else if((a>=240&&a<=241)||(a>=596&&a<=639))
				{
					this.textBox3.Text="K"+this.textBox3.Text;
				}
			}
			else
			{
				if((a>=0)&&(a<=15))
				{
					this.textBox3.Text="Y"+this.textBox3.Text;
				}
				else if((a>=32)&&(a<=55))
				{
					this.textBox3.Text="X"+this.textBox3.Text;
				}
				else if((a>=64)&&(a<=95))
				{
					this.textBox3.Text="F"+this.textBox3.Text;
				}
				else if((a>=96)&&(a<=127))
				{
					this.textBox3.Text="G"+this.textBox3.Text;
				}
				else if((a>=200)&&(a<=295))
				{
					this.textBox3.Text="R"+this.textBox3.Text;
				}
				else if((a>=560)&&(a<=735))
				{
					this.textBox3.Text="K"+this.textBox3.Text;
				}
			}
		}

		// 进行“转换参考数数量”文本值改变的动作响应函数
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{

			// Text that is not numeric, including an empty box, is ignored here and the list keeps
			// its current rows.
			if (IsValidNumAdress(this.textBox1.Text))// 判断是数字
			{

				int a;

				// Parsing fails only on overflow, for example eleven digits; the fallback of 100
				// sends that case to the range error below.
				if(!Int32.TryParse(this.textBox1.Text, out a)) a=100;

				// Valid counts are 0 to 99; a count of 0 just clears the list.
				if((a>=0)&&(a<100))
				{
					string [] strnumber=new string[100];

					for(int i=1;i<=100;i++)
					{
						// Builds "001 0000" through "100 0000"; only the first a rows are added
						// below.
						strnumber[i-1]=i.ToString().PadLeft(3,'0')+" 0000";
					}
					
					this.multiLineListBox1.Items.Clear();
				
					for(int i=0;i<(a);i++)
					{
						this.multiLineListBox1.Items.Add(strnumber[i]);
					}
				}
				
				else
				{
					if (ci.ToString()!="zh-CN")
					{
                        MessageBox.Show(manager.GetString("11"));					
					}
					else
					{
						
						MessageBox.Show("有效输入0~99，请重新输入！");

					}
		
					this.multiLineListBox1.Items.Clear();
					// Setting the text fires this handler again; "0000" parses to 0, so the list
					// is cleared quietly and no second message appears.
					this.textBox1.Text="0000";
				}


			}
		
		}

        // “转换参考数数量list”选择改变的响应函数
		private void multiLineListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}


        // 转换参考数对话框的OK按钮，进行动作相应的函数
		private void button1_Click(object sender, System.EventArgs e)
		{
					//   验证输入数据的有效性
			if(pctype=='A')
			{
                // Checks run in order: the count, then the reference address in textBox2, then the
                // output address in textBox3. Each failure shows its own message and keeps the
                // dialog open.
                if (IsValidNumAdress(this.textBox1.Text))
				{
					if(IsValidOnAdress(this.textBox2.Text))
					{
						// The padding happens before textBox3 is checked, so "5" becomes "0005"
						// even if the next check fails; the padded text still passes the regex on
						// a retry.
						this.textBox2.Text=this.textBox2.Text.PadLeft(4,'0');
						if(IsValidOutAdress(this.textBox3.Text))
						{
							this.textBox3.Text=this.textBox3.Text.PadLeft(4,'0');

							// The regex allows at most four digits and the padding makes exactly
							// four, so Substring(0,4) and Parse cannot fail here.
							int add2=Int32.Parse(this.textBox2.Text.Substring(0,4));

							int add3=Int32.Parse(this.textBox3.Text.Substring(0,4));
							
							// The conditions list the gaps between the valid type 'A' ranges 0-15,
							// 32-55, 64-81, 96-127, 200-232, 240-241 and 596-639; for example 20
							// or 700 is rejected.
							if(
								(add2>15&&add2<32)||(add2>55&&add2<64)||(add2>81&&add2<96)||
								(add2>127&&add2<200)||(add2>232&&add2<240)||(add2>241
								&&add2<596)||add2>639
								)
							{
								if (ci.ToString()!="zh-CN")
								{
                                    MessageBox.Show(manager.GetString("12") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");								
								}
								else
								{
									
									MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");

								}

								this.DialogResult = DialogResult.None;
							
							}

							else if(
								(add3>15&&add3<32)||(add3>55&&add3<64)||(add3>81&&add3<96)||
								(add3>127&&add3<200)||(add3>232&&add3<240)||(add3>241
								&&add3<596)||add3>639
								)
							{
								if (ci.ToString()!="zh-CN")
								{
                                    MessageBox.Show(manager.GetString("13") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");								
								}
								else
								{
									
									MessageBox.Show("输出地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");

								}

								this.DialogResult = DialogResult.None;
							}

							else if((add2>=0)&&(add2<=15))
							{
								this.textBox2.Text="Y"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=32)&&(add2<=55))
							{
								this.textBox2.Text="X"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=64)&&(add2<=81))
							{
								this.textBox2.Text="F"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=96)&&(add2<=127))
							{
								this.textBox2.Text="G"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=200)&&(add2<=232))
							{
								this.textBox2.Text="R"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=240&&add2<=241)||(add2>=596&&add2<=639))
							{
								this.textBox2.Text="K"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
						}			

						else
						{
							if (ci.ToString()!="zh-CN")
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
						if (ci.ToString()!="zh-CN")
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
					if (ci.ToString()!="zh-CN")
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
                if (IsValidNumAdress(this.textBox1.Text))
				{
					if(IsValidOnAdress(this.textBox2.Text))
					{
						this.textBox2.Text=this.textBox2.Text.PadLeft(4,'0');
						if(IsValidOutAdress(this.textBox3.Text))
						{
							this.textBox3.Text=this.textBox3.Text.PadLeft(4,'0');

							int add2=Int32.Parse(this.textBox2.Text.Substring(0,4));

							int add3=Int32.Parse(this.textBox3.Text.Substring(0,4));
							
							// The second map is 0-15, 32-55, 64-95, 96-127, 200-295 and 560-735.
							// 64-95 and 96-127 are adjacent, so there is no gap test between them.
							if(
								(add2>15&&add2<32)||(add2>55&&add2<64)||(add2>127&&add2<200)||
								(add2>295&&add2<560)||add2>735
								)
							{
								if (ci.ToString()!="zh-CN")
								{
                                    MessageBox.Show(manager.GetString("12") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");								
								}
								else
								{
									
									MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");

								}

								this.DialogResult = DialogResult.None;
								
								// The early return has the same effect as the else-if chain in the
								// type 'A' branch: the dialog stays open with no prefix added.
								return ;
							}

							if(
								(add3>15&&add3<32)||(add3>55&&add3<64)||(add3>127&&add3<200)||
								(add3>295&&add3<560)||add3>735
								)
							{
								if (ci.ToString()!="zh-CN")
								{
                                    MessageBox.Show(manager.GetString("13") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");								
								}
								else
								{
									
									MessageBox.Show("输出地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");

								}

								this.DialogResult = DialogResult.None;
								
								return ;
							}

							// For example, add2 = 250 becomes "R0250" and add3 = 600 becomes
							// "K0600" through outtext.
							if((add2>=0)&&(add2<=15))
							{
								this.textBox2.Text="Y"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=32)&&(add2<=55))
							{
								this.textBox2.Text="X"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=64)&&(add2<=95))
							{
								this.textBox2.Text="F"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=96)&&(add2<=127))
							{
								this.textBox2.Text="G"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=200)&&(add2<=295))
							{
								this.textBox2.Text="R"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
							else if((add2>=560)&&(add2<=735))
							{
								this.textBox2.Text="K"+this.textBox2.Text;
								outtext(add3);
								this.DialogResult=DialogResult.OK;
							}
						}			

						else
						{
							if (ci.ToString()!="zh-CN")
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
						if (ci.ToString()!="zh-CN")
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
					if (ci.ToString()!="zh-CN")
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

private void CodComponentDialogBox_Load(object sender, System.EventArgs e)
{
	
}
	}

	///定义指令打印消息窗口类/////
	public class instructout : System.Windows.Forms.Form
	{

		/// <summary>
		/// Docked to fill a form that opens maximized, so the list takes the whole window.
		/// </summary>
		private MultiLineListBox2 multiLineListBox1;
		private System.ComponentModel.Container components = null;
		public instructout()
		{	
			InitializeComponent();
		}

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

		///// Designer支持所需的方法 - 不要使用代码编辑器改变此方法的内容。///
		private void InitializeComponent()
		{
			this.multiLineListBox1 = new MultiLineListBox2();
			this.SuspendLayout();
			// 
			// multiLineListBox1
			// 
			this.multiLineListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiLineListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.multiLineListBox1.Location = new System.Drawing.Point(0, 0);
			this.multiLineListBox1.Name = "multiLineListBox1";
			this.multiLineListBox1.Size = new System.Drawing.Size(602, 399);
			this.multiLineListBox1.TabIndex = 0;
			// 
			// instructout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(602, 399);
			this.Controls.Add(this.multiLineListBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "instructout";
			this.Text = "指令表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
	}


    
}
