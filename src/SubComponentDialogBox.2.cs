/*
 * Collects three numeric addresses and one of two modes in a modal dialog, checks each address
 * against range tables chosen by a model character, and rewrites the boxes for the caller to read.
 * The caller passes the model character, shows the form, and on an OK result reads the public text
 * boxes and combo box. button1_Click drives everything: it checks the boxes in order, zero-pads
 * them to four digits, rejects values outside the table, and adds a letter prefix. It calls
 * outtext for the third box and intext for the second, and handles the first box's letter itself.
 * Messages come from the resource manager unless the dialog's culture is zh-CN, where inline text
 * is shown instead.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Threading;
using Microsoft.Win32;
using System.Text.RegularExpressions;


namespace plcprogram
{
    /// <summary>
    /// Modal form with button1 as AcceptButton and button2 as CancelButton, so Enter runs
    /// button1_Click and Escape closes with DialogResult.Cancel.
    /// </summary>
    public class SubComponentDialogBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Public so the caller can read the result after the dialog closes; on OK it holds a
        /// letter prefix plus four digits, e.g. "Y0005".
        /// </summary>
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// On OK it holds a letter and four digits in the first mode, or a space and four digits in
        /// the second mode, e.g. " 0012".
        /// </summary>
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Prefixed by outtext on OK, e.g. "K0600".
        /// </summary>
        public System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
		/// <summary>
		/// Drop-down list with two resource items; matching the first item range-checks and
		/// prefixes textBox2, while the second item only checks its digits and prefixes it with a
		/// space.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// 'A' selects the narrower range table; any other value selects the other table, in
		/// outtext, intext and button1_Click alike.
		/// </summary>
		private char pctype;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplies the messages for cultures other than zh-CN by numeric key, "157" to "162" in
        /// this class.
        /// </summary>
        private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a", System.Reflection.Assembly.GetExecutingAssembly()); 
        /// <summary>
        /// Starts as the thread culture and is replaced by en-US in the constructor unless the
        /// current culture is zh-CN, so it ends up as either zh-CN or en-US; it drives both
        /// resource lookup in InitializeComponent and the message-language checks in button1_Click.
        /// </summary>
        private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		public SubComponentDialogBox(char tempType)
        {
            // Has to run before InitializeComponent, which applies control resources with ci;
            // moving it later would lay out the controls in the thread culture instead.
            if (CultureInfo.CurrentCulture.Name != "zh-CN") {
                ci = CultureInfo.GetCultureInfo("en-US");
            }
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			pctype = tempType;
			// Selects the first combo item so the mode comparison in button1_Click starts from a
			// defined value; Items[0] throws if the designer code added no items.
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
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubComponentDialogBox));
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
			// SubComponentDialogBox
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
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SubComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SubComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Attached to the Load event in InitializeComponent and empty; all setup happens in the
        /// constructor.
        /// </summary>
        private void SubComponentDialogBox_Load(object sender, System.EventArgs e)
        {
        
        }

		/// <summary>
		/// Matches a letter, up to four digits, a dot and one digit 0-7, e.g. "X12.3" or "M.7";
		/// "X12.8" fails on the last digit.
		/// </summary>
		private bool IsValidAdress(string strIn) 
		{                                                           
			return Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		/// <summary>
		/// One or more digits, with no sign and no length limit.
		/// </summary>
		private bool IsValidNumAdress(string strIn) 
		{
			return Regex.IsMatch(strIn,@"^\d+$");
		}
		/// <summary>
		/// Exactly one to four ASCII digits, e.g. "7" or "0640"; empty, longer, signed or spaced
		/// text fails. This bound lets button1_Click pad to four characters and parse without
		/// format or overflow errors.
		/// </summary>
		private bool IsValidOnAdress(string strIn) 
		{                                                           
			return Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}
		/// <summary>
		/// Same pattern as IsValidOnAdress; button1_Click applies it to the third box.
		/// </summary>
		private bool IsValidOutAdress(string strIn)
		{
			return Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Prefixes textBox3 with the letter whose range contains a, using the table for pctype; a
		/// value in no range leaves the text unchanged. For 'A', 82 matches nothing, while other
		/// models map 82 to F. button1_Click calls it only after the same ranges have passed its
		/// gap checks, so a prefix is added there.
		/// </summary>
		private void outtext(int a) 
		{
			if (pctype == 'A') 
			{
				// a is never negative here because callers parse digit-only text, so this covers
				// 0-15.
				if (a <= 15)
				{
					textBox3.Text = "Y" + textBox3.Text;
				}
				else if (a >= 32 && a <= 55) 
				{
					textBox3.Text = "X" + textBox3.Text;
				}
				else if (a >= 64 && a <= 81) 
				{
					textBox3.Text = "F" + textBox3.Text;
				}
				else if (a >= 96 && a <= 127) 
				{
					textBox3.Text = "G" + textBox3.Text;
				}
				else if (a >= 200 && a <= 232) 
				{
					textBox3.Text = "R" + textBox3.Text;
				}
				else if ((a >= 240 && a <= 241) || (a >= 596 && a <= 639))
				{
					// For model 'A', K spans two separate ranges.
					textBox3.Text = "K" + textBox3.Text;
				}
			}
			else 
			{
				// Table for every model other than 'A': F and R are wider (64-95, 200-295) and K
				// is the single range 560-735.
				if (a <= 15)
				{
					textBox3.Text = "Y" + textBox3.Text;
				}
				else if (a >= 32 && a <= 55) 
				{
					textBox3.Text = "X" + textBox3.Text;
				}
				else if (a >= 64 && a <= 95) 
				{
					textBox3.Text = "F" + textBox3.Text;
				}
				else if (a >= 96 && a <= 127) 
				{
					textBox3.Text = "G" + textBox3.Text;
				}
				else if (a >= 200 && a <= 295) 
				{
					textBox3.Text = "R" + textBox3.Text;
				}
				else if ( a >= 560 && a <= 735)
				{
					textBox3.Text = "K" + textBox3.Text;
				}
			}
		}
		/// <summary>
		/// Same tables as outtext but prefixes textBox2. Both tables have to stay in step with the
		/// inline textBox1 table and the gap checks in button1_Click, or an accepted value could
		/// end up with no prefix.
		/// </summary>
		private void intext(int a) 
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
			}
			else 
			{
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
				else if ( a >= 560 && a <= 735)
				{
					textBox2.Text = "K" + textBox2.Text;
				}
			}
		}

		/// <summary>
		/// Validates and rewrites the three boxes, then sets DialogResult to close or keep the
		/// dialog. Each box must match the digit pattern before the next is examined, and is padded
		/// as soon as it passes, so a later failure leaves earlier boxes padded; padding a
		/// four-digit value changes nothing, so pressing OK again sees the same digits. The two
		/// pctype branches differ only in range tables and message range text.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (pctype == 'A') 
			{
				if (IsValidOnAdress(textBox1.Text))
				{
					// Zero-pads to exactly four characters, e.g. "5" becomes "0005"; the pattern
					// check above guarantees at most four.
					textBox1.Text = textBox1.Text.PadLeft(4,'0');
					if (IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4,'0');
						if (IsValidOutAdress(textBox3.Text))
						{
							textBox3.Text = textBox3.Text.PadLeft(4,'0');
							// First mode: all three values are range-checked and all three boxes
							// get letter prefixes.
							if (comboBox1.Text == comboBox1.Items[0].ToString())
							{
								int x1;
								// After padding the text is exactly four digits, so Substring(0,4)
								// takes the whole text and int.Parse cannot fail; e.g. "0240"
								// gives 240.
								x1 = int.Parse(textBox1.Text.Substring(0,4));
								int x2;
                                x2 = int.Parse(textBox2.Text.Substring(0, 4));
								int x3;
                                x3 = int.Parse(textBox3.Text.Substring(0, 4)); 
								
								// Rejects any value in a gap between the 'A' ranges or above 639;
								// e.g. 90 lies between 81 and 96 and is refused, while 81 and 96
								// pass.
								if ((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64) || (x1 > 81 && x1 < 96) || (x1 > 127 && x1 < 200) || (x1 > 232 && x1 < 240) || (x1 > 241 && x1 < 596) || x1 > 639) 
								{
									// ci is zh-CN only when the thread culture was, so every other
									// culture gets the resource text; the allowed ranges are
									// appended in both languages.
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("157") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else {
										MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}					
									// None keeps the modal dialog open so the entry can be
									// corrected; the boxes keep their padded text.
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((x2 > 15 && x2 < 32) || (x2 > 55 && x2 < 64) || (x2 > 81 && x2 < 96) || (x2 > 127 && x2 < 200) || (x2 > 232 && x2 < 240) || (x2 > 241 && x2 < 596) || x2 > 639)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("158") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else {
										MessageBox.Show("减数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64) || (x3 > 81 && x3 < 96) || (x3 > 127 && x3 < 200) || (x3 > 232 && x3 < 240) || (x3 > 241 && x3 < 596) || x3 > 639)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("159") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else {
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if (x1 <= 15)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "Y" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 32 && x1 <= 55)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "X" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 64 && x1 <= 81)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "F" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 96 && x1 <= 127)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "G" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 200 && x1 <= 232)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "R" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if ((x1 >= 240 && x1 <= 241) || (x1 >= 596 && x1 <= 639))
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "K" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;

								}
							}
							else 
							{
								// Second mode: textBox2 must still be one to four digits and is
								// parsed, but its range is never checked and it gets a space
								// instead of a letter.
								int x1;
                                x1 = int.Parse(textBox1.Text.Substring(0, 4));
								int x2;
                                x2 = int.Parse(textBox2.Text.Substring(0, 4));
								int x3;
                                x3 = int.Parse(textBox3.Text.Substring(0, 4)); 

								if ((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64) || (x1 > 81 && x1 < 96) || (x1 > 127 && x1 < 200) || (x1 > 232 && x1 < 240) || (x1 > 241 && x1 < 596) || x1 > 639)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("157") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else {
										MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64) || (x3 > 81 && x3 < 96) || (x3 > 127 && x3 < 200) || (x3 > 232 && x3 < 240) || (x3 > 241 && x3 < 596) || x3 > 639) 
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("159") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else {
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if (x1 <= 15)
								{
									outtext(x3);
									// The space takes the place of the letter, so the second box
									// still has five characters, e.g. " 0012".
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "Y" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 32 && x1 <= 55)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "X" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 64 && x1 <= 81)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "F" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 96 && x1 <= 127)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "G" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 200 && x1 <= 232)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "R" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if ((x1 >= 240 && x1 <= 241) || (x1 >= 596 && x1 <= 639))
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "K" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;

								}

							}
						}
						else 
						{
							// Reached when the third box is empty, longer than four characters or
							// not all digits; boxes one and two are already padded.
							if (ci.ToString() != "zh-CN") {
								MessageBox.Show(manager.GetString("160"));
							}
							else {
								MessageBox.Show("运算结果地址输入错误！");
							}
							this.DialogResult = DialogResult.None;
							return;
						}
					}
					else 
					{
						// Second-box failure; the first box is already padded at this point.
						if (ci.ToString() != "zh-CN") {
							MessageBox.Show(manager.GetString("161"));
						}
						else {
							MessageBox.Show("减数输入错误！");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				else 
				{
					// First-box failure; no box has been changed yet.
					if (ci.ToString() != "zh-CN") {
						MessageBox.Show(manager.GetString("162"));
					}
					else {
						MessageBox.Show("被减数地址输入错误！");
					}
					this.DialogResult = DialogResult.None;
					return;
				}


			}
			else 
			{
				// Branch for every model other than 'A'; same flow with the wider table.
				if (IsValidOnAdress(textBox1.Text))
				{
					textBox1.Text = textBox1.Text.PadLeft(4,'0');
					if (IsValidOnAdress(textBox2.Text))
					{
						textBox2.Text = textBox2.Text.PadLeft(4,'0');
						if (IsValidOutAdress(textBox3.Text))
						{
							textBox3.Text = textBox3.Text.PadLeft(4,'0');
							if (comboBox1.Text == comboBox1.Items[0].ToString())
							{
								int x1;
                                x1 = int.Parse(textBox1.Text.Substring(0, 4));
								int x2;
                                x2 = int.Parse(textBox2.Text.Substring(0, 4));
								int x3;
                                x3 = int.Parse(textBox3.Text.Substring(0, 4)); 
								// Gap checks for the non-'A' table; there is no gap between 81 and
								// 96 because F runs 64-95 and G starts at 96, so e.g. 90 passes
								// here and is prefixed F.
								if ((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64) || (x1 > 127 && x1 < 200) || (x1 > 295 && x1 < 560) || x1> 735)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("157") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else {
										MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((x2 > 15 && x2 < 32) || (x2 > 55 && x2 < 64) || (x2 > 127 && x2 < 200) || (x2 > 295 && x2 < 560) || x2> 735)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("158") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else {
										MessageBox.Show("减数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64) || (x3 > 127 && x3 < 200) || (x3 > 295 && x3 < 560) || x3> 735)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("159") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else {
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if (x1 <= 15)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "Y" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 32 && x1 <= 55)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "X" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 64 && x1 <= 95)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "F" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 96 && x1 <= 127)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "G" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 200 && x1 <= 295)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "R" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 560 && x1 <= 735)
								{
									outtext(x3);
									intext(x2);
									textBox1.Text = "K" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
							}
							else 
							{
								// Second mode for non-'A' models, mirroring the 'A' second mode:
								// textBox2 is parsed but never range-checked.
								int x1;
                                x1 = int.Parse(textBox1.Text.Substring(0, 4));
								int x2;
                                x2 = int.Parse(textBox2.Text.Substring(0, 4));
								int x3;
                                x3 = int.Parse(textBox3.Text.Substring(0, 4)); 
								if ((x1 > 15 && x1 < 32) || (x1 > 55 && x1 < 64) || (x1 > 127 && x1 < 200) || (x1 > 295 && x1 < 560) || x1> 735)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("157") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else {
										MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if ((x3 > 15 && x3 < 32) || (x3 > 55 && x3 < 64) || (x3 > 127 && x3 < 200) || (x3 > 295 && x3 < 560) || x3> 735)
								{
									if (ci.ToString() != "zh-CN") {
										MessageBox.Show(manager.GetString("159") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else {
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									this.DialogResult = DialogResult.None;
									return;
								}
								else if (x1 <= 15)
								{
									outtext(x3);
									// Same space prefix as the 'A' second mode, keeping five
									// characters in the second box.
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "Y" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 32 && x1 <= 55)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "X" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 64 && x1 <= 95)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "F" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 96 && x1 <= 127)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "G" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 200 && x1 <= 295)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "R" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
								else if (x1 >= 560 && x1 <= 735)
								{
									outtext(x3);
									textBox2.Text = " " + textBox2.Text;
									textBox1.Text = "K" + textBox1.Text;
									this.DialogResult = DialogResult.OK;
									return;
								}
							}
						}
						else 
						{
							// Third-box failure; boxes one and two are already padded.
							if (ci.ToString() != "zh-CN") {
								MessageBox.Show(manager.GetString("160"));
							}
							else {
								MessageBox.Show("运算结果地址输入错误！");
							}
							this.DialogResult = DialogResult.None;
							return;
						}
					}
					else 
					{
						if (ci.ToString() != "zh-CN") {
							MessageBox.Show(manager.GetString("161"));
						}
						else {
							MessageBox.Show("减数输入错误！");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				else 
				{
					if (ci.ToString() != "zh-CN") {
						MessageBox.Show(manager.GetString("162"));
					}
					else {
						MessageBox.Show("被减数地址输入错误！");
					}
					this.DialogResult = DialogResult.None;
					return;
				}

			}
		}
		}
}
