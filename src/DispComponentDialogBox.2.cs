/*
 * A modal dialog collects three values: a count of list entries from 0 to 200, a step count per
 * segment and an output address. Typing a count refills the list with numbered rows, and the OK
 * button checks the count, the step count and the address in that order. On the first failure it
 * shows a message box and sets DialogResult to None so the dialog stays open. On success it pads
 * the step count, puts a letter before the address according to its numeric range and sets OK,
 * leaving the results in the public text boxes.
 */
namespace plcprogram
{
	/// <summary>
	/// Summary description for DispComponentDialogBox.
	/// </summary>
	public class DispComponentDialogBox : System.Windows.Forms.Form
	{
		#region (windows controls)

		private System.Windows.Forms.Label  label1;
		public  System.Windows.Forms.TextBox  textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		private System.Windows.Forms.Label  label2;
		public  System.Windows.Forms.TextBox  textBox2;
		private System.Windows.Forms.Label  label3;
		public  System.Windows.Forms.TextBox  textBox3;
		private System.Windows.Forms.Label  label4;
        public  MultiLineListBox2 multiLineListBox1;

		#endregion
		
		#region (windows form designer support)

		private System.ComponentModel.Container components = null;
		private System.Resources.ResourceManager manager = 
			new System.Resources.ResourceManager("plcprogram.a", 
			System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// This culture both localizes the layout resources and chooses the message language; each
		/// check against "zh-CN" below uses it.
		/// </summary>
		System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

		public DispComponentDialogBox()
		{
			// Any culture other than zh-CN becomes en-US, so all other locales get the resource
			// strings; this must run before InitializeComponent, which passes ci to
			// ApplyResources.
			if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing )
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

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispComponentDialogBox));
            this.multiLineListBox1 = new plcprogram.MultiLineListBox2();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // multiLineListBox1
            // 
            this.multiLineListBox1.AccessibleDescription = null;
            this.multiLineListBox1.AccessibleName = null;
            resources.ApplyResources(this.multiLineListBox1, "multiLineListBox1", this.ci);
            this.multiLineListBox1.BackgroundImage = null;
            this.multiLineListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.multiLineListBox1.Font = null;
            this.multiLineListBox1.Name = "multiLineListBox1";
            this.multiLineListBox1.SelectedIndexChanged += new System.EventHandler(this.multiLineListBox1_SelectedIndexChanged);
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
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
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
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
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
            // DispComponentDialogBox
            // 
            this.AcceptButton = this.button1;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", this.ci);
            this.BackgroundImage = null;
            this.CancelButton = this.button2;
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.multiLineListBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DispComponentDialogBox";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CodComponentDialogBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion

		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
			// The designer already gives button2 a DialogResult of Cancel, so this assignment
			// repeats that value.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private bool IsValidAdress(string strIn)
		{
            // Matches one letter, up to four digits, a dot and one digit from 0 to 7, for example
            // "X12.3".
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, "^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");
		}
		private bool IsValidNumAdress(string strIn)
		{
            // Accepts digit strings of any length, so a value too large for int still passes here.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, "^\\d+$");
		}

        private bool IsValidOnAdress(string strIn)
        {
            // One to four digits, which limits the value to 0 through 9999.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, "^[0-9]{1,4}$");
        }

		private bool IsValidOutAdress(string strIn)
		{
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, "^[0-9]{1,4}$");
		}

		/// <summary>
		/// Puts a letter before the address by range, so 40 gives "X0040" and 600 gives "K0600"; a
		/// value in a gap between ranges gets no letter.
		/// </summary>
		private void outtext(int a)
		{
			if(15>=a)
			{
				textBox3.Text =  "Y"+ textBox3.Text ;
			}
			else if(32<=a && 55>=a)
			{
				textBox3.Text =  "X"+ textBox3.Text;
			}
			else if(64<=a && 95>=a)
			{
				textBox3.Text =  "F"+ textBox3.Text;
			}
			else if(96<=a && 127>=a)
			{
				textBox3.Text =  "G"+ textBox3.Text;
			}
			else if(200<=a && 295>=a)
			{
				textBox3.Text =  "R"+ textBox3.Text;
			}
			else if(560<=a && 735>=a)
			{
				textBox3.Text = "K" + textBox3.Text; 
			}
		}


		private void textBox1_TextChanged(object sender, System.EventArgs e) 
		{
			if (IsValidNumAdress(textBox1.Text) == true)
			{
				int total_ints;
				// A digit string that overflows int becomes int.MaxValue, so it fails the range
				// check below.
				if (!int.TryParse(textBox1.Text, out total_ints))
				{
					total_ints = int.MaxValue;
				}
				if (total_ints>= 0 && total_ints <=200)
				{
					string []inttext;
					// Rows look like "001 0000"; the array has 201 slots but only the first 200
					// are filled, and the loop below reads at most 200.
					inttext=new string[201];
					for(int i=1;i<=200;i++)
					{
						inttext [i-1]=i.ToString().PadLeft(3,'0') + " " + "0000";
					}
					multiLineListBox1.Items.Clear();
					// A count of 3 adds "001 0000", "002 0000" and "003 0000".
					for(int i=0;i<total_ints;i++)
					{
						multiLineListBox1.Items.Add(inttext[i]);
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(manager.GetString("34"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("有效输入0~200，请重新输入！");
					}
					multiLineListBox1.Items.Clear();
					// Setting the text fires this handler again; "0000" parses as 0 and leaves the
					// list empty.
					textBox1.Text = "0000";
				}

			}
		}

		private void multiLineListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			if (IsValidNumAdress(textBox1.Text) == true)
			{
				if(IsValidNumAdress(textBox2.Text)==true)
				{
					// Padding and keeping the last four digits turn "12" into "0012" and "123456"
					// into "3456".
					textBox2.Text=textBox2.Text.PadLeft(4,'0');
					if(textBox2.Text.Length>4)
					{
						textBox2.Text=textBox2.Text.Substring(textBox2.Text.Length-4,4);
					}
					int step_num = int.Parse(textBox2.Text);
					
					int total = int.Parse(textBox1.Text);
					
					// The step count may not be larger than the total entry count; this branch
					// shows a message but leaves DialogResult as it is.
					if (step_num > total)
					{
						if (ci.ToString() != "zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(manager.GetString("35"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("总信息数目小于每段信息步数");
						}
					}
					else
					{
						if(IsValidOutAdress(textBox3.Text)==true)
						{
							textBox3.Text=textBox3.Text.PadLeft(4,'0');
							// IsValidOutAdress allows one to four digits, so after padding the
							// text has exactly four characters.
							int a = int.Parse(textBox3.Text.Substring(0,4));
							// These are the gaps that outtext does not map, so every address that
							// reaches outtext gets a letter.
							if((15 < a && 32 > a) || (55 < a && 64 > a) || (127 < a && 200 > a) || (295 < a && 560 > a) || (735 < a))
							{
								if (ci.ToString() != "zh-CN")
								{
									System.Windows.Forms.MessageBox.Show(manager.GetString("36") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									System.Windows.Forms.MessageBox.Show("输出地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								// None keeps the modal dialog open so the user can correct the
								// address.
								this.DialogResult = System.Windows.Forms.DialogResult.None;
								return ;
							}
							outtext(a);
							this.DialogResult = System.Windows.Forms.DialogResult.OK;
							
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(manager.GetString("37"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("信息控制地址输入错误！");
							}
							this.DialogResult = System.Windows.Forms.DialogResult.None;
						}
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(manager.GetString("38"));							
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("每段信息步数输入错误！");
					}
					this.DialogResult = System.Windows.Forms.DialogResult.None;
				}
				
			}
			else
			{
				if (ci.ToString() != "zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("39"));							
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("请输入有效的显示数目");
				}
				this.DialogResult = System.Windows.Forms.DialogResult.None;
			}

		}

		private void CodComponentDialogBox_Load(object sender, System.EventArgs e)
		{
			
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
