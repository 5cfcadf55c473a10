/*
 * Runs a fixed modal dialog that collects four numbers: a count and three table addresses. The OK
 * handler checks each box, pads each address to four digits, and rejects any address outside the
 * ranges allowed for the dialog's type character. On success it puts a letter before each address
 * (Y, X, F, G, R or K, chosen by numeric range) and sets DialogResult to OK. On failure it shows a
 * message and keeps the dialog open. Messages come from the resource set "plcprogram.a" by numeric
 * key, or are Chinese literals when the culture is zh-CN.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using System.Text.RegularExpressions;

namespace plcprogram
{
	public class XmovComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The text boxes are public, so code that opens the dialog can read the prefixed addresses
		/// from them after it closes with OK.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox4;
		
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Type character from the constructor; the value 'A' selects one table of allowed ranges,
		/// and any other value selects the other table.
		/// </summary>
		private char pctype;

		
		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		/// <summary>
		/// After the constructor runs this is either the zh-CN culture or en-US. It drives both
		/// resource layout in InitializeComponent and the language of every message box.
		/// </summary>
		private CultureInfo ci=Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XmovComponentDialogBox(char tempType)
		{
			

			// Any culture other than zh-CN falls back to en-US, so layout and messages only ever
			// use those two cultures. This must happen before InitializeComponent, which reads ci.
			if(System.Globalization.CultureInfo.CurrentCulture.Name!="zh-CN")
			{ci = System.Globalization.CultureInfo.GetCultureInfo ("en-US") ;}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			pctype=tempType;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmovComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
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
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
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
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4", ci);
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// textBox4
			// 
			this.textBox4.AccessibleDescription = null;
			this.textBox4.AccessibleName = null;
			resources.ApplyResources(this.textBox4, "textBox4", ci);
			this.textBox4.BackgroundImage = null;
			this.textBox4.Font = null;
			this.textBox4.Name = "textBox4";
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
			// XmovComponentDialogBox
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
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XmovComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.XmovComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		

		private void XmovComponentDialogBox_Load(object sender, System.EventArgs e)
		{
			
		}


		private bool IsValidAdress(string strIn)
		{
			
			return Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		private bool IsValidNumAdress(string strIn)
		{
			
			// Requires one or more digits with nothing else, so empty text fails. The count box
			// uses this check together with a length test rather than a numeric parse.
			return Regex.IsMatch(strIn, @"^\d+$");
		}
		private bool IsValidOnAdress(string strIn)
		{
			
			// Accepts one to four ASCII digits, so any value that passes fits 0 to 9999 and the
			// later int.Parse cannot overflow.
			return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}
		private bool IsValidOutAdress(string strIn)
		{
			
			return Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}
		
		/// <summary>
		/// Prepends to textBox4 the letter for the range that holds a, using the same range table
		/// as the start-address check. For example, with type 'A' and text "0070", a is 70, which
		/// falls in 64-81, so the text becomes "F0070". Values outside every range leave the text
		/// unchanged. However, button1_Click only calls this after the range checks pass, and the
		/// valid ranges there match these branches exactly.
		/// </summary>
		private void outtext(int a)
		{
			if(pctype=='A' )
			{
				if(a<=15)
				{
					textBox4.Text = "Y"+textBox4.Text ;
				}
				else if(a>=32&&a<=55)
				{
					textBox4.Text = "X"+textBox4.Text ;
				}
				else if(a>=64&&a<=81)
				{
					textBox4.Text = "F"+textBox4.Text ;
				}
				else if(a>=96&&a<=127)
				{
					textBox4.Text = "G"+textBox4.Text ;
				}
				else if(a>=200&&a<=232)
				{
					textBox4.Text = "R"+textBox4.Text ;
				}
				else if((a>=240&&a<=241)||(a>=596&&a<=639))
				{
					textBox4.Text = "K"+textBox4.Text ;
				}
				
			}
			else
			{
				if(a<=15)
				{
					textBox4.Text = "Y"+textBox4.Text ;
				}
				else if(a>=32&&a<=55)
				{
					textBox4.Text = "X"+textBox4.Text ;
				}
				else if(a>=64&&a<=95)
				{
					textBox4.Text = "F"+textBox4.Text ;
				}
				else if(a>=96&&a<=127)
				{
					textBox4.Text = "G"+textBox4.Text ;
				}
				else if(a>=200&&a<=295)
				{
					textBox4.Text = "R"+textBox4.Text ;
				}
				else if(a>=560&&a<=735)
				{
					textBox4.Text = "K"+textBox4.Text ;
				}
			}
			
		}
		/// <summary>
		/// Same mapping as outtext, applied to textBox3.
		/// </summary>
		private void intext(int a)
		{
			if(pctype=='A' )
			{
				if(a<=15)
				{
					textBox3.Text = "Y"+textBox3.Text ;
				}
				else if(a>=32&&a<=55)
				{
					textBox3.Text = "X"+textBox3.Text ;
				}
				else if(a>=64&&a<=81)
				{
					textBox3.Text = "F"+textBox3.Text ;
				}
				else if(a>=96&&a<=127)
				{
					textBox3.Text = "G"+textBox3.Text ;
				}
				else if(a>=200&&a<=232)
				{
					textBox3.Text = "R"+textBox3.Text ;
				}
				else if((a>=240&&a<=241)||(a>=596&&a<=639))
				{
					textBox3.Text = "K"+textBox3.Text ;
				}
				
			}
			else
			{
				if(a<=15)
				{
					textBox3.Text = "Y"+textBox3.Text ;
				}
				else if(a>=32&&a<=55)
				{
					textBox3.Text = "X"+textBox3.Text ;
				}
				else if(a>=64&&a<=95)
				{
					textBox3.Text = "F"+textBox3.Text ;
				}
				else if(a>=96&&a<=127)
				{
					textBox3.Text = "G"+textBox3.Text ;
				}
				else if(a>=200&&a<=295)
				{
					textBox3.Text = "R"+textBox3.Text ;
				}
				else if(a>=560&&a<=735)
				{
					textBox3.Text = "K"+textBox3.Text ;
				}
			}
			
		}
		/// <summary>
		/// Checks the boxes in order: count, start address, data address, relative address. It
		/// stops at the first failure. Setting DialogResult to None keeps the modal form open for
		/// correction, while OK closes it.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int a,d,k;
			
			if(pctype=='A' )
			{if(IsValidNumAdress(textBox1.Text))
				{
				
			 // The digit check plus a length under five limits the count to 0 to 9999. Longer
			 // input reaches the else branch that shows resource key "31".
			 if(textBox1.Text.Length<5)
			 {
				 if(IsValidOnAdress(textBox2.Text))
				 {
					 // Padding is written back into the box before the next check, so a later
					 // failure still leaves earlier boxes padded, for example "7" becomes "0007".
					 // Padded text still passes the digit check on the next click.
					 textBox2.Text=textBox2.Text.PadLeft(4,'0');
					 if(IsValidOnAdress(textBox3.Text))
					 {
						 textBox3.Text=textBox3.Text.PadLeft(4,'0');
						 if(IsValidOutAdress(textBox4.Text))
						 {textBox4.Text=textBox4.Text.PadLeft(4,'0');
							 // After padding the text is exactly four digits, so Substring(0,4)
							 // takes all of it.
							 a=int.Parse(textBox2.Text.Substring(0,4));
							 d=int.Parse(textBox3.Text.Substring(0,4));
							 k=int.Parse(textBox4.Text.Substring(0,4));
							 // Rejects values in the gaps between the type-'A' ranges: 16-31,
							 // 56-63, 82-95, 128-199, 233-239, 242-595 and anything above 639. The
							 // start address is tested first, then the data address, then the
							 // relative address, and only the first bad one is reported.
							 if((a>15 && a<32) || (a>55 && a<64)||(a>81 && a<96)||(a>127 && a<200)||(a>232 && a<240)||(a>241 && a<596)||(a>639))
							 {if(ci.ToString()!="zh-CN") 
							  {MessageBox.Show(manager.GetString("167")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");}
							  else {MessageBox.Show("首地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!" );}
								 this.DialogResult = DialogResult.None;
							 }
							 else
								 if((d>15 && d<32) || (d>55 && d<64)||(d>81 && d<96)||(d>127 && d<200)||(d>232 && d<240)||(d>241 && d<596)||(d>639))
							 {if(ci.ToString()!="zh-CN") 
							  {MessageBox.Show(manager.GetString("168")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");}
							  else {MessageBox.Show("输入、输出数据地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!" );}
								 this.DialogResult = DialogResult.None;
							 }
							 else
								 if((k>15 && k<32) || (k>55 && k<64)||(k>81 && k<96)||(k>127 && k<200)||(k>232 && k<240)||(k>241 && k<596)||(k>639))
							 {if(ci.ToString()!="zh-CN") 
							  {MessageBox.Show(manager.GetString("169")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");}
							  else {MessageBox.Show("存放相对地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!" );}
								 this.DialogResult = DialogResult.None;
							 }
							 else if(a>=0&&a<=15)
							 {
								 // outtext and intext each change only their own box, so the
								 // prefix on textBox2 can be added after them without affecting
								 // their input.
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text = "Y"+textBox2.Text ;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=32&&a<=55)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="X"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=64&&a<=81)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="F"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=96&&a<=127)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="G"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=200&&a<=232)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="R"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if((a>=240&&a<=241)||(a>=596&&a<=639))
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="K"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							
						 }
						 else
						 {if(ci.ToString()!="zh-CN") 
						  {MessageBox.Show(manager.GetString("170"));}
						  else {MessageBox.Show("存放相对地址的地址输入错误！" );}
							 this.DialogResult = DialogResult.None;
						 }
						 }
					 else
					 {if(ci.ToString()!="zh-CN") 
					  {MessageBox.Show(manager.GetString("171"));}
					  else {MessageBox.Show("输入或输出地址输入错误！" );}
						 this.DialogResult = DialogResult.None;
					 }
					 }
				 else
				 {if(ci.ToString()!="zh-CN") 
				  {MessageBox.Show(manager.GetString("172"));}
				  else {MessageBox.Show("表首地址输入错误！" );}
					 this.DialogResult = DialogResult.None;
				 }
				 
		 }
			 else
			 {if(ci.ToString()!="zh-CN") 
			  {MessageBox.Show(manager.GetString("31"));}
			  else {MessageBox.Show("有效输入比较数0~9999" );}
				 this.DialogResult = DialogResult.None;

			 }
				}
				else
				{if(ci.ToString()!="zh-CN") 
				 {MessageBox.Show(manager.GetString("173"));}
				 else {MessageBox.Show("表中数据数目输入错误！" );}
					
		  this.DialogResult = DialogResult.None;
				}
			}
			else
			{if(IsValidNumAdress(textBox1.Text))
				{
				
			 if(textBox1.Text.Length<5)
			 {
				 if(IsValidOnAdress(textBox2.Text))
				 {
					 textBox2.Text=textBox2.Text.PadLeft(4,'0');
					 if(IsValidOnAdress(textBox3.Text))
					 {
						 textBox3.Text=textBox3.Text.PadLeft(4,'0');
						 if(IsValidOutAdress(textBox4.Text))
						 {textBox4.Text=textBox4.Text.PadLeft(4,'0');
							 a=int.Parse(textBox2.Text.Substring(0,4));
							 d=int.Parse(textBox3.Text.Substring(0,4));
							 k=int.Parse(textBox4.Text.Substring(0,4));
							 // The second range table allows 0-15, 32-55, 64-127, 200-295 and
							 // 560-735. For example, with a value of 300 this test is true, so the
							 // start-address message with those ranges is shown.
							 if((a>15 && a<32) || (a>55 && a<64)||(a>127 && a<200)||(a>295 && a<560)||(a>735))
							 {if(ci.ToString()!="zh-CN") 
							  {MessageBox.Show(manager.GetString("167")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");}
							  else {MessageBox.Show("首地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!" );}
								 this.DialogResult = DialogResult.None;
								// Returns right away, so no later check or prefixing runs once a
								// range error has been shown.
								return;
							 }
							 else
								 if((d>15 && d<32) || (d>55 && d<64)||(d>127 && d<200)||(d>295 && d<560)||(d>735))
							 {if(ci.ToString()!="zh-CN") 
							  {MessageBox.Show(manager.GetString("168")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");}
							  else {MessageBox.Show("输入、输出数据地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!" );}
								 this.DialogResult = DialogResult.None;
								 return;
							 }
							 else
								 if((k>15 && k<32) || (k>55 && k<64)||(k>127 && k<200)||(k>295 && k<560)||(k>735))
							 {if(ci.ToString()!="zh-CN") 
							  {MessageBox.Show(manager.GetString("169")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");}
							  else {MessageBox.Show("存放相对地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!" );}
								 this.DialogResult = DialogResult.None;
								 return;
							 }
							 else if(a>=0&&a<=15)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text = "Y"+textBox2.Text ;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=32&&a<=55)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="X"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=64&&a<=95)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="F"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=96&&a<=127)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="G"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=200&&a<=295)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="R"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							 else if(a>=560&&a<=735)
							 {
								 outtext(k) ;
								 intext(d) ;
								 textBox2.Text ="K"+textBox2.Text;
								 this.DialogResult = DialogResult.OK;
							 }
							
						 }
						 else
						 {if(ci.ToString()!="zh-CN") 
						  {MessageBox.Show(manager.GetString("170"));}
						  else {MessageBox.Show("存放相对地址的地址输入错误！" );}
							 this.DialogResult = DialogResult.None;
						 }
						 }
					 else
					 {if(ci.ToString()!="zh-CN") 
					  {MessageBox.Show(manager.GetString("171"));}
					  else {MessageBox.Show("输入或输出地址输入错误！" );}
						 this.DialogResult = DialogResult.None;
					 }
					 }
				 else
				 {if(ci.ToString()!="zh-CN") 
				  {MessageBox.Show(manager.GetString("172"));}
				  else {MessageBox.Show("表首地址输入错误！" );}
					 this.DialogResult = DialogResult.None;
				 }
		 }
			 else
			 {if(ci.ToString()!="zh-CN") 
			  {MessageBox.Show(manager.GetString("31"));}
			  else {MessageBox.Show("有效输入比较数0~9999" );}
				 this.DialogResult = DialogResult.None;

			 }
				}
				else
				{if(ci.ToString()!="zh-CN") 
				 {MessageBox.Show(manager.GetString("173"));}
				 else {MessageBox.Show("表中数据数目输入错误！" );}
					
		  this.DialogResult = DialogResult.None;
				}
			}
	}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
			
		}

				
	
	}
}
