/*
 * Asks for one address written as digits, a dot and a digit 0-7, checks that its number is in an
 * allowed range, and prefixes it with Y, G, R or K. The constructor copies the caller's TextBox
 * text into textBox1 and keeps that TextBox along with a type character. Type A accepts narrower R
 * and K ranges than any other type. button1_Click_1 pads the input to six characters, reads the
 * first four as the number and writes the prefixed result into textBox1. It uses the caller's
 * TextBox as scratch space and clears it on success, while errors show a message and set
 * DialogResult to None so the dialog stays open.
 */
namespace plcprogram
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public class Out1ComponentDialogBox : Form
    {
        private Button button1;
        private Button button2;
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        private Container components = null;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        /// <summary>
        /// Looked up by numeric-string key only when ci is not zh-CN.
        /// </summary>
        private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Only 'A' is tested; every other value gets the wider R and K ranges.
        /// </summary>
        private char pctype;
        /// <summary>
        /// The caller's TextBox from the constructor; button1_Click_1 writes into it and empties it
        /// on success, so the caller sees those changes directly.
        /// </summary>
        private TextBox text;
        /// <summary>
        /// Public so the prefixed result, for example Y0012.3, can be read from outside the form.
        /// </summary>
        public TextBox textBox1;
        /// <summary>
        /// Drives both ApplyResources and the choice between Chinese text and resource strings; the
        /// constructor narrows it to zh-CN or en-US.
        /// </summary>
        private System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;

        public Out1ComponentDialogBox(TextBox tx, char tempType)
        {
            // Any culture other than zh-CN falls back to en-US, and this has to come before
            // InitializeComponent, which reads ci.
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                this.ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            // InitializeComponent creates textBox1, so it has to run before textBox1 is assigned;
            // tx must not be null, since its Text is read here.
            this.InitializeComponent();
            this.textBox1.Text = tx.Text;
            this.text = tx;
            this.pctype = tempType;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button1 is the AcceptButton and is wired to button1_Click_1, so Enter runs the checks.
        /// button2 carries DialogResult Cancel and is the CancelButton, so Escape or a click closes
        /// with Cancel without any checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Out1ComponentDialogBox));
            this.groupBox1 = new GroupBox();
            this.textBox1 = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1", this.ci);
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.textBox1.AccessibleDescription = null;
            this.textBox1.AccessibleName = null;
            resources.ApplyResources(this.textBox1, "textBox1", this.ci);
            this.textBox1.BackgroundImage = null;
            this.textBox1.Font = null;
            this.textBox1.Name = "textBox1";
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1", this.ci);
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1", this.ci);
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2", this.ci);
            this.button2.BackgroundImage = null;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AcceptButton = this.button1;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", this.ci);
            this.BackgroundImage = null;
            base.CancelButton = this.button2;
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Out1ComponentDialogBox";
            base.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cancel is already produced by button2.DialogResult, and this handler adds nothing to it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zero to four digits, a dot and one digit 0-7: 12.3, 0015.7 and .2 pass, while 12.8, Y12
        /// and 12345.1 fail. The longest match is six characters, which PadLeft(6) relies on below.
        /// </summary>
        private bool IsValidAdress(string strIn)
        {
            return Regex.IsMatch(strIn, "^[0-9]{0,4}?(\\.)[0-7]{1,1}$");
        }

        private bool IsValidNumAdress(string strIn)
        {
            // One or more digits and nothing else; empty text fails.
            return Regex.IsMatch(strIn, @"^\d+$");
        }

        private bool IsValidOnAdress(string strIn)
        {
            // One letter followed by one to four digits, such as Y12.
            return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{1,4}$");
        }

        private bool IsValidOutAdress(string strIn)
        {
            return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{1,4}$");
        }

        /// <summary>
        /// Both halves below take the same steps and differ only in their ranges. Type A allows Y
        /// 0-15, G 96-127, R 200-232 and K 240-241 or 596-639, while any other type allows Y 0-15,
        /// G 96-127, R 200-295 and K 560-735.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (this.pctype == 'A')
            {
                if (this.IsValidAdress(this.textBox1.Text))
                {
                    int num;
                    // Padding to six gives four digits, a dot and a bit: 12.3 becomes 0012.3 and
                    // .2 becomes 0000.2, so the first four characters always hold the number.
                    this.textBox1.Text = this.textBox1.Text.PadLeft(6, '0');
                    // For 0012.3 this parses 0012 as 12, which falls in the Y range.
                    num = int.Parse(this.textBox1.Text.Substring(0, 4));
                    if (num <= 15)
                    {
                        this.textBox1.Text = "Y" + this.textBox1.Text;
                        this.text.Text = this.textBox1.Text + "0000000000000000";
                        if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                            MegBox alarm = new MegBox();
                            if (this.ci.ToString() != "zh-CN")
                            {
                                alarm.label1.Text = this.manager.GetString("120");
                            }
                            else
                            {
                                alarm.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                            }
                            alarm.ShowDialog();
                            if (alarm.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "Y" + this.textBox1.Text;
                                this.text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                this.DialogResult = DialogResult.None;
                            }
                        }
                        else
                        {
                            // On success the caller's TextBox is emptied and setting DialogResult
                            // to OK closes the modal dialog, with the prefixed address left in
                            // textBox1.
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if ((num >= 0x60) && (num <= 0x7f))
                    {
                        // 96-127, so 0100.4 becomes G0100.4.
                        this.textBox1.Text = "G" + this.textBox1.Text;
                        this.text.Text = this.textBox1.Text + "0000000000000000";
                        if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                            MegBox alarm2 = new MegBox();
                            if (this.ci.ToString() != "zh-CN")
                            {
                                alarm2.label1.Text = this.manager.GetString("120");
                            }
                            else
                            {
                                alarm2.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                            }
                            alarm2.ShowDialog();
                            if (alarm2.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "G" + this.textBox1.Text;
                                this.text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                this.DialogResult = DialogResult.None;
                            }
                        }
                        else
                        {
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if ((num >= 200) && (num <= 0xe8))
                    {
                        // Type A ends the R range at 232, so 0230.1 becomes R0230.1 while 0233.1
                        // falls through to the range message.
                        this.textBox1.Text = "R" + this.textBox1.Text;
                        this.text.Text = this.textBox1.Text + "0000000000000000";
                        if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                            MegBox alarm3 = new MegBox();
                            if (this.ci.ToString() != "zh-CN")
                            {
                                alarm3.label1.Text = this.manager.GetString("120");
                            }
                            else
                            {
                                alarm3.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                            }
                            alarm3.ShowDialog();
                            if (alarm3.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "R" + this.textBox1.Text;
                                this.text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                this.DialogResult = DialogResult.None;
                            }
                        }
                        else
                        {
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else if (((num >= 0xf0) && (num <= 0xf1)) || ((num >= 0x254) && (num <= 0x27f)))
                    {
                        // For type A, K covers two separate spans, 240-241 and 596-639; 0600.0
                        // becomes K0600.0.
                        this.textBox1.Text = "K" + this.textBox1.Text;
                        this.text.Text = this.textBox1.Text + "0000000000000000";
                        if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                        {
                            this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                            MegBox alarm4 = new MegBox();
                            if (this.ci.ToString() != "zh-CN")
                            {
                                alarm4.label1.Text = this.manager.GetString("120");
                            }
                            else
                            {
                                alarm4.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                            }
                            alarm4.ShowDialog();
                            if (alarm4.DialogResult == DialogResult.OK)
                            {
                                this.textBox1.Text = "K" + this.textBox1.Text;
                                this.text.Text = "";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                this.DialogResult = DialogResult.None;
                            }
                        }
                        else
                        {
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        // Catches the gaps 16-95, 128-199, 233-239, 242-595 and anything above
                        // 639. The message lists the accepted ranges, and textBox1 keeps its
                        // padded, unprefixed text.
                        if (this.ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(this.manager.GetString("119") + "\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!");
                        }
                        else
                        {
                            MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!");
                        }
                        this.DialogResult = DialogResult.None;
                    }
                }
                else
                {
                    // Text that fails IsValidAdress, such as Y12 or 12.9, is reported before any
                    // padding, so textBox1 is left exactly as typed.
                    if (this.ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(this.manager.GetString("22"));
                    }
                    else
                    {
                        MessageBox.Show("请输入正确的地址格式!");
                    }
                    this.DialogResult = DialogResult.None;
                }
            }
            else if (this.IsValidAdress(this.textBox1.Text))
            {
                // Types other than A run the same steps, so a type-A value such as 0230.1 is
                // accepted here as well.
                int num;
                this.textBox1.Text = this.textBox1.Text.PadLeft(6, '0');
                num = int.Parse(this.textBox1.Text.Substring(0, 4));
                // 0-15 maps to Y for both types; .7 pads to 0000.7 and becomes Y0000.7.
                if (num <= 15)
                {
                    this.textBox1.Text = "Y" + this.textBox1.Text;
                    this.text.Text = this.textBox1.Text + "0000000000000000";
                    if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                    {
                        this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                        MegBox alarm5 = new MegBox();
                        if (this.ci.ToString() != "zh-CN")
                        {
                            alarm5.label1.Text = this.manager.GetString("120");
                        }
                        else
                        {
                            alarm5.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                        }
                        alarm5.ShowDialog();
                        if (alarm5.DialogResult == DialogResult.OK)
                        {
                            this.textBox1.Text = "Y" + this.textBox1.Text;
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.None;
                        }
                    }
                    else
                    {
                        this.text.Text = "";
                        // Same success handling as for type A: the caller's TextBox is emptied and
                        // OK closes the dialog.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if ((num >= 0x60) && (num <= 0x7f))
                {
                    // 96-127 maps to G, the same as for type A.
                    this.textBox1.Text = "G" + this.textBox1.Text;
                    this.text.Text = this.textBox1.Text + "0000000000000000";
                    if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                    {
                        this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                        MegBox alarm6 = new MegBox();
                        if (this.ci.ToString() != "zh-CN")
                        {
                            alarm6.label1.Text = this.manager.GetString("120");
                        }
                        else
                        {
                            alarm6.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                        }
                        alarm6.ShowDialog();
                        if (alarm6.DialogResult == DialogResult.OK)
                        {
                            this.textBox1.Text = "G" + this.textBox1.Text;
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.None;
                        }
                    }
                    else
                    {
                        this.text.Text = "";
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if ((num >= 200) && (num <= 0x127))
                {
                    // R runs up to 295 here, so 0250.0 becomes R0250.0, a value type A would
                    // reject.
                    this.textBox1.Text = "R" + this.textBox1.Text;
                    this.text.Text = this.textBox1.Text + "0000000000000000";
                    if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                    {
                        this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                        MegBox alarm7 = new MegBox();
                        if (this.ci.ToString() != "zh-CN")
                        {
                            alarm7.label1.Text = this.manager.GetString("120");
                        }
                        else
                        {
                            alarm7.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                        }
                        alarm7.ShowDialog();
                        if (alarm7.DialogResult == DialogResult.OK)
                        {
                            this.textBox1.Text = "R" + this.textBox1.Text;
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.None;
                        }
                    }
                    else
                    {
                        this.text.Text = "";
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if ((num >= 560) && (num <= 0x2df))
                {
                    // K is one span, 560-735: 0600.0 passes for both types, but 0570.0 passes only
                    // here.
                    this.textBox1.Text = "K" + this.textBox1.Text;
                    this.text.Text = this.textBox1.Text + "0000000000000000";
                    if ((this.text.Text.Length > 0) && (this.text.Text.Length < 0x17))
                    {
                        this.textBox1.Text = this.textBox1.Text.Substring(1, 6);
                        MegBox alarm8 = new MegBox();
                        if (this.ci.ToString() != "zh-CN")
                        {
                            alarm8.label1.Text = this.manager.GetString("120");
                        }
                        else
                        {
                            alarm8.label1.Text = "有相同输出地址在" + this.text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
                        }
                        alarm8.ShowDialog();
                        if (alarm8.DialogResult == DialogResult.OK)
                        {
                            this.textBox1.Text = "K" + this.textBox1.Text;
                            this.text.Text = "";
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.None;
                        }
                    }
                    else
                    {
                        this.text.Text = "";
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // The gaps here are 16-95, 128-199, 296-559 and anything above 735, and the
                    // message lists these wider ranges.
                    if (this.ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(this.manager.GetString("119") + "\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!");
                    }
                    else
                    {
                        MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!");
                    }
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                // Same format error as for type A; the dialog stays open with the typed text
                // unchanged.
                if (this.ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(this.manager.GetString("22"));
                }
                else
                {
                    MessageBox.Show("请输入正确的地址格式!");
                }
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
