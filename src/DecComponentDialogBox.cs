/*
 * Validates a decode instruction entered as an address number and a data value, and on success
 * rewrites the address into a letter-prefixed four-digit form that the caller reads from the
 * public textBox1. The character passed to the constructor picks one of two range tables, 'A' or
 * any other value. button1 is the accept button and closes the dialog with OK only when every
 * check passes. Any failed check shows a message, taken from the resource set plcprogram.a unless
 * the culture is zh-CN, and sets DialogResult to None so the dialog stays open for another try.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using System.Reflection;

#region 新增修改虚拟寄存器新建窗口
namespace plcprogram
{
    /// <summary>
    /// 系统提示信息框
    /// </summary>
    public class DecComponentDialogBox : System.Windows.Forms.Form
    {
        public TextBox textBox1;
        public TextBox textBox2;
        private Label label1;
        private Label label2;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Selects the range table in button1_Click: 'A' uses the narrower F, R and K ranges, any
        /// other character the wider ones.
        /// </summary>
        private char pctype = new char();
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplies the non-Chinese message texts by numeric key; only read when ci is not zh-CN.
        /// </summary>
        private ResourceManager manager = new ResourceManager("plcprogram.a", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Starts as the thread culture and becomes en-US for every culture other than zh-CN;
        /// button1_Click compares its name to choose between Chinese literals and resource strings.
        /// </summary>
        private System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

        public DecComponentDialogBox(char tempType)
        {
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            InitializeComponent();
            pctype = tempType;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DecComponentDialogBox));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            // textBox2
            // 
            this.textBox2.AccessibleDescription = null;
            this.textBox2.AccessibleName = null;
            resources.ApplyResources(this.textBox2, "textBox2", ci);
            this.textBox2.BackgroundImage = null;
            this.textBox2.Font = null;
            this.textBox2.Name = "textBox2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1", ci);
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2", ci);
            this.label2.Font = null;
            this.label2.Name = "label2";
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
            // DecComponentDialogBox
            // 
            this.AcceptButton = this.button1;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", ci);
            this.BackgroundImage = null;
            this.CancelButton = this.button2;
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecComponentDialogBox";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DecComponentDialogBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        private void DecComponentDialogBox_Load(object sender, System.EventArgs e)
        {

        }


        #region 20160823加的检测地址是否合格


        /// <summary>
        /// Matches a letter, up to four digits, a dot and one bit digit 0 to 7, such as X12.3 or
        /// Y.0.
        /// </summary>
        private bool IsValidAdress(string strIn)
        {
            return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");
        }
        /// <summary>
        /// Accepts one or more digits with no length cap, so callers add a separate length check.
        /// </summary>
        private bool IsValidNumAdress(string strIn)
        {
            return Regex.IsMatch(strIn, @"^\d+$");//开关量数据类型与数值类型
        }
        /// <summary>
        /// Accepts one to four ASCII digits, 0 to 9999, leading zeros allowed.
        /// </summary>
        private bool IsValidOnAdress(string strIn)
        {
            return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
        }
        /// <summary>
        /// Same pattern as IsValidOnAdress.
        /// </summary>
        private bool IsValidOutAdress(string strIn)
        {
            return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order: textBox1 must be 1 to 4 digits, textBox2 must be all digits
        /// and at most 4 long, then the padded address must lie in a range of the chosen table.
        /// Each accepted range prepends one letter; for example 45 pads to 0045, lies in 32 to 55
        /// and leaves X0045 in textBox1.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (pctype == 'A')
            {
                if (IsValidOnAdress(textBox1.Text))
                {
                    int AddTextLen = textBox1.Text.Length;
                    // IsValidOnAdress has already limited the length to 1 to 4, so these cases
                    // cover every input; lengths 1 to 3 are left-padded to four digits, e.g. 7
                    // becomes 0007, and the padding stays in the box even if a later check fails.
                    switch (AddTextLen)
                    {
                        case 4:
                            break;
                        case 3:
                            textBox1.Text = textBox1.Text.PadLeft(4, '0');
                            break;
                        case 2:
                            textBox1.Text = textBox1.Text.PadLeft(4, '0');
                            break;
                        case 1:
                            textBox1.Text = textBox1.Text.PadLeft(4, '0');
                            break;
                    }

                    if (IsValidNumAdress(textBox2.Text))
                    {
                        // Fewer than 5 digits keeps the data value within 0 to 9999; the value
                        // itself is never parsed here.
                        if (textBox2.Text.Length < 5)
                        {
                            // After padding the text is exactly four digits, so Substring(0, 4)
                            // and Int32.Parse cannot fail.
                            int nAddressY = Int32.Parse(textBox1.Text.Substring(0, 4));
                            // A value such as 20 lies in the gap between 15 and 32, matches no
                            // branch and reaches the final else with the list of allowed ranges.
                            if ((nAddressY) <= 15) //译码X0~X15是输出地址（对应Y）           
                            {
                                textBox1.Text = "Y" + textBox1.Text;
                                // A DialogResult other than None closes the modal form and returns
                                // OK to ShowDialog.
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if (nAddressY >= 32 && nAddressY <= 55)  //译码X32~X55是输出地址（对应X）
                            {
                                textBox1.Text = "X" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressY) >= 64 && (nAddressY) <= 81) //译码X64~X81是输出地址（对应F）
                            {
                                textBox1.Text = "F" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressY) >= 96 && (nAddressY) <= 127) //译码X96~X127是输出地址（对应G）
                            {
                                textBox1.Text = "G" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressY) >= 200 && (nAddressY) <= 232)//译码X200~X232是输出地址（对应R）
                            {
                                textBox1.Text = "R" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if (((nAddressY) >= 240 && (nAddressY) <= 241) || ((nAddressY) >= 596 && (nAddressY) <= 639)) //译码X240~X241或者X596~X639是输出地址（对应K）
                            {
                                textBox1.Text = "K" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    MessageBox.Show(manager.GetString("30") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                                } 
                                else 
                                {
                                    MessageBox.Show("数据地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                                } 
                                // None keeps the form open, since button1 has no DialogResult of
                                // its own; textBox1 keeps its padded text without a letter.
                                DialogResult = System.Windows.Forms.DialogResult.None;
                            }
                        }
                        else
                        {
                            // Reached when textBox2 has five or more digits.
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("31"));
                            } 
                            else 
                            { 
                                MessageBox.Show("有效输入0~9999，请重新输入！"); 
                            } 
                            DialogResult = System.Windows.Forms.DialogResult.None;
                        }
                    }
                    else
                    {
                        // Reached when textBox2 is empty or holds a non-digit.
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("32"));
                        }
                        else 
                        { 
                            MessageBox.Show("译码指令输入错误！"); 
                        }
                        DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                }
                else
                {
                    // Reached when textBox1 is empty, longer than four characters or not all
                    // digits; nothing is padded or prefixed.
                    if (ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(manager.GetString("33"));
                    }
                    else 
                    {
                        MessageBox.Show("数据地址输入错误！"); 
                    } 
                    DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
            else
            {
                // Any type other than 'A' runs the same checks with wider tables: F 64-95, R
                // 200-295 and a single K range 560-735 instead of the split K ranges.
                if (IsValidOnAdress(textBox1.Text))
                {
                    switch (textBox1.Text.Length)
                    {
                        case 4:
                            break;
                        case 3:
                            textBox1.Text = textBox1.Text.PadLeft(4, '0');
                            break;
                        case 2:
                            textBox1.Text = textBox1.Text.PadLeft(4, '0');
                            break;
                        case 1:
                            textBox1.Text = textBox1.Text.PadLeft(4, '0');
                            break;
                    }
                    if (IsValidNumAdress(textBox2.Text))
                    {
                        if (textBox2.Text.Length < 5)
                        {
                            int nAddressN = Int32.Parse(textBox1.Text.Substring(0, 4));
                            if ((nAddressN) <= 15) //译码X0~X15是输出地址（对应Y）           
                            {
                                textBox1.Text = "Y" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressN) >= 32 && (nAddressN) <= 55) //译码X32~X55是输出地址（对应X）                  
                            {
                                textBox1.Text = "X" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressN) >= 64 && (nAddressN) <= 95) //译码X64~X95是输出地址（对应F）
                            {
                                textBox1.Text = "F" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressN) >= 96 && (nAddressN) <= 127) //译码X96~X127是输出地址（对应G）
                            {
                                textBox1.Text = "G" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressN) >= 200 && (nAddressN) <= 295) //译码X200~X295是输出地址（对应R）             
                            {
                                textBox1.Text = "R" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if ((nAddressN) >= 560 && (nAddressN) <= 735) //译码X560~X735是输出地址（对应K）
                            {
                                // For example 600 pads to 0600 and becomes K0600 here, and under
                                // type 'A' it falls in 596 to 639 and also gets K; 700 is accepted
                                // only on this path.
                                textBox1.Text = "K" + textBox1.Text;
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    // The listed ranges repeat the branches above as literal text,
                                    // so a range change needs both.
                                    MessageBox.Show(manager.GetString("30") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295, 560-735!");
                                } 
                                else 
                                {
                                    MessageBox.Show("数据地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295, 560-735!");
                                } 
                                DialogResult = System.Windows.Forms.DialogResult.None;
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
                                MessageBox.Show("有效输入0~9999，请重新输入！"); 
                            } 
                            DialogResult = System.Windows.Forms.DialogResult.None;
                        }
                    }
                    else
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("32"));
                        } 
                        else 
                        {
                            MessageBox.Show("译码指令输入错误！"); 
                        } 
                        DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                }
                else
                {
                    if (ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(manager.GetString("33"));
                    } 
                    else 
                    {
                        MessageBox.Show("数据地址输入错误！"); 
                    } 
                    DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
        }
    }
}
#endregion
