/*
 * Dialog that collects three 1–4 digit addresses and a combo-box choice, then rewrites each
 * address into a letter-prefixed, zero-padded form. button1_Click checks the format of each text
 * box, pads each one to four digits and parses it. It rejects values that fall in the range gaps
 * of the table chosen by pctype, then calls outtext and intext to add letters and sets
 * DialogResult.OK. When the second combo item is selected, the second address is only
 * format-checked and gets a leading space instead of a letter. Messages use hard-coded Chinese
 * strings when ci is zh-CN and resource strings otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using System.Threading;
using System.Data.Odbc;
using System.Globalization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace plcprogram
{
	public class AddComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The text boxes and the combo box are public, so their rewritten contents stay readable
		/// from outside the form after it closes.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// 'A' selects the narrower address table (F 64–81, R 200–232, K 240–241 and 596–639). Any
		/// other value selects the wider one (F 64–95, R 200–295, K 560–735).
		/// </summary>
		private char pctype;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the non-Chinese message texts, looked up by the keys "1" to "6" in
		/// button1_Click.
		/// </summary>
		private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread culture. The constructor replaces any culture other than zh-CN with
		/// en-US, so afterwards ci is only ever zh-CN or en-US.
		/// </summary>
		private System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		
		public AddComponentDialogBox(char tempType)
		{
			if(CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}
			// Must run after ci is fixed, because every ApplyResources and GetString call inside
			// uses ci. It must also run before the next line, which reads the combo items that it
			// fills.
			InitializeComponent();
			pctype = tempType;
			// Preselects the first item, which makes button1_Click take the path that range-checks
			// and prefixes all three addresses.
			comboBox1.Text = comboBox1.Items[0].ToString();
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
		/// <summary>
		/// Every control's text and layout, and both combo items, are localized through ci. button1
		/// is the AcceptButton, so Enter runs button1_Click. button2 has DialogResult.Cancel and is
		/// the CancelButton, so Esc closes the dialog without any checks.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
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
			// textBox3
			// 
			this.textBox3.AccessibleDescription = null;
			this.textBox3.AccessibleName = null;
			resources.ApplyResources(this.textBox3, "textBox3", ci);
			this.textBox3.BackgroundImage = null;
			this.textBox3.Font = null;
			this.textBox3.Name = "textBox3";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3", ci);
			this.label3.Font = null;
			this.label3.Name = "label3";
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
			// AddComponentDialogBox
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
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AddComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
				
		private void AddComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Matches one ASCII letter, up to four digits, a dot, and a single digit 0–7. For example,
		/// "X12.3" and "A.7" match, and "X12.8" does not.
		/// </summary>
		bool IsValidAdress(String strIn) 
		{
			return Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		/// <summary>
		/// Accepts any non-empty run of digits with no length limit.
		/// </summary>
		bool IsValidNumAdress(String strIn) 
		{
			return Regex.IsMatch(strIn, @"^\d+$");
		}
		/// <summary>
		/// Accepts one to four ASCII digits only. An empty box or "12345" fails. The four-digit
		/// limit guarantees that PadLeft(4) later yields exactly four characters.
		/// </summary>
		bool IsValidOnAdress(String strIn) 
		{
			return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}
		bool IsValidOutAdress(String strIn) 
		{
			return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Prepends the range letter for k to textBox3, using the table chosen by pctype. A value
		/// outside every range leaves the text unchanged. button1_Click only calls this after its
		/// range checks pass, so a letter is always added. Example, non-'A': k = 600 gives "0600",
		/// which becomes "K0600".
		/// </summary>
		private void outtext(int a)
		{
			if(pctype=='A')
			{
				if((a<=15)&&(a>=0))
				{
					textBox3.Text = "Y" + textBox3.Text;
				}
				else if((a>=32)&&(a<=55))
				{
					textBox3.Text = "X" + textBox3.Text;
				}
				else if((a>=64)&&(a<=81))
				{
					textBox3.Text = "F" + textBox3.Text;
				}
				else if((a>=96)&&(a<=127))
				{
					textBox3.Text = "G" + textBox3.Text;
				}
				else if((a>=200)&&(a<=232))
				{
					textBox3.Text = "R" + textBox3.Text;
				}
				else if(((a>=240)&&(a<=241))||((a>=596)&&(a<=639)))
				{
					textBox3.Text = "K" + textBox3.Text;
				}
			}
			else
			{
				if((a<=15)&&(a>=0))
				{
					textBox3.Text = "Y" + textBox3.Text;
				}
				else if((a>=32)&&(a<=55))
				{
					textBox3.Text = "X" + textBox3.Text;
				}
				else if((a>=64)&&(a<=95))
				{
					textBox3.Text = "F" + textBox3.Text;
				}
				else if((a>=96)&&(a<=127))
				{
					textBox3.Text = "G" + textBox3.Text;
				}
				else if((a>=200)&&(a<=295))
				{
					textBox3.Text = "R" + textBox3.Text;
				}
				else if((a>=560)&&(a<=735))
				{
					textBox3.Text = "K" + textBox3.Text;
				}
			}
		}
		
		/// <summary>
		/// Same table as outtext, applied to textBox2 for the value j.
		/// </summary>
		private void intext(int a)
		{
			if(pctype=='A')
			{
				if((a<=15)&&(a>=0))
				{
					textBox2.Text = "Y" + textBox2.Text;
				}
				else if((a>=32)&&(a<=55))
				{
					textBox2.Text = "X" + textBox2.Text;
				}
				else if((a>=64)&&(a<=81))
				{
					textBox2.Text = "F" + textBox2.Text;
				}
				else if((a>=96)&&(a<=127))
				{
					textBox2.Text = "G" + textBox2.Text;
				}
				else if((a>=200)&&(a<=232))
				{
					textBox2.Text = "R" + textBox2.Text;
				}
				else if(((a>=240)&&(a<=241))||((a>=596)&&(a<=639)))
				{
					textBox2.Text = "K" + textBox2.Text;
				}
			}
			else
			{
				if((a<=15)&&(a>=0))
				{
					textBox2.Text = "Y" + textBox2.Text;
				}
				else if((a>=32)&&(a<=55))
				{
					textBox2.Text = "X" + textBox2.Text;
				}
				else if((a>=64)&&(a<=95))
				{
					textBox2.Text = "F" + textBox2.Text;
				}
				else if((a>=96)&&(a<=127))
				{
					textBox2.Text = "G" + textBox2.Text;
				}
				else if((a>=200)&&(a<=295))
				{
					textBox2.Text = "R" + textBox2.Text;
				}
				else if((a>=560)&&(a<=735))
				{
					textBox2.Text = "K" + textBox2.Text;
				}
			}
		}
		/// <summary>
		/// Checks the three boxes in order (first, second, third) and stops at the first failure
		/// with a message and DialogResult.None. On success, each box holds a letter (or a space)
		/// followed by four digits, and the dialog closes with OK.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(pctype=='A')
			{
				// Any failure here shows the message for the first box, in the last else of this
				// branch.
				if (IsValidOnAdress(textBox1.Text))
				{
					// For example, "7" becomes "0007". The padding is written back into the box
					// before later checks run, so a box that passed keeps its padded text even if
					// a later box is rejected.
					textBox1.Text = textBox1.Text.PadLeft(4,char.Parse("0"));
					if (IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4,char.Parse("0"));
						if (IsValidOutAdress(textBox3.Text))
						{
							textBox3.Text = textBox3.Text.PadLeft(4,char.Parse("0"));
							// Compares the displayed text with the first item, so it depends on
							// comboBox1 holding exactly the localized item strings.
							if(comboBox1.Text == comboBox1.Items[0].ToString())
							{
								// After the format check and padding, the text is exactly four
								// digits. Substring(0,4) therefore takes the whole string, and
								// int.Parse cannot fail.
								int i = int.Parse(textBox1.Text.Substring(0,4));
								int j = int.Parse(textBox2.Text.Substring(0,4));
								int k = int.Parse(textBox3.Text.Substring(0,4));
								// The rejected gaps are 16–31, 56–63, 82–95, 128–199, 233–239,
								// 242–595 and above 639. Every value not rejected here falls in
								// exactly one of the prefix branches below, so one of them always
								// runs.
								if ((i >15 && i <32)||(i >55 && i <64)||(i >81 && i <96)||(i >127 && i <200)||(i >232 && i <240)||(i >241 && i <596)||(i >639))
								{
									// ci is only zh-CN or en-US, so this chooses between the
									// resource text and the inline Chinese text. The allowed
									// ranges are appended in both cases.
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("1")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									// Setting None keeps the modal dialog open so the user can
									// correct the entry.
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((j >15 && j <32)||(j >55 && j <64)||(j >81 && j <96)||(j >127 && j <200)||(j >232 && j <240)||(j >241 && j <596)||(j >639))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("2")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("加数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((k >15 && k <32)||(k >55 && k <64)||(k >81 && k <96)||(k >127 && k <200)||(k >232 && k <240)||(k >241 && k <596)||(k >639))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("5")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if((i>=0)&&(i<=15))
								{
									// Uses the already-parsed j and k, so it prefixes the padded
									// text rather than the raw input. Example: i = 40, j = 5, k =
									// 210 gives "X0040", "Y0005" and "R0210".
									outtext(k);
									intext(j);
									textBox1.Text = "Y"+ textBox1.Text;
									// Assigning a non-None result closes the modal dialog.
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=32)&&(i <=55))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "X"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=64)&&(i <=81))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "F"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=96)&&(i <=127))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "G"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=200)&&(i <=232))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "R"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if(((i >=240)&&(i <=241))||((i >=596)&&(i <=639)))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "K"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
							}
							else
							{
								// Second combo item. The second box must still pass the digit
								// check, but its value is never range-checked or given a letter.
								int i = int.Parse(textBox1.Text.Substring(0,4));
								int j = int.Parse(textBox2.Text.Substring(0,4));
								int k = int.Parse(textBox3.Text.Substring(0,4));
								// The same gap test as above. The check on j is absent here, so
								// any four-digit second value is accepted.
								if ((i >15 && i <32)||(i >55 && i <64)||(i >81 && i <96)||(i >127 && i <200)||(i >232 && i <240)||(i >241 && i <596)||(i >639))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("1")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((k >15 && k <32)||(k >55 && k <64)||(k >81 && k <96)||(k >127 && k <200)||(k >232 && k <240)||(k >241 && k <596)||(k >639))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("5")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if((i>=0)&&(i<=15))
								{
									outtext(k);
									// A space takes the place of the letter, so textBox2 is still
									// five characters long, like the other two boxes.
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "Y"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=32)&&(i <=55))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "X"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=64)&&(i <=81))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "F"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=96)&&(i <=127))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "G"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=200)&&(i <=232))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "R"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if(((i >=240)&&(i <=241))||((i >=596)&&(i <=639)))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "K"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}								
							}							
						}
						else
						{
							// Reached when the third box is empty, has non-digits, or has more
							// than four characters. The first two boxes are already padded at this
							// point.
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("3"));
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
						// Reached when the second box fails the format check.
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("4"));
						}
						else
						{
							MessageBox.Show("加数输入错误！");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				else
				{
					// Reached when the first box fails the format check. Nothing has been padded
					// yet.
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("6"));
					}
					else
					{
						MessageBox.Show("被加数地址输入错误！");
					}
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			else
			{
				// Any pctype other than 'A' takes this path. It mirrors the branch above but uses
				// the wider table.
				if (IsValidOnAdress(textBox1.Text))
				{
					textBox1.Text = textBox1.Text.PadLeft(4,char.Parse("0"));
					if (IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4,char.Parse("0"));
						if (IsValidOutAdress(textBox3.Text))
						{
							textBox3.Text = textBox3.Text.PadLeft(4,char.Parse("0"));
							// As above, the first item leads to range checks and prefixes for all
							// three boxes.
							if(comboBox1.Text == comboBox1.Items[0].ToString())
							{
								int i = int.Parse(textBox1.Text.Substring(0,4));
								int j = int.Parse(textBox2.Text.Substring(0,4));
								int k = int.Parse(textBox3.Text.Substring(0,4));
								// The gaps here are 16–31, 56–63, 128–199, 296–559 and above 735.
								// Because 64–127 is one continuous block, a value such as 90 is
								// accepted and becomes "F0090", while the 'A' table rejects it.
								if ((i >15 && i <32)||(i >55 && i <64)||(i >127 && i <200)||(i >295 && i <560)||(i >735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("1")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((j >15 && j <32)||(j >55 && j <64)||(j >127 && j <200)||(j >295 && j <560)||(j >735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("2")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("加数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((k >15 && k <32)||(k >55 && k <64)||(k >127 && k <200)||(k >295 && k <560)||(k >735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("5")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if((i>=0)&&(i<=15))
								{
									// Example: i = 250, j = 700, k = 0 gives "R0250", "K0700" and
									// "Y0000".
									outtext(k);
									intext(j);
									textBox1.Text = "Y"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=32)&&(i <=55))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "X"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=64)&&(i <=95))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "F"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=96)&&(i <=127))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "G"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=200)&&(i <=295))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "R"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=560)&&(i <=735))
								{
									outtext(k);
									intext(j);
									textBox1.Text = "K"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
							}
							else
							{
								// The second item under the wider table. Again, only the first and
								// third values are range-checked.
								int i = int.Parse(textBox1.Text.Substring(0,4));
								int j = int.Parse(textBox2.Text.Substring(0,4));
								int k = int.Parse(textBox3.Text.Substring(0,4));
								// The same wider-table gaps as the first-item path.
								if ((i >15 && i <32)||(i >55 && i <64)||(i >127 && i <200)||(i >295 && i <560)||(i >735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("1")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((k >15 && k <32)||(k >55 && k <64)||(k >127 && k <200)||(k >295 && k <560)||(k >735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("5")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if((i>=0)&&(i<=15))
								{
									outtext(k);
									// As in the 'A' path, the second box receives a space instead
									// of a letter.
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "Y"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=32)&&(i <=55))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "X"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=64)&&(i <=95))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "F"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=96)&&(i <=127))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "G"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=200)&&(i <=295))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "R"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if((i >=560)&&(i <=735))
								{
									outtext(k);
									textBox2.Text = " "+ textBox2.Text;
									textBox1.Text = "K"+ textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
							}							
						}
						else
						{
							// The format failure for the third box, with the same message keys as
							// the 'A' path.
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("3"));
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
						// The format failure for the second box.
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("4"));
						}
						else
						{
							MessageBox.Show("加数输入错误！");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				else
				{
					// The format failure for the first box.
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("6"));
					}
					else
					{
						MessageBox.Show("被加数地址输入错误！");
					}
					// This is the last statement of the handler, so no return is needed to stop
					// further processing.
					this.DialogResult = DialogResult.None;
				}
			}
		}
	}
}
