/*
 * A fixed-border dialog that asks for one number in textBox1 and closes with OK only when the text
 * is one to four digits; otherwise it shows a message and stays open. The culture chosen in the
 * constructor drives both the resource layout applied in InitializeComponent and the language of
 * the messages in button1_Click. Cancel closes through button2 without any check, and callers read
 * the accepted value from the public textBox1.
 */
using System;
using System.Drawing; 
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection; 
using System.Resources; 
using System.Threading ;
using System.Globalization ;

namespace plcprogram
{
 public class JmpComponentDialogBox:System.Windows.Forms.Form
 {  ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly()) ;
	CultureInfo ci = Thread.CurrentThread.CurrentCulture ;
	private System.Windows.Forms.Label label1;
	public System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.Button button2;
	private System.ComponentModel.Container components = null;

	public JmpComponentDialogBox() 
	{
		 // Any culture other than zh-CN falls back to en-US, so ci is always one of those two by
		 // the time InitializeComponent applies resources.
		 if(CultureInfo.CurrentCulture.Name!="zh-CN")
		{ ci = CultureInfo.GetCultureInfo("en-US");    
		}
		InitializeComponent();
	}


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


	void InitializeComponent()
	{  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JmpComponentDialogBox));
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
		this.button1.Click += new EventHandler(button1_Click);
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

	void textBox1_TextChanged(object sender, System.EventArgs e)
	{
	 
	}
  private bool IsValidAdress(string strIn)
 {
     return  System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
 }

  private bool IsValidNumAdress(string strIn)
 {
     return  System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^\d+$");
 }
 

  private bool IsValidOnAdress(string strIn)
 {
     return  System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[a-zA-Z][0-9]{1,4}$");
  }
  private bool IsValidOutAdress(string strIn)
 {
     return  System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[a-zA-Z][0-9]{1,4}$");
  }
/// <summary>
/// Because button1 is the AcceptButton, Enter also runs this. A digits-only string shorter than
/// five characters allows 0 to 9999 with leading zeros: "0042" gives OK, "12345" gets the range
/// message and "12a" the format message. Setting DialogResult to None keeps the dialog open for
/// another try.
/// </summary>
void button1_Click(object sender, EventArgs e)
  {
   if(IsValidNumAdress(this.textBox1.Text))
     {
	    	if(this.textBox1.Text.Length<5)
	    	{this.DialogResult=DialogResult.OK;
	     	}
	    	else {
			if(ci.ToString()!="zh-CN")
		    	{MessageBox.Show(manager.GetString("31")) ;}
		    	else
		    	{MessageBox.Show("有效输入0~9999，请重新输入！");}
		    	this.DialogResult=DialogResult.None;
	       	}
      }
    else   
     { 
	    if(ci.ToString()!="zh-CN")
	    {MessageBox.Show(manager.GetString("22")) ;}
	    else
	    {MessageBox.Show("输入格式错误！");}
	    this.DialogResult=DialogResult.None;
     }
 }
 }
}
