/*
 * Asks for a number from 0 to 9999 and lets the dialog close only once the entry is accepted. The
 * constructor settles the culture used to load the designer resources. The OK button's Click
 * handler then checks the typed text. One to four digits set DialogResult to OK, which closes the
 * modal form. Anything else shows a message, in Chinese or from the resource table, and sets
 * DialogResult to None so the dialog stays open. The caller reads the public textBox1 after OK,
 * and button2 closes the form with its own Cancel result.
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
	/// Summary description for JmpComponentDialogBox.
	/// </summary>
	public class JmpComponentDialogBox : System.Windows.Forms.Form
	{

		/// <summary>
		/// Resource table for the non-Chinese messages; keys "31" and "22" are read in
		/// button1_Click.
		/// </summary>
		ResourceManager manager = new ResourceManager("plcprogram.Resource",Assembly.GetExecutingAssembly());

		/// <summary>
		/// Starts as the thread culture; the constructor replaces it with en-US for every culture
		/// other than zh-CN, so only zh-CN or en-US reaches ApplyResources and the message checks.
		/// </summary>
		CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public JmpComponentDialogBox()
		{
			// Must run before InitializeComponent, which passes ci to every ApplyResources call.
			if(CultureInfo.CurrentCulture.Name != "zh-CN")
			{ci = CultureInfo.GetCultureInfo("en-US");} InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JmpComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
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
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1", ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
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
			// JmpComponentDialogBox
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
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JmpComponentDialogBox";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
            
		}
		/// <summary>
		/// Accepts one letter, up to four digits, a dot and a single digit 0-7, e.g. "X12.3" or
		/// "X.5".
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
        private bool IsValidNumAdress(string strIn)
        {
            // One or more digits and nothing else; empty text fails.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$");
        }
        private bool IsValidOnAdress(string strIn)
        {
            // One letter then one to four digits, e.g. "X12"; IsValidOutAdress uses the same
            // pattern.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$");
        }
        private bool IsValidOutAdress(string strIn)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$");
        }
        /// <summary>
        /// button1 carries no DialogResult of its own, so the form closes only when this handler
        /// sets OK.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (IsValidNumAdress(this.textBox1.Text))
            {
                // The digit check allows any length, so this caps the entry at four characters:
                // "9999" and "0042" pass, "10000" fails with the 0~9999 message.
                if (textBox1.Text.Length < 5)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    if (ci.ToString() != "zh-CN")
                    { MessageBox.Show(manager.GetString("31")); }
                    else { MessageBox.Show("有效输入0~9999，请重新输入！"); }
                    // None keeps the modal form open so the user can correct the entry.
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                if (ci.ToString() != "zh-CN")
                { MessageBox.Show(manager.GetString("22")); }
                else { MessageBox.Show("输入格式错误！"); }
                this.DialogResult = DialogResult.None;
            }
        }
    


	}
}
