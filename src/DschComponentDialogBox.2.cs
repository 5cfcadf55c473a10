/*
 * Collects the operands of a table lookup instruction (an entry count and three word addresses),
 * checks them when the accept button is clicked, and leaves the address boxes in letter-prefixed
 * form in the public text boxes. The constructor picks the culture used for both the designer
 * resources and the error messages, and pctype chooses which address ranges are legal.
 * button1_Click checks the fields in a fixed order, zero-pads each address, parses it and rejects
 * values outside the allowed areas. On success intext and outtext prefix the searched-data and
 * result boxes with an area letter, and the table start gets its own letter; any failure shows a
 * message and sets DialogResult to None so the modal dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Text.RegularExpressions;

namespace plcprogram
{
	/// <summary>
	/// Dialog for entering the parameters of a table lookup instruction.
	/// </summary>
	public class DschComponentDialogBox : Form
	{
		/// <summary>
		/// Supplies the non-Chinese error texts by key; GetString is called without a culture
		/// argument, so these lookups follow the thread's UI culture rather than ci.
		/// </summary>
		ResourceManager manager = new ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread culture; the constructor replaces it with en-US unless that culture
		/// is zh-CN, so afterwards it is either zh-CN or en-US, and every message branch compares
		/// it with zh-CN.
		/// </summary>
		System.Globalization.CultureInfo ci=System.Threading.Thread.CurrentThread.CurrentCulture;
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
		/// 'A' selects the narrower address map used by button1_Click, intext and outtext; any
		/// other character selects the wider map.
		/// </summary>
		private char pctype;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public DschComponentDialogBox(char tempType)
		{
			{
				// Runs before InitializeComponent because ApplyResources there reads ci; in the
				// other order the controls would be laid out with the thread culture instead of
				// en-US.
				if(System.Globalization.CultureInfo.CurrentCulture.Name!="zh-CN")
				{
					ci=System.Globalization.CultureInfo.GetCultureInfo("en-US");
				}
			}

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Read only by the click handler and its helpers, which run after construction, so
			// assigning it after InitializeComponent leaves nothing unset when it is used.
			pctype=tempType;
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
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4", this.ci);
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// textBox4
			// 
			this.textBox4.AccessibleDescription = null;
			this.textBox4.AccessibleName = null;
			resources.ApplyResources(this.textBox4, "textBox4", this.ci);
			this.textBox4.BackgroundImage = null;
			this.textBox4.Font = null;
			this.textBox4.Name = "textBox4";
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
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// DschComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", this.ci);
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

		private void DschComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Closing comes from the Cancel DialogResult that InitializeComponent gives button2, which
		/// is also the form's CancelButton, so pressing Escape has the same effect.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
		
		}

		private bool IsValidAdress(string strIn)
		{
			return Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		/// <summary>
		/// Accepts one or more digits with no upper bound; button1_Click adds the length check that
		/// limits the count to 0-9999.
		/// </summary>
		private bool IsValidNumAdress(string strIn)
		{
			return Regex.IsMatch(strIn,@"^\d+$");
		}

		private bool IsValidOnAdress(string strIn)
		{
			// Exactly one to four ASCII digits, so 0-9999, and an empty box fails; this four-digit
			// cap lets the later zero-padding produce exactly four characters.
			return Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}

		private bool IsValidOutAdress(string strIn)
		{
			// Same rule as IsValidOnAdress, applied to the result box textBox4.
			return Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Prefixes textBox4 with the area letter for result address a. The ranges for each pctype
		/// match the ones button1_Click has already enforced, so a validated value always gets
		/// exactly one letter. Example for a non-'A' type: a=90 is in 64-95, so 0090 becomes F0090.
		/// </summary>
		private void outtext(int a)
		{
			if(pctype=='A')
			{
				if (a<=15)
				{
					textBox4.Text=("Y")+textBox4.Text;
				}
				else if(a>=32 && a<=55)
				{
					textBox4.Text=("X")+textBox4.Text;
				}
				else if(a>=64 && a<=81)
				{
					textBox4.Text=("F")+textBox4.Text;
				}
				else if(a>=96 && a<=127)
				{
					textBox4.Text=("G")+textBox4.Text;
				}
				else if(a>=200 && a<=232)
				{
					textBox4.Text=("R")+textBox4.Text;
				}
				else if((a>=240 && a<=241) || (a>=596 && a<=639))
				{
					textBox4.Text=("K")+textBox4.Text;
				}
			}
			else
			{
				if (a<=15)
				{
					textBox4.Text=("Y")+textBox4.Text;
				}
				else if(a>=32 && a<=55)
				{
					textBox4.Text=("X")+textBox4.Text;
				}
				else if(a>=64 && a<=95)
				{
					textBox4.Text=("F")+textBox4.Text;
				}
				else if(a>=96 && a<=127)
				{
					textBox4.Text=("G")+textBox4.Text;
				}
				else if(a>=200 && a<=295)
				{
					textBox4.Text=("R")+textBox4.Text;
				}
				else if(a>=560 && a<=735)
				{
					textBox4.Text=("K")+textBox4.Text;
				}
			}
		}

		/// <summary>
		/// Same mapping as outtext, applied to textBox3 for the searched-data address.
		/// </summary>
		private void intext(int a)                       
		{
			if(pctype=='A')
			{
				if (a<=15)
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
				else if((a>=240 && a<=241) || (a>=596 && a<=639))
				{
					textBox3.Text=("K")+textBox3.Text;
				}
			}
			else
			{
				if (a<=15)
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
				else if(a>=560 && a<=735)
				{
					textBox3.Text=("K")+textBox3.Text;
				}
			}
		}

		/// <summary>
		/// Checks the count, table start, searched data and result boxes in that order and reports
		/// only the first failure. DialogResult None keeps the modal dialog open after a failure;
		/// OK closes it with the rewritten boxes.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(pctype=='A')
			{
				// 检索
				if (IsValidNumAdress(textBox1.Text))
				{
					// Together with the digit-only check, a length under 5 limits the count to
					// 0-9999; leading zeros count toward the length, so 00001 is rejected.
					if (textBox1.Text.Length<5)
					{
						if (IsValidOnAdress(textBox2.Text))
						{
							// The padded text is written back at once, so if a later box fails
							// this one stays padded; a second click still passes, because 0045 is
							// still four digits.
							textBox2.Text=textBox2.Text.PadLeft(4,'0');
							if (IsValidOnAdress(textBox3.Text))
							{
								textBox3.Text=textBox3.Text.PadLeft(4,'0');
								if (IsValidOutAdress(textBox4.Text))
								{
									textBox4.Text=textBox4.Text.PadLeft(4,'0');
									// All three texts are exactly four digits here, so
									// Substring(0,4) reads the whole value; for example 7 padded
									// to 0007 gives y=7.
									int x=int.Parse(textBox2.Text.Substring(0,4));
									int y=int.Parse(textBox3.Text.Substring(0,4));
									int z=int.Parse(textBox4.Text.Substring(0,4));
									// Rejects values in the gaps between the legal 'A' areas;
									// together with the area branches below, every value 0-9999 is
									// either rejected here or matched by exactly one branch.
									// Example: x=90 lies in 82-95 and is rejected.
									if((x>15 && x<32) || (x>55 && x<64) || (x>81 && x<96) || (x>127 && x<200) || (x>232 && x<240) || (x>241 && x<596) || x>639 )
									{
										if (ci.ToString() != "zh-CN")
										{
											// Non-Chinese text comes from the resource key with
											// the legal ranges appended; the zh-CN branch shows
											// built-in text with the same ranges.
											MessageBox.Show(manager.GetString("46")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("当前位置地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										// Keeps the accept click from closing the dialog; return
										// skips the later range checks and the area branches.
										DialogResult=DialogResult.None;
										return;
									}
									else if((y>15 && y<32) || (y>55 && y<64) || (y>81 && y<96) || (y>127 && y<200) || (y>232 && y<240) || (y>241 && y<596) || y>639 )
									{
										if (ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("47")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("被检索数据地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										DialogResult=DialogResult.None;
										return;
									}
									else if((z>15 && z<32) || (z>55 && z<64) || (z>81 && z<96) || (z>127 && z<200) || (z>232 && z<240) || (z>241 && z<596) || z>639 )
									{
										if (ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("48")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										DialogResult=DialogResult.None;
										return;
									}
									else if (x<=15)
									{
										// Letters are added only after all three range checks
										// pass, so a rejection never leaves a prefixed box.
										// outtext and intext each change only their own box, then
										// the table start gets its letter: x=45 is in 0-15? No,
										// 32-55, so 0045 becomes X0045.
										outtext(z);
										intext(y);
										textBox2.Text=("Y")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if (x>=32 && x<=55)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("X")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if (x>=64 && x<=81)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("F")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if(x>=96 && x<=127)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("G")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if (x>=200 && x<=232)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("R")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if((x>=240 && x<=241) || (x>=596 && x<=639))
									{
										outtext(z);
										intext(y);
										textBox2.Text=("K")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
								}
								else
								{
									// A format failure here leaves the numeric range checks unrun,
									// and textBox4 keeps whatever was typed.
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("49"));
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误！");
									}
									DialogResult=DialogResult.None;
								}
							}
							else
							{
								if (ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("50"));
								}
								else
								{
									MessageBox.Show("被检索数据地址输入错误！");
								}
								DialogResult=DialogResult.None;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("51"));
							}
							else
							{
								MessageBox.Show("表首地址输入错误！");
							}
							DialogResult=DialogResult.None;
						}
					}
					else
					{
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入比较数0~9999");
						}
						DialogResult=DialogResult.None;
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("52"));
					}
					else
					{
						MessageBox.Show("表中数据数目输入错误！");
					}
					DialogResult=DialogResult.None;
				}
				
			}
			else
			{
				// 检索
				if (IsValidNumAdress(textBox1.Text))
				{
					// Same sequence as the 'A' branch; only the area ranges and the range text in
					// the messages differ.
					if (textBox1.Text.Length<5)
					{
						if (IsValidOnAdress(textBox2.Text))
						{
							textBox2.Text=textBox2.Text.PadLeft(4,'0');
							if (IsValidOnAdress(textBox3.Text))
							{
								textBox3.Text=textBox3.Text.PadLeft(4,'0');
								if (IsValidOutAdress(textBox4.Text))
								{
									textBox4.Text=textBox4.Text.PadLeft(4,'0');
									int x=int.Parse(textBox2.Text.Substring(0,4));
									int y=int.Parse(textBox3.Text.Substring(0,4));
									int z=int.Parse(textBox4.Text.Substring(0,4));
									// The wider map has no gap between 64-95 and 96-127, so all of
									// 64-127 is accepted; x=90 passes here and becomes F0090.
									if((x>15 && x<32) || (x>55 && x<64) || (x>127 && x<200) || (x>295 && x<560) || x>735 )
									{
										if (ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("46")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("当前位置地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										DialogResult=DialogResult.None;
										return;
									}
									else if((y>15 && y<32) || (y>55 && y<64) || (y>127 && y<200) || (y>295 && y<560) || y>735)
									{
										if (ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("47")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("被检索数据地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										DialogResult=DialogResult.None;
										return;
									}
									else if((z>15 && z<32) || (z>55 && z<64) || (z>127 && z<200) || (z>295 && z<560) || z>735)
									{
										if (ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("48")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("操作结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										DialogResult=DialogResult.None;
										return;
									}
									else if (x<=15)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("Y")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if (x>=32 && x<=55)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("X")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if (x>=64 && x<=95)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("F")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if(x>=96 && x<=127)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("G")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if (x>=200 && x<=295)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("R")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									else if(x>=560 && x<=735)
									{
										outtext(z);
										intext(y);
										textBox2.Text=("K")+textBox2.Text;
										DialogResult=DialogResult.OK;
									}
									
								}
								else
								{
									if (ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("49"));
									}
									else
									{
										MessageBox.Show("操作结果地址输入错误！");
									}
									DialogResult=DialogResult.None;
								}
							}
							else
							{
								if (ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("50"));
								}
								else
								{
									MessageBox.Show("被检索数据地址输入错误！");
								}
								DialogResult=DialogResult.None;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("51"));
							}
							else
							{
								MessageBox.Show("表首地址输入错误！");
							}
							DialogResult=DialogResult.None;
						}
					}
					else
					{
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入比较数0~9999");
						}
						DialogResult=DialogResult.None;
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("52"));
					}
					else
					{
						MessageBox.Show("表中数据数目输入错误！");
					}
					DialogResult=DialogResult.None;
				}
			}
			
			
		}
	}
}
