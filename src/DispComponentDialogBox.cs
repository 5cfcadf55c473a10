/*
 * Collects three numeric settings in a modal dialog and checks them before it closes with OK.
 * Typing a count into textBox1 at once fills multiLineListBox1 with that many numbered rows, and
 * counts above 200 are rejected. The accept button checks that textBox2 is digits and no larger
 * than the count. It then checks that textBox3 falls in an allowed range, and on success outtext
 * prefixes textBox3 with a letter chosen by that range. Each message is hard-coded Chinese text
 * when ci is zh-CN, or otherwise a keyed string from the plcprogram.a resources.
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

    public class DispComponentDialogBox : Form
    {
        private Button button1;
        private Button button2;
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, and Dispose checks for null
        /// before using it.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Public, like textBox2, textBox3 and multiLineListBox1, so their contents can be read
        /// from outside the form.
        /// </summary>
        public TextBox textBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        public TextBox textBox2;
        public TextBox textBox3;
        public MultiLineListBox2 multiLineListBox1;
        private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Picks the localized layout in ApplyResources and decides between Chinese and resource
        /// messages; the constructor narrows it to zh-CN or en-US.
        /// </summary>
        private System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;

        public DispComponentDialogBox()
        {
            // Any culture other than zh-CN, such as fr-FR, falls back to en-US; this has to happen
            // before InitializeComponent, which reads ci.
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                this.ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            this.InitializeComponent();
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
        /// button1 is the AcceptButton, so Enter runs the checks in button1_Click. button2 is the
        /// CancelButton and carries DialogResult Cancel, so Escape or a click closes with Cancel.
        /// ControlBox is false, so there is no title-bar close box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispComponentDialogBox));
            this.multiLineListBox1 = new MultiLineListBox2();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.SuspendLayout();
            this.multiLineListBox1.AccessibleDescription = null;
            this.multiLineListBox1.AccessibleName = null;
            resources.ApplyResources(this.multiLineListBox1, "multiLineListBox1", this.ci);
            this.multiLineListBox1.BackgroundImage = null;
            this.multiLineListBox1.DrawMode = DrawMode.OwnerDrawVariable;
            this.multiLineListBox1.Font = null;
            this.multiLineListBox1.Name = "multiLineListBox1";
            this.multiLineListBox1.SelectedIndexChanged += new EventHandler(this.multiLineListBox1_SelectedIndexChanged);
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1", this.ci);
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.textBox1.AccessibleDescription = null;
            this.textBox1.AccessibleName = null;
            resources.ApplyResources(this.textBox1, "textBox1", this.ci);
            this.textBox1.BackgroundImage = null;
            this.textBox1.Font = null;
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1", this.ci);
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2", this.ci);
            this.button2.BackgroundImage = null;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2", this.ci);
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.textBox2.AccessibleDescription = null;
            this.textBox2.AccessibleName = null;
            resources.ApplyResources(this.textBox2, "textBox2", this.ci);
            this.textBox2.BackgroundImage = null;
            this.textBox2.Font = null;
            this.textBox2.Name = "textBox2";
            this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3", this.ci);
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.textBox3.AccessibleDescription = null;
            this.textBox3.AccessibleName = null;
            resources.ApplyResources(this.textBox3, "textBox3", this.ci);
            this.textBox3.BackgroundImage = null;
            this.textBox3.Font = null;
            this.textBox3.Name = "textBox3";
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4", this.ci);
            this.label4.Font = null;
            this.label4.Name = "label4";
            base.AcceptButton = this.button1;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", this.ci);
            this.BackgroundImage = null;
            base.CancelButton = this.button2;
            base.ControlBox = false;
            base.Controls.Add(this.label4);
            base.Controls.Add(this.textBox3);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.multiLineListBox1);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = null;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DispComponentDialogBox";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.CodComponentDialogBox_Load);
            this.ResumeLayout(false);
            base.PerformLayout();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Matches one letter, up to four digits, a dot and a single digit 0-7, for example X12.3
        /// or Y.5.
        /// </summary>
        private bool IsValidAdress(string strIn)
        {
            return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");
        }

        /// <summary>
        /// Only one or more ASCII digits pass, so empty text, signs, spaces and decimals fail,
        /// while leading zeros such as 0007 pass.
        /// </summary>
        private bool IsValidNumAdress(string strIn)
        {
            return Regex.IsMatch(strIn, "^[0-9]+$");
        }

        private bool IsValidOnAdress(string strIn)
        {
            return Regex.IsMatch(strIn, "^[0-9]{1,4}$");
        }

        /// <summary>
        /// One to four digits, so the parsed value is 0 to 9999.
        /// </summary>
        private bool IsValidOutAdress(string strIn)
        {
            return Regex.IsMatch(strIn, "^[0-9]{1,4}$");
        }

        /// <summary>
        /// Prefixes by range: 0-15 Y, 32-55 X, 64-95 F, 96-127 G, 200-295 R, 560-735 K; other
        /// values leave the text unchanged. For 40, 0040 becomes X0040.
        /// </summary>
        private void outtext(int a)
        {
            if (a <= 15)
            {
                this.textBox3.Text = "Y" + this.textBox3.Text;
            }
            else if ((a >= 0x20) && (a <= 0x37))
            {
                this.textBox3.Text = "X" + this.textBox3.Text;
            }
            else if ((a >= 0x40) && (a <= 0x5f))
            {
                this.textBox3.Text = "F" + this.textBox3.Text;
            }
            else if ((a >= 0x60) && (a <= 0x7f))
            {
                this.textBox3.Text = "G" + this.textBox3.Text;
            }
            else if ((a >= 200) && (a <= 0x127))
            {
                this.textBox3.Text = "R" + this.textBox3.Text;
            }
            else if ((a >= 560) && (a <= 0x2df))
            {
                this.textBox3.Text = "K" + this.textBox3.Text;
            }
        }

        /// <summary>
        /// Runs on every edit; text that is not all digits, including empty text, leaves the list
        /// as it is.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.IsValidNumAdress(this.textBox1.Text))
            {
                int num;
                // A digit string too long for int fails TryParse and becomes int.MaxValue, which
                // then takes the out-of-range branch.
                if (!int.TryParse(this.textBox1.Text, out num))
                {
                    num = int.MaxValue;
                }
                if ((num <= 200) && (num >= 0))
                {
                    // Entries hold 001 0000 to 200 0000 and only the first num are copied, so num
                    // = 3 lists 001 0000, 002 0000 and 003 0000, while 0 leaves the list empty.
                    string[] items = new string[201];
                    for (int i = 1; i <= 200; i++)
                    {
                        items[i - 1] = i.ToString().PadLeft(3, '0') + " 0000";
                    }
                    this.multiLineListBox1.Items.Clear();
                    for (int j = 0; j < num; j++)
                    {
                        this.multiLineListBox1.Items.Add(items[j]);
                    }
                }
                else
                {
                    if (this.ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(this.manager.GetString("34"));
                    }
                    else
                    {
                        MessageBox.Show("有效输入0~200，请重新输入！");
                    }
                    this.multiLineListBox1.Items.Clear();
                    // Setting the text raises TextChanged again; 0000 parses to 0, so that nested
                    // call clears the list once more and shows no message.
                    this.textBox1.Text = "0000";
                }
            }
        }

        private void multiLineListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks textBox1, then textBox2, then textBox3, and stops at the first failure with a
        /// message. Setting DialogResult to None keeps the modal dialog open, while OK after
        /// outtext closes it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.IsValidNumAdress(this.textBox1.Text))
            {
                if (this.IsValidNumAdress(this.textBox2.Text))
                {
                    // Normalizes to four digits: 7 becomes 0007, and 12345 keeps its last four,
                    // 2345.
                    this.textBox2.Text = this.textBox2.Text.PadLeft(4, '0');
                    if (this.textBox2.Text.Length > 4)
                    {
                        this.textBox2.Text = this.textBox2.Text.Substring(this.textBox2.Text.Length - 4, 4);
                    }
                    int num = int.Parse(this.textBox2.Text);
                    int num2 = int.Parse(this.textBox1.Text);
                    // For a count of 10, a textBox2 of 0012 is rejected and 0010 passes.
                    if (num > num2)
                    {
                        if (this.ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(this.manager.GetString("35"));
                        }
                        else
                        {
                            MessageBox.Show("总信息数目小于每段信息步数");
                        }
                    }
                    else if (this.IsValidOutAdress(this.textBox3.Text))
                    {
                        this.textBox3.Text = this.textBox3.Text.PadLeft(4, '0');
                        // The check above allows one to four digits, so after padding the text is
                        // exactly four; 5 becomes 0005 and parses to 5.
                        int num3 = int.Parse(this.textBox3.Text.Substring(0, 4));
                        // Rejects the gaps between accepted ranges: 16-31, 56-63, 128-199, 296-559
                        // and anything above 735, which are the values outtext maps to no letter.
                        if (((num3 > 15) && (num3 < 0x20)) || (((num3 > 0x37) && (num3 < 0x40)) || (((num3 > 0x7f) && (num3 < 200)) || (((num3 > 0x127) && (num3 < 560)) || ((num3 > 0x2df))))))
                        {
                            if (this.ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(this.manager.GetString("36") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            }
                            else
                            {
                                MessageBox.Show("输出地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            }
                            this.DialogResult = DialogResult.None;
                        }
                        else
                        {
                            // For 200, the text 0200 becomes R0200 before the dialog closes with
                            // OK.
                            this.outtext(num3);
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        if (this.ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(this.manager.GetString("37"));
                        }
                        else
                        {
                            MessageBox.Show("信息控制地址输入错误！");
                        }
                        this.DialogResult = DialogResult.None;
                    }
                }
                else
                {
                    if (this.ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(this.manager.GetString("38"));
                    }
                    else
                    {
                        MessageBox.Show("每段信息步数输入错误！");
                    }
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                if (this.ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(this.manager.GetString("39"));
                }
                else
                {
                    MessageBox.Show("请输入有效的显示数目");
                }
                this.DialogResult = DialogResult.None;
            }
        }

        private void CodComponentDialogBox_Load(object sender, EventArgs e)
        {
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
