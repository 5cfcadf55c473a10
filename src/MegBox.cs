/*
 * Provides a two-button confirmation box whose message the caller writes into the public label1
 * before showing it. button1 returns OK and button2 returns Cancel through their DialogResult
 * settings, and Enter and Esc map to them as accept and cancel buttons. With the control box
 * hidden, these buttons are the only way to close it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#region 信息提示框类
namespace plcprogram
{
    /// <summary>
    /// 系统提示信息框
    /// </summary>
    public class MegBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.Container components = null;
        System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button button1;

        public MegBox()
        {
            if (System.Globalization.CultureInfo.CurrentCulture.Name !="zh-CN")
            {
                ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MegBox));
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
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
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // MegBox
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
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.Name = "MegBox";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MegBox_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void MegBox_Load(object sender, System.EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The Cancel DialogResult already ends a modal show; Close also ends the form when it
            // is shown modeless.
            Close();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
        }

    }
}
#endregion
