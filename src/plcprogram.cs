/*
 * A modal dialog asks for a timer number and checks it against a range picked by the type
 * character given to its constructor; the file also declares plain data structs. The constructor
 * picks the culture first, so that InitializeComponent applies resources with it. When button1 is
 * clicked, the text is checked: a valid number sets DialogResult to OK and closes the form, while
 * bad input shows a message and sets None so the dialog stays open. Messages come from the
 * resource manager when the culture is not zh-CN, and from literal Chinese strings otherwise.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using System.Threading;
using System.Resources;
using System.Globalization;

namespace plcprogram
{
	///<summary>
	///DialogBox 的摘要说明.
	///</summary>
	public class TmrComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		/// <summary>
		/// 'A' limits the timer number to 1-18; any other character allows 1-40.
		/// </summary>
		private char pctype;

		private System.ComponentModel.Container components;
		/// <summary>
		/// Supplies the non-Chinese messages by the keys "163", "164" and "165".
		/// </summary>
		private ResourceManager manager = new ResourceManager("plcprogram.a", System.Reflection.Assembly.GetExecutingAssembly());
		private CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		public TmrComponentDialogBox(char tempType)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				// Every culture except zh-CN is replaced by en-US, so the resources and the
				// message branches see only these two names.
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
			// Must run after ci is set, because ApplyResources reads ci.
			InitializeComponent();
		 pctype=tempType;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TmrComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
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
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// TmrComponentDialogBox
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
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TmrComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.TmrComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}


        private void button2_Click(object sender, System.EventArgs e)
        {
            // button2 also carries DialogResult.Cancel, so a modal caller sees Cancel.
            this.Close();
        }


		//判断有效地址 
		private bool IsValidAdress(string strIn)
		{
			// Accepts a letter, up to four digits, a dot and one digit 0-7, e.g. "X12.3"; "X12.8"
			// fails.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		} 

		private bool IsValidNumAdress(string strIn)
		{
			// Only checks for digits, not size, so "99999999999" passes this check.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^\d+$");
		}
		//暂时没用
		private bool IsValidOnAdress(string strIn)  
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[a-zA-Z][0-9]{1,4}$");
		}
		//暂时没用
		private bool IsValidOutAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[a-zA-Z][0-9]{1,4}$");
		}

		public void button1_Click(object sender, System.EventArgs e)
		{
			if(pctype=='A') //二进制小版
			{
				if(IsValidNumAdress(textBox1.Text))
				{
					int m;
					// An overflowing number fails TryParse and becomes 0, which then falls outside
					// the range, e.g. "99999999999" gives the range message rather than an
					// exception.
					if(!System.Int32.TryParse(textBox1.Text, out m)) m=0;
               			
					if(m<=18&&m>0)
					{
						// Setting DialogResult on a modal form closes it; no DialogResult is set
						// on button1 itself.
						this.DialogResult = DialogResult.OK;
					}
					else
					{	if(ci.ToString()!="zh-CN")
					{
					MessageBox.Show(manager.GetString("163"));
					}
					else
					{
					MessageBox.Show("有效记时器号1-18");
					}
						// None keeps the dialog open so the user can correct the entry.
						this.DialogResult = DialogResult.None;
					}
					
				}
				else
				{
					if(ci.ToString()!="zh-CN")
					{
					MessageBox.Show(manager.GetString("164"));
					}
					else
					{
					MessageBox.Show("请输入正确的记时器号！");
					}
    				this.DialogResult = DialogResult.None;
				}
			}
			else  //二进制大板
			{
				if(IsValidNumAdress(textBox1.Text))
				{
					int m;
					if(!System.Int32.TryParse(textBox1.Text, out m)) m=0;
               			
					// Same flow as the 'A' branch, but with an upper bound of 40 and message key
					// "165".
					if(m<=40&&m>0)
					{
						this.DialogResult = DialogResult.OK;
					}
					else
					{	if(ci.ToString()!="zh-CN")
					{
							MessageBox.Show(manager.GetString("165"));
							}
					else
					{
					MessageBox.Show("有效记时器号1-40");
					}
						this.DialogResult = DialogResult.None;
					}
					
				}
				else
				{
					if(ci.ToString()!="zh-CN")
					{
					MessageBox.Show(manager.GetString("164"));
					}
					else
					{
					MessageBox.Show("请输入正确的记时器号！");
					}
    				this.DialogResult = DialogResult.None;
				}
			
			}	    
		}

		private void TmrComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

	}


public struct AddrDefineData
{
	public string addrD;
	public string addrN;
}//AddrDefineData
public struct CopyRegion
{
	public int BegRow;
	public int EndRow;
}//CopyRegion
public struct DetectRegion
{
	public int type;		// =1:ladderrung region	 =2rib columrregion   =3whole ladder
	public @record Start;	//diagram start position
	public @record End;	//diagram end position
}//DetectRegion             
public struct DetectRegion1
{
	public int type;		// =1:ladderrung region	 =2rib columrregion   =3whole ladder
	public @record Start;	//diagram start position
	public @record End;	//diagram end position
}//DetectRegion1
public struct DispMessage
{
	public string No;
	public string M;
}//DispMessage
public struct command
{
	public int type;
	public string str;
}//command
public struct copyData
{
	public int type;
	public int node;
	public string addr;
}//copyData
public struct ladder
{
	public int type;
	public string str;
	public int link;
}//ladder
public struct myData
{
	public int Row;
	public int Col;
	public int color;
	public int type;
	public int node;
	public string addr;
}//myData
public struct myData1
{
	public int Row;
	public int Col;
	public int color;
	public int type;
	public int node;
	public string addr;
}//myData1
/// <summary>
/// The @ prefix lets the contextual keyword record serve as a type name; the DetectRegion structs
/// use it for their start and end positions.
/// </summary>
public struct @record
{
	public int RowRegion;
	public int ColRegion;
} //record
}
