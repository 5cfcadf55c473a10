/*
 * Two modal WinForms dialogs read a PLC operand from text boxes, check it against address ranges
 * that depend on the machine type, and rewrite it with a one-letter prefix. A plain holder class
 * for eight strings follows them. Each dialog's constructor picks a culture and then builds the
 * controls with resources for that culture. The confirm handler validates the input and sets the
 * form's DialogResult: OK closes the dialog with the prefixed text left in the public text box,
 * and None keeps it open after a message box. Messages come from the resource manager for
 * non-Chinese cultures and from literal Chinese text for zh-CN.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;

namespace plcprogram{	
	/// <summary>
	/// Dialog with two inputs: textBox1 takes a numeric constant and textBox2 takes the result
	/// address, which button1_Click rewrites to a prefixed form such as "X0033".
	/// </summary>
	public class NumeComponentDialogBox : Form	{
		public System.Windows.Forms.TextBox textBox1;//操作结果起始地址
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2; //常数
		private System.Windows.Forms.Button button1;//确定
		private System.Windows.Forms.Button button2;//返回
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Only 'A' is tested in button1_Click; any other value uses the second range table.
		/// </summary>
		private char pctype;//当前PC程序的类型（123不同机型）

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Looks up the non-Chinese message texts by their numeric keys, such as "116" or "117".
		/// </summary>
		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		/// <summary>
		/// Stays the thread culture only when that is zh-CN; otherwise the constructor replaces it
		/// with en-US. It drives both the resource lookup and every message branch.
		/// </summary>
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;

		/// <summary>
		/// The culture is chosen before InitializeComponent because ApplyResources reads ci;
		/// setting it afterwards would leave the controls in the default resource set.
		/// </summary>
		public NumeComponentDialogBox(char tempType)		{
			if (CultureInfo.CurrentCulture.Name != "zh-CN")			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
			pctype = tempType;
		}

		protected override void Dispose( bool disposing ){
			if( disposing ){if (components != null){
					components.Dispose();}}
			base.Dispose(disposing);
		}

		/// <summary>
		/// button1 is the AcceptButton, so Enter runs button1_Click. button2 carries
		/// DialogResult.Cancel and is the CancelButton, so it and Esc close the dialog with no
		/// handler. ControlBox is false, so these are the only ways to close the form.
		/// </summary>
		private void InitializeComponent()		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumeComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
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
			// NumeComponentDialogBox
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
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NumeComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.NumeComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void NumeComponentDialogBox_Load(object sender, EventArgs e)		{
 
		}

		/// <summary>
		/// Matches a letter, up to four digits, a dot and one digit 0-7, e.g. "X12.3"; a missing
		/// dot or a final digit of 8 fails.
		/// </summary>
		private bool IsValidAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$"))
				return true;
			else
				return false;
		}

		/// <summary>
		/// True for one or more digits only; empty text fails, and length is not limited here.
		/// </summary>
		private bool IsValidNumAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^\d+$"))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Exactly one to four ASCII digits, so the later int.Parse cannot overflow or fail.
		/// </summary>
		private bool IsValidOnAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^[0-9]{1,4}$"))
				return true;
			else
				return false;
		}
		private bool IsValidOutAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^[0-9]{1,4}$"))
				return true;
			else
				return false;
		}
        
		/// <summary>
		/// Checks run in this order: constant format, constant length, address format, then address
		/// range. The first failure shows its message and sets DialogResult to None, which keeps
		/// the modal form open for another try.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)		{
			if(pctype == 'A')			{
				if(IsValidNumAdress(this.textBox1.Text)){
					// IsValidNumAdress accepts any length, so this caps the constant at four
					// digits, e.g. "12345" is rejected.
					if(this.textBox1.Text.Length <5){
						if(IsValidOutAdress(this.textBox2.Text)){
							// Pads to four digits so that the stored text always carries four
							// digits after the prefix, e.g. "7" becomes "0007" and then "Y0007".
							this.textBox2.Text=this.textBox2.Text.PadLeft(4,'0');
							// After padding the text is exactly four digits long, so
							// Substring(0,4) takes the whole value.
							int temp1 = int.Parse(this.textBox2.Text.Substring(0,4));
							// Rejects the gaps between the accepted ranges for type 'A'. Each
							// remaining value falls into exactly one branch below, so the handler
							// always ends with either None or OK. For example, 20 lies in 16-31
							// and is rejected.
							if(temp1>15 && temp1<32 || temp1>55 && temp1<64 || temp1>81 && temp1<96 || temp1>127 && temp1<200 ||temp1>232 && temp1<240 ||temp1>241 && temp1<596 ||temp1 >639){
								if(ci.ToString()!="zh-CN")								{
									MessageBox.Show(manager.GetString("116")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("操作结果地址范围"+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								this.DialogResult= DialogResult.None;
								return;
							}
							else if(temp1<=15){
								// 0-15 becomes Y; e.g. "3" is stored as "Y0003" and the dialog
								// closes with OK.
								this.textBox2.Text="Y"+this.textBox2.Text;
								this.DialogResult= DialogResult.OK;
								return;
							}
							else if(temp1>=32 && temp1<=55){
								this.textBox2.Text="X"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;
							}
							else if(temp1>=64 && temp1<=81){
								this.textBox2.Text = "F"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;
							}
							else if(temp1>=96 && temp1<=127){
								this.textBox2.Text = "G"+this.textBox2.Text;
								this.DialogResult  = DialogResult.OK;
								return;
							}
							else if(temp1>=200 && temp1<=232){
								this.textBox2.Text = "R"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;
							}
							else if((temp1>=240 && temp1<=241)	|| (temp1>=596 && temp1<=639)){
								this.textBox2.Text = "K"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;							}
						}
						else{
							if(ci.ToString()!="zh-CN")							{
								MessageBox.Show(manager.GetString("117"));
							}
							else
							{
								MessageBox.Show("操作结果地址输入错误！");
							}
							this.DialogResult= DialogResult.None;
							return;
						}
					}
					else {
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
						this.DialogResult= DialogResult.None;
						return;
					}
				}
				else	{
					if(ci.ToString()!="zh-CN")					{
						MessageBox.Show(manager.GetString("118"));
					}
					else
					{
						MessageBox.Show("常数输入错误！");
					}
					this.DialogResult= DialogResult.None;
					return;
				}
			}
			else			{								
				// Same flow as type 'A', but with a different range table. Here F covers 64-95,
				// with no gap before G, and R and K cover wider spans.
				if(IsValidNumAdress(this.textBox1.Text))				        {
					if(this.textBox1.Text.Length<5	){
						if(IsValidOutAdress(this.textBox2.Text))						{
							this.textBox2.Text=this.textBox2.Text.PadLeft(4,'0');

							int temp2 = int.Parse(this.textBox2.Text.Substring(0,4));
							// Rejected gaps for non-'A' types are 16-31, 56-63, 128-199, 296-559
							// and above 735. For example, 300 is rejected, while 295 becomes
							// "R0295".
							if(temp2>15 && temp2<32 || temp2>55 && temp2<64 || temp2>127 && temp2<200 || temp2>295 && temp2<560 ||temp2>735){
								if(ci.ToString()!="zh-CN")								{
									MessageBox.Show(manager.GetString("116")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									MessageBox.Show("操作结果地址范围"+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								this.DialogResult= DialogResult.None;
								return;
							}
							else if(temp2<=15){
								this.textBox2.Text="Y"+this.textBox2.Text;
								this.DialogResult= DialogResult.OK;
								return;
							}
							else if(temp2>=32 && temp2<=55){
								this.textBox2.Text="X"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;
							}
							else if(temp2>=64 && temp2<=95){
								this.textBox2.Text = "F"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;
							}
							else if(temp2>=96 && temp2<=127){
								this.textBox2.Text = "G"+this.textBox2.Text;
								this.DialogResult  = DialogResult.OK;
								return;
							}
							else if(temp2>=200 && temp2<=295){
								this.textBox2.Text = "R"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;
							}
							else if(temp2>=560 && temp2<=735){
								this.textBox2.Text = "K"+this.textBox2.Text;
								this.DialogResult = DialogResult.OK;
								return;
							}
						}
						else{
							if(ci.ToString()!="zh-CN")							{
								MessageBox.Show(manager.GetString("117"));
							}
							else
							{
								MessageBox.Show("操作结果地址输入错误！");
							}
							this.DialogResult= DialogResult.None;
							return;
						}
					}
					else {
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("31"));
						}
						else
						{
							MessageBox.Show("有效输入0~9999，请重新输入！");
						}
						this.DialogResult= DialogResult.None;
						return;
					}
				}
				else	{
					if(ci.ToString()!="zh-CN")					{
						MessageBox.Show(manager.GetString("118"));
					}
					else
					{
						MessageBox.Show("常数输入错误！");
					}
					this.DialogResult= DialogResult.None;
					return;
				}
				
			}
		}
	}
    /// <summary>
    /// Single-field version of the same check: textBox1 holds an address that is validated and
    /// rewritten in place, with no constant.
    /// </summary>
    public class MwrtComponentDialogBox : Form	
    { 
        public System.Windows.Forms.TextBox textBox1;	//地址
        private System.Windows.Forms.Button button1;		//确定
        private System.Windows.Forms.Button button2;		//返回
        private System.Windows.Forms.Label label1;
        private char pctype;		//当前机型号
        private System.ComponentModel.Container components = null;
        private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
        private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// As in the other dialog, ci must be set before InitializeComponent so that the resources
        /// load in the chosen culture.
        /// </summary>
        public MwrtComponentDialogBox(char tempType)
        {
            if (CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = CultureInfo.GetCultureInfo("en-US");
            }
            InitializeComponent();
            pctype = tempType;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MwrtComponentDialogBox));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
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
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1", ci);
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // MwrtComponentDialogBox
            // 
            this.AcceptButton = this.button1;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", ci);
            this.BackgroundImage = null;
            this.CancelButton = this.button2;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MwrtComponentDialogBox";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MwrtComponentDialogBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void MwrtComponentDialogBox_Load(object sender, EventArgs e)		{
 
		}

		/// <summary>
		/// Same patterns as the other dialog's validators: letter, digits, dot, octal digit; any
		/// digit string; and one to four digits.
		/// </summary>
		private bool IsValidAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$"))
				return true;
			else
				return false;
		}

		private bool IsValidNumAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^\d+$"))
				return true;
			else
				return false;
		}
		private bool IsValidOnAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^[0-9]{1,4}$"))
				return true;
			else
				return false;
		}
		private bool IsValidOutAdress(string strIn) {
			if(Regex.IsMatch(strIn, @"^[0-9]{1,4}$"))
				return true;
			else
				return false;
		}
        
        /// <summary>
        /// Format failure shows message key "115" and a range failure shows key "114". Both set
        /// DialogResult to None, so the form stays open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)		{
            if (pctype == 'A')
            {
                if (IsValidOnAdress(this.textBox1.Text))
                {
                    // Padding then Substring(0,4) works because IsValidOnAdress has already
                    // limited the text to one to four digits. For example, "50" becomes "0050",
                    // maps to X and ends as "X0050".
                    this.textBox1.Text = this.textBox1.Text.PadLeft(4, '0');
                    int temp1 = int.Parse(this.textBox1.Text.Substring(0, 4));
                    // Uses the same type 'A' gaps as NumeComponentDialogBox, so a value such as 90
                    // (inside 82-95) is refused here as well.
                    if (temp1 > 15 && temp1 < 32 || temp1 > 55 && temp1 < 64 || temp1 > 81 && temp1 < 96 || temp1 > 127 && temp1 < 200 || temp1 > 232 && temp1 < 240 || temp1 > 241 && temp1 < 596 || temp1 > 639)
                    {
						if (ci.ToString() != "zh-CN")						{
							MessageBox.Show(manager.GetString("114") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}
						else
						{
							MessageBox.Show("地址范围" + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
                    else if (temp1 <= 15)
                    {
                        this.textBox1.Text = "Y" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp1 >= 32 && temp1 <= 55)
                    {
                        this.textBox1.Text = "X" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp1 >= 64 && temp1 <= 81)
                    {
                        this.textBox1.Text = "F" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp1 >= 96 && temp1 <= 127)
                    {
                        this.textBox1.Text = "G" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp1 >= 200 && temp1 <= 232)
                    {
                        this.textBox1.Text = "R" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if ((temp1 >= 240 && temp1 <= 241) || (temp1 >= 596 && temp1 <= 639))
                    {
                        this.textBox1.Text = "K" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                }
                else
                {
					if (ci.ToString() != "zh-CN")					{
						MessageBox.Show(manager.GetString("115"));
					}
					else
					{
						MessageBox.Show("输入地址错误!");
					}
					this.DialogResult= DialogResult.None;
					return;
				}
			}
            else
            {
                if (IsValidOnAdress(this.textBox1.Text))
                {
                    this.textBox1.Text = this.textBox1.Text.PadLeft(4, '0');
                    int temp2 = int.Parse(this.textBox1.Text.Substring(0, 4));
                    // Uses the same non-'A' table as the other dialog. For example, 80 passes as
                    // "F0080", while 80 under type 'A' would be rejected.
                    if (temp2 > 15 && temp2 < 32 || temp2 > 55 && temp2 < 64 || temp2 > 127 && temp2 < 200 || temp2 > 295 && temp2 < 560 || temp2 > 735)
                    {
						if (ci.ToString() != "zh-CN")						{
							MessageBox.Show(manager.GetString("114") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
						}
						else
						{
							MessageBox.Show("地址范围" + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
						}
						this.DialogResult = DialogResult.None;
						return;
					}
                    else if (temp2 <= 15)
                    {
                        this.textBox1.Text = "Y" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp2 >= 32 && temp2 <= 55)
                    {
                        this.textBox1.Text = "X" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp2 >= 64 && temp2 <= 95)
                    {
                        this.textBox1.Text = "F" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp2 >= 96 && temp2 <= 127)
                    {
                        this.textBox1.Text = "G" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp2 >= 200 && temp2 <= 295)
                    {
                        this.textBox1.Text = "R" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (temp2 >= 560 && temp2 <= 735)
                    {
                        this.textBox1.Text = "K" + this.textBox1.Text;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                }
                else
                {
					if (ci.ToString() != "zh-CN")					{
						MessageBox.Show(manager.GetString("115"));
					}
					else
					{
						MessageBox.Show("输入地址错误!");
					}
					this.DialogResult= DialogResult.None;
					return;
				}

			}
		}
    
    }
    /// <summary>
    /// Plain container for eight string slots with public get/set and no validation. Every slot
    /// starts as null until it is assigned.
    /// </summary>
    public class ClassAddressTable
    {
        private string c0;//X0X20X40.... D、M、S.. Y0Y、、、、
        private string c1;//Y0M.. X1B... Y1M..M..
        private string c2;//Y0Y1.. X2B... Y2
        private string c3;//Y0Y1Y2.. X3B... Y3
        private string c4;//K1Y0 X40..D SM...
        private string c5;//SM F.. Y
        private string c6;
        /// <summary>
        /// Per the field comment, c7 holds what the address type denotes; the other slots hold
        /// address-form strings as listed beside them.
        /// </summary>
        private string c7;//地址类型表示的意思
        public string C0
        {
            get
            {
                return c0;
            }
            set
            {
                this.c0 = value;
            }
        }
        public string C1
        {
            get
            {
                return c1;
            }
            set
            {
                this.c1 = value;
            }
        }
        public string C2
        {
            get
            {
                return c2;
            }
            set
            {
                this.c2 = value;
            }
        }
        public string C3
        {
            get
            {
                return c3;
            }
            set
            {
                this.c3 = value;
            }
        }
        public string C4
        {
            get
            {
                return c4;
            }
            set
            {
                this.c4 = value;
            }
        }
        public string C5
        {
            get
            {
                return c5;
            }
            set
            {
                this.c5 = value;
            }
        }
        public string C6
        {
            get
            {
                return c6;
            }
            set
            {
                this.c6 = value;
            }
        }
        public string C7
        {
            get
            {
                return c7;
            }
            set
            {
                this.c7 = value;
            }
        }
        /// <summary>
        /// Leaves every field null; callers fill the slots through the properties.
        /// </summary>
        public ClassAddressTable()
        {
        }
    }
}
