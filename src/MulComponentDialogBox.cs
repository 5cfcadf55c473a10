/*
 * Implements a modal form that collects three numbers of up to four digits plus a choice from a
 * two-item combo box, checks them, and rewrites them as letter-prefixed strings. The constructor
 * records a type character that selects one of two address maps. button1_Click checks the format
 * of each field first, then its numeric range, and only then calls outtext and intext to prefix
 * the third and second fields before it prefixes the first. Every failure shows a message in
 * Chinese or from the resource table, depending on the culture held in ci, and sets DialogResult
 * to None so the form stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Data;
using System.Threading;
namespace plcprogram
{
	/// <summary>
	/// The caller constructs the dialog with a type character and shows it; on OK it can read the
	/// rewritten values because textBox1, textBox2, textBox3 and comboBox1 are public.
	/// </summary>
	public class MulComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// The type character passed to the constructor: 'A' selects the narrower address map, and
		/// any other value selects the wider one (F 64-95, R 200-295, K 560-735).
		/// </summary>
		private char pctype;
		/// <summary>
		/// Supplies message texts 107 to 112 from the "plcprogram.a" resource set; these are used
		/// only when ci is not zh-CN.
		/// </summary>
		ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		/// <summary>
		/// The culture used both for applying resources and for choosing message text; the
		/// constructor replaces it with en-US unless the current culture is zh-CN, so it ends as
		/// one of those two.
		/// </summary>
		private CultureInfo ci =System.Threading.Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MulComponentDialogBox(char tempType)
		{
			if(System.Globalization.CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				// Any other culture, e.g. fr-FR, falls back to en-US, so ApplyResources and the
				// message branches only ever see these two cultures.
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			pctype = tempType;
			// Must follow InitializeComponent, which adds the two combo items; it preselects the
			// first item, and button1_Click compares against that item to choose the three-field
			// path.
			comboBox1.Text = comboBox1.Items[0].ToString();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MulComponentDialogBox));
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
			resources.ApplyResources(this.label1, "label1", this.ci);
			this.label1.Font = null;
			this.label1.Name = "label1";
			//
			// textBox1
			//
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1", this.ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			//
			// label2
			//
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2", this.ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			//
			// textBox2
			//
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2", this.ci);
			this.textBox2.BackgroundImage = null;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
			//
			// label3
			//
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3", this.ci);
			this.label3.Font = null;
			this.label3.Name = "label3";
			//
			// textBox3
			//
			this.textBox3.AccessibleDescription = null;
			this.textBox3.AccessibleName = null;
			resources.ApplyResources(this.textBox3, "textBox3", this.ci);
			this.textBox3.BackgroundImage = null;
			this.textBox3.Font = null;
			this.textBox3.Name = "textBox3";
			//
			// button1
			//
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1", this.ci);
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// button2
			//
			this.button2.AccessibleDescription = null;
			this.button2.AccessibleName = null;
			resources.ApplyResources(this.button2, "button2", this.ci);
			this.button2.BackgroundImage = null;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = null;
			this.button2.Name = "button2";
			//
			// comboBox1
			//
			this.comboBox1.AccessibleDescription = null;
			this.comboBox1.AccessibleName = null;
			resources.ApplyResources(this.comboBox1, "comboBox1", this.ci);
			this.comboBox1.BackgroundImage = null;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = null;
			this.comboBox1.Items.AddRange(new object[] {
															resources.GetString("comboBox1.Items", this.ci),
															resources.GetString("comboBox1.Items1", this.ci)});
			this.comboBox1.Name = "comboBox1";
			//
			// MulComponentDialogBox
			//
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", this.ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MulComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.MulComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void MulComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Pattern: one letter, zero to four digits, a dot, then a single digit 0-7; e.g. "X12.3"
		/// matches, but "X12.8" and "12.3" do not.
		/// </summary>
		private bool IsValidAdress(string strIn)//判断地址
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		private bool IsValidNumAdress(string strIn)
		{
			// Matches one or more decimal digits, with no length limit.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$");
		}
		private  bool IsValidOnAdress(string strIn)
		{
			// Accepts only one to four digits, so an empty box, a sign, spaces or "12345" fail;
			// this bound keeps the later PadLeft, Substring(0,4) and int.Parse calls from
			// throwing.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}
		private  bool IsValidOutAdress(string strIn)
		{
			// Same rule as IsValidOnAdress, applied to the third field.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}
		/// <summary>
		/// Prefixes textBox3 with a letter chosen by the range that a falls in; a value in no range
		/// leaves the text unchanged, so callers range-check first. Both maps share Y 0-15, X 32-55
		/// and G 96-127 and differ in F, R and K. Example: 600 under 'A' falls in 596-639, so
		/// "0600" becomes "K0600".
		/// </summary>
		private void outtext(int a)
		{
			if(pctype=='A')
			{
			if(a<=15)
			{
				textBox3.Text=("Y")+textBox3.Text;
			}
			else if(a>=32 && a<=55)
			{
				textBox3.Text=("X")+textBox3.Text;
			}
			else if(a>=64 && a<=81)
			{
				textBox3.Text=("F")+textBox3.Text;
			}
			else if(a>=96 && a<=127)
			{
				textBox3.Text=("G")+textBox3.Text;
			}
			else if(a>=200 && a<=232)
			{
				textBox3.Text=("R")+textBox3.Text;
			}
			else if((a >=240 && a<=241)||(a>=596 && a<=639))
			{
				// Under 'A' the letter K covers two separate ranges, 240-241 and 596-639.
				textBox3.Text=("K") + textBox3.Text;
			}
			}
			else
			{
				if(a<=15)
				{
					textBox3.Text=("Y")+textBox3.Text;
				}
				else if(a>=32 && a<=55)
				{
					textBox3.Text=("X")+textBox3.Text;
				}
				else if(a>=64 && a<=95)
				{
					textBox3.Text=("F")+textBox3.Text;
				}
				else if(a>=96 && a<=127)
				{
					textBox3.Text=("G")+textBox3.Text;
				}
				else if(a>=200 && a<=295)
				{
					textBox3.Text=("R")+textBox3.Text;
				}
				else if((a >=560 && a<=735))
				{
					textBox3.Text=("K") + textBox3.Text;
				}
			}
		}
		/// <summary>
		/// Same mapping as outtext, applied to textBox2; the two methods must stay in step with
		/// each other and with the gap checks in button1_Click.
		/// </summary>
		private void intext(int a)
		{    
			if(pctype=='A')
			{
			if(a<=15)
			{
				textBox2.Text=("Y")+textBox2.Text;
			}
			else if(a>=32 && a<=55)
			{
				textBox2.Text=("X")+textBox2.Text;
			}
			else if(a>=64 && a<=81)
			{
				textBox2.Text=("F")+textBox2.Text;
			}
			else if(a>=96 && a<=127)
			{
				textBox2.Text=("G")+textBox2.Text;
			}
			else if(a>=200 && a<=232)
			{
				textBox2.Text=("R")+textBox2.Text;
			}
			else if((a >=240 && a<=241)||(a>=596 && a<=639))
			{
				textBox2.Text=("K") + textBox2.Text;
			}	    
			}
			else
			{
				if(a<=15)
				{
					textBox2.Text=("Y")+textBox2.Text;
				}
				else if(a>=32 && a<=55)
				{
					textBox2.Text=("X")+textBox2.Text;
				}
				else if(a>=64 && a<=95)
				{
					textBox2.Text=("F")+textBox2.Text;
				}
				else if(a>=96 && a<=127)
				{
					textBox2.Text=("G")+textBox2.Text;
				}
				else if(a>=200 && a<=295)
				{
					textBox2.Text=("R")+textBox2.Text;
				}
				else if((a >=560 && a<=735))
				{
					textBox2.Text=("K") + textBox2.Text;
				}	
			}
		}
		/// <summary>
		/// Handles the accept button. It checks the format of the first, second and third fields in
		/// that order, zero-padding each one as soon as it passes; after a failure, the earlier
		/// boxes already hold padded text, which still passes on a retry. The first combo item
		/// range-checks all three numbers and prefixes all three fields. The other item skips the
		/// range check on the second field and gives it a space instead of a letter.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int m,n,k;
			if(pctype=='A')
			{
			if(IsValidOnAdress(textBox1.Text))
			{
				// Example: "7" becomes "0007", is later parsed to 7, and ends up as "Y0007".
				textBox1.Text = textBox1.Text.PadLeft(4,'0');
				if(IsValidOnAdress(textBox2.Text))
				{
					textBox2.Text = textBox2.Text.PadLeft(4,'0');
					if(IsValidOutAdress(textBox3.Text))
					{
						textBox3.Text = textBox3.Text.PadLeft(4,'0');
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{


							m=int.Parse(textBox1.Text.Substring(0,4));
							n=int.Parse(textBox2.Text.Substring(0,4));
							k=int.Parse(textBox3.Text.Substring(0,4));
							// Rejects values in the gaps of the 'A' map (16-31, 56-63, 82-95,
							// 128-199, 233-239, 242-595, and 640 up); what passes is exactly the
							// union of the ranges below, so one branch always runs.
							if((m>15 && m<32)||(m>55 && m<64)||(m>81 && m<96)||(m>127 && m<200)||(m>232 && m<240)||(m>241 && m<596)||(m>639))
							{

								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("107") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("被乘数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");

								}


								// None keeps the modal dialog open so the entry can be corrected;
								// the OK set in the branches below closes it.
								DialogResult = DialogResult.None;
							}
							else if((n>15 && n<32)||(n>55 && n<64)||(n>81 && n<96)||(n>127 && n<200)||(n>232 && n<240)||(n>241 && n<596)||(n>639))
							{

								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("108") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("乘数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");

								}
								
								DialogResult = DialogResult.None;
							}
							else if((k>15 && k<32)||(k>55 && k<64)||(k>81 && k<96)||(k>127 && k<200)||(k>232 && k<240)||(k>241 && k<596)||(k>639))
							{

								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("109") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");

								}
								
								DialogResult = DialogResult.None;
							}
							else if(m<=15)
							{
								// Prefixes are added only after all three range checks pass, so no
								// field gets a letter while the dialog stays open.
								outtext(k);
								intext(n);
								textBox1.Text = ("Y")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=32 && m<=55)
							{
								outtext(k);
								intext(n);
								textBox1.Text=("X")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=64 && m<=81)
							{
								outtext(k);
								intext(n);
								textBox1.Text=("F")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=96 && m<=127)
							{
								outtext(k);
								intext(n);
								textBox1.Text=("G")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=200 && m<=232)
							{
								outtext(k);
								intext(n);
								textBox1.Text=("R")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if((m >=240 && m<=241)||(m>=596 && m<=639))
							{
								outtext(k);
								intext(n);
								textBox1.Text=("K") + textBox1.Text;
								DialogResult = DialogResult.OK;
							}
						}
						else
						{
							// Second combo choice: textBox2 was format-checked and padded here,
							// but it is neither range-checked nor passed to intext.
							m=int.Parse(textBox1.Text.Substring(0,4));
							n=int.Parse(textBox2.Text.Substring(0,4));
							k=int.Parse(textBox3.Text.Substring(0,4));
							if((m>15 && m<32)||(m>55 && m<64)||(m>81 && m<96)||(m>127 && m<200)||(m>232 && m<240)||(m>241 && m<596)||(m>639))
							{

								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("107") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("被乘数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");

								}
								DialogResult = DialogResult.None;
							}
							else if((k>15 && k<32)||(k>55 && k<64)||(k>81 && k<96)||(k>127 && k<200)||(k>232 && k<240)||(k>241 && k<596)||(k>639))
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("109") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");

								}
								DialogResult = DialogResult.None;
							}
							else if(m<=15)
							{
								outtext(k);
								// The second field gets a leading space rather than a letter, e.g.
								// " 0005".
								textBox2.Text=" "+textBox2.Text;
								textBox1.Text=("Y")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=32 && m<=55)
							{
								outtext(k);
								textBox2.Text=" "+textBox2.Text;
								textBox1.Text=("X")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=64 && m<=81)
							{
								outtext(k);
								textBox2.Text=" "+textBox2.Text;
								textBox1.Text=("F")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=96 && m<=127)
							{
								outtext(k);
								textBox2.Text=" "+textBox2.Text;
								textBox1.Text=("G")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if(m>=200 && m<=232)
							{
								outtext(k);
								textBox2.Text=" "+textBox2.Text;
								textBox1.Text=("R")+textBox1.Text;
								DialogResult = DialogResult.OK;
							}
							else if((m >=240 && m<=241)||(m>=596 && m<=639))
							{
								outtext(k);
								textBox2.Text=" "+textBox2.Text;
								textBox1.Text=("K") + textBox1.Text;
								DialogResult = DialogResult.OK;
							}
						}
					}
					else
					{

						// Reached when textBox3 is not one to four digits.
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("110"));
						}
						else
						{
							MessageBox.Show("运算结果地址输入错误！");
						}
					    
						DialogResult = DialogResult.None;
					}
				}
				else
				{

					// Reached when textBox2 fails the digit check; textBox1 has already been
					// padded by this point.
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("111"));
					}
					else
					{
						MessageBox.Show("乘数输入错误！");
					}
					
							    
					DialogResult = DialogResult.None;
				}

			}
			else
			{

				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("112"));
				}
				else
				{
					MessageBox.Show("被乘数地址输入错误！");
				}
				
						    
				DialogResult = DialogResult.None;
			    
			}
			}//End A


			else//Begin B
			{
				// Any type character other than 'A': same structure, but range failures return
				// early instead of chaining else-if, and the gaps follow the wider map.
				if(IsValidOnAdress(textBox1.Text))
				{
					textBox1.Text = textBox1.Text.PadLeft(4,'0');
					if(IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4,'0');
						if(IsValidOutAdress(textBox3.Text))
						{
							textBox3.Text = textBox3.Text.PadLeft(4,'0');
							if(comboBox1.Text==comboBox1.Items[0].ToString())
							{


								m=int.Parse(textBox1.Text.Substring(0,4));
								n=int.Parse(textBox2.Text.Substring(0,4));
								k=int.Parse(textBox3.Text.Substring(0,4));
								// Gaps for the wider map are 16-31, 56-63, 128-199, 296-559, and
								// 736 up; 64-127 is continuous here because F ends at 95 and G
								// begins at 96.
								if((m>15 && m<32)||(m>55 && m<64)||(m>127 && m<200)||(m>295 && m<560)||(m>735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("107") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("被乘数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");

									}
									DialogResult = DialogResult.None;
								
									// Returning here skips the prefixing below and leaves the
									// dialog open.
									return;
								}
								if((n>15 && n<32)||(n>55 && n<64)||(n>127 && n<200)||(n>295 && n<560)||(n>735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("108") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("乘数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");

									}
									DialogResult = DialogResult.None;
								
									return;
								}
								if((k>15 && k<32)||(k>55 && k<64)||(k>127 && k<200)||(k>295 && k<560)||(k>735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("109") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");

									}
									DialogResult = DialogResult.None;
								
									return;
								}
								// Mirrors the 'A' path with wider F, R and K bounds; e.g. m=90 is
								// accepted here as "F0090", while under 'A' it falls in the 82-95
								// gap and is rejected.
								if(m<=15)
								{
									outtext(k);
									intext(n);
									textBox1.Text = ("Y")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=32 && m<=55)
								{
									outtext(k);
									intext(n);
									textBox1.Text=("X")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=64 && m<=95)
								{
									outtext(k);
									intext(n);
									textBox1.Text=("F")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=96 && m<=127)
								{
									outtext(k);
									intext(n);
									textBox1.Text=("G")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=200 && m<=295)
								{
									outtext(k);
									intext(n);
									textBox1.Text=("R")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if((m >=560 && m<=735))
								{
									outtext(k);
									intext(n);
									textBox1.Text=("K") + textBox1.Text;
									DialogResult = DialogResult.OK;
								}
							}
							else
							{
								// Second combo choice under the wider map; as in the 'A' path,
								// textBox2 is not range-checked.
								m=int.Parse(textBox1.Text.Substring(0,4));
								n=int.Parse(textBox2.Text.Substring(0,4));
								k=int.Parse(textBox3.Text.Substring(0,4));
								if((m>15 && m<32)||(m>55 && m<64)||(m>127 && m<200)||(m>295 && m<560)||(m>735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("107") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("被乘数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");

									}
									DialogResult = DialogResult.None;
									
									return;
								}
								if((k>15 && k<32)||(k>55 && k<64)||(k>127 && k<200)||(k>295 && k<560)||(k>735))
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("109") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");

									}
									DialogResult = DialogResult.None;
									
									return;
								}
								if(m<=15)
								{
									outtext(k);
									textBox2.Text=" "+textBox2.Text;
									textBox1.Text=("Y")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=32 && m<=55)
								{
									outtext(k);
									textBox2.Text=" "+textBox2.Text;
									textBox1.Text=("X")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=64 && m<=95)
								{
									outtext(k);
									textBox2.Text=" "+textBox2.Text;
									textBox1.Text=("F")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=96 && m<=127)
								{
									outtext(k);
									textBox2.Text=" "+textBox2.Text;
									textBox1.Text=("G")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if(m>=200 && m<=295)
								{
									outtext(k);
									textBox2.Text=" "+textBox2.Text;
									textBox1.Text=("R")+textBox1.Text;
									DialogResult = DialogResult.OK;
								}
								else if((m >=560 && m<=735))
								{
									outtext(k);
									textBox2.Text=" "+textBox2.Text;
									textBox1.Text=("K") + textBox1.Text;
									DialogResult = DialogResult.OK;
								}	    
							}
						}
						else
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("110"));
							}
							else
							{
								MessageBox.Show("运算结果地址输入错误！");
							}
							
							DialogResult = DialogResult.None;
						}
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("111"));
						}
						else
						{
							MessageBox.Show("乘数输入错误！");
						}

						
						DialogResult = DialogResult.None;
					}
				}
				else
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("112"));
					}
					else
					{
						MessageBox.Show("被乘数地址输入错误！");
					}

					
					DialogResult = DialogResult.None;
				}
			}//END B
		}
	}
}
