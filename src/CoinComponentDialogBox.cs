/*
 * Collects two numbers in a modal dialog, checks them against address ranges and rewrites them
 * with a letter prefix before closing. The caller passes a type character: 'A' selects one range
 * table and any other value a wider one, and outtext and button1_Click must agree on those tables.
 * On OK, button1_Click pads both text boxes to four digits and checks them for the mode chosen in
 * comboBox1. It then either shows a localized message and keeps the dialog open, or prefixes the
 * texts and returns OK. The caller reads the public textBox1, textBox2 and comboBox1 afterward.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;

namespace plcprogram
{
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
		/// Set once by the constructor; 'A' selects the narrower range table in both outtext and
		/// button1_Click, every other value the wider one.
		/// </summary>
		private char pctype;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the non-Chinese message texts by numeric key, "17" to "21", whenever ci is not
		/// zh-CN.
		/// </summary>
		private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Culture passed to every ApplyResources and GetString call in InitializeComponent and
		/// compared in button1_Click; the constructor leaves it as zh-CN or replaces it with en-US.
		/// </summary>
		private System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		public CoinComponentDialogBox(char tempType)
		{
			// Any other culture, for example fr-FR, falls back to en-US, so the zh-CN checks in
			// button1_Click always choose between exactly two languages.
			if((System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN"))
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			// Must run after ci is set, because it reads ci to localize the controls and to fill
			// comboBox1's two items.
			InitializeComponent();

			pctype = tempType;


			// Selects the first item, the mode in which both boxes are addresses; this relies on
			// InitializeComponent having added the items, and with DropDownList style setting Text
			// selects the matching item.
			comboBox1.Text = comboBox1.Items[0].ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
		private void CoinComponentDialogBox_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Matches a letter, up to four digits, a dot and one digit 0-7: "X12.5" passes, while
		/// "X12.8" and "12.5" fail.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{

			return Regex.IsMatch(strIn,"^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");

		}

		private bool IsValidNumAdress(string strIn)
		{

			// One or more digits with no length limit; an empty string fails.
			return Regex.IsMatch(strIn,@"^\d+$");

		}


		private bool IsValidOnAdress(string strIn)
		{

			// Accepts one to four ASCII digits, so 0-9999 with leading zeros allowed;
			// button1_Click relies on this cap so PadLeft yields exactly four characters.
			return Regex.IsMatch(strIn,"^[0-9]{1,4}$");

		}

		/// <summary>
		/// Same pattern as IsValidOnAdress.
		/// </summary>
		private bool IsValidOutAdress(string strIn)
		{

			return Regex.IsMatch(strIn,"^[0-9]{1,4}$");
		}
		/// <summary>
		/// Prefixes textBox2 with the letter of the range containing a; a value in no range leaves
		/// textBox2 unchanged, so callers pass only values that already passed the range checks.
		/// With pctype 'A', a = 210 turns "0210" into "R0210".
		/// </summary>
		private void outtext(int a)
		{
			// 'A' table: Y 0-15, X 32-55, F 64-81, G 96-127, R 200-232, K 240-241 and 596-639.
			if(pctype=='A')
			{
				if(a<=15)
				{
					textBox2.Text="Y"+textBox2.Text;
				}
				else if(a>=32 && a<=55)
				{
					textBox2.Text="X"+textBox2.Text;
				}
				else if(a>=64 && a<=81)
				{
					textBox2.Text="F"+textBox2.Text;
				}
				else if(a>=96 && a<=127)
				{
					textBox2.Text="G"+textBox2.Text;
				}
				else if(a>=200 && a<=232)
				{
					textBox2.Text="R"+textBox2.Text;		
				}
				else if(( a >= 240 && a <= 241) ||(a >=596 && a <= 639))
				{
					textBox2.Text="K"+textBox2.Text;		
				}
			}
			else
			{
				// Wider table: F reaches 95, R reaches 295, and K covers 560-735.
				if(a<=15)
				{
					textBox2.Text="Y"+textBox2.Text;
				}
				else if(a>=32 && a<=55)
				{
					textBox2.Text="X"+textBox2.Text;
				}
				else if(a>=64 && a<=95)
				{
					textBox2.Text="F"+textBox2.Text;
				}
				else if(a>=96 && a<=127)
				{
					textBox2.Text="G"+textBox2.Text;
				}
				else if(a>=200 && a<=295)
				{
					textBox2.Text="R"+textBox2.Text;		
				}
				else if( a >=560 && a <= 735)
				{
					textBox2.Text="K"+textBox2.Text;		
				}
			}
		}

		/// <summary>
		/// Runs on button1 or Enter, since button1 is the AcceptButton. DialogResult None keeps the
		/// modal dialog open after a message, and OK closes it. Padding is written back before the
		/// range checks, so a rejected entry stays padded: "7" shows as "0007".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int a,b;
			if(pctype=='A')
			{
				if(IsValidOnAdress(textBox1.Text))
				{
					// Exactly four characters lets Substring(0,4) read the whole number, which
					// therefore stays within 0-9999.
					textBox1.Text=textBox1.Text.PadLeft(4,'0');
					if(IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text=textBox2.Text.PadLeft(4,'0');
						// First mode: both boxes are addresses, both are range-checked and both
						// get a letter.
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{
							a = int.Parse(textBox1.Text.Substring(0,4));

							b = int.Parse(textBox2.Text.Substring(0,4));

							// This condition is the complement of the prefix branches below, so
							// any a that passes it lands in exactly one of them; for example a =
							// 100 is not excluded and becomes "G0100".
							if((a>15 && a<32) || (a>55 && a<64) || (a>81 && a<96)||(a>127 && a<200)||(a>232 && a<240)||(a>241 && a<596)||(a>639))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("17")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{									
									MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								this.DialogResult=DialogResult.None;
							}
							else if((b>15 && b<32)||(b>55 && b<64)||(b>81 && b<96)||(b>127 && b<200)||(b>232 && b<240)||(b>241 && b<596)||(b>639))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								this.DialogResult=DialogResult.None;				
							}
							else
							{
								// textBox2 is prefixed through outtext before textBox1 gets its
								// own letter.
								if(a<=15)
								{
									outtext(b);
									textBox1.Text="Y"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=32 && a<=55)
								{
									outtext(b);
									textBox1.Text="X"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=64 && a<=81)
								{
									outtext(b);
									textBox1.Text="F"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=96 && a<=127)
								{
									outtext(b);
									textBox1.Text="G"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=200 && a<=232)
								{
									outtext(b);
									textBox1.Text="R"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(( a >= 240 && a <= 241) ||(a >=596 && a <= 639))
								{
									outtext(b);
									textBox1.Text="K"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
							}
						}
						else
						{
							// Second mode: textBox1 holds a constant, so only b is range-checked.
							a = int.Parse(textBox1.Text.Substring(0,4));
							b = int.Parse(textBox2.Text.Substring(0,4));
							if((b>15 && b<32)||(b>55 && b<64)||(b>81 && b<96)||(b>127 && b<200)||(b>232 && b<240)||(b>241 && b<596)||(b>639))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								this.DialogResult=DialogResult.None;				
							}
							else
							{
								outtext(b);
								// A leading space stands in place of a letter, so textBox1 is five
								// characters in every OK outcome, such as "G0100" or " 0100".
								textBox1.Text=" "+textBox1.Text;
								this.DialogResult=DialogResult.OK;
							}
						}
					}
					else
					{
						// textBox2 failed the digit check; textBox1 has already been padded and
						// keeps that text.
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("19"));
						}
						else
						{
							MessageBox.Show("参考数输入错误！");
						}
						this.DialogResult=DialogResult.None;
					}				
				}
				else
				{				
					// The message for a bad textBox1 depends on the mode: an address-format
					// message in the first mode, a constant-format message in the second.
					if(comboBox1.Text==comboBox1.Items[0].ToString())
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("20"));
						}
						else
						{
							MessageBox.Show("参考数地址格式输入错误！");
						}
						this.DialogResult=DialogResult.None;
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("21"));
						}
						else
						{
							MessageBox.Show("常数格式输入错误！");
						}
						this.DialogResult=DialogResult.None;
					}
				}
			}
			else
			{
				// Same flow as the 'A' branch with the wider table; the returns after each
				// rejection end the handler just as the nested else structure does above.
				if(IsValidOnAdress(textBox1.Text))
				{
					textBox1.Text=textBox1.Text.PadLeft(4,'0');
					if(IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text=textBox2.Text.PadLeft(4,'0');
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{
							a = int.Parse(textBox1.Text.Substring(0,4));
							b = int.Parse(textBox2.Text.Substring(0,4));
							// 64-127 is not excluded here, so 82-95 is a valid F address, unlike
							// in the 'A' table; a = 90 becomes "F0090".
							if((a>15 && a<32)||(a>55 && a<64)||(a>127 && a<200)||(a>295 && a<560)||(a>735))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("17")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								this.DialogResult=DialogResult.None;
								return;				
							}
							else if((b>15 && b<32)||(b>55 && b<64)||(b>127 && b<200)||(b>295 && b<560)||(b>735))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								this.DialogResult=DialogResult.None;
								return;				
							}
							else
							{
								if(a<=15)
								{
									outtext(b);
									textBox1.Text="Y"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=32 && a<=55)
								{
									outtext(b);
									textBox1.Text="X"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=64 && a<=95)
								{
									outtext(b);
									textBox1.Text="F"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=96 && a<=127)
								{
									outtext(b);
									textBox1.Text="G"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=200 && a<=295)
								{
									outtext(b);
									textBox1.Text="R"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
								else if(a>=560 && a<=735)
								{
									outtext(b);
									textBox1.Text="K"+textBox1.Text;
									this.DialogResult=DialogResult.OK;
								}
							}
						}
						else
						{
							a = int.Parse(textBox1.Text.Substring(0,4));
							b = int.Parse(textBox2.Text.Substring(0,4));
							// Only b is tested; a constant in textBox1 may be any value from 0 to
							// 9999.
							if((b>15 && b<32)||(b>55 && b<64)||(b>127 && b<200)||(b>295 && b<560)||(b>735))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("18")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								this.DialogResult=DialogResult.None;
								return;				
							}
							else
							{
								outtext(b);
								textBox1.Text=" "+textBox1.Text;
								this.DialogResult=DialogResult.OK;
							}
						}
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("19"));
						}
						else
						{
							MessageBox.Show("参考数输入错误！");
						}
						this.DialogResult=DialogResult.None;
					}				
				}
				else
				{				
					if(comboBox1.Text==comboBox1.Items[0].ToString())
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("20"));
						}
						else
						{
							MessageBox.Show("参考数地址格式输入错误！");
						}
						this.DialogResult=DialogResult.None;
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("21"));
						}
						else
						{
							MessageBox.Show("常数格式输入错误！");
						}
						this.DialogResult=DialogResult.None;
					}
				}
			}

		}	
	}
}
