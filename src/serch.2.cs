/*
 * Dialog that reads an element address or a function-instruction name, validates and normalizes
 * it, and writes an encoded key back into a text box that the caller supplies. The constructor
 * copies that box's content into textBox1 and keeps the box in `text`. The OK handler builds a key
 * from textBox1, comboBox1 and the radio buttons. button4 reveals a second row (comboBox2,
 * textBox2, button1) whose handler builds a two-address replace key. Addresses are zero-padded,
 * range-checked against one of two maps chosen by the type character passed in, and given a letter
 * prefix from that map. User messages use Chinese literals when ci is zh-CN and resource strings
 * otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using DevExpress.XtraEditors;

namespace plcprogram
{
	/// <summary>
	/// The only state beyond the controls is the caller's text box, the type character, ci and the
	/// resource manager. All output goes through text.Text, which a successful OK or replace click
	/// overwrites, and so does cancel.
	/// </summary>
	public class serch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton3;
		public System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.Button button1;
		/// <summary>
		/// This is the caller's text box from the constructor; the form writes its result here
		/// instead of returning a value.
		/// </summary>
		private System.Windows.Forms.TextBox text;
		/// <summary>
		/// The type character from the constructor: 'A' selects the first address map, and any
		/// other value selects the second.
		/// </summary>
		private char pctype;
        public System.Windows.Forms.ComboBox comboBox1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies English message strings by numeric key whenever ci is not zh-CN.
		/// </summary>
		ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread culture, and the constructor narrows it to either zh-CN or en-US;
		/// it drives both the layout resources and the message language.
		/// </summary>
		private CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// ci has to be settled before InitializeComponent, because every ApplyResources call there
		/// reads it. The caller's text becomes the starting value of textBox1, and both combo boxes
		/// start on their first entry.
		/// </summary>
		public serch(System.Windows.Forms.TextBox tx,char TempType)
		{
            // Any culture other than exactly zh-CN, including other Chinese variants, falls back
            // to en-US.
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = CultureInfo.GetCultureInfo("en-US");
            }
			InitializeComponent();
			textBox1.Text=tx.Text;
			text=tx;
			pctype = TempType;
			// Items[0] exists because InitializeComponent loads five entries into each combo box.
			comboBox1.Text = comboBox1.Items[0].ToString();
			comboBox2.Text = comboBox2.Items[0].ToString();
		}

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Each combo box gets five entries from the resources, and the handlers identify a choice
		/// by comparing Text with these entries by index, so the five strings must stay distinct.
		/// button3 is the accept button with DialogResult.OK, and button2 is the cancel button with
		/// DialogResult.Cancel. textBox1 and textBox2 upper-case typed letters, which is what lets
		/// IsValidAdress1 demand A-Z.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(serch));
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.button4 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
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
			resources.GetString("comboBox1.Items1", ci),
			resources.GetString("comboBox1.Items2", ci),
			resources.GetString("comboBox1.Items3", ci),
			resources.GetString("comboBox1.Items4", ci)});
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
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
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2", ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1", ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.CharacterCasing = CharacterCasing.Upper;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// button3
			// 
			this.button3.AccessibleDescription = null;
			this.button3.AccessibleName = null;
			resources.ApplyResources(this.button3, "button3", ci);
			this.button3.BackgroundImage = null;
			this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button3.Font = null;
			this.button3.Name = "button3";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1", ci);
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButton2
			// 
			this.radioButton2.AccessibleDescription = null;
			this.radioButton2.AccessibleName = null;
			resources.ApplyResources(this.radioButton2, "radioButton2", ci);
			this.radioButton2.BackgroundImage = null;
			this.radioButton2.Font = null;
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AccessibleDescription = null;
			this.radioButton1.AccessibleName = null;
			resources.ApplyResources(this.radioButton1, "radioButton1", ci);
			this.radioButton1.BackgroundImage = null;
			this.radioButton1.Checked = true;
			this.radioButton1.Font = null;
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabStop = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.AccessibleDescription = null;
			this.radioButton3.AccessibleName = null;
			resources.ApplyResources(this.radioButton3, "radioButton3", ci);
			this.radioButton3.BackgroundImage = null;
			this.radioButton3.Font = null;
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// button4
			// 
			this.button4.AccessibleDescription = null;
			this.button4.AccessibleName = null;
			resources.ApplyResources(this.button4, "button4", ci);
			this.button4.BackgroundImage = null;
			this.button4.Font = null;
			this.button4.Name = "button4";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3", ci);
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// comboBox2
			// 
			this.comboBox2.AccessibleDescription = null;
			this.comboBox2.AccessibleName = null;
			resources.ApplyResources(this.comboBox2, "comboBox2", ci);
			this.comboBox2.BackgroundImage = null;
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Font = null;
			this.comboBox2.Items.AddRange(new object[] {
			resources.GetString("comboBox2.Items", ci),
			resources.GetString("comboBox2.Items1", ci),
			resources.GetString("comboBox2.Items2", ci),
			resources.GetString("comboBox2.Items3", ci),
			resources.GetString("comboBox2.Items4", ci)});
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4", ci);
			this.label4.Font = null;
			this.label4.Name = "label4";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2", ci);
			this.textBox2.BackgroundImage = null;
			this.textBox2.CharacterCasing = CharacterCasing.Upper;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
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
			// serch
			// 
			this.AcceptButton = this.button3;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "serch";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.serch_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
        /// <summary>
        /// Accepts up to four decimal digits, a dot and one digit 0-7, e.g. "12.3" or ".5". Because
        /// there are at most four leading digits, the later PadLeft(6,'0') always yields exactly
        /// four digits before the dot.
        /// </summary>
        private bool IsValidAdress(string strIn)
        {                                                       
            if (Regex.IsMatch(strIn, @"^[0-9]{0,4}?(\.)[0-7]{1,1}$"))
                return true;
            else                                    
                return false;
        }

        /// <summary>
        /// Same shape with one leading capital letter, e.g. "X12.3". The callers drop that letter
        /// and derive the prefix from the number instead.
        /// </summary>
        private bool IsValidAdress1(string strIn)
        {                                                       
            if (Regex.IsMatch(strIn, @"^[A-Z][0-9]{0,4}?(\.)[0-7]{1,1}$"))
                return true;
            else                                    
                return false;
        }

        /// <summary>
        /// Exact, case-sensitive match against the fixed list of 24 function-instruction names that
        /// button3_Click turns into keys.
        /// </summary>
        private bool IsValidfun(string strIn)
        {
            if (strIn == "END1" || strIn == "END2" || strIn == "TMR" || strIn == "DEC" ||
                strIn == "CTR" || strIn == "ROT" || strIn == "COD" || strIn == "MOVE" ||
                strIn == "COM" || strIn == "JMP" || strIn == "PARI" || strIn == "MWRT" || 
                strIn == "DCNV" || strIn == "COMP" || strIn == "COIN" || strIn == "DSCH" ||
                strIn == "XMOV" || strIn == "ADD" || strIn == "SUB" || strIn == "MUL" ||
                strIn == "DIV" || strIn == "NUME" || strIn == "DISP" || strIn == "DISPB")
                return true;
            else
                return false;
        }




        private bool IsValidNumAdress(string strIn)
        {                                                       
            if (Regex.IsMatch(strIn, @"^\d+$"))
                return true;
            else                                    
                return false;
        }

        private bool IsValidOnAdress(string strIn)
        {                                                       
            if (Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$"))
                return true;
            else                                    
                return false;
        }

        private bool IsValidOutAdress(string strIn)
        {
            if (Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$"))
                return true;
            else
                return false;
        }

		private void button5_Click(object sender, System.EventArgs e)
		{
		}

		private void serch_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Switches the dialog into replace mode by hiding button4 and showing the
		/// comboBox2/textBox2/button1 row. Through the UI, button1_Click is reachable only after
		/// this has run.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
            button1.Enabled = true;
			button4.Visible=false;
			button4.Enabled=false;
			label3.Visible=true;
			label3.Enabled=true;
			
			comboBox2.Visible=true;
			comboBox2.Enabled=true;
			
			label4.Visible=true;

			textBox2.Visible = true;
			button1.Visible=true;

		}

		/// <summary>
		/// Builds a replace key from four parts in order: textBox1 taken as typed (not normalized
		/// here), the replacement address with a run of 1s that encodes the comboBox2 choice, the
		/// comboBox1 digit 2-5, and the radio digit 6-8. Example with pctype 'A', textBox1
		/// "X0033.2", comboBox2 entry 1, textBox2 "0.5", comboBox1 entry 0 and radioButton1:
		/// textBox2 becomes "0000.5" and then "Y0000.5", and the key is "X0033.2Y0000.51126".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// The two branches differ in the address map used for the prefix letter and in the
			// range list shown on rejection.
			if (pctype == 'A')
			{
				// Type-pairing rule, checked before any address work: comboBox1 entries 0 and 1
				// accept only comboBox2 entries 0-2, and entries 2 and 3 accept only comboBox2
				// entries 3 and 4 (second check below). comboBox1 entry 4 passes both checks.
				if ((comboBox1.Text == comboBox1.Items[0].ToString()) || (comboBox1.Text == comboBox1.Items[1].ToString()))
				{
					if ((comboBox2.Text == comboBox2.Items[3].ToString()) || (comboBox2.Text == comboBox2.Items[4].ToString()))
					{
                        // After the constructor ci is only zh-CN or en-US, so this test means "not
                        // Chinese"; the English text then comes from resource key 151.
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("151"));
                        }
                        else
                        {
                            MessageBox.Show("不能替换为输出！");
                        }
						return;
					}
				}

				if ((comboBox2.Text == comboBox2.Items[1].ToString()) || (comboBox2.Text == comboBox2.Items[2].ToString()) || (comboBox2.Text == comboBox2.Items[0].ToString()))
				{
					if ((comboBox1.Text == comboBox1.Items[2].ToString()) || (comboBox1.Text == comboBox1.Items[3].ToString()))
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("151"));
                        }
                        else
                        {
                            MessageBox.Show("不能替换为触点！");
                        }
						return;
					}
				}

				// comboBox2 entry 0 needs no replacement address. The key is the search text,
				// seven spaces and "1", and textBox2 is neither read nor validated.
				if (comboBox2.Text == comboBox2.Items[0].ToString())
				{
					text.Text = textBox1.Text+"       1";
				}
				else
				{
					// Either pattern is accepted. The letter form is stripped to its digits so
					// both forms reach the same padding; "R12.3" and "12.3" both become "0012.3".
					if (IsValidAdress(textBox2.Text) || IsValidAdress1(textBox2.Text))
					{
						if (IsValidAdress(textBox2.Text))
						{
							textBox2.Text=textBox2.Text.PadLeft(6,'0');
						}
						else
						{
							textBox2.Text=textBox2.Text.Substring(1,textBox2.Text.Length-1).PadLeft(6,'0');
						}



						// After padding, the first four characters are always the integer part, so
						// this parse cannot fail; "0012.3" gives 12.
						int temp = Int32.Parse(textBox2.Text.Substring(0,4));

						// Map for pctype 'A': the integer part alone picks the prefix letter and
						// replaces any letter that was typed, so "R12.3" ends up as "Y0012.3".
						// Values in the gaps, such as 16-31 or 128-199, are rejected with the list
						// of valid ranges.
						if (temp <= 15)
						{
							textBox2.Text="Y"+textBox2.Text;
						}
						else if (temp >= 32 && temp <= 55)
						{
							textBox2.Text="X"+textBox2.Text;
						}
						else if (temp >= 64 && temp <= 81)
						{
							textBox2.Text="F"+textBox2.Text;
						}
						else if (temp >= 96 && temp <= 127)
						{
							textBox2.Text="G"+textBox2.Text;
						}
						else if (temp >= 200 && temp <= 232)
						{
							textBox2.Text="R"+textBox2.Text;
						}
						else if ((temp >= 240 && temp <= 241) ||(temp >= 596 && temp <= 639))
						{
							textBox2.Text="K"+textBox2.Text;
						}
						else
						{
                            if (ci.ToString() != "zh-CN")
                            {
                                // The resource text is followed by a range list written into the
                                // code, which has to be kept in step with the if-chain above.
                                MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                            }
                            else
                            {
                                MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                            }
							return;
						}

						// This check runs after textBox2 has already been rewritten. Repeating the
						// click is stable, because "Y0000.5" passes IsValidAdress1, loses its
						// letter and yields the same value again.
						if (textBox1.Text =="")
						{
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("152"));
                                return;
                            }
                            else
                            {
                                MessageBox.Show("请选择被替换的元件类型及输入地址！");
                                return;
                            }
						}

						// The number of 1s encodes the comboBox2 entry, from two for entry 1 up to
						// five for entry 4.
						if (comboBox2.Text==comboBox2.Items[1].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"11";
						}
						
						if (comboBox2.Text==comboBox2.Items[2].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"111";
						}
						
						if (comboBox2.Text==comboBox2.Items[3].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"1111";
						}

						if (comboBox2.Text==comboBox2.Items[4].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"11111";
						}
					}
					else
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("153"));
                        }
                        else
                        {
                            MessageBox.Show("请输入正确的元件地址");
                        }
						return;
					}
				}
			

				// Appended to whichever key was built above, including the entry-0 form; comboBox1
				// entry 4 adds no digit here.
				if (comboBox1.Text==comboBox1.Items[0].ToString())
				{
					text.Text=text.Text+"2";
				}

				if (comboBox1.Text==comboBox1.Items[1].ToString())
				{
					text.Text=text.Text+"3";
				}
				
				if (comboBox1.Text==comboBox1.Items[2].ToString())
				{
					text.Text=text.Text+"4";
				}
				
				if (comboBox1.Text==comboBox1.Items[3].ToString())
				{
					text.Text=text.Text+"5";
				}

				// The three radio buttons share groupBox1, so checking one clears the others;
				// radioButton1 starts checked, so one digit 6-8 closes the key.
				if (radioButton1.Checked == true)
				{
					text.Text=text.Text+"6";
				}
				
				if (radioButton2.Checked == true)
				{
					text.Text=text.Text+"7";
				}

				if (radioButton3.Checked == true)
				{
					text.Text=text.Text+"8";
				}
			
			}
			else
			{
				// Same pairing rule as in the 'A' branch, checked before any address is touched.
				if ((comboBox1.Text == comboBox1.Items[0].ToString()) || (comboBox1.Text == comboBox1.Items[1].ToString()))
				{
					if ((comboBox2.Text == comboBox2.Items[3].ToString()) || (comboBox2.Text == comboBox2.Items[4].ToString()))
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("151"));
                            return;
                        }
                        else
                        {
                            MessageBox.Show("不能替换为输出！");
                            return;
                        }
						
					}
				}


				if ((comboBox2.Text == comboBox2.Items[1].ToString()) || (comboBox2.Text == comboBox2.Items[2].ToString()) || (comboBox2.Text == comboBox2.Items[0].ToString()))
				{
					if ((comboBox1.Text == comboBox1.Items[2].ToString()) || (comboBox1.Text == comboBox1.Items[3].ToString()))
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("151"));
                            return;
                        }
                        else
                        {
                            MessageBox.Show("不能替换为输出！");
                            return;
                        }
						
					}
				}



				if (comboBox2.Text == comboBox2.Items[0].ToString())
				{
					text.Text=textBox1.Text+"       1";
				}
				else
				{
					if (IsValidAdress(textBox2.Text) || IsValidAdress1(textBox2.Text))
					{
						if (IsValidAdress(textBox2.Text))
						{
							textBox2.Text=textBox2.Text.PadLeft(6,'0');
						}
						else
						{
							textBox2.Text=textBox2.Text.Substring(1,textBox2.Text.Length-1).PadLeft(6,'0');
						}



						int temp = Int32.Parse(textBox2.Text.Substring(0,4));

						// Map for any pctype other than 'A': F extends to 95, R covers 200-295 and
						// K covers 560-735, with no 240-241 block. For example "300.1" gives 300
						// and is rejected, while "600.1" becomes "K0600.1".
						if (temp <= 15)
						{
							textBox2.Text="Y"+textBox2.Text;
						}
						else if (temp >= 32 && temp <= 55)
						{
							textBox2.Text="X"+textBox2.Text;
						}
						else if (temp >= 64 && temp <= 95)
						{
							textBox2.Text="F"+textBox2.Text;
						}
						else if (temp >= 96 && temp <= 127)
						{
							textBox2.Text="G"+textBox2.Text;
						}
						else if (temp >= 200 && temp <= 295)
						{
							textBox2.Text="R"+textBox2.Text;
						}
						else if (temp >= 560 && temp <= 735)
						{
							textBox2.Text="K"+textBox2.Text;
						}
						else
						{
                            if (ci.ToString() != "zh-CN")
                            {
                                // This range list must match the second map's if-chain above.
                                MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            }
                            else
                            {
                                MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            }
							return;
						}

						if (textBox1.Text =="")
						{
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("152"));
                                return;
                            }
                            else
                            {
                                MessageBox.Show("请选择被替换的元件类型及输入地址！");
                                return;
                            }
                            
						}

						if (comboBox2.Text==comboBox2.Items[1].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"11";
						}
						
						if (comboBox2.Text==comboBox2.Items[2].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"111";
						}
						
						if (comboBox2.Text==comboBox2.Items[3].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"1111";
						}

						if (comboBox2.Text==comboBox2.Items[4].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"11111";
						}
					}
					else
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("153"));
                        }
                        else
                        {
                            MessageBox.Show("请输入正确的元件地址");
                        }
						return;
					}
				}


				if (comboBox1.Text==comboBox1.Items[0].ToString())
				{
					text.Text=text.Text+"2";
				}

				if (comboBox1.Text==comboBox1.Items[1].ToString())
				{
					text.Text=text.Text+"3";
				}
				
				if (comboBox1.Text==comboBox1.Items[2].ToString())
				{
					text.Text=text.Text+"4";
				}
				
				if (comboBox1.Text==comboBox1.Items[3].ToString())
				{
					text.Text=text.Text+"5";
				}

				if (radioButton1.Checked == true)
				{
					text.Text=text.Text+"6";
				}
				
				if (radioButton2.Checked == true)
				{
					text.Text=text.Text+"7";
				}

				if (radioButton3.Checked == true)
				{
					text.Text=text.Text+"8";
				}
			}
		}

		/// <summary>
		/// Builds a search key from textBox1 alone. For element types (comboBox1 entries 0-3) the
		/// address is normalized in place, and the key is the prefixed address, the type digit 2-5
		/// and the radio digit 6-8. For entry 4 the key is the instruction name plus the radio
		/// digit, so "MOVE" with radioButton2 gives "MOVE7". With pctype 'A', entry 0, "X33.2" and
		/// radioButton1, the address becomes "0033.2", 33 maps to X, and the key is "X0033.226".
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			if (pctype == 'A')
			{
				if ((comboBox1.Text == comboBox1.Items[0].ToString()) || (comboBox1.Text == comboBox1.Items[1].ToString()) || (comboBox1.Text == comboBox1.Items[2].ToString()) || (comboBox1.Text == comboBox1.Items[3].ToString()))
				{
					// If neither pattern matches, a message is shown and the caller's box stays as
					// it was. The entry-4 block below cannot match the same selection as long as
					// the five entries differ.
					if (IsValidAdress(textBox1.Text) || IsValidAdress1(textBox1.Text))
					{
						if (IsValidAdress(textBox1.Text))
						{
							textBox1.Text=textBox1.Text.PadLeft(6,'0');
						}
						else
						{
							textBox1.Text=textBox1.Text.Substring(1,textBox1.Text.Length-1).PadLeft(6,'0');
						}



						// Parses the four-digit integer part; the leading zeros added by padding
						// do not change the value.
						int temp = Int32.Parse(textBox1.Text.Substring(0,4));

						if (temp <= 15)
						{
							textBox1.Text="Y"+textBox1.Text;
						}
						else if (temp >= 32 && temp <= 55)
						{
							textBox1.Text="X"+textBox1.Text;
						}
						else if (temp >= 64 && temp <= 81)
						{
							textBox1.Text="F"+textBox1.Text;
						}
						else if (temp >= 96 && temp <= 127)
						{
							textBox1.Text="G"+textBox1.Text;
						}
						else if (temp >= 200 && temp <= 232)
						{
							textBox1.Text="R"+textBox1.Text;
						}
						else if ((temp >= 240 && temp <= 241) ||(temp >= 596 && temp <= 639))
						{
							textBox1.Text="K"+textBox1.Text;
						}
						else
						{
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                            }
                            else
                            {
                                MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                            }
							return;
						}

						// Only one of these comparisons matches, and it rebuilds text.Text from
						// scratch, so the caller's earlier content is replaced rather than
						// extended.
						if (comboBox1.Text == comboBox1.Items[0].ToString())
						{
							text.Text=textBox1.Text+"2";
						}
						
						if (comboBox1.Text == comboBox1.Items[1].ToString())
						{
							text.Text=textBox1.Text+"3";
						}

						if (comboBox1.Text == comboBox1.Items[2].ToString())
						{
							text.Text=textBox1.Text+"4";
						}

						if (comboBox1.Text == comboBox1.Items[3].ToString())
						{
							text.Text=textBox1.Text+"5";
						}

						if (radioButton1.Checked == true)
						{
							text.Text=text.Text+"6";
						}
				
						if (radioButton2.Checked == true)
						{
							text.Text=text.Text+"7";
						}

						if (radioButton3.Checked == true)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("153"));
                        }
                        else
                        {
                            MessageBox.Show("请输入正确的元件地址");
                        }
					}
					
				}
				




				// Function-instruction mode: textBox1 was cleared when entry 4 was chosen, so the
				// user types a name that must appear in the IsValidfun list.
				if (comboBox1.Text == comboBox1.Items[4].ToString())
				{
					if (IsValidfun(textBox1.Text))
					{
						// Each listed name is copied unchanged into the key. A name added to
						// IsValidfun without a matching branch here would only get the radio digit
						// appended to the caller's previous text.
						if (textBox1.Text == "END1")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "END2")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "TMR")
						{
							text.Text = "TMR";
						}

						if (textBox1.Text == "DEC")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "CTR")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "ROT")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COD")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "MOVE")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COM")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "JMP")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "PARI")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "MWRT")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DCNV")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COMP")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COIN")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DSCH")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "XMOV")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "ADD")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "SUB")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "MUL")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DIV")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "NUME")
						{
							text.Text = textBox1.Text;
						}
                        if (textBox1.Text == "DISP")
                        {
                            text.Text = textBox1.Text;
                        }

                        if (textBox1.Text == "DISPB")
                        {
                            text.Text = textBox1.Text;
                        }
						if (radioButton1.Checked == true)
						{
							text.Text=text.Text+"6";
						}
				
						if (radioButton2.Checked == true)
						{
							text.Text=text.Text+"7";
						}

						if (radioButton3.Checked == true)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            // An unknown name stops with message 154 and leaves the caller's box
                            // unchanged.
                            MessageBox.Show(manager.GetString("154"));
                            return;
                        }
						else
                        {
                            MessageBox.Show("请输入正确的功能指令！");
                            return;
                        }
					}
				}
			}
			else
			{
				// Same flow as the 'A' branch, using the second address map.
				if ((comboBox1.Text == comboBox1.Items[0].ToString()) || (comboBox1.Text == comboBox1.Items[1].ToString()) || (comboBox1.Text == comboBox1.Items[2].ToString()) || (comboBox1.Text == comboBox1.Items[3].ToString()))
				{
					if (IsValidAdress(textBox1.Text) || IsValidAdress1(textBox1.Text))
					{
						if (IsValidAdress(textBox1.Text))
						{
							textBox1.Text=textBox1.Text.PadLeft(6,'0');
						}
						else
						{
							textBox1.Text=textBox1.Text.Substring(1,textBox1.Text.Length-1).PadLeft(6,'0');
						}



						int temp = Int32.Parse(textBox1.Text.Substring(0,4));

						// Second map: a gap value such as 150 or 500 ends with the range message
						// and produces no key.
						if (temp <= 15)
						{
							textBox1.Text="Y"+textBox1.Text;
						}
						else if (temp >= 32 && temp <= 55)
						{
							textBox1.Text="X"+textBox1.Text;
						}
						else if (temp >= 64 && temp <= 95)
						{
							textBox1.Text="F"+textBox1.Text;
						}
						else if (temp >= 96 && temp <= 127)
						{
							textBox1.Text="G"+textBox1.Text;
						}
						else if (temp >= 200 && temp <= 295)
						{
							textBox1.Text="R"+textBox1.Text;
						}
						else if (temp >= 560 && temp <= 735)
						{
							textBox1.Text="K"+textBox1.Text;
						}
						else
						{
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            }
                            else
                            {
                                MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            }
							return;
						}

						if (comboBox1.Text == comboBox1.Items[0].ToString())
						{
							text.Text=textBox1.Text+"2";
						}
						
						if (comboBox1.Text == comboBox1.Items[1].ToString())
						{
							text.Text=textBox1.Text+"3";
						}

						if (comboBox1.Text == comboBox1.Items[2].ToString())
						{
							text.Text=textBox1.Text+"4";
						}

						if (comboBox1.Text == comboBox1.Items[3].ToString())
						{
							text.Text=textBox1.Text+"5";
						}

						if (radioButton1.Checked == true)
						{
							text.Text=text.Text+"6";
						}
				
						if (radioButton2.Checked == true)
						{
							text.Text=text.Text+"7";
						}

						if (radioButton3.Checked == true)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("153"));
                        }
                        else
                        {
                            MessageBox.Show("请输入正确的元件地址");
                        }
					}
				}



				// Instruction names are validated exactly as in the 'A' branch; the address map
				// plays no part for them.
				if (comboBox1.Text == comboBox1.Items[4].ToString())
				{
					if (IsValidfun(textBox1.Text))
					{
						if (textBox1.Text == "END1")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "END2")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "TMR")
						{
							text.Text = "TMR";
						}

						if (textBox1.Text == "DEC")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "CTR")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "ROT")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COD")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "MOVE")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COM")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "JMP")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "PARI")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "MWRT")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DCNV")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COMP")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "COIN")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DSCH")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "XMOV")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "ADD")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "SUB")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "MUL")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DIV")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "NUME")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DISP")
						{
							text.Text = textBox1.Text;
						}

						if (textBox1.Text == "DISPB")
						{
							text.Text = textBox1.Text;
						}
						if (radioButton1.Checked == true)
						{
							text.Text=text.Text+"6";
						}
				
						if (radioButton2.Checked == true)
						{
							text.Text=text.Text+"7";
						}

						if (radioButton3.Checked == true)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("154"));
                            return;
                        }
						else
                        {
                            MessageBox.Show("请输入正确的功能指令！");
                        }
					}
				}
			}
		}

		/// <summary>
		/// Cancel path: puts a fixed marker string into the caller's text box instead of a key,
		/// then closes the form.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			text.Text="serch windows closed!";
			this.Close();
		}

		/// <summary>
		/// Entry 4 switches textBox1 to instruction-name input: the box is cleared, button4 is
		/// disabled so replace mode cannot be opened, and label2 is relabelled. Any other entry
		/// re-enables button4 and restores the address label, with the text taken from the resource
		/// key or the Chinese literal depending on ci.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBox1.Text==comboBox1.Items[4].ToString())
			{
				button4.Enabled = false;
                if (ci.ToString() != "zh-CN")
                {
                    label2.Text = manager.GetString("155");
                }
                else
                {
                    label2.Text = "功能指令名";
                    
                }
				// Clearing also discards the address copied in by the constructor, so switching to
				// entry 4 and back leaves textBox1 empty.
				textBox1.Text = "";
			}
			else 
			{
				 button4.Enabled = true;
                 if (ci.ToString() != "zh-CN")
                 {
                     label2.Text = manager.GetString("156");
                 }
                 else
                 {
                     label2.Text = "元件地址";
                     
                 }
				
			}

			if (comboBox1.Text == comboBox1.Items[0].ToString())
			{
				comboBox1.Text = comboBox1.Items[0].ToString();
			}

			if (comboBox1.Text == comboBox1.Items[1].ToString())
			{
				comboBox1.Text = comboBox1.Items[1].ToString();
			}

			if (comboBox1.Text == comboBox1.Items[2].ToString())
			{
				comboBox1.Text = comboBox1.Items[2].ToString();
			}

			if (comboBox1.Text == comboBox1.Items[3].ToString())
			{
				comboBox1.Text = comboBox1.Items[3].ToString();
			}

		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// textBox2 and label4 are enabled only for comboBox2 entries 1-4, the entries that need a
		/// replacement address. Entry 0 disables them, which matches button1_Click ignoring
		/// textBox2 for that entry.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBox2.Text==comboBox2.Items[1].ToString() || comboBox2.Text==comboBox2.Items[2].ToString() || comboBox2.Text==comboBox2.Items[3].ToString() || comboBox2.Text==comboBox2.Items[4].ToString())
			{
				textBox2.Enabled=true;
				label4.Enabled=true;
			}
			else
			{
				textBox2.Enabled=false;
				label4.Enabled=false;
			}

			if (comboBox2.Text == comboBox2.Items[1].ToString())
			{
				comboBox2.Text = comboBox2.Items[1].ToString();
			}

			if (comboBox2.Text == comboBox2.Items[2].ToString())
			{
				comboBox2.Text = comboBox2.Items[2].ToString();
			}

			if (comboBox2.Text == comboBox2.Items[3].ToString())
			{
				comboBox2.Text = comboBox2.Items[3].ToString();
			}

			if (comboBox2.Text == comboBox2.Items[4].ToString())
			{
				comboBox2.Text = comboBox2.Items[4].ToString();
			}

			if (comboBox2.Text == comboBox2.Items[0].ToString())
			{
				comboBox2.Text = comboBox2.Items[0].ToString();
			}
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
