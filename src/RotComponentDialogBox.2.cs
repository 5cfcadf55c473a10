/*
 * A modal Windows Forms dialog that takes a number in textBox1 and three numeric addresses in
 * textBox2, textBox3 and textBox4, then rewrites the addresses into letter-prefixed form. The
 * constructor fixes the display culture and the mode character pctype before any input is handled.
 * When OK is pressed, button1_Click checks each entry's format, left-pads each address to four
 * digits and checks it against the address ranges for the current mode. It then prefixes each
 * address with Y, X, F, G, R or K, using outtext for textBox4 and intext for textBox3. Any failure
 * shows a message and sets DialogResult to None so the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace plcprogram
{
	/// <summary>
	/// The form keeps no result fields of its own: the validated, rewritten values stay in the
	/// public text boxes, and DialogResult tells whether they passed.
	/// </summary>
	public class RotComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Public, like the other three text boxes, so code outside the form can set the entries
		/// before showing it and read the rewritten values afterwards.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		/// <summary>
		/// Its DialogResult is OK and it is the form's AcceptButton, so Enter also runs
		/// button1_Click.
		/// </summary>
		public System.Windows.Forms.Button button1;
		/// <summary>
		/// Its DialogResult is Cancel and it is the CancelButton, so Esc or a click closes the
		/// dialog without any validation.
		/// </summary>
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox4;
		/// <summary>
		/// 'A' selects the first address-range table in button1_Click, outtext and intext; any
		/// other character selects the second.
		/// </summary>
		private char pctype;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Message texts for the non-Chinese case are read from this resource set by the numeric
		/// keys 143 to 150.
		/// </summary>
		ResourceManager manager  = new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
        /// <summary>
        /// Field initializers run before the constructor body, so ci starts as the thread culture
        /// and may be replaced in the constructor before InitializeComponent reads it.
        /// </summary>
        CultureInfo ci = Thread.CurrentThread.CurrentCulture; 

		public RotComponentDialogBox(char tempType)
		{
		    // Any culture other than zh-CN is collapsed to en-US, so ci is always one of those
		    // two, and the later ci.ToString() checks only need to test for zh-CN.
		    if (CultureInfo.CurrentCulture.Name != "zh-CN")
		     {
		         ci = CultureInfo.GetCultureInfo("en-US");     
		
		      }
		
			// Must follow the culture choice, because every ApplyResources call inside
			// InitializeComponent passes ci to pick the localized layout and text.
			InitializeComponent();
			// Set after the controls exist; it is only read when OK is clicked, so the order does
			// not matter for layout.
			pctype=tempType;
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on an explicit Dispose; the base call runs in
			// both cases.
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

		/// <summary>
		/// Empty, but wired to Load in InitializeComponent, so removing it means removing that
		/// subscription too.
		/// </summary>
		private void RotComponentDialogBox_Load(object sender, System.EventArgs e)
		{
	
		}

		/// <summary>
		/// Empty handler wired to textBox2.TextChanged; it has the same wiring dependency as the
		/// Load handler.
		/// </summary>
		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		bool IsValidAdress(string strIn)
		{
			return Regex.IsMatch (strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		 /// <summary>
		 /// Accepts one or more digits and rejects the empty string; textBox1's length is checked
		 /// separately by the caller.
		 /// </summary>
		 bool IsValidNumAdress(string strIn)
		{
			return Regex.IsMatch (strIn,@"^\d+$");
		}
		 /// <summary>
		 /// Exactly one to four ASCII digits, so after PadLeft(4,'0') the text is always exactly
		 /// four characters and Substring(0,4) in the caller cannot throw.
		 /// </summary>
		 bool IsValidOnAdress(string strIn)
		{
			return Regex.IsMatch (strIn,@"^[0-9]{1,4}$");
		}
		 /// <summary>
		 /// Same pattern as IsValidOnAdress; it is used for textBox4.
		 /// </summary>
		 bool IsValidOutAdress(string strIn)
		{
			return Regex.IsMatch (strIn,@"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Prefixes textBox4 with the letter whose range contains a; a value in no range leaves the
		/// text unchanged. The caller has already rejected every value outside these ranges, so
		/// after validation one branch always matches. Example in mode 'A': a=600 falls in 596-639,
		/// so "0600" becomes "K0600".
		/// </summary>
		private void outtext(int a)
		{
			if(pctype=='A')
			{
				if(a<=15)      //y
				{
					textBox4.Text="Y"+textBox4.Text;
				}
				
				else if(a>=32 && a<=55)      //x
				{
					textBox4.Text="X"+textBox4.Text;					
				}

				
				else if(a>=64 && a<=81)      //F
				{
					textBox4.Text="F"+textBox4.Text;
				}
												
				else if(a>=96 && a<=127)      //G
				{
					textBox4.Text="G"+textBox4.Text;
				}
				
				else if(a>=200 && a<=232)      //R
				{
					textBox4.Text="R"+textBox4.Text;
				}
				
				else if((a>=240 && a<=241) || (a>=596 && a<=639))      //K
				{
					textBox4.Text="K"+textBox4.Text;					
				}				
			}
			else
			{
				if(a<=15)      //y
				{
					textBox4.Text="Y"+textBox4.Text;
				}
				
				else if(a>=32 && a<=55)      //x
				{
					textBox4.Text="X"+textBox4.Text;					
				}

				
				else if(a>=64 && a<=95)      //F
				{
					textBox4.Text="F"+textBox4.Text;
				}
												
				else if(a>=96 && a<=127)      //G
				{
					textBox4.Text="G"+textBox4.Text;
				}
				
				else if(a>=200 && a<=295)      //R
				{
					textBox4.Text="R"+textBox4.Text;
				}
				
				else if(a>=560 && a<=735)      //K
				{
					textBox4.Text="K"+textBox4.Text;					
				}	
			}
		}

		/// <summary>
		/// Same table as outtext, applied to textBox3. The two methods must be changed together,
		/// and also kept matching the rejection tests in button1_Click, or a value could pass
		/// validation yet get no letter.
		/// </summary>
		private void intext(int a)
		{
			if(pctype=='A')
			{
				if(a<=15)      //y
				{
					textBox3.Text="Y"+textBox3.Text;
				}
				
				else if(a>=32 && a<=55)      //x
				{
					textBox3.Text="X"+textBox3.Text;					
				}

				
				else if(a>=64 && a<=81)      //F
				{
					textBox3.Text="F"+textBox3.Text;
				}
												
				else if(a>=96 && a<=127)      //G
				{
					textBox3.Text="G"+textBox3.Text;
				}
				
				else if(a>=200 && a<=232)      //R
				{
					textBox3.Text="R"+textBox3.Text;
				}
				
				else if((a>=240 && a<=241) || (a>=596 && a<=639))      //K
				{
					textBox3.Text="K"+textBox3.Text;					
				}				
			}
			else
			{
				if(a<=15)      //y
				{
					textBox3.Text="Y"+textBox3.Text;
				}
				
				else if(a>=32 && a<=55)      //x
				{
					textBox3.Text="X"+textBox3.Text;					
				}

				
				else if(a>=64 && a<=95)      //F
				{
					textBox3.Text="F"+textBox3.Text;
				}
												
				else if(a>=96 && a<=127)      //G
				{
					textBox3.Text="G"+textBox3.Text;
				}
				
				else if(a>=200 && a<=295)      //R
				{
					textBox3.Text="R"+textBox3.Text;
				}
				
				else if(a>=560 && a<=735)      //K
				{
					textBox3.Text="K"+textBox3.Text;					
				}	
			}
		}

		/// <summary>
		/// Checks run in a fixed nested order: textBox1, textBox2, textBox3, textBox4, then each
		/// address range. Padding is written back to a box as soon as that box passes its format
		/// check, so a box can stay padded even if a later box fails. A padded value still matches
		/// the four-digit pattern, so pressing OK again works. The letter prefixes are added only
		/// after every check passes.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(pctype=='A')
			{
				if(IsValidNumAdress(textBox1.Text))
				{
					// The pattern allows any number of digits, so this length limit caps the entry
					// at four characters, which is 0-9999; leading zeros count, so "00012" is
					// rejected.
					if(textBox1.Text.Length<5)
					{
						if(IsValidOnAdress(textBox2.Text))
						{
							textBox2.Text=textBox2.Text.PadLeft(4,'0');
							if(IsValidOnAdress(textBox3.Text))
							{
								textBox3.Text=textBox3.Text.PadLeft(4,'0');
								if(IsValidOutAdress(textBox4.Text))
								{
									textBox4.Text=textBox4.Text.PadLeft(4,'0');
									// After padding each text is exactly four digits, so
									// Substring(0,4) takes the whole value; for example "12"
									// becomes "0012" and parses to 12.
									int	firstnum=int.Parse(textBox2.Text.Substring(0,4));
									int	pozitionnum1=int.Parse(textBox3.Text.Substring(0,4));
									int	runnum=int.Parse(textBox4.Text.Substring(0,4));									
										
									// These are the gaps between the allowed mode-'A' ranges
									// (0-15, 32-55, 64-81, 96-127, 200-232, 240-241, 596-639) plus
									// anything above 639. For example, 90 fails here in mode 'A'
									// but passes in the other mode as F.
									if(firstnum>15 && firstnum<32 || firstnum>55 && firstnum<64  || firstnum>81 && firstnum<96  || firstnum>127 && firstnum<200 || firstnum>232 && firstnum<240 || firstnum>241 && firstnum<596 || firstnum>639)
									{
										// ci.ToString() returns the culture name, so only zh-CN
										// shows the built-in Chinese text; otherwise a resource
										// string is shown with the same range list appended.
										if (ci.ToString()!= "zh-CN")
										{
											MessageBox.Show(manager.GetString("143") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 
										}
										else
										{
											MessageBox.Show("表首地址范围" + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										
										// Clicking button1 has already set the form's DialogResult
										// to OK before this handler runs; resetting it to None
										// keeps the dialog open so the user can correct the entry.
										this.DialogResult=System.Windows.Forms.DialogResult.None;
										return;
									}
									if(pozitionnum1>15 && pozitionnum1<32 || pozitionnum1>55 && pozitionnum1<64  || pozitionnum1>81 && pozitionnum1<96   || pozitionnum1>127 && pozitionnum1<200 || pozitionnum1>232 && pozitionnum1<240 || pozitionnum1>241 && pozitionnum1<596 || pozitionnum1>639)
									{
										if (ci.ToString()!= "zh-CN")
										{
											MessageBox.Show(manager.GetString("144") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show( "目标位置地址范围" + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										this.DialogResult=System.Windows.Forms.DialogResult.None;
										return;
									}
									if(runnum>15 && runnum<32 || runnum>55 && runnum<64 || runnum>81 && runnum<96   || runnum>127 && runnum<200 || runnum>232 && runnum<240 || runnum>241 && runnum<596 || runnum>639)
									{
										if (ci.ToString()!= "zh-CN")
										{
											MessageBox.Show(manager.GetString("145") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 

										}
										else
										{
											MessageBox.Show("计算地址范围" + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 

										}
										
										this.DialogResult=System.Windows.Forms.DialogResult.None;
										return;
									}
										



									// Range checks have passed, so exactly one branch below
									// matches. Each branch prefixes textBox4 and textBox3 first,
									// then textBox2, and all three get a letter based on their own
									// value. For example, firstnum 5 turns "0005" into "Y0005".
									if(firstnum<=15)
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="Y"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}							
									else if(firstnum>=32 && firstnum<=55)      //x
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="X"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}

									
									else if(firstnum>=64 && firstnum<=81)      //F
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="F"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}
									
									else if(firstnum>=96 && firstnum<=127)      //G
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="G"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}
									
									else if(firstnum>=200 && firstnum<=232)      //R
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="R"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									} 
									
									else if((firstnum>=240 && firstnum<=241) || (firstnum>=596 && firstnum<=639))     //K
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="K"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}
															

								}		
								else
								{
									// Reached when textBox4 is empty, not all digits, or longer
									// than four characters.
									if (ci.ToString()!= "zh-CN")
									{
										MessageBox.Show(manager.GetString("146")); 
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误!");
									}
									this.DialogResult=System.Windows.Forms.DialogResult.None;
									return;
								}
					   	
							}
							else
							{
								if (ci.ToString()!= "zh-CN")
								{
									MessageBox.Show(manager.GetString("147"));
								}
								else
								{
									MessageBox.Show("目标位置地址输入错误!");
								}
								this.DialogResult=System.Windows.Forms.DialogResult.None;
								return;
							}
																
						}
						else
						{
							if (ci.ToString()!= "zh-CN")
							{
								MessageBox.Show(manager.GetString("148"));
							}
							else
							{
								MessageBox.Show("当前位置地址输入错误!");
							}
							this.DialogResult=System.Windows.Forms.DialogResult.None;
							return;
						}
					}
					else
					{
						// Reached when textBox1 is all digits but five or more characters long.
						if (ci.ToString()!= "zh-CN")
						{
							MessageBox.Show(manager.GetString("149")); 
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
	
						this.DialogResult=System.Windows.Forms.DialogResult.None;
						return;
					}
				}
				else
				{
					// Reached when textBox1 is empty or contains a non-digit.
					if (ci.ToString()!= "zh-CN")
					{
						MessageBox.Show(manager.GetString("150")); 
					}
					else
					{
						MessageBox.Show("请输入正确的旋转位置数！");
					}

					this.DialogResult=System.Windows.Forms.DialogResult.None;
					return;
				}
			}
					
			else
			{
				// Same nested flow as mode 'A', but using the second address table.
				if(IsValidNumAdress(textBox1.Text))
				{
					if(textBox1.Text.Length<5)
					{
						if(IsValidOnAdress(textBox2.Text))
						{
							textBox2.Text=textBox2.Text.PadLeft(4,'0');
							if(IsValidOnAdress(textBox3.Text))
							{
								textBox3.Text=textBox3.Text.PadLeft(4,'0');
								if(IsValidOutAdress(textBox4.Text))
								{
									textBox4.Text=textBox4.Text.PadLeft(4,'0');
									int	firstnum=int.Parse(textBox2.Text.Substring(0,4));
									int	pozitionnum1=int.Parse(textBox3.Text.Substring(0,4));
									int	runnum=int.Parse(textBox4.Text.Substring(0,4));
									
										
									// In this mode 64-127 is one continuous allowed span (F then
									// G), so there is no gap test between 81 and 96; the allowed
									// values are 0-15, 32-55, 64-127, 200-295 and 560-735.
									if(firstnum>15 && firstnum<32 || firstnum>55 && firstnum<64  || firstnum>127 && firstnum<200 || firstnum>295 && firstnum<560 || firstnum>735)
									{
										if (ci.ToString()!= "zh-CN")
										{
											MessageBox.Show(manager.GetString("143") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 
										}
										else
										{
											MessageBox.Show("表首地址范围" + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										
										this.DialogResult=System.Windows.Forms.DialogResult.None;
										return;
									}
									if(pozitionnum1>15 && pozitionnum1<32 || pozitionnum1>55 && pozitionnum1<64  || pozitionnum1>127 && pozitionnum1<200 || pozitionnum1>295 && pozitionnum1<560 || pozitionnum1>735)
									{
										if (ci.ToString()!= "zh-CN")
										{
											MessageBox.Show(manager.GetString("144") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show( "目标位置地址范围" + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										this.DialogResult=System.Windows.Forms.DialogResult.None;
										return;
									}
									if(runnum>15 && runnum<32 || runnum>55 && runnum<64 || runnum>127 && runnum<200 || runnum>295 && runnum<560 || runnum>735)
									{
										if (ci.ToString()!= "zh-CN")
										{
											MessageBox.Show(manager.GetString("145") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 

										}
										else
										{
											MessageBox.Show("计算地址范围" + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 

										}
										
										this.DialogResult=System.Windows.Forms.DialogResult.None;
										return;
									}
										



									// Branch bounds here must match both the rejection tests above
									// and the non-'A' branches of outtext and intext.
									if(firstnum<=15)    //Y
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="Y"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}							
									else if(firstnum>=32 && firstnum<=55)      //x
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="X"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}

									
									else if(firstnum>=64 && firstnum<=95)      //F
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="F"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}
									
									else if(firstnum>=96 && firstnum<=127)      //G
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="G"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}
									
									else if(firstnum>=200 && firstnum<=295)      //R
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="R"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									} 
									
									else if(firstnum>=560 && firstnum<=735)     //K
									{
										outtext(runnum);
										intext(pozitionnum1);
										textBox2.Text="K"+textBox2.Text;
										this.DialogResult=System.Windows.Forms.DialogResult.OK;
										return;
									}
															

								}		
								else
								{
									if (ci.ToString()!= "zh-CN")
									{
										MessageBox.Show(manager.GetString("146")); 
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误!");
									}
									this.DialogResult=System.Windows.Forms.DialogResult.None;
									return;
								}
					   	
							}
							else
							{
								if (ci.ToString()!= "zh-CN")
								{
									MessageBox.Show(manager.GetString("147"));
								}
								else
								{
									MessageBox.Show("目标位置地址输入错误!");
								}
								this.DialogResult=System.Windows.Forms.DialogResult.None;
								return;
							}
																
						}
						else
						{
							if (ci.ToString()!= "zh-CN")
							{
								MessageBox.Show(manager.GetString("148"));
							}
							else
							{
								MessageBox.Show("当前位置地址输入错误!");
							}
							this.DialogResult=System.Windows.Forms.DialogResult.None;
							return;
						}
					}
					else
					{
						if (ci.ToString()!= "zh-CN")
						{
							MessageBox.Show(manager.GetString("149")); 
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
	
						this.DialogResult=System.Windows.Forms.DialogResult.None;
						return;
					}
				}
				else
				{
					if (ci.ToString()!= "zh-CN")
					{
						MessageBox.Show(manager.GetString("150")); 
					}
					else
					{
						MessageBox.Show("请输入正确的旋转位置数！");
					}

					// The last branch has no return statement because it already ends the method.
					this.DialogResult=System.Windows.Forms.DialogResult.None;
				}
			}
			
		}

	}
}
