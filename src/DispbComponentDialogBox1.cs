/*
 * Lets the user pick one of four resource-localized entries from a drop-down-only combo box and
 * returns OK through button1 or Cancel through button2; the caller reads the choice from the
 * public comboBox1. The DispMessage array handed to the constructor is kept by reference.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

#region 新增修改虚拟寄存器新建窗口
namespace plcprogram
{
    /// <summary>
    /// 系统提示信息框
    /// </summary>
    public class DispbComponentDialogBox1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        public ComboBox comboBox1;
        private System.ComponentModel.Container components = null;
        private bool MNOEmpty = true;
        /// <summary>
        /// The 64-slot array created here is replaced by the constructor argument, so the dialog
        /// holds the caller's array rather than its own.
        /// </summary>
        private DispMessage[] DialogDispList = new DispMessage[64];
        System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        public DispbComponentDialogBox1(DispMessage[] temp)
        {
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            InitializeComponent();
            DialogDispList = temp;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispbComponentDialogBox1));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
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
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2", ci);
            this.label2.Font = null;
            this.label2.Name = "label2";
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
            resources.GetString("comboBox1.Items3", ci)});
            this.comboBox1.Name = "comboBox1";

            // 
            // DispbComponentDialogBox1
            // 
            this.AcceptButton = this.button1;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", ci);
            this.BackgroundImage = null;
            this.CancelButton = this.button2;
            this.ControlBox = false;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DispbComponentDialogBox1";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private bool IsValidAdress(string strIn)
        {
            // Matches a letter, up to four digits, a dot and one bit digit 0 to 7, such as X12.3.
            return Regex.IsMatch(strIn, "^[A-Za-z][0-9]{0,4}?(\\.)[0-7]{1,1}$");
        }
        private bool IsValidNumAdress(string strIn)
        {
            return Regex.IsMatch(strIn, @"^\d+$");
       }
        /// <summary>
        /// This and IsValidOutAdress both accept one to four ASCII digits.
        /// </summary>
        private bool IsValidOnAdress(string strIn)
        {
            return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
        }
        private bool IsValidOutAdress(string strIn)
        {
            return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void button1_Click(object sender, System.EventArgs e) //通过
        {
            // No check is made here, so OK is returned even when no item is selected and
            // comboBox1.SelectedIndex is -1.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
#endregion
