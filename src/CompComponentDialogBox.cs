/*
 * Collects and checks the two operands of a 1-bit compare cell in a modal dialog. The first value
 * goes in textBox1 and the second in textBox2, and comboBox1 says whether the first value is an
 * address (first item) or a constant. When OK is clicked, button1_Click checks that both entries
 * are 1–4 digits, zero-pads them to four, tests the numbers against address ranges chosen by the
 * pctype passed to the constructor, and prefixes each address with a range letter (outtext does
 * this for textBox2). On success it sets DialogResult to OK, which closes the dialog. On any
 * failure it shows a message and sets DialogResult to None, so the dialog stays open for
 * correction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace plcprogram
{
	/// <summary>
	/// TableCell 1-Bit comp  dialog 
	/// </summary>
	public class CompComponentDialogBox : System.Windows.Forms.Form
	{       private System.Windows.Forms.Label label1;
		/// <summary>
		/// Holds the first operand. After a successful OK it reads as a range letter plus four
		/// digits in address mode, or a space plus four digits in constant mode.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Holds the second operand, which is always treated as an address. After a successful OK
		/// it is a letter from outtext plus four digits.
		/// </summary>
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// The first item means the first operand is an address, and any other item means it is a
		/// constant. button1_Click decides by comparing comboBox1.Text with Items[0].
		/// </summary>
		public System.Windows.Forms.ComboBox comboBox1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Selects the address map: 'A' uses one set of ranges, and every other value uses a
		/// second, wider set.
		/// </summary>
		private char pctype;
		/// <summary>
		/// Supplies the non-Chinese message texts, looked up by the keys "17" to "21" in
		/// button1_Click.
		/// </summary>
		System.Resources.ResourceManager manager=new System.Resources.ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Culture used for the designer resources and for choosing the message language. The
		/// constructor narrows it to zh-CN or en-US.
		/// </summary>
		System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

		public CompComponentDialogBox(char tempType)
		{
            // Must run before InitializeComponent, which passes ci to every ApplyResources call.
            // Any culture other than zh-CN falls back to en-US, so ci.ToString() later yields
            // either "zh-CN" or "en-US".
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }

            //
            // Required for Windows Form Designer support
            //
			InitializeComponent();

			pctype = tempType;
		   		   
			// The list uses DropDownList style, so setting Text to the first item selects it and
			// the dialog starts in address mode.
			comboBox1.Text=comboBox1.Items[0].ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompComponentDialogBox));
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
			resources.ApplyResources(this.label1, "label1",ci);
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1",ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2",ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2",ci);
			this.textBox2.BackgroundImage = null;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1",ci);
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.AccessibleDescription = null;
			this.button2.AccessibleName = null;
			resources.ApplyResources(this.button2, "button2",ci);
			this.button2.BackgroundImage = null;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = null;
			this.button2.Name = "button2";
			// 
			// comboBox1
			// 
			this.comboBox1.AccessibleDescription = null;
			this.comboBox1.AccessibleName = null;
			resources.ApplyResources(this.comboBox1, "comboBox1",ci);
			this.comboBox1.BackgroundImage = null;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = null;
			this.comboBox1.Items.AddRange(new object[] {
														   resources.GetString("comboBox1.Items",ci),
														   resources.GetString("comboBox1.Items1",ci)});
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// CompComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this",ci);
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
			this.Name = "CompComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CompComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void CompComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Accepts a letter, up to four digits, a dot and one digit from 0 to 7. For example,
		/// "X12.3" and "X.3" match, but "X12.8" and "12.3" do not.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			System.Text.RegularExpressions.Regex valid = 
				new System.Text.RegularExpressions.Regex(@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
			if (valid.IsMatch(strIn))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Accepts one or more decimal digits of any length, so unlike IsValidOnAdress it also
		/// accepts "12345".
		/// </summary>
		private bool IsValidNumAdress(string strIn)
		{
			System.Text.RegularExpressions.Regex valid = 
				new System.Text.RegularExpressions.Regex(@"^\d+$");
			if (valid.IsMatch(strIn))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		//自己编写的IsValidOnAdress函数
		private bool IsValidOnAdress(string strIn)
		{
			// Accepts 1 to 4 decimal digits and nothing else. This makes PadLeft(4,'0') in
			// button1_Click give exactly four characters, so Substring(0,4) and Int32.Parse cannot
			// fail and the value lies in 0..9999.
			System.Text.RegularExpressions.Regex valid =
				new System.Text.RegularExpressions.Regex(@"^[0-9]{1,4}$");
			if (valid.IsMatch(strIn))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		//自己编写的IsValidOutAdress
		private bool IsValidOutAdress(string strIn)
		{
			// Same pattern as IsValidOnAdress: 1 to 4 digits only.
			System.Text.RegularExpressions.Regex valid = 
				new System.Text.RegularExpressions.Regex(@"^[0-9]{1,4}$");
			if (valid.IsMatch(strIn))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		//编写输出的地址程序
		private void outtext(int addr)
		{
			// Prefixes textBox2 with the letter of the range that contains addr, using the 'A' map
			// here and the wider map below. An addr in no range leaves the text unchanged;
			// button1_Click avoids that case by range-checking cmpAddr before each call.
			if (pctype == 'A')
			{
				if (addr <= 15)
				{			
					textBox2.Text = "Y" + textBox2.Text;
				}
				else if (addr >= 32 && addr <= 55)
				{					
					textBox2.Text = "X" + textBox2.Text;
				}
				else if (addr >= 64 && addr <= 81)
				{				
					textBox2.Text = "F" + textBox2.Text;
				}
				else if (addr >= 96 && addr <= 127)
				{
					textBox2.Text = "G" + textBox2.Text;
				}
				else if (addr >= 200 && addr <= 232)
				{
					textBox2.Text = "R" + textBox2.Text;
				}
				else if (addr >=240 && addr <= 241 || addr >= 596 && addr <= 639)
				{
					// K covers two separate blocks in this map, 240–241 and 596–639. Because &&
					// binds tighter than ||, each pair is tested as its own range.
					textBox2.Text = "K" + textBox2.Text;
				}
			}
			else
			{           
				// In the non-'A' map, F reaches 95, R reaches 295, and K is a single block from
				// 560 to 735, matching the range checks in the second half of button1_Click.
				if (addr <= 15)
				{
					textBox2.Text = "Y" + textBox2.Text;
				}
				else if (addr >= 32 && addr <= 55)
				{
					textBox2.Text = "X" + textBox2.Text;
				}
				else if (addr >= 64 && addr <= 95)
				{
					textBox2.Text = "F" + textBox2.Text;
				}
				else if (addr >= 96 && addr <= 127)
				{
					textBox2.Text = "G" + textBox2.Text;
				}
				else if (addr >= 200 && addr <= 295)
				{
					textBox2.Text = "R" + textBox2.Text;
				}  
				else if (addr >= 560 && addr <= 735)
				{
					textBox2.Text = "K" + textBox2.Text;
				}
			}
		}
		/// <summary>
		/// Runs on the OK button, which is also the AcceptButton, so Enter triggers it too. Checks
		/// run in this order: textBox1 format, textBox2 format, then in address mode textBox1's
		/// range before textBox2's, and in constant mode textBox2's range only. Example with pctype
		/// 'A', address mode and entries "33" and "5": the pads give "0033" and "0005", 33 lies in
		/// 32–55 so textBox1 becomes "X0033", and outtext turns the second box into "Y0005".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (pctype == 'A')
			{

				if (IsValidOnAdress(textBox1.Text))
				{
					// The padded text is written back, so if a later check fails the box shows a
					// value such as "0033". Four digits still pass the format check on the next
					// attempt.
					textBox1.Text = textBox1.Text.PadLeft(4 , '0') ;
					if (IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4 , '0') ;
						if (comboBox1.Text == comboBox1.Items[0].ToString())//参考数
						{
							int refAddr = Int32.Parse(textBox1.Text.Substring(0,4));
							int cmpAddr = Int32.Parse(textBox2.Text.Substring(0,4));

							// Rejects values in the gaps between the 'A' ranges or above 639. Any
							// value not rejected lies in exactly one range of the else-if chain
							// below, so exactly one prefix is applied.
							if ((refAddr>15 && refAddr<32) || (refAddr>55 && refAddr<64) || (refAddr>81 && refAddr<96) || (refAddr>127 && refAddr<200) || ((refAddr>232 && refAddr<240) 
								|| (refAddr>241 && refAddr<596)) || (refAddr>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("17")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");        
								else
									MessageBox.Show(@"参考数地址范围"+"\r\n\r\n0-15, 32-55, 64-81, 96-127,"+"\r\n\r\n200-232, 240-241, 596-639!");
							
								// None keeps the modal dialog open. No return is needed because
								// the remaining branches are else-ifs.
								this.DialogResult=DialogResult.None;
							}					 
							else if ((cmpAddr>15 && cmpAddr<32) || (cmpAddr>55 && cmpAddr<64) || (cmpAddr>81 && cmpAddr<96) || (cmpAddr>127 && cmpAddr<200) || ((cmpAddr>232 && cmpAddr<240) 
								|| (cmpAddr>241 && cmpAddr<596)) || (cmpAddr>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");        
								else
									MessageBox.Show(@"被比较数地址范围"+"\r\n\r\n0-15, 32-55, 64-81, 96-127,"+"\r\n\r\n200-232, 240-241, 596-639!");

								this.DialogResult=DialogResult.None;
							}
							else if (refAddr <= 15)
							{
								// Prefixes are added only after both ranges have passed, so a
								// rejected entry never gains a letter.
								outtext(cmpAddr);
								textBox1.Text = "Y" + textBox1.Text;
								this.DialogResult=DialogResult.OK;
							}
							else if (refAddr >= 32 && refAddr <= 55)
							{
								outtext(cmpAddr);
								textBox1.Text = "X" + textBox1.Text;
								this.DialogResult=DialogResult.OK;                                                
							}
							else if (refAddr >= 64 && refAddr <= 81)
							{
								outtext(cmpAddr);
								textBox1.Text = "F" + textBox1.Text;
								this.DialogResult=DialogResult.OK;
							}
							else if (refAddr >= 96 && refAddr <= 127)
							{
								outtext(cmpAddr);
								textBox1.Text = "G" + textBox1.Text;
								this.DialogResult=DialogResult.OK;
							}
							else if (refAddr >= 200 && refAddr <= 232)
							{
								outtext(cmpAddr);
								textBox1.Text = "R" + textBox1.Text;
								this.DialogResult=DialogResult.OK;
							}
							else if (refAddr >= 240 && refAddr <= 241 || refAddr >= 596 && refAddr <= 639)
							{
								outtext(cmpAddr);
								textBox1.Text = "K" + textBox1.Text;
								this.DialogResult=DialogResult.OK;                                                
							}
						}
						else//常数 
						{
							int refAddr = Int32.Parse(textBox1.Text.Substring(0,4));
							int cmpAddr = Int32.Parse(textBox2.Text.Substring(0,4));

							// In constant mode the first value is not range-checked. Any value
							// from 0 to 9999 is accepted and only marked with a leading space.
							if ((cmpAddr>15 && cmpAddr<32) || (cmpAddr>55 && cmpAddr<64) || (cmpAddr>81 && cmpAddr<96) || (cmpAddr>127 && cmpAddr<200) || ((cmpAddr>232 && cmpAddr<240) 
								|| (cmpAddr>241 && cmpAddr<596)) || (cmpAddr>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");        
								else
									MessageBox.Show(@"被比较数地址范围"+"\r\n\r\n0-15, 32-55, 64-81, 96-127,"+"\r\n\r\n200-232, 240-241, 596-639!");

								this.DialogResult=DialogResult.None;
							}				
							else	
							{
								outtext(cmpAddr);
								textBox1.Text = " " + textBox1.Text;
								this.DialogResult=DialogResult.OK;
							}
						}
					}
					else
					{
						// Reached when textBox2 fails the 1–4 digit format; textBox1 has already
						// been padded by this point.
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("19"));
						else
							MessageBox.Show(@"参考数输入错误！");
						this.DialogResult = DialogResult.None;
					}
				}
				else
				{   
					// Reached when textBox1 fails the format. The message depends on whether it
					// was meant as an address or a constant.
					if (comboBox1.Text == comboBox1.Items[0].ToString())//参考数
					{
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("20"));
						else
							MessageBox.Show(@"参考数地址格式输入错误！");
						this.DialogResult = DialogResult.None;
					}
					else//常数 
					{
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("21"));
						else
							MessageBox.Show(@"常数格式输入错误！");
						this.DialogResult = DialogResult.None;
					}
				}
			}
			else
			{
				// Same flow as the 'A' branch but with the wider ranges, and failures return early
				// instead of relying on an else-if chain.
				if (IsValidOnAdress(textBox1.Text))
				{
					textBox1.Text = textBox1.Text.PadLeft(4 , '0') ;
					if (IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4 , '0') ;
						if (comboBox1.Text == comboBox1.Items[0].ToString())//参考数
						{	
							int refAddr = Int32.Parse(textBox1.Text.Substring(0,4));
							int cmpAddr = Int32.Parse(textBox2.Text.Substring(0,4));

							// The gaps for this map are 16–31, 56–63, 128–199, 296–559 and
							// anything above 735. The span 64–127 has no gap because the F and G
							// ranges adjoin.
							if ((refAddr>15 && refAddr<32) || (refAddr>55 && refAddr<64) || (refAddr>127 && refAddr<200) || (refAddr>295 && refAddr<560) || (refAddr>735))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("17")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");        
								else
									MessageBox.Show(@"参考数地址范围"+"\r\n\r\n0-15, 32-55, 64-95, 96-127,"+"\r\n\r\n200-295,560-735!");

								DialogResult=DialogResult.None;
								return;
							}

							if ((cmpAddr>15 && cmpAddr<32) || (cmpAddr>55 && cmpAddr<64) || (cmpAddr>127 && cmpAddr<200) || (cmpAddr>295 && cmpAddr<560) || (cmpAddr>735))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");        
								else
									MessageBox.Show(@"被比较数地址范围"+"\r\n\r\n0-15, 32-55, 64-95, 96-127,"+"\r\n\r\n200-295,560-735!");

								DialogResult=DialogResult.None;
								return;
							}
							
							if (refAddr <= 15)
							{
								outtext(cmpAddr);
								textBox1.Text = "Y" + textBox1.Text;
								DialogResult=DialogResult.OK;
							}
							else if (refAddr >= 32 && refAddr <= 55)
							{
								outtext(cmpAddr);
								textBox1.Text = "X" + textBox1.Text;
								DialogResult=DialogResult.OK;                                                
							}
							else if (refAddr >= 64 && refAddr <= 95)
							{
								outtext(cmpAddr);
								textBox1.Text = "F" + textBox1.Text;
								DialogResult=DialogResult.OK;
							}
							else if (refAddr >= 96 && refAddr <= 127)
							{
								outtext(cmpAddr);
								textBox1.Text = "G" + textBox1.Text;
								DialogResult=DialogResult.OK;
							}
							else if (refAddr >= 200 && refAddr <= 295)
							{
								outtext(cmpAddr);
								textBox1.Text = "R" + textBox1.Text;
								DialogResult=DialogResult.OK;
							}  
							else if (refAddr >= 560 && refAddr <= 735)
							{
								outtext(cmpAddr);
								textBox1.Text = "K" + textBox1.Text;
								DialogResult=DialogResult.OK;                                                
							}
						}
						else//常数 
						{
							int refAddr = Int32.Parse(textBox1.Text.Substring(0,4));
							int cmpAddr = Int32.Parse(textBox2.Text.Substring(0,4));
						
							if ((cmpAddr>15 && cmpAddr<32) || (cmpAddr>55 && cmpAddr<64) || (cmpAddr>127 && cmpAddr<200) || (cmpAddr>295 && cmpAddr<560) || (cmpAddr>735))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");        
								else
									MessageBox.Show(@"被比较数地址范围"+"\r\n\r\n0-15, 32-55, 64-95, 96-127,"+"\r\n\r\n200-295,560-735!");

								DialogResult=DialogResult.None;
								return;
							}
							// Only textBox2 receives a range letter here; textBox1 gets a leading
							// space to mark it as a constant.
							outtext(cmpAddr);
							textBox1.Text = " " + textBox1.Text;
							DialogResult=DialogResult.OK;
						}
					}
					else
					{
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("19"));
						else
							MessageBox.Show(@"参考数输入错误！");
						this.DialogResult = DialogResult.None;
					}
				}
				else
				{
					if (comboBox1.Text == comboBox1.Items[0].ToString())//参考数
					{
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("20"));
						else
							MessageBox.Show(@"参考数地址格式输入错误！");
						this.DialogResult = DialogResult.None;
					}
					else//常数 
					{
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("21"));
						else
							MessageBox.Show(@"常数格式输入错误！");
						this.DialogResult = DialogResult.None;
					}
				}
			}
		}
		/// <summary>
		/// A change of selection has no immediate effect, because the mode is read from
		/// comboBox1.Text only when OK is clicked.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{}           
	}
}
