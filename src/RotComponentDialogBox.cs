/*
 * Builds a form with four text boxes, checks them when button1 is clicked, and turns three of them
 * into zero-padded, letter-prefixed addresses. The char given to the constructor picks one of two
 * address tables: 'A' or any other value. The culture check picks whether messages come from the
 * resource manager or from built-in Chinese text. button1_Click checks the boxes in order and
 * stops at the first bad one, showing a message and setting DialogResult.None so the form stays
 * open. Otherwise it calls outtext and intext, prefixes textBox2 and sets OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;


namespace plcprogram
{
	public class RotComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The text boxes and button1 are public, so code outside the form can read the text as
		/// button1_Click leaves it once the dialog returns OK.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox4;
		
		/// <summary>
		/// Picks the address table for every range check and prefix choice: 'A' selects one table,
		/// and any other char selects the other.
		/// </summary>
		private char pctype;
		
		private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Only a starting value. The constructor replaces it with en-US unless the current culture
		/// is zh-CN.
		/// </summary>
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// ci must be settled before InitializeComponent, because every ApplyResources call there
		/// passes ci to pick the localized layout and text.
		/// </summary>
		public RotComponentDialogBox(char tempType)
		{
			if(CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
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
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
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
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1", ci);
			this.button1.BackgroundImage = null;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			// RotComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RotComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.RotComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void RotComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}
		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Matches a letter, up to four digits, a dot and one digit from 0 to 7, as in "X12.3". The
		/// anchors make the lazy quantifier accept the same strings a greedy one would.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			// Return true if strIn is in valid  format.
			return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");
		}
		/// <summary>
		/// Uses \d, which in .NET also matches non-ASCII Unicode decimal digits. The empty string
		/// fails because + needs at least one digit.
		/// </summary>
		private bool IsValidNumAdress(string strIn)
		{
			// Return true if strIn is in valid  format.
			return Regex.IsMatch(strIn, "^\\d+$");
		}

		/// <summary>
		/// Accepts one to four ASCII digits only, so after PadLeft(4,'0') the text is exactly four
		/// characters and int.Parse gets plain digits.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			// Return true if strIn is in valid  format.
			return Regex.IsMatch(strIn, "^[0-9]{1,4}$");

		}

		/// <summary>
		/// Same pattern as IsValidOnAdress, applied to textBox4.
		/// </summary>
		private bool IsValidOutAdress(string strIn)
		{
			// Return true if strIn is in valid  format.
			return Regex.IsMatch(strIn, "^[0-9]{1,4}$");
		}
		/// <summary>
		/// Prefixes textBox4 with the letter of the range that a falls in. If a is in no range, the
		/// text is left as it is. In the 'A' table, &amp;&amp; binds tighter than ||, so the K test
		/// means 240-241 or 596-639. For example, 600 turns "0600" into "K0600".
		/// </summary>
		private void outtext(int a)
		{
			if(pctype == 'A'){
				if(a <= 15 ) textBox4.Text = "Y" + textBox4.Text ;
				else if(a >= 32 && a <= 55) textBox4.Text = "X" + textBox4.Text ;
				else if(a >= 64 && a <= 81) textBox4.Text = "F" + textBox4.Text ;
				else if(a >= 96 && a <= 127) textBox4.Text = "G" + textBox4.Text ;
				else if(a >= 200 && a <= 232) textBox4.Text = "R" + textBox4.Text ;
				else if(a >= 240 && a <= 241|| a >= 596 && a <= 639 ) textBox4.Text = "K" + textBox4.Text ;
			}
			else {
				// Outside 'A', F runs to 95, R runs to 295, and K is 560-735, with no 240-241
				// block.
				if(a <= 15 ) textBox4.Text = "Y" + textBox4.Text ;
				else if(a >= 32 && a <= 55) textBox4.Text = "X" + textBox4.Text ;
				else if(a >= 64 && a <= 95) textBox4.Text = "F" + textBox4.Text ;
				else if(a >= 96 && a <= 127) textBox4.Text = "G" + textBox4.Text ;
				else if(a >= 200 && a <= 295) textBox4.Text = "R" + textBox4.Text ;
				else if(a >= 560 && a <= 735 ) textBox4.Text = "K" + textBox4.Text ;
			}
		}
		/// <summary>
		/// Same mapping as outtext, but it writes to textBox3. button1_Click passes fd here.
		/// </summary>
		private void intext(int a)
		{
			if(pctype == 'A'){
				if(a <= 15 ) textBox3.Text = "Y" + textBox3.Text ;
				else if(a >= 32 && a <= 55) textBox3.Text = "X" + textBox3.Text ;
				else if(a >= 64 && a <= 81) textBox3.Text = "F" + textBox3.Text ;
				else if(a >= 96 && a <= 127) textBox3.Text = "G" + textBox3.Text ;
				else if(a >= 200 && a <= 232) textBox3.Text = "R" + textBox3.Text ;
				else if(a >= 240 && a <= 241|| a >= 596 && a <= 639 ) textBox3.Text = "K" + textBox3.Text ;
			}
			else {
				if(a <= 15 ) textBox3.Text = "Y" + textBox3.Text ;
				else if(a >= 32 && a <= 55) textBox3.Text = "X" + textBox3.Text ;
				else if(a >= 64 && a <= 95) textBox3.Text = "F" + textBox3.Text ;
				else if(a >= 96 && a <= 127) textBox3.Text = "G" + textBox3.Text ;
				else if(a >= 200 && a <= 295) textBox3.Text = "R" + textBox3.Text ;
				else if(a >= 560 && a <= 735 ) textBox3.Text = "K" + textBox3.Text ;
			}
		}
		/// <summary>
		/// Checks textBox1, then textBox2, textBox3 and textBox4, then the three numeric ranges.
		/// Every failure sets DialogResult.None, which cancels the OK that button1 carries from the
		/// designer.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int fa,fd,fk;
			if(pctype == 'A'){
				// textBox1 is only checked here and is never parsed or rewritten.
				if(IsValidNumAdress(textBox1.Text))
				{
					// Once ^\d+$ has passed, a length under 5 means one to four digits, that is 0
					// to 9999, with leading zeros allowed.
					if(textBox1.Text.Length < 5)
					{
						if(IsValidOnAdress(textBox2.Text))
						{
							// Padding happens before the next box is checked. If a later check
							// fails, textBox2 keeps its padded form, for example "7" becomes
							// "0007", and that text still passes on a retry.
							textBox2.Text = textBox2.Text.PadLeft(4,'0');
							if(IsValidOnAdress(textBox3.Text))
							{
								textBox3.Text = textBox3.Text.PadLeft(4,'0');
								if(IsValidOutAdress(textBox4.Text))
								{
									textBox4.Text = textBox4.Text.PadLeft(4,'0');
									// Substring(0,4) takes the whole text, because each box now
									// holds exactly four digits.
									fa = int.Parse(textBox2.Text.Substring(0,4));
									fd = int.Parse(textBox3.Text.Substring(0,4));
									fk = int.Parse(textBox4.Text.Substring(0,4));
									// The gaps listed here are the exact complement of the 'A'
									// ranges used in the prefix chain below. For example, fa=90
									// falls in the 82-95 gap and is rejected.
									if((fa>15 && fa<32)||(fa>55 && fa<64)||(fa>81 && fa<96)||(fa>127 && fa<200)||(fa>232 && fa<240)||(fa>241 && fa<596)||(fa>639)){
										if(ci.ToString() != "zh-CN")
										{
											// The resource text for key "143" is followed by the
											// allowed ranges. The zh-CN branch shows the Chinese
											// literal instead.
											MessageBox.Show(manager.GetString("143") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("表首地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										// Prevent the dialog box from closing.
										DialogResult = DialogResult.None;
										return;}
									// Same gap test for the value from textBox3. It runs only
									// after fa has passed, so only the first bad value is
									// reported.
									if((fd>15 && fd<32)||(fd>55 && fd<64)||(fd>81 && fd<96)||(fd>127 && fd<200)||(fd>232 && fd<240)||(fd>241 && fd<596)||(fd>639)){
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("144") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("目标位置地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										// Prevent the dialog box from closing.
										DialogResult = DialogResult.None;
										return;}
									// Same gap test for the value from textBox4, which is checked
									// last.
									if((fk>15 && fk<32)||(fk>55 && fk<64)||(fk>81 && fk<96)||(fk>127 && fk<200)||(fk>232 && fk<240)||(fk>241 && fk<596)||(fk>639)){
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("145") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("计算地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										// Prevent the dialog box from closing.
										DialogResult = DialogResult.None;
										return;}
									// Because the gap tests above reject everything outside these
									// ranges, exactly one branch runs. For example, with 'A',
									// fa=35, fd=200 and fk=600 give "X0035", "R0200" and "K0600".
									if(fa <= 15 ){outtext(fk); intext(fd); textBox2.Text = "Y" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 32 && fa <= 55) {outtext(fk); intext(fd); textBox2.Text = "X" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 64 && fa <= 81) {outtext(fk); intext(fd); textBox2.Text = "F" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 96 && fa <= 127) {outtext(fk); intext(fd); textBox2.Text = "G" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 200 && fa <= 232) {outtext(fk); intext(fd); textBox2.Text = "R" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 240 && fa <= 241|| fa >= 596 && fa <= 639) {outtext(fk); intext(fd); textBox2.Text = "K" + textBox2.Text ;DialogResult = DialogResult.OK;}
								}
								//结果地址
								else
								{
									// Reached when textBox4 is not one to four digits. textBox2
									// and textBox3 stay padded.
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("146"));
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误!");
									}
									// Prevent the dialog box from closing.
									DialogResult = DialogResult.None;
								}
							}
							//目的位置
							else
							{
								if(ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("147"));
								}
								else
								{
									MessageBox.Show("目标位置地址输入错误!");
								}
								// Prevent the dialog box from closing.
								DialogResult = DialogResult.None;
							}
						}
						//当前位置
						else
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("148"));
							}
							else
							{
								MessageBox.Show("当前位置地址输入错误!");
							}
							// Prevent the dialog box from closing.
							DialogResult = DialogResult.None;
						}
						
					}
					//numberbits
					else
					{
						if(ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("149"));
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
						// Prevent the dialog box from closing.
						DialogResult = DialogResult.None;
					}
				}
				//IsvalidNumAdress
				else
				{
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("150"));
					}
					else
					{
						MessageBox.Show("请输入正确的旋转位置数！");
					}
					// Prevent the dialog box from closing.
					DialogResult = DialogResult.None;
				}
			}
			else
			{
				// Same check sequence as the 'A' branch, but the other table applies to the ranges
				// and messages.
				if(IsValidNumAdress(textBox1.Text))
				{
					if(textBox1.Text.Length < 5)
					{
						if(IsValidOnAdress(textBox2.Text))
						{
							// As above, the padding stays if a later check fails.
							textBox2.Text = textBox2.Text.PadLeft(4,'0');
							if(IsValidOnAdress(textBox3.Text))
							{
								textBox3.Text = textBox3.Text.PadLeft(4,'0');
								if(IsValidOutAdress(textBox4.Text))
								{
									textBox4.Text = textBox4.Text.PadLeft(4,'0');
									fa = int.Parse(textBox2.Text.Substring(0,4));
									fd = int.Parse(textBox3.Text.Substring(0,4));
									fk = int.Parse(textBox4.Text.Substring(0,4));
									// Gaps for the non-'A' table. Here 64-127 is all valid, split
									// into F and G below. For example, fa=90 passes here and
									// becomes "F0090".
									if((fa>15 && fa<32)||(fa>55 && fa<64)||(fa>127 && fa<200)||(fa>295 && fa<560)||(fa>735)){
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("143") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("表首地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										// Prevent the dialog box from closing.
										DialogResult = DialogResult.None;
										return;}
									// Gap test for fd under the non-'A' table.
									if((fd>15 && fd<32)||(fd>55 && fd<64)||(fd>127 && fd<200)||(fd>295 && fd<560)||(fd>735)){
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("144") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("目标位置地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										// Prevent the dialog box from closing.
										DialogResult = DialogResult.None;
										return;}
									// Gap test for fk under the non-'A' table.
									if((fk>15 && fk<32)||(fk>55 && fk<64)||(fk>127 && fk<200)||(fk>295 && fk<560)||(fk>735)){
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("145") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("计算地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										// Prevent the dialog box from closing.
										DialogResult = DialogResult.None;
										return;}
									// One branch is sure to match after the gap tests. For
									// example, fa=300 is rejected above, while fa=560 gives
									// "K0560".
									if(fa <= 15 ){outtext(fk); intext(fd); textBox2.Text = "Y" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 32 && fa <= 55) {outtext(fk); intext(fd); textBox2.Text = "X" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 64 && fa <= 95) {outtext(fk); intext(fd); textBox2.Text = "F" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 96 && fa <= 127) {outtext(fk); intext(fd); textBox2.Text = "G" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 200 && fa <= 295) {outtext(fk); intext(fd); textBox2.Text = "R" + textBox2.Text ;DialogResult = DialogResult.OK;}
									else if(fa >= 560 && fa <= 735 ) {outtext(fk); intext(fd); textBox2.Text = "K" + textBox2.Text ;DialogResult = DialogResult.OK;}
								}
								//结果地址
								else
								{
									// Reached when textBox4 is not one to four digits under the
									// non-'A' table.
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("146"));
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误!");
									}
									// Prevent the dialog box from closing.
									DialogResult = DialogResult.None;
								}
							}
							//目的位置
							else
							{
								if(ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("147"));
								}
								else
								{
									MessageBox.Show("目标位置地址输入错误!");
								}
								// Prevent the dialog box from closing.
								DialogResult = DialogResult.None;
							}
						}
						//当前位置
						else
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("148"));
							}
							else
							{
								MessageBox.Show("当前位置地址输入错误!");
							}
							// Prevent the dialog box from closing.
							DialogResult = DialogResult.None;
						}
						
					}
					//numberbits
					else
					{
						// Reached when textBox1 has five or more digits.
						if(ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("149"));
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
						// Prevent the dialog box from closing.
						DialogResult = DialogResult.None;
					}
				}
				//IsvalidNumAdress
				else
				{
					// Reached when textBox1 is empty or holds a non-digit character.
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("150"));
					}
					else
					{
						MessageBox.Show("请输入正确的旋转位置数！");
					}
					// Prevent the dialog box from closing.
					DialogResult = DialogResult.None;
				}
			}
		}
	}
}
