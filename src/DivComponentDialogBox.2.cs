/*
 * Collects the operands of a division: a dividend address, a divisor and a result address, each
 * typed as one to four decimal digits. The type character passed to the constructor picks one of
 * two address maps. The OK handler checks the digits and tests each number against that map's
 * allowed ranges. It then rewrites the text boxes in place with zero padding and a one-letter area
 * prefix. The combo box decides whether the divisor is also an address, range-checked and prefixed
 * by the same helpers, or plain digits with a leading space. Success sets DialogResult to OK; any
 * error shows a message and resets it to None so the dialog stays open.
 */
#region Using directives

using System;
using System.Text;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Text.RegularExpressions;

#endregion

namespace plcprogram
{
	/// <summary>
	/// Summary description for DivComponentDialogBox.
	/// </summary>
	public class DivComponentDialogBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the non-Chinese error texts by key ("40" to "45"). GetString without a culture
		/// argument looks them up for the thread's current UI culture, not for ci.
		/// </summary>
		private  ResourceManager manager = new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
		/// <summary>
		/// Culture used by every ApplyResources call and to choose the message language. The
		/// constructor replaces it with en-US whenever the current culture is not zh-CN, so it only
		/// ever ends up as zh-CN or en-US.
		/// </summary>
		private  CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		private System.Windows.Forms.Label label1;
		
		/// <summary>
		/// The three text boxes hold dividend, divisor and result in that order. They are public,
		/// and after OK they contain the rewritten values, such as "Y0005".
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Holds two entries from resources. The first means the divisor is an address; the other
		/// leaves textBox2 as digits checked only by pattern.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBox1;
		
		/// <summary>
		/// 'A' selects the first address map in outtext, intext and button1_Click; any other
		/// character selects the second.
		/// </summary>
		private char pctype;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// ci must be settled before InitializeComponent, because the resource calls there read it.
		/// </summary>
		public DivComponentDialogBox(char tempType)
		{
			if(CultureInfo.CurrentCulture.Name !="zh-CN")
			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			pctype = tempType;
			// Must follow InitializeComponent, which adds the Items. With DropDownList style,
			// assigning Text selects the matching first entry.
			comboBox1.Text = comboBox1.Items[0].ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this stays null unless other
				// code sets it.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DivComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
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
			// DivComponentDialogBox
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
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DivComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DivComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void DivComponentDialogBox_Load(object sender, System.EventArgs e)
		{

		}
		private bool IsValidAdress(string strIn)
		{
			return 
				Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		private bool IsValidNumAdress(string strIn)
		{
			return 
				Regex.IsMatch(strIn,@"^\d+$");
		}
		/// <summary>
		/// Accepts one to four ASCII digits and rejects an empty box. After PadLeft(4,'0') the text
		/// is then exactly four characters and int.Parse cannot fail. IsValidOutAdress below uses
		/// the same pattern.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			return 
				Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}
		private bool IsValidOutAdress(string strIn)
		{
			return 
				Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}
		/// <summary>
		/// Prefixes textBox3 with the area letter for result value a under the current map: Y, X,
		/// F, G, R or K. The ranges are disjoint, so at most one letter is added, and a value in no
		/// range leaves the text unchanged. Example with pctype 'A': a = 600 turns "0600" into
		/// "K0600".
		/// </summary>
		private void outtext(int a)
		{
			if (pctype=='A')
			{
				if (a>=0&&a<=15)
				{
					textBox3.Text = "Y"+textBox3.Text;
				}
				if (a>=32&&a<=55)
				{
					textBox3.Text ="X"+textBox3.Text;
				}
				if (a>=64&&a<=81)
				{
					textBox3.Text ="F"+textBox3.Text;
				}
				if (a>=96&&a<=127)
				{
					textBox3.Text ="G"+textBox3.Text;
				}
				if (a>=200&&a<=232)
				{
					textBox3.Text ="R"+textBox3.Text;
				}
				// In the 'A' map, K covers two separate blocks.
				if ((a>=240&&a<=241)||(a>=596&&a<=639))
				{
					textBox3.Text ="K"+textBox3.Text;
				}
			}
			else
			{
				// Second map: F and R reach further (64-95, 200-295) and K is the single block
				// 560-735.
				if (a>=0&&a<=15)
				{
					textBox3.Text = "Y"+textBox3.Text;
				}
				if (a>=32&&a<=55)
				{
					textBox3.Text ="X"+textBox3.Text;
				}
				if (a>=64&&a<=95)
				{
					textBox3.Text ="F"+textBox3.Text;
				}
				if (a>=96&&a<=127)
				{
					textBox3.Text ="G"+textBox3.Text;
				}
				if (a>=200&&a<=295)
				{
					textBox3.Text ="R"+textBox3.Text;
				}
				if (a>=560&&a<=735)
				{
					textBox3.Text ="K"+textBox3.Text;
				}
			}
		}

		/// <summary>
		/// Same mapping as outtext, applied to the divisor in textBox2. The two tables and the
		/// range checks in button1_Click must change together.
		/// </summary>
		private void intext(int a)
		{
			if (pctype=='A')
			{
				if (a>=0&&a<=15)
				{
					textBox2.Text = "Y"+textBox2.Text;
				}
				if (a>=32&&a<=55)
				{
					textBox2.Text ="X"+textBox2.Text;
				}
				if (a>=64&&a<=81)
				{
					textBox2.Text ="F"+textBox2.Text;
				}
				if (a>=96&&a<=127)
				{
					textBox2.Text ="G"+textBox2.Text;
				}
				if (a>=200&&a<=232)
				{
					textBox2.Text ="R"+textBox2.Text;
				}
				if ((a>=240&&a<=241)||(a>=596&&a<=639))
				{
					textBox2.Text ="K"+textBox2.Text;
				}
			}
			else
			{
				if (a>=0&&a<=15)
				{
					textBox2.Text = "Y"+textBox2.Text;
				}
				if (a>=32&&a<=55)
				{
					textBox2.Text ="X"+textBox2.Text;
				}
				if (a>=64&&a<=95)
				{
					textBox2.Text ="F"+textBox2.Text;
				}
				if (a>=96&&a<=127)
				{
					textBox2.Text ="G"+textBox2.Text;
				}
				if (a>=200&&a<=295)
				{
					textBox2.Text ="R"+textBox2.Text;
				}
				if (a>=560&&a<=735)
				{
					textBox2.Text ="K"+textBox2.Text;
				}
			}
		}
		/// <summary>
		/// Runs on the OK button, which is also the AcceptButton. It checks dividend, divisor and
		/// result in that order and stops at the first failure with a message and DialogResult
		/// None. button1 has no DialogResult of its own, so None keeps the modal form open. Each
		/// box is zero-padded as soon as it passes, so a later failure leaves earlier boxes padded;
		/// padded text still passes on the next click.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (pctype=='A')
			{
				if (IsValidOnAdress(textBox1.Text)==true)
				{
					textBox1.Text = textBox1.Text.PadLeft(4,'0');
					if (IsValidOnAdress(textBox2.Text)==true)
					{
						textBox2.Text = textBox2.Text.PadLeft(4,'0');
						if (IsValidOutAdress(textBox3.Text)==true)
						{
							textBox3.Text = textBox3.Text.PadLeft(4,'0');
							// First combo entry: the divisor is an address and must also fall in
							// the map's ranges.
							if (comboBox1.Text == comboBox1.Items[0].ToString())
							{
								// Each text is exactly four digits here, so Substring(0,4) takes
								// it whole.
								int x1 = int.Parse(textBox1.Text.Substring(0,4));
								int x2 = int.Parse(textBox2.Text.Substring(0,4));
								int x3 = int.Parse(textBox3.Text.Substring(0,4));
								// Rejects values in the gaps of the 'A' map: 16-31, 56-63, 82-95,
								// 128-199, 233-239, 242-595 and anything above 639. Negative
								// values cannot occur, since only digits pass the pattern.
								if((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64)
									|| (x1 > 81 && x1 < 96) || (x1 > 127 && x1 < 200)
									|| (x1 > 232 && x1 < 240) || (x1 > 241 && x1 < 596)
									|| (x1 > 639))
								{
									// The text for en-US comes from the resource manager; for
									// zh-CN it is a literal.
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("40")+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("被除数地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								if((x2 > 15 && x2 < 32) || (x2 > 55 && x2 < 64)
									|| (x2 > 81 && x2 < 96) || (x2 > 127 && x2 < 200)
									|| (x2 > 232 && x2 < 240) || (x2 > 241 && x2 < 596)
									|| (x2 > 639))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("41")+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("除数地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								if((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64)
									|| (x3 > 81 && x3 < 96) || (x3 > 127 && x3 < 200)
									|| (x3 > 232 && x3 < 240) || (x3 > 241 && x3 < 596)
									|| (x3 > 639))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("42")+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								// The range checks above leave x1 in exactly one of the following
								// blocks, so one branch always sets OK. Each branch prefixes the
								// result, then the divisor, then the dividend. Example: dividend
								// 5, divisor 600 and result 210 become "Y0005", "K0600" and
								// "R0210".
								if (x1>=0&&x1<=15)
								{

									outtext(x3);
									intext(x2);
									textBox1.Text = "Y"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
					
								}
								if (x1>=32&&x1<=55)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="X"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=64&&x1<=81)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="F"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=96&&x1<=127)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="G"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=200&&x1<=232)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="R"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if ((x1>=240&&x1<=241)||(x1>=596&&x1<=639))
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="K"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}

							}
							else
							{
								// Second combo entry: the divisor is parsed but never
								// range-checked. It gets a leading space instead of a letter, so
								// "0007" becomes " 0007".
								int x1 = int.Parse(textBox1.Text.Substring(0,4));
								int x2 = int.Parse(textBox2.Text.Substring(0,4));
								int x3 = int.Parse(textBox3.Text.Substring(0,4));
								if((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64)
									|| (x1 > 81 && x1 < 96) || (x1 > 127 && x1 < 200)
									|| (x1 > 232 && x1 < 240) || (x1 > 241 && x1 < 596)
									|| (x1 > 639))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("40")+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("被除数地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								// Only the dividend and result are range-checked in this branch.
								if((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64)
									|| (x3 > 81 && x3 < 96) || (x3 > 127 && x3 < 200)
									|| (x3 > 232 && x3 < 240) || (x3 > 241 && x3 < 596)
									|| (x3 > 639))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("42")+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-81, 96-127,"+"\r\n"+"\r\n"+"200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								if (x1>=0&&x1<=15)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "Y"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
					
								}
								if (x1>=32&&x1<=55)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="X"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=64&&x1<=81)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="F"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=96&&x1<=127)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="G"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=200&&x1<=232)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="R"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if ((x1>=240&&x1<=241)||(x1>=596&&x1<=639))
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="K"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}				
							}
						}
						else
						{
							// Reached when the result text is not one to four digits.
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("43"));
							}
							else
							{
								MessageBox.Show("运算结果地址输入错误！");
							}
							this.DialogResult = DialogResult.None;
							return;
						}
					}
					else
					{
						// Reached when the divisor text is not one to four digits; the result box
						// is not checked yet.
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("44"));
						}
						else
						{
							MessageBox.Show("除数输入错误！");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				else
				{
					// Reached when the dividend text is not one to four digits; no box has been
					// padded yet.
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("45"));
					}
					else
					{
						MessageBox.Show("被除数地址输入错误！");
					}
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			else
			{
				// Same flow for any other pctype, using the second map's ranges and messages.
				if (IsValidOnAdress(textBox1.Text)==true)
				{
					textBox1.Text = textBox1.Text.PadLeft(4,'0');
					if (IsValidOnAdress(textBox2.Text)==true)
					{
						textBox2.Text = textBox2.Text.PadLeft(4,'0');
						if (IsValidOutAdress(textBox3.Text)==true)
						{
							textBox3.Text = textBox3.Text.PadLeft(4,'0');
							if (comboBox1.Text == comboBox1.Items[0].ToString())
							{
								int x1 = int.Parse(textBox1.Text.Substring(0,4));
								int x2 = int.Parse(textBox2.Text.Substring(0,4));
								int x3 = int.Parse(textBox3.Text.Substring(0,4));
								// Gaps of the second map: 16-31, 56-63, 128-199, 296-559 and
								// anything above 735. The whole span 64-127 is valid, as F up to
								// 95 and G from 96.
								if((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64)
									|| (x1 > 127 && x1 < 200) || (x1 > 295 && x1 < 560)
									|| (x1 > 735))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("40")+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									else
									{
										MessageBox.Show("被除数地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								if((x2 > 15 && x2 < 32) || (x2 > 55 && x2 < 64)
									|| (x2 > 127 && x2 < 200) || (x2 > 295 && x2 < 560)
									|| (x2 > 735))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("41")+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									else
									{
										MessageBox.Show("除数地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								if((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64)
									|| (x3 > 127 && x3 < 200) || (x3 > 295 && x3 < 560)
									|| (x3 > 735))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("42")+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								// Example in this map: dividend 90, divisor 250 and result 700
								// become "F0090", "R0250" and "K0700".
								if (x1>=0&&x1<=15)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "Y"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
					
								}
								if (x1>=32&&x1<=55)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="X"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=64&&x1<=95)
								{
									outtext(x3);
					
									intext(x2);
									textBox1.Text ="F"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=96&&x1<=127)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="G"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=200&&x1<=295)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="R"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=560&&x1<=735)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text ="K"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}

							}
							else
							{
								// Second combo entry under the second map: as in the 'A' case, the
								// divisor gets a space instead of a letter and no range check.
								int x1 = int.Parse(textBox1.Text.Substring(0,4));
								int x2 = int.Parse(textBox2.Text.Substring(0,4));
								int x3 = int.Parse(textBox3.Text.Substring(0,4));
								if((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64)
									|| (x1 > 127 && x1 < 200) || (x1 > 295 && x1 < 560)
									|| (x1 > 735))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("40")+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									else
									{
										MessageBox.Show("被除数地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								if((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64)
									|| (x3 > 127 && x3 < 200) || (x3 > 295 && x3 < 560)
									|| (x3 > 735))
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("42")+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围"+"\r\n"+"\r\n"+"0-15, 32-55, 64-95, 96-127,"+"\r\n"+"\r\n"+"200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								if (x1>=0&&x1<=15)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "Y"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
					
								}
								if (x1>=32&&x1<=55)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="X"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=64&&x1<=95)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="F"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=96&&x1<=127)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="G"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=200&&x1<=295)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="R"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								if (x1>=560&&x1<=735)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text ="K"+textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}		
							}
						}
						else
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("43"));
							}
							else
							{
								MessageBox.Show("运算结果地址输入错误！");
							}
							this.DialogResult = DialogResult.None;
							return;
						}
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("44"));
						}
						else
						{
							MessageBox.Show("除数输入错误！");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				else
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("45"));
					}
					else
					{
						MessageBox.Show("被除数地址输入错误！");
					}
					this.DialogResult = DialogResult.None;
				}
			}

		}
	}
}
