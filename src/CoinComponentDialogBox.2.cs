/*
 * Collects two PLC operand entries in a dialog form and, when confirmed, validates them and
 * rewrites each text box as a letter-prefixed four-digit address. The type character passed to the
 * constructor chooses the range table. 'A' selects the narrower table and any other value the
 * wider one, and that choice drives both the range checks in button1_Click and the prefix lookup
 * in outtext. With the first combo item selected, both fields are addresses. With the other item,
 * textBox1 is treated as a constant and gets only a leading space.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Text.RegularExpressions;

namespace plcprogram
{
	/// <summary>
	/// CoinComponentDialogBox 的摘要说明。
	/// </summary>
	public class CoinComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// Type character from the constructor; 'A' selects the narrower range table in
		/// button1_Click and outtext, and every other value selects the wider one.
		/// </summary>
		private char pctype;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Read only on the non-Chinese path of button1_Click, where it supplies message text by
		/// numeric string keys.
		/// </summary>
		private System.Resources.ResourceManager manager = 
			new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());

		/// <summary>
		/// Starts as the thread culture, and the constructor replaces it with en-US for any culture
		/// other than zh-CN, so resources and messages come in exactly one of these two languages.
		/// </summary>
		System.Globalization.CultureInfo ci=
			System.Threading.Thread.CurrentThread.CurrentCulture;//当前区域语言  

		public CoinComponentDialogBox(char tempType)
		{
			// Runs before InitializeComponent because the designer code passes ci to every
			// ApplyResources and GetString call.
			if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN" )
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			pctype = tempType;
			// Must follow InitializeComponent, which adds the two combo items; with DropDownList
			// style, setting Text selects the first item, making address mode the default.
			comboBox1.Text = comboBox1.Items[0].ToString();

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the container's components are released on the disposing path; the base class
			// then releases the form itself.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoinComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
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
			// comboBox1
			// 
			this.comboBox1.AccessibleDescription = null;
			this.comboBox1.AccessibleName = null;
			resources.ApplyResources(this.comboBox1, "comboBox1", ci);
			this.comboBox1.BackgroundImage = null;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = null;
			this.comboBox1.Items.AddRange(new object[] {
														   resources.GetString("comboBox1.Items", ci),
														   resources.GetString("comboBox1.Items1", ci)});
			this.comboBox1.Name = "comboBox1";
			// 
			// CoinComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CoinComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CoinComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void CoinComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// 检查字符串是否符合表达式规则
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			// Accepts a letter, up to four digits, a dot and one digit 0-7, for example "X12.3";
			// the anchors make the lazy {0,4}? behave like a plain {0,4}.
			string strExpression = @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$";
			return Regex.IsMatch(strIn,strExpression);
		}
		private bool IsValidNumAdress (string strIn)
		{
			// Accepts one or more digits of any length; an empty string fails.
			string strExpression = @"^\d+$";
			return Regex.IsMatch(strIn,strExpression);
		}
		private bool IsValidOnAdress (string strIn)
		{
			// One to four ASCII digits, so a later PadLeft(4) always gives exactly four characters
			// and Int32.Parse cannot throw; "0" and "0000" both pass.
			string strExpression = @"^[0-9]{1,4}$";
			return Regex.IsMatch(strIn,strExpression);
		}
  
		private bool IsValidOutAdress (string strIn)
		{
			// Same rule as IsValidOnAdress.
			string strExpression = @"^[0-9]{1,4}$";
			return Regex.IsMatch(strIn,strExpression);
		}
		/// <summary>
		/// Prepends to textBox2 the area letter for address a, using the same tables button1_Click
		/// validated against; a value in no range leaves the text unchanged. Example: a=70 gives F
		/// under both tables, while a=90 gives F only when pctype is not 'A'.
		/// </summary>
		private void outtext(int a)
		{
			if (pctype == 'A')
			{
				if (a <= 15) 
				{
					textBox2.Text = "Y" + textBox2.Text;
				}
				else if (a >= 32 && a <= 55) 
				{
					textBox2.Text = "X" + textBox2.Text;
				}
				else if (a >= 64 && a <= 81) 
				{
					textBox2.Text = "F" + textBox2.Text;
				}
				else if (a >= 96 && a <= 127) 
				{
					textBox2.Text = "G" + textBox2.Text;
				}
				else if (a >= 200 && a <= 232) 
				{
					textBox2.Text = "R" + textBox2.Text;
				}
				else if ((a >= 240 && a <= 241) || (a >= 596 && a <= 639)) 
				{
					textBox2.Text = "K" + textBox2.Text;
				}
            
				// Returning here keeps the wider table below from also being applied to 'A'.
				return;
			}
			// Wider table: F covers 64-95, R covers 200-295 and K covers 560-735, and there is no
			// 240-241 block.
			if (a <= 15) 
			{
				textBox2.Text = "Y" + textBox2.Text;
			}
			else if (a >= 32 && a <= 55) 
			{
				textBox2.Text = "X" + textBox2.Text;
			}
			else if (a >= 64 && a <= 95) 
			{
				textBox2.Text = "F" + textBox2.Text;
			}
			else if (a >= 96 && a <= 127) 
			{
				textBox2.Text = "G" + textBox2.Text;
			}
			else if (a >= 200 && a <= 295) 
			{
				textBox2.Text = "R" + textBox2.Text;
			}
			else if (a >= 560 && a <= 735) 
			{
				textBox2.Text = "K" + textBox2.Text;
			}

		}
		/// <summary>
		/// Runs for the button and for Enter, because button1 is the AcceptButton. Each failure
		/// shows a message and sets DialogResult to None so the form stays open; success sets OK.
		/// The 'A' branch and the branch after it differ only in their range tables.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (pctype == 'A')
			{
				if (IsValidOnAdress(textBox1.Text))
				{
					// The padded value is written back, so if a later check fails, "37" is still
					// shown as "0037"; it remains valid on the next attempt.
					textBox1.Text = textBox1.Text.PadLeft(4,'0');
				
					if (IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4,'0');
						// First combo item: both fields are addresses, and both must fall in 0-15,
						// 32-55, 64-81, 96-127, 200-232, 240-241 or 596-639.
						if (comboBox1.Text == comboBox1.Items[0].ToString ())
						{
							int num1 = Int32.Parse(textBox1.Text.Substring(0,4));
							int num2 = Int32.Parse(textBox2.Text.Substring(0,4));
							// The conditions list the gaps between the valid ranges plus
							// everything above 639; negatives cannot occur because the regex
							// admits digits only.
							if ((num1 > 15 && num1 < 32) || (num1 > 55 && num1 < 64)
								|| (num1 > 81 && num1 < 96) || (num1 > 127 && num1 < 200)
								|| (num1 > 232 && num1 < 240) || (num1 > 241 && num1 < 596)
								|| (num1 > 639))
							{
								// ci is either zh-CN or en-US, so this chooses between resource
								// text and the Chinese literal; the range list is appended in both
								// cases.
								if  (ci.ToString() != "zh-CN")
								{
									MessageBox.Show (manager.GetString("17")
										+ "\r\n\r\n0-15, 32-55, 64-81, 96-127,"   
										+ "\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show ("参考数地址范围"
										+ "\r\n\r\n0-15, 32-55, 64-81, 96-127,"   
										+ "\r\n\r\n200-232, 240-241, 596-639!");

								}
							
								// Replaces any pending result so the dialog does not close and the
								// user can correct the entry.
								this.DialogResult = DialogResult.None;
								return;
							}

							if ((num2 > 15 && num2 < 32) || (num2 > 55 && num2 < 64)
								|| (num2 > 81 && num2 < 96) || (num2 > 127 && num2 < 200)
								|| (num2 > 232 && num2 < 240) || (num2 > 241 && num2 < 596)
								|| (num2 > 639))
							{
								if  (ci.ToString() != "zh-CN")
								{
									MessageBox.Show (manager.GetString("18")
										+ "\r\n\r\n0-15, 32-55, 64-81, 96-127,"   
										+ "\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show ("被比较数地址范围"
										+ "\r\n\r\n0-15, 32-55, 64-81, 96-127,"   
										+ "\r\n\r\n200-232, 240-241, 596-639!");

								}
								this.DialogResult = DialogResult.None;
								return;
							}
							// Example: "37" and "5" became "0037" and "0005"; 37 maps to X and 5
							// to Y, so the boxes end as "X0037" and "Y0005" with result OK. Every
							// num1 that passed the gap check falls in exactly one branch.
							if (num1 <= 15) 
							{
								outtext(num2);
								textBox1.Text = "Y" + textBox1.Text;
								this.DialogResult = DialogResult.OK;
							}
							else if (num1 >= 32 && num1 <= 55) 
							{
								outtext(num2);
								textBox1.Text = "X" + textBox1.Text;
								this.DialogResult = DialogResult.OK;
							}
							else if (num1 >= 64 && num1 <= 81) 
							{
								outtext(num2);
								textBox1.Text = "F" + textBox1.Text;
								this.DialogResult = DialogResult.OK;
							}
							else if (num1 >= 96 && num1 <= 127) 
							{
								outtext(num2);
								textBox1.Text = "G" + textBox1.Text;
								this.DialogResult = DialogResult.OK;
							}
							else if (num1 >= 200 && num1 <= 232) 
							{
								outtext(num2);
								textBox1.Text = "R" + textBox1.Text;
								this.DialogResult = DialogResult.OK;
							}
							else if ((num1 >= 240 && num1 <= 241) || (num1 >= 596 && num1 <= 639)) 
							{
								outtext(num2);
								textBox1.Text = "K" + textBox1.Text;
								this.DialogResult = DialogResult.OK;
							}
						}
						else
						{
						
							// Second combo item: textBox1 is treated as a constant, so only num2
							// is range-checked.
							int num1 = Int32.Parse(textBox1.Text.Substring(0,4));
							int num2 = Int32.Parse(textBox2.Text.Substring(0,4));

							if ((num2 > 15 && num2 < 32) || (num2 > 55 && num2 < 64)
								|| (num2 > 81 && num2 < 96) || (num2 > 127 && num2 < 200)
								|| (num2 > 232 && num2 < 240) || (num2 > 241 && num2 < 596)
								|| (num2 > 639))
							{
								if  (ci.ToString() != "zh-CN")
								{
									MessageBox.Show (manager.GetString("18")
										+ "\r\n\r\n0-15, 32-55, 64-81, 96-127,"   
										+ "\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show ("被比较数地址范围"
										+ "\r\n\r\n0-15, 32-55, 64-81, 96-127,"   
										+ "\r\n\r\n200-232, 240-241, 596-639!");
								}
								this.DialogResult = DialogResult.None;
								return;
							}
							outtext(num2);
							// The space stands where an address would carry its area letter,
							// keeping textBox1 five characters long.
							textBox1.Text = " " + textBox1.Text;
							this.DialogResult = DialogResult.OK;
						}
					}
					else
					{
						// textBox2 failed the one-to-four-digit rule.
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show (manager.GetString("19"));
						}
						else
						{
							MessageBox.Show ("参考数输入错误！");
						}

						this.DialogResult = DialogResult.None;
						return;

					}
				}
				else
				{
					// textBox1 failed; the message chosen depends on whether the first field was
					// meant as an address or as a constant.
					if (comboBox1.Text == comboBox1.Items[0].ToString ())
					{
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show (manager.GetString("20"));
						}
						else
						{
							MessageBox.Show ("参考数地址格式输入错误！");
						}

					}
					else
					{
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show (manager.GetString("21"));
						}
						else
						{
							MessageBox.Show ("常数格式输入错误！");
						}
					}
					this.DialogResult = DialogResult.None;
					return;
				}
				// Ends the 'A' path; the code below handles every other pctype.
				return;
			}
			// Same flow as the 'A' branch, with valid ranges 0-15, 32-55, 64-95, 96-127, 200-295
			// and 560-735.
			if (IsValidOnAdress(textBox1.Text))
			{
				textBox1.Text = textBox1.Text.PadLeft(4,'0');
				
				if (IsValidOnAdress(textBox2.Text))
				{
					textBox2.Text = textBox2.Text.PadLeft(4,'0');
					if (comboBox1.Text == comboBox1.Items[0].ToString ())
					{
						int num1 = Int32.Parse(textBox1.Text.Substring(0,4));
						int num2 = Int32.Parse(textBox2.Text.Substring(0,4));

						// 64-127 is one continuous span in this table, so no gap between 95 and 96
						// is tested.
						if ((num1 > 15 && num1 < 32) || (num1 > 55 && num1 < 64)
							|| (num1 > 127 && num1 < 200) || (num1 > 295 && num1 < 560)
							|| (num1 > 735))
						{
							if  (ci.ToString() != "zh-CN")
							{
								MessageBox.Show (manager.GetString("17")
									+ "\r\n\r\n0-15, 32-55, 64-95, 96-127,"   
									+ "\r\n\r\n200-295,560-735!");
							}
							else
							{
								MessageBox.Show ("参考数地址范围"
									+ "\r\n\r\n0-15, 32-55, 64-95, 96-127,"   
									+ "\r\n\r\n200-295,560-735!");

							}
							this.DialogResult = DialogResult.None;
							return;
						}
						if ((num2 > 15 && num2 < 32) || (num2 > 55 && num2 < 64)
							|| (num2 > 127 && num2 < 200) || (num2 > 295 && num2 < 560)
							|| (num2 > 735))
						{
							if  (ci.ToString() != "zh-CN")
							{
								MessageBox.Show (manager.GetString("18")
									+ "\r\n\r\n0-15, 32-55, 64-95, 96-127,"   
									+ "\r\n\r\n200-295,560-735!");
							}
							else
							{
								MessageBox.Show ("被比较数地址范围"
									+ "\r\n\r\n0-15, 32-55, 64-95, 96-127,"   
									+ "\r\n\r\n200-295,560-735!");

							}
							this.DialogResult = DialogResult.None;
							return;
						}
						if (num1 <= 15) 
						{
							outtext(num2);
							textBox1.Text = "Y" + textBox1.Text;
							this.DialogResult = DialogResult.OK;
						}
						else if (num1 >= 32 && num1 <= 55) 
						{
							outtext(num2);
							textBox1.Text = "X" + textBox1.Text;
							this.DialogResult = DialogResult.OK;
						}
						else if (num1 >= 64 && num1 <= 95) 
						{
							outtext(num2);
							textBox1.Text = "F" + textBox1.Text;
							this.DialogResult = DialogResult.OK;
						}
						else if (num1 >= 96 && num1 <= 127) 
						{
							outtext(num2);
							textBox1.Text = "G" + textBox1.Text;
							this.DialogResult = DialogResult.OK;
						}
						else if (num1 >= 200 && num1 <= 295) 
						{
							outtext(num2);
							textBox1.Text = "R" + textBox1.Text;
							this.DialogResult = DialogResult.OK;
						}
						else if (num1 >= 560 && num1 <= 735) 
						{
							outtext(num2);
							textBox1.Text = "K" + textBox1.Text;
							this.DialogResult = DialogResult.OK;
						}
					}
					else
					{
						
						int num1 = Int32.Parse(textBox1.Text.Substring(0,4));
						int num2 = Int32.Parse(textBox2.Text.Substring(0,4));

						// Constant mode under the wider table: only the second field's address is
						// checked.
						if ((num2 > 15 && num2 < 32) || (num2 > 55 && num2 < 64)
							|| (num2 > 127 && num2 < 200) || (num2 > 295 && num2 < 560)
							|| (num2 > 735))
						{
							if  (ci.ToString() != "zh-CN")
							{
								MessageBox.Show (manager.GetString("18")
									+ "\r\n\r\n0-15, 32-55, 64-95, 96-127,"   
									+ "\r\n\r\n200-295,560-735!");
							}
							else
							{
								MessageBox.Show ("被比较数地址范围"
									+ "\r\n\r\n0-15, 32-55, 64-95, 96-127,"   
									+ "\r\n\r\n200-295,560-735!");

							}
							this.DialogResult = DialogResult.None;
							return;
						}
						outtext(num2);
						textBox1.Text = " " + textBox1.Text;
						this.DialogResult = DialogResult.OK;
					}

				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show (manager.GetString("19"));
					}
					else
					{
						MessageBox.Show ("参考数输入错误！");
					}

					this.DialogResult = DialogResult.None;
					return;

				}
			}
			else
			{
				if (comboBox1.Text == comboBox1.Items[0].ToString ())
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show (manager.GetString("20"));
					}
					else
					{
						MessageBox.Show ("参考数地址格式输入错误！");
					}

				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show (manager.GetString("21"));
					}
					else
					{
						MessageBox.Show ("常数格式输入错误！");
					}

				}
				// No return follows because this is the last statement of the handler.
				this.DialogResult = DialogResult.None;
			}
		}
	}
}
