/*
 * Collects four entries for a table-lookup instruction: a count in textBox1 and three 4-digit
 * addresses in textBox2 to textBox4. The constructor's char picks which table of valid address
 * ranges applies: 'A' uses one table, and any other char uses a wider one. Pressing button1 checks
 * each box with a regex and zero-pads the three addresses to four digits. It then checks the
 * numbers against the chosen ranges and puts an area letter (Y, X, F, G, R or K) in front of each
 * address. An error shows a message and sets DialogResult to None, which keeps the dialog open
 * with the user's text partly padded. A full pass sets OK, which closes the dialog so the caller
 * can read the public text boxes.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace plcprogram
{
	/// <summary>
	/// Summary description for DschComponentDialogBox.
	/// </summary>
	public class DschComponentDialogBox : Form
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
		/// Range-table selector kept from the constructor; only the value 'A' is tested, so every
		/// other char takes the second table.
		/// </summary>
		private char pctype;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        // 支持中英文切换
        private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Either the thread culture when it is zh-CN, or en-US; the message branches compare
        /// ci.ToString() with "zh-CN" to choose Chinese literals or resource strings.
        /// </summary>
        private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
        public DschComponentDialogBox(char tempType)
		{
            if (CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = CultureInfo.GetCultureInfo("en-US");
            }
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Assigned after InitializeComponent; nothing in the form setup reads it, only the
			// button handlers.
			pctype = tempType;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DschComponentDialogBox));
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
			// textBox4
			// 
			this.textBox4.AccessibleDescription = null;
			this.textBox4.AccessibleName = null;
			resources.ApplyResources(this.textBox4, "textBox4", ci);
			this.textBox4.BackgroundImage = null;
			this.textBox4.Font = null;
			this.textBox4.Name = "textBox4";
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
			// DschComponentDialogBox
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
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DschComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DschComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Empty Load handler; the boxes start with whatever the caller put in them.
		/// </summary>
		private void DschComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Empty; closing on cancel comes from button2's DialogResult.Cancel and from the form's
		/// CancelButton.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
		}

		//第一个址验证。
		bool IsValidAdress(string strIn)
		{
			// Matches a letter, up to four digits, a dot and one bit digit 0-7, e.g. "X12.3" or
			// "R.7"; "X12.8" fails.
			return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");

		}
		
		bool IsValidNumAdress(string strIn)
		{
			// One or more digits with no upper limit; button1_Click adds the length check that
			// caps the count at 4 digits.
			return Regex.IsMatch(strIn, "^\\d+$");
		}

		//显示地址前缀比较数
		bool IsValidOnAdress(string strIn)
		{
			// One to four ASCII digits, e.g. "65" passes and "12345" or "6a" fails; no letter
			// prefix is accepted here.
			return Regex.IsMatch(strIn, "^[0-9]{1,4}$");
		}

		//显示地址前缀结果
		bool IsValidOutAdress(string strIn)
		{
			// Same pattern as IsValidOnAdress, used for the result address in textBox4.
			return Regex.IsMatch(strIn, "^[0-9]{1,4}$");
		}

		//输出缓冲器记录
		void outtext(int a)
		{
			// Prefixes textBox4 with the area letter for byte number a. A value in no range leaves
			// the text unchanged, but button1_Click rejects such values first.
			if(pctype!='A')
			{
				// Non-'A' table: 0-15 Y, 32-55 X, 64-95 F, 96-127 G, 200-295 R, 560-735 K.
				if(a <= 15)
					textBox4.Text = "Y" + textBox4.Text;
				else if(a >= 32 && a <= 55)
					textBox4.Text = "X" + textBox4.Text;
				else if(a >= 64 && a <= 95)
					textBox4.Text = "F" + textBox4.Text;
				else if(a >= 96 && a <= 127)
					textBox4.Text = "G" + textBox4.Text;
				else if(a >= 200 && a <= 295)
					textBox4.Text = "R" + textBox4.Text;
				else if(a >= 560 && a <= 735)
					textBox4.Text = "K" + textBox4.Text;
			}
			else
			{
				// 'A' table: 0-15 Y, 32-55 X, 64-81 F, 96-127 G, 200-232 R, and K for both 240-241
				// and 596-639.
				if(a <= 15)
					textBox4.Text = "Y" + textBox4.Text;
				else if(a >= 32 && a <= 55)
					textBox4.Text = "X" + textBox4.Text;
				else if(a >= 64 && a <= 81)
					textBox4.Text = "F" + textBox4.Text;
				else if(a >= 96 && a <= 127)
					textBox4.Text = "G" + textBox4.Text;
				else if(a >= 200 && a <= 232)
					textBox4.Text = "R" + textBox4.Text;
				else if((a >= 240 && a <= 241) || (a >= 596 && a <= 639))
					textBox4.Text = "K" + textBox4.Text;
			}
		}

		//输入缓冲器记录
		void intext(int a)
		{
			// Same mapping as outtext, applied to textBox3 for the searched-data address.
			if(pctype!='A')
			{
				if(a <= 15)
					textBox3.Text = "Y" + textBox3.Text;
				else if(a >= 32 && a <= 55)
					textBox3.Text = "X" + textBox3.Text;
				else if(a >= 64 && a <= 95)
					textBox3.Text = "F" + textBox3.Text;
				else if(a >= 96 && a <= 127)
					textBox3.Text = "G" + textBox3.Text;
				else if(a >= 200 && a <= 295)
					textBox3.Text = "R" + textBox3.Text;
				else if(a >= 560 && a <= 735)
					textBox3.Text = "K" + textBox3.Text;
			}
			else
			{
				if(a <= 15)
					textBox3.Text = "Y" + textBox3.Text;
				else if(a >= 32 && a <= 55)
					textBox3.Text = "X" + textBox3.Text;
				else if(a >= 64 && a <= 81)
					textBox3.Text = "F" + textBox3.Text;
				else if(a >= 96 && a <= 127)
					textBox3.Text = "G" + textBox3.Text;
				else if(a >= 200 && a <= 232)
					textBox3.Text = "R" + textBox3.Text;
				else if((a >= 240 && a <= 241) || (a >= 596 && a <= 639))
					textBox3.Text = "K" + textBox3.Text;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			int a;
			int b;
			int c;
	
			// The two branches differ only in their range tables and messages; a change to one
			// table must be made in the range check, the letter chain, outtext and intext alike.
			if(pctype=='A')
			{
				if(IsValidNumAdress(textBox1.Text) == true)
				{
					// IsValidNumAdress has passed, so fewer than five characters means a count of
					// 0 to 9999.
					if(textBox1.Text.Length < 5)
					{
						if(IsValidOnAdress(textBox2.Text) == true)
						{
							// Padding happens before the next box is checked, so a later failure
							// leaves this box already padded; a second OK then pads nothing more.
							textBox2.Text = textBox2.Text.PadLeft(4,'0');
							if(IsValidOnAdress(textBox3.Text) == true)
							{
								textBox3.Text = textBox3.Text.PadLeft(4,'0');
								if(IsValidOutAdress(textBox4.Text) == true)
								{
									textBox4.Text = textBox4.Text.PadLeft(4,'0');
									// After padding each string is exactly four digits, so
									// Substring(0,4) takes the whole value, e.g. "65" becomes
									// "0065" and a = 65.
									a = int.Parse(textBox2.Text.Substring(0,4));
									b = int.Parse(textBox3.Text.Substring(0,4));
									c = int.Parse(textBox4.Text.Substring(0,4));
									// Rejects values that fall in the gaps of the 'A' table, e.g.
									// a = 90 (between 81 and 96) or a = 700 (above 639).
									if((a > 15 && a < 32) || (a > 55 && a < 64) || (a > 81 && a < 96) || (a > 127 && a < 200) || (a > 232 && a < 240) || (a > 241 && a < 596) || (a > 639))
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("46") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("当前位置地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										// None keeps the modal dialog open, so the user can
										// correct the entry.
										DialogResult = System.Windows.Forms.DialogResult.None;
									}
									else if((b > 15 && b < 32) || (b > 55 && b < 64) || (b > 81 && b < 96) || (b > 127 && b < 200) || (b > 232 && b < 240) || (b > 241 && b < 596) || (b > 639))
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("47") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("被检索数据地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										DialogResult = System.Windows.Forms.DialogResult.None;
									}
									else if((c > 15 && c < 32) || (c > 55 && c < 64) || (c > 81 && c < 96) || (c > 127 && c < 200) || (c > 232 && c < 240) || (c > 241 && c < 596) || (c > 639))
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("48") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										DialogResult = System.Windows.Forms.DialogResult.None;
									}
									else
									{
										// Every value that gets here lies in one of these six
										// ranges, so exactly one branch runs and sets OK. intext
										// and outtext add letters to textBox3 and textBox4, and
										// textBox2 gets its own letter here, e.g. a = 65 gives
										// "F0065".
										if(a <= 15)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "Y" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 32 && a <= 55)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "X" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 64 && a <= 81 )
										{
											outtext(c);
											intext(b);
											textBox2.Text = "F" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 96 && a <= 127)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "G" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 200 && a <= 232 )
										{
											outtext(c);
											intext(b);
											textBox2.Text = "R" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if((a >= 240 && a <= 241) || (a >= 596 && a <= 639))
										{
											outtext(c);
											intext(b);
											textBox2.Text = "K" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
									}
								}
								else
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("49"));
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误！");
									}
									DialogResult = System.Windows.Forms.DialogResult.None;
								}
							}
							else
							{
								if(ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("50"));
								}
								else
								{
									MessageBox.Show("被检索数据地址输入错误！");
								}
								DialogResult = System.Windows.Forms.DialogResult.None;
							}
						}
						else
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("51"));
							}
							else
							{
								MessageBox.Show("表首地址输入错误！");
							}
							DialogResult = System.Windows.Forms.DialogResult.None;
						}
					}
					else
					{
						if(ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入比较数0~9999");
						}
						DialogResult = System.Windows.Forms.DialogResult.None;
					}
				}
				else
				{
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("52"));
					}
					else
					{
						MessageBox.Show("表中数据数目输入错误！");
					}
					DialogResult = System.Windows.Forms.DialogResult.None;
				}
			}
			else
			{
				if(IsValidNumAdress(textBox1.Text) == true)
				{
					if(textBox1.Text.Length < 5)
					{
						if(IsValidOnAdress(textBox2.Text) == true)
						{
							textBox2.Text = textBox2.Text.PadLeft(4,'0');
							if(IsValidOnAdress(textBox3.Text) == true)
							{
								textBox3.Text = textBox3.Text.PadLeft(4,'0');
								if(IsValidOutAdress(textBox4.Text) == true)
								{
									textBox4.Text = textBox4.Text.PadLeft(4,'0');
									a = int.Parse(textBox2.Text.Substring(0,4));
									b = int.Parse(textBox3.Text.Substring(0,4));
									c = int.Parse(textBox4.Text.Substring(0,4));
									// Non-'A' gaps: 16-31, 56-63, 128-199, 296-559 and above 735;
									// unlike the 'A' table, 82-95 is valid here (F).
									if((a > 15 && a < 32) || (a > 55 && a < 64) || (a > 127 && a < 200) || (a > 295 && a < 560) || a > 735)
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("46") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("当前位置地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										DialogResult = System.Windows.Forms.DialogResult.None;
									}
									else if((b > 15 && b < 32) || (b > 55 && b < 64) || (b > 127 && b < 200) || (b > 295 && b < 560) || b > 735)
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("47") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("被检索数据地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										DialogResult = System.Windows.Forms.DialogResult.None;
										// Ends the handler at once; the following branches are
										// else-ifs, so the outcome is the same without it.
										return;
									}
									else if((c > 15 && c < 32) || (c > 55 && c < 64) || (c > 127 && c < 200) || (c > 295 && c < 560) || c > 735)
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("48") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										DialogResult = System.Windows.Forms.DialogResult.None;
										return;
									}
									else
									{
										// Same letter assignment as the 'A' branch, but with the
										// wider R (200-295) and K (560-735) ranges; e.g. a = 600
										// gives "K0600".
										if(a <= 15)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "Y" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 32 && a <= 55)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "X" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 64 && a <= 95)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "F" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 96 && a <= 127)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "G" + textBox2.Text;
											DialogResult = System.Windows.Forms.DialogResult.OK;
										}
										else if(a >= 200 && a <= 295)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "R" + textBox2.Text;
											DialogResult = DialogResult.OK;
										}
										else if(a >= 560 && a <= 735)
										{
											outtext(c);
											intext(b);
											textBox2.Text = "K" + textBox2.Text;
											DialogResult = DialogResult.OK;
										}
									}
								}
								else
								{
									// textBox4 is not 1-4 digits; textBox2 and textBox3 are
									// already zero-padded at this point.
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("49"));
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误！");
									}
									DialogResult = System.Windows.Forms.DialogResult.None;
								}
							}
							else
							{
								if(ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("50"));
								}
								else
								{
									MessageBox.Show("被检索数据地址输入错误！");
								}
								DialogResult = System.Windows.Forms.DialogResult.None;
							}
						}
						else
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("51"));
							}
							else
							{
								MessageBox.Show("表首地址输入错误！");
							}
							DialogResult = System.Windows.Forms.DialogResult.None;
						}
					}
					else
					{
						// A count of five or more digits, e.g. "10000", lands here with the 0~9999
						// message.
						if(ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入比较数0~9999");
						}
						DialogResult = System.Windows.Forms.DialogResult.None;
					}
				}
				else
				{
					// textBox1 is empty or holds a non-digit, e.g. "12a".
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("52"));
					}
					else
					{
						MessageBox.Show("表中数据数目输入错误！");
					}
					DialogResult = System.Windows.Forms.DialogResult.None;
				}
			}
		}
	}
}
