/*
 * Shows a modal dialog for entering an output address, prefilled from a caller's text box, and on
 * accept turns it into a prefixed form that the caller reads back from the public textBox1. The
 * constructor settles the culture before building controls, so resources and messages come out in
 * Chinese for zh-CN and in English otherwise. Accepting checks the format, pads the entry to six
 * characters, reads its first four as a number and picks a letter prefix by range. The ranges
 * depend on the type character passed in. On success the caller's text box is cleared and the
 * dialog closes with OK; on bad input a message is shown and DialogResult None keeps it open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Drawing.Imaging;
 
namespace plcprogram
{
	/// <summary>
	/// Summary description for OutComponentDialogBox.
	/// </summary>
	public class OutComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Looks up the English messages by the string keys 22, 119 and 120 in the resource set
		/// plcprogram.a of this assembly.
		/// </summary>
		private System.Resources.ResourceManager manager					// TO MANAGE THE USE OF EXTERNAL RESOURCE FILES; NEEDS 'using System.Resources' AND 'using System.Reflection'
			= new ResourceManager
			("plcprogram.a", Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread culture; the constructor narrows it so that ci.ToString() is either
		/// zh-CN or en-US, which is what every message branch below tests.
		/// </summary>
		private System.Globalization.CultureInfo ci			// WE NEED THIS FOR THE CULTURE WHEN WORKING WITH STRINGS
			= System.Threading.Thread.CurrentThread.CurrentCulture;

		/// <summary>
		/// Caller's text box, kept so the accept handler can clear it once an address is accepted.
		/// </summary>
		private System.Windows.Forms.TextBox text;
		/// <summary>
		/// Type character from the caller; 'A' selects one set of address ranges, and any other
		/// value selects the second set.
		/// </summary>
		private char pctype;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The culture must be settled before InitializeComponent, because every ApplyResources
		/// call there passes ci.
		/// </summary>
		public OutComponentDialogBox(System.Windows.Forms.TextBox tx,char tempType)
		{
			if(System.Globalization.CultureInfo.CurrentCulture.Name!="zh-CN"){
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			textBox1.Text=tx.Text;
			text=tx;
			pctype=tempType;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutComponentDialogBox));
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
			// OutComponentDialogBox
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
			this.Name = "OutComponentDialogBox";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The cancel button closes the dialog through its DialogResult of Cancel, so this handler
		/// needs no body.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Up to four digits, a dot, then exactly one digit from 0 to 7, e.g. 12.3 or .5 pass,
		/// while 12.8 and 12345.1 fail.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{0,4}?(\.)[0-7]{1,1}$"); 
		}
        
		private bool IsValidNumAdress(string strIn)
		{
			// One or more digits only, with no sign or dot.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$"); 
		}
		/// <summary>
		/// One ASCII letter followed by one to four digits, e.g. X12.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
            
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{1,4}$"); 
		}
		/// <summary>
		/// Same pattern as IsValidOnAdress.
		/// </summary>
		private bool IsValidOutAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{1,4}$"); 
		}
		
		/// <summary>
		/// Runs on the accept button or Enter, since button1 is the AcceptButton and has no
		/// DialogResult of its own; the form's DialogResult set here decides the outcome, with OK
		/// closing the dialog and None keeping it open for another try.
		/// </summary>
		private void button1_Click_1(object sender, System.EventArgs e)
		{
			int iValue; 
			// Both branches follow the same steps; they differ only in the R and K ranges and in
			// the range list shown on error.
			if(pctype=='A'){
                              
				if(IsValidAdress(textBox1.Text))
				{
                            
					// Padding makes the number part exactly four characters before the dot: 7.2
					// becomes 0007.2 and Substring(0,4) parses as 7, while .5 becomes 0000.5 and
					// parses as 0.
					textBox1.Text=textBox1.Text.PadLeft(6,'0');
					iValue=int.Parse(textBox1.Text.Substring(0,4));
					// Ranges are tested in order, and a value between them, e.g. 50, falls through
					// to the range error.
					if(iValue <=15)
					{
						// Prefixing yields a seven-character address such as Y0007.2.
						textBox1.Text="Y"+textBox1.Text;
						// Seven characters plus sixteen zeros make this string 23 characters long.
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							// Drops the prefix again so a No answer leaves the unprefixed form in
							// the box; an OK answer adds it back below.
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="Y"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								// None keeps this dialog open so the address can be entered again.
								this.DialogResult=DialogResult.None;
							}

						}else{
							// Clearing the caller's box and setting OK closes the dialog; the
							// caller then reads the prefixed address from textBox1.
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
					}
					else if((iValue>=96)&&(iValue<=127))      
					{
						textBox1.Text="G"+textBox1.Text;
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="G"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								this.DialogResult=DialogResult.None;
							}
						}else{
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
                            
					}
					else if((iValue>=200)&&(iValue<=232))
					{
                            
						textBox1.Text="R"+textBox1.Text;
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="R"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								this.DialogResult=DialogResult.None;
							}
						}else{
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
                            
					}
					else if(((iValue>=240)&&(iValue<=241))||((iValue>=596)&&(iValue<=639)))
					{
                            
						textBox1.Text="K"+textBox1.Text;
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="K"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								this.DialogResult=DialogResult.None;
							}
						}else{
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
                            
					}
					else{
		                        if(ci.ToString()!="zh-CN"){
							// Appends the accepted type A ranges after the localized heading.
							MessageBox.Show(manager.GetString ("119") + "\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!");
						}else{
		 					MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!");
						}
						// None keeps the dialog open with the padded, unprefixed entry still in
						// textBox1.
						this.DialogResult=DialogResult.None;
					}
                    
				}
				else
				{
		                        // Format failure: textBox1 has not been changed yet, so the user
		                        // can correct the entry as typed.
		                        if(ci.ToString()!="zh-CN"){
						MessageBox.Show(manager.GetString ("22"));
					}else{
						MessageBox.Show("请输入正确的地址格式!");
					}
					this.DialogResult=DialogResult.None;
				}
			}else{
				if(IsValidAdress(textBox1.Text))
				{
                             
                           
					// Same padding and parsing as in the type A branch, e.g. 3.1 becomes 0003.1
					// and parses as 3.
					textBox1.Text=textBox1.Text.PadLeft(6,'0');
					iValue=int.Parse(textBox1.Text.Substring(0,4));
					if(iValue <=15)
					{
						textBox1.Text="Y"+textBox1.Text;
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="Y"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								this.DialogResult=DialogResult.None;
							}
						}else{
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
                                
					}
					else if((iValue>=96)&&(iValue<=127))      
					{
						textBox1.Text="G"+textBox1.Text;
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="G"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								this.DialogResult=DialogResult.None;
							}
						}else{
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
                                
					}
					else if((iValue>=200)&&(iValue<=295))
					{
                            
						textBox1.Text="R"+textBox1.Text;
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="R"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								this.DialogResult=DialogResult.None;
							}
						}else{
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
                            
					}
					else if((iValue>=560)&&(iValue<=735))
					{
                            
						textBox1.Text="K"+textBox1.Text;
						text.Text=textBox1.Text+"0000000000000000";
						if((text.Text.Length>0)&&(text.Text.Length<23)){
							textBox1.Text=textBox1.Text.Substring(1,6);
							MegBox d=new MegBox();
							if(ci.ToString()!="zh-CN"){
		                                        d.label1.Text=manager.GetString("120");
							}else{
								d.label1.Text="有相同输出地址在"+text.Text+"行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							d.ShowDialog();
							if(d.DialogResult==DialogResult.OK)
							{
								textBox1.Text="K"+textBox1.Text;
								text.Text="";
								this.DialogResult=DialogResult.OK;
							}else{
								this.DialogResult=DialogResult.None;
							}
						}else{
							text.Text="";
							this.DialogResult=DialogResult.OK;
						}
                            
					}
					else{
                                        if(ci.ToString()!="zh-CN"){
							// Appends the ranges that apply to types other than A.
							MessageBox.Show(manager.GetString ("119") + "\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!");
						}else{
		 					MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!");
						}
						this.DialogResult=DialogResult.None;

					}
				}
				else
				{
		                        if(ci.ToString()!="zh-CN"){
						MessageBox.Show(manager.GetString ("22"));
					}else{
						MessageBox.Show("请输入正确的地址格式!");
					}
					this.DialogResult=DialogResult.None;
				}
			}
		}
	}
}
