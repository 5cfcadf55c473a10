/*
 * Edits an output address written as digits, a dot and a bit digit, and turns it into a prefixed
 * address in the public textBox1. The constructor copies the caller's TextBox text into textBox1.
 * It keeps that TextBox in text for later writes and stores a type character that picks between
 * two address-range tables. On OK, button1_Click_1 validates and zero-pads the entry, then picks
 * the prefix Y, G, R or K from the four-digit address part. It writes the prefixed address plus
 * sixteen zeros into the caller's TextBox. It then closes with OK or asks for confirmation through
 * SameAddrAlarm, depending on what that TextBox holds afterwards. Bad formats and out-of-range
 * addresses show a message and set DialogResult to None so the dialog stays open.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

#endregion

namespace plcprogram
{
	/// <summary>
	/// Summary description for Out1ComponentDialogBox.
	/// </summary>
	public class Out1ComponentDialogBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resource table for the non-Chinese message texts, keys "22", "119" and "120".
		/// </summary>
		ResourceManager manager = new ResourceManager("plcprogram.Resource",Assembly.GetExecutingAssembly());

		/// <summary>
		/// Thread culture at first; the constructor turns any culture other than zh-CN into en-US,
		/// so the resources and message language follow only these two.
		/// </summary>
		CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// The caller's TextBox passed to the constructor; button1_Click_1 writes the prefixed
		/// address into it and empties it before closing with OK.
		/// </summary>
		private System.Windows.Forms.TextBox text;
		/// <summary>
		/// Selects the range table in button1_Click_1: 'A' uses one set of ranges, any other
		/// character uses the other.
		/// </summary>
		private char pctype;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// tx must not be null, since its text is read here; the culture switch has to come before
		/// InitializeComponent, and textBox1 exists only after it.
		/// </summary>
		public Out1ComponentDialogBox(System.Windows.Forms.TextBox tx , Char tempType)
		{
			if(CultureInfo.CurrentCulture.Name != "zh-CN")
			{ci = CultureInfo.GetCultureInfo("en-US");}
			InitializeComponent();

			// Starts the edit from the caller's current text; the caller's box itself is kept in
			// text for button1_Click_1.
			this.textBox1.Text = tx.Text;
			text = tx;
			pctype = tempType;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Out1ComponentDialogBox));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1", ci);
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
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
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1", ci);
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1", ci);
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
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
			// Out1ComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Out1ComponentDialogBox";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// button2's DialogResult is Cancel, so the form closes with Cancel without any code here.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
            
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			
		}
		/// <summary>
		/// Up to four digits, a dot, and one bit digit 0-7, e.g. "12.3" or ".5"; a matching entry
		/// is at most six characters, which the padding in button1_Click_1 relies on.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
        /// <summary>
        /// One or more digits only; empty text fails.
        /// </summary>
        private bool IsValidNumAdress(string strIn)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$");
        }
        /// <summary>
        /// One letter then one to four digits, e.g. "Y12"; IsValidOutAdress uses the same pattern.
        /// </summary>
        private bool IsValidOnAdress(string strIn)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{1,4}$");
        }
        private bool IsValidOutAdress(string strIn)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{1,4}$");
        }
        /// <summary>
        /// Both branches run the same steps and differ only in their ranges: 'A' takes Y 0-15, G
        /// 96-127, R 200-232 and K 240-241 or 596-639, while other types take Y 0-15, G 96-127, R
        /// 200-295 and K 560-735.
        /// </summary>
        private void button1_Click_1(object sender, System.EventArgs e)
        {
            if (this.pctype == 'A')
            {
                // An entry such as "12" without a dot or "12.8" fails here, shows a format message
                // and keeps the dialog open.
                if (IsValidAdress(this.textBox1.Text))
                {
                    // Left-pads to six characters, so "5.2" becomes "0005.2" and the four-digit
                    // address part always sits at positions 0 to 3.
                    textBox1.Text = textBox1.Text.PadLeft(6, '0');//补6位
                    // Reads only the address part; the bit digit is not range-checked beyond the
                    // pattern. "0005.2" gives 5, and "0700.0" gives 700, which has no range for
                    // type 'A' but falls in K 560-735 for other types.
                    int add = Int32.Parse(textBox1.Text.Substring(0, 4));

                    // Values outside every listed block, such as 16 to 95, fall through to the
                    // range message at the end.
                    if (add <= 15) //范围0-15
                    {
                        // Prefix plus padded address is always seven characters, e.g. "Y0005.2".
                        this.textBox1.Text = "Y" + this.textBox1.Text;
                        // "Y0005.2" plus sixteen zeros is 23 characters. The check below therefore
                        // passes only if the caller's TextBox holds 1 to 22 characters once this
                        // assignment is made; otherwise the else branch accepts the address at
                        // once.
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            // Strips the one-letter prefix, leaving the six-character padded
                            // address, so the prefix is added exactly once whether the user
                            // confirms or retries.
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            // In zh-CN the alarm text embeds the caller's TextBox text as the row
                            // of a matching output address, column 8; other cultures use resource
                            // "120" without it.
                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            // Shown modally; its DialogResult decides whether the address is kept.
                            dlgSameAddrAlarm.ShowDialog();
                            // Any other result sets None and leaves the unprefixed padded address
                            // in textBox1, which still passes validation on the next click.
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                // Re-adds the prefix stripped above so the caller receives, e.g.,
                                // "Y0005.2".
                                this.textBox1.Text = "Y" + this.textBox1.Text;
                                // The caller's TextBox is emptied on every path that closes this
                                // dialog with OK.
                                text.Text = "";
                                // Setting DialogResult closes this modal form, since button1
                                // carries no DialogResult of its own.
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        { 
                            // Accepts without the confirmation; textBox1 already holds the
                            // prefixed address.
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if (add >= 96 && add <= 127)
                    {
                        // Same steps as the Y branch, with prefix G for addresses 96-127.
                        this.textBox1.Text = "G" + this.textBox1.Text;
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            dlgSameAddrAlarm.ShowDialog();
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "G" + this.textBox1.Text;
                                text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        {
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if (add >= 200 && add <= 232)
                    {
                        // Prefix R for 200-232 in the 'A' table.
                        this.textBox1.Text = "R" + this.textBox1.Text;
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            dlgSameAddrAlarm.ShowDialog();
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "R" + this.textBox1.Text;
                                text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        {
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if ((add >= 240 && add <= 241) || (add >= 596 && add <= 639))
                    {
                        // Prefix K for 240-241 or 596-639; addresses between these, such as 300,
                        // fall to the range message.
                        this.textBox1.Text = "K" + this.textBox1.Text;
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            dlgSameAddrAlarm.ShowDialog();
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "K" + this.textBox1.Text;
                                text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        {
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        // Lists the 'A' table's ranges; textBox1 keeps the padded value, which
                        // still passes the format check on the next click.
                        if (ci.ToString() != "zh-CN")
                        { MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!"); }
                        else {MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!"); }
                        this.DialogResult = DialogResult.None;
                    } 

                    
                }
                else
                {
                    // Format message for entries such as "abc" or "1.9".
                    if (ci.ToString() != "zh-CN")
                    { MessageBox.Show(manager.GetString("22")); }
                    else { MessageBox.Show("请输入正确的地址格式!"); }
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                // Any type other than 'A': the same format check, padding and prefixing as the
                // branch above, with the second range table.
                if (IsValidAdress(this.textBox1.Text))
                {
                    textBox1.Text = textBox1.Text.PadLeft(6, '0');//补6位
                    int add = Int32.Parse(textBox1.Text.Substring(0, 4));

                    if (add <= 15) //范围0-15
                    {
                        // Y keeps the same 0-15 range as the 'A' table.
                        this.textBox1.Text = "Y" + this.textBox1.Text;
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            dlgSameAddrAlarm.ShowDialog();
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "Y" + this.textBox1.Text;
                                text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        {
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    } 
                    else if (add >= 96 && add <= 127)
                    {
                        this.textBox1.Text = "G" + this.textBox1.Text;
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            dlgSameAddrAlarm.ShowDialog();
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "G" + this.textBox1.Text;
                                text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        {
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if (add >= 200 && add <= 295)
                    {
                        // R covers 200-295 here, wider than the 200-232 of the 'A' table.
                        this.textBox1.Text = "R" + this.textBox1.Text;
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            dlgSameAddrAlarm.ShowDialog();
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "R" + this.textBox1.Text;
                                text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        {
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if ((add >= 560 && add <= 735))
                    {
                        // K covers the single block 560-735 here.
                        this.textBox1.Text = "K" + this.textBox1.Text;
                        text.Text = this.textBox1.Text + "0000000000000000";
                        if (text.Text.Length > 0 && text.Text.Length < 23) //判断此值是否合法
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);

                            SameAddrAlarm dlgSameAddrAlarm = new SameAddrAlarm();
                            if (ci.ToString() != "zh-CN")
                            { dlgSameAddrAlarm.label1.Text = manager.GetString("120"); }
                            else { dlgSameAddrAlarm.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。"; }
                            dlgSameAddrAlarm.ShowDialog();
                            if (dlgSameAddrAlarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "K" + this.textBox1.Text;
                                text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            { this.DialogResult = DialogResult.None; }
                        }
                        else
                        {
                            text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        // Lists this table's ranges; any address from 16 to 95, 128 to 199, 296 to
                        // 559 or 736 to 9999 ends here.
                        if (ci.ToString() != "zh-CN")
                        { MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!"); }
                        else { MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!"); }
                        this.DialogResult = DialogResult.None;
                    } 
                }
                else
                {
                    // Same format message as the 'A' branch, keeping the dialog open.
                    if (ci.ToString() != "zh-CN")
                    { MessageBox.Show(manager.GetString("22")); }
                    else { MessageBox.Show("请输入正确的地址格式!"); }
                    this.DialogResult = DialogResult.None;
                }
            }
        }

	}
}
