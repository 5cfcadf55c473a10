/*
 * A dialog that turns an element address or an instruction name into a coded search string and
 * writes it straight into a TextBox handed in by the caller. It can also add a replacement
 * address. The constructor keeps that TextBox in text and a type character in pctype; pctype 'A'
 * selects one table of address areas and any other value selects a wider one. button3 builds a
 * search code from comboBox1, textBox1 and the radio buttons. button4 reveals the replace
 * controls, after which button1 builds a longer code that also carries comboBox2 and textBox2.
 * Messages come from the resource manager unless ci is zh-CN, in which case Chinese literals are
 * shown.
 */
namespace plcprogram
{
	using System;
	using System.Threading;
	using System.Globalization;          //加上其它语言支持时引入的
	using System.Resources;
	using System.Reflection;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Text.RegularExpressions;

	public class serch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.Button button3;
		/// <summary>
		/// Looked up with numeric-string keys such as "151" for message texts, and only when ci is
		/// not zh-CN.
		/// </summary>
		private	System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread culture; the constructor leaves it zh-CN or replaces it with en-US,
		/// and both InitializeComponent's resource lookups and every language test in the handlers
		/// read it.
		/// </summary>
		private System.Globalization.CultureInfo ci=Thread.CurrentThread.CurrentCulture; //语言支持
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton3;
		public System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.Button button1;
		/// <summary>
		/// The caller's own TextBox: result codes and the cancel marker are assigned to its Text
		/// directly, so the caller sees them without reading anything from this form.
		/// </summary>
		private System.Windows.Forms.TextBox text;
		/// <summary>
		/// 'A' selects the first address-area table in button1_Click and button3_Click; every other
		/// character selects the second table.
		/// </summary>
		private char pctype;
		public System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// tx supplies the starting address and also receives every result; TempType becomes
		/// pctype.
		/// </summary>
		public serch(System.Windows.Forms.TextBox tx,char TempType)
		{
			// Every culture except exactly zh-CN, other Chinese cultures included, falls back to
			// en-US resources and messages.
			if(CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				ci =System.Globalization.CultureInfo.GetCultureInfo("en-US"); 
			}
			
			// Must come before the lines below, which read controls that InitializeComponent
			// creates and which rely on ci already being chosen.
			InitializeComponent();
			textBox1.Text=tx.Text;
			text=tx;
			pctype=TempType;
			// Starts each drop-down list on its first entry so the Items[0]..Items[4] comparisons
			// in the handlers begin from a known choice; both lists must hold at least five
			// entries or the indexing throws.
			comboBox1.Text=comboBox1.Items[0].ToString();
			comboBox2.Text=comboBox2.Items[0].ToString();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not from a finalizer; the base
			// Form then releases the controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(serch));
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.button4 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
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
            resources.GetString("comboBox1.Items3", ci),
            resources.GetString("comboBox1.Items4", ci)});
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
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
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2", ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1", ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// button3
			// 
			this.button3.AccessibleDescription = null;
			this.button3.AccessibleName = null;
			resources.ApplyResources(this.button3, "button3", ci);
			this.button3.BackgroundImage = null;
			this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button3.Font = null;
			this.button3.Name = "button3";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1", ci);
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButton2
			// 
			this.radioButton2.AccessibleDescription = null;
			this.radioButton2.AccessibleName = null;
			resources.ApplyResources(this.radioButton2, "radioButton2", ci);
			this.radioButton2.BackgroundImage = null;
			this.radioButton2.Font = null;
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AccessibleDescription = null;
			this.radioButton1.AccessibleName = null;
			resources.ApplyResources(this.radioButton1, "radioButton1", ci);
			this.radioButton1.BackgroundImage = null;
			this.radioButton1.Checked = true;
			this.radioButton1.Font = null;
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabStop = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.AccessibleDescription = null;
			this.radioButton3.AccessibleName = null;
			resources.ApplyResources(this.radioButton3, "radioButton3", ci);
			this.radioButton3.BackgroundImage = null;
			this.radioButton3.Font = null;
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// button4
			// 
			this.button4.AccessibleDescription = null;
			this.button4.AccessibleName = null;
			resources.ApplyResources(this.button4, "button4", ci);
			this.button4.BackgroundImage = null;
			this.button4.Font = null;
			this.button4.Name = "button4";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3", ci);
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// comboBox2
			// 
			this.comboBox2.AccessibleDescription = null;
			this.comboBox2.AccessibleName = null;
			resources.ApplyResources(this.comboBox2, "comboBox2", ci);
			this.comboBox2.BackgroundImage = null;
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Font = null;
			this.comboBox2.Items.AddRange(new object[] {
            resources.GetString("comboBox2.Items", ci),
            resources.GetString("comboBox2.Items1", ci),
            resources.GetString("comboBox2.Items2", ci),
            resources.GetString("comboBox2.Items3", ci),
            resources.GetString("comboBox2.Items4", ci)});
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4", ci);
			this.label4.Font = null;
			this.label4.Name = "label4";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2", ci);
			this.textBox2.BackgroundImage = null;
			this.textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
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
			// serch
			// 
			this.AcceptButton = this.button3;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "serch";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.serch_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// 正则表达式验证输入合法性
		/// </summary>
		private bool IsValidAdress(string strIn)  
		{
			// Up to four digits, a dot and one bit digit 0-7, e.g. "32.5" or ".3". The four-digit
			// limit means PadLeft(6,'0') always yields four digits, a dot and the bit, so
			// Substring(0,4) is always the word number.
			return Regex.IsMatch(strIn,@"^[0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		private bool IsValidAdress1(string strIn)  
		{
			// The same shape with one leading capital letter, e.g. "X32.5". Callers strip that
			// letter and derive a new one from the number, so the typed letter has no effect on
			// the result.
			return Regex.IsMatch(strIn,@"^[A-Z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		private bool IsValidfun(string strIn) 
		{
			// Exact, case-sensitive match against 24 instruction names; any other text, an empty
			// string included, returns false.
			if(strIn=="END1"||strIn=="END2"||strIn=="TMR"||strIn=="DEC"||strIn=="CTR"||strIn=="ROT"||strIn=="COD"||strIn=="MOVE"||strIn=="COM"||strIn=="JMP"|| strIn=="PARI"||strIn=="MWRT"||strIn=="DCNV"||strIn=="COMP"||strIn=="COIN"||strIn=="DSCH"||strIn=="XMOV"||strIn=="ADD"||strIn=="SUB"||strIn=="MUL"||strIn=="DIV"||strIn=="NUME"||strIn=="DISP"||strIn=="DISPB")
			return true;
			else
			{
				return false;
			}
		}
		


		private bool IsValidNumAdress(string strIn)  
		{
			// One or more digits and nothing else; an empty string fails.
			return Regex.IsMatch(strIn,@"^\d+$");
		}
		private bool IsValidOnAdress(string strIn)  
		{
			// One ASCII letter of either case followed by one to four digits with no bit part,
			// e.g. "x12".
			return Regex.IsMatch(strIn,@"^[a-zA-Z][0-9]{1,4}$");
		}
		private bool IsValidOutAdress(string strIn)  
		{
			// Same pattern as IsValidOnAdress, so this check cannot tell an input address from an
			// output address.
			return Regex.IsMatch(strIn,@"^[a-zA-Z][0-9]{1,4}$");
		}
		private void button5_Click(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// Subscribed to Load but empty; all setup happens in the constructor.
		/// </summary>
		private void serch_Load(object sender, System.EventArgs e)
		{
        
		}

		/// <summary>
		/// Switches the dialog into replace mode: button4 hides and disables itself, and the
		/// replacement kind and address fields appear. Nothing in this form hides them again, so
		/// replace mode lasts until the dialog closes.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			button1.Enabled=true;
			button4.Visible=false;
			button4.Enabled=false;
			label3.Visible=true;
			label3.Enabled=true;
			comboBox2.Visible=true;
			comboBox2.Enabled=true;
			label4.Visible=true;
			textBox2.Visible=true;
			button1.Visible=true;
		}

		/// <summary>
		/// Builds a replace code: search text, replacement address, a kind marker from comboBox2, a
		/// digit from comboBox1 and a radio digit. button1 has no DialogResult, so the form stays
		/// open after writing. Unlike button3, textBox1 is used exactly as typed.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// The two branches differ in their area table and in the messages the two rejected
			// combinations show.
			if(pctype=='A')
				{
					// Rejected pairs: comboBox1 items 0 or 1 with comboBox2 items 3 or 4, and
					// comboBox1 items 2 or 3 with comboBox2 items 0, 1 or 2. Each pair only shows
					// a message and writes nothing.
					if((comboBox1.Text==comboBox1.Items[0].ToString()||comboBox1.Text==comboBox1.Items[1].ToString())&&(comboBox2.Text==comboBox2.Items[3].ToString()||comboBox2.Text==comboBox2.Items[4].ToString()))
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("151"));
						}
						else
						{
							MessageBox.Show("不能替换为输出！");
						}
					}
					else if((comboBox2.Text==comboBox2.Items[1].ToString()||comboBox2.Text==comboBox2.Items[2].ToString()||comboBox2.Text==comboBox2.Items[0].ToString())&&(comboBox1.Text==comboBox1.Items[2].ToString()||comboBox1.Text==comboBox1.Items[3].ToString()))
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show("151");
						}
						else
						{
							MessageBox.Show("不能替换为触点！");
						}
					}

					else
					{
					// comboBox2 item 0 takes no replacement address (its handler disables
					// textBox2), so the code is the search text, seven spaces and "1", before the
					// digits below.
					if(comboBox2.Text==comboBox2.Items[0].ToString())
					{
						text.Text=textBox1.Text+"       1";
					}
					else if(IsValidAdress(textBox2.Text)||IsValidAdress1(textBox2.Text))
					{
						if(IsValidAdress(textBox2.Text))
						{
							// Bare address: "33.0" becomes "0033.0".
							textBox2.Text=textBox2.Text.PadLeft(6,'0');
						}
						else
						{
							// Drops the typed letter before padding: "R200.1" becomes "0200.1".
							textBox2.Text=textBox2.Text.Substring(1,textBox2.Text.Length-1).PadLeft(6,'0');
						}
						// The word number decides the area letter: 0-15 get "Y"; a higher value
						// must lie in one of the areas below or the click is refused.
						int bitnum=int.Parse(textBox2.Text.Substring(0,4));
						if(bitnum>15)
						{
						// A table: X 32-55, F 64-81, G 96-127, R 200-232, K 240-241 and 596-639;
						// 16-31 and every gap fall to the message.
						if((bitnum>=32)&&(bitnum<=55))
						{
							textBox2.Text="X"+textBox2.Text;
						}
						else if((bitnum>=64)&&(bitnum<=81))
						{
							textBox2.Text="F"+textBox2.Text;
						}
						else if((bitnum>=96)&&(bitnum<=127))
						{
							textBox2.Text="G"+textBox2.Text;
						}
						else if((bitnum>=200)&&(bitnum<=232))
						{
							textBox2.Text="R"+textBox2.Text;
						}
						else if(((bitnum>=240)&&(bitnum<=241))||((bitnum>=596)&&(bitnum<=639)))
						{
							textBox2.Text="K"+textBox2.Text;
						}
						else
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("119")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
							}
							else
							{
								MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
							}
							// Returns before anything is written, but textBox2 keeps its padded
							// form.
							return;
						}
						}
						else
							textBox2.Text="Y"+textBox2.Text;
						// Tested only after textBox2 has been normalized and lettered, so an empty
						// search address still leaves textBox2 rewritten.
						if(textBox1.Text=="")
						{
							if(ci.ToString()!="zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(manager.GetString("152"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("请选择被替换的元件类型及输入地址！");
							}
							return;
						}

						// comboBox2 items 1 to 4 add two to five '1's. Example: textBox1
						// "X0032.5", textBox2 "33.0" with item 1 gives "X0032.5X0033.011".
						if(comboBox2.Text==comboBox2.Items[1].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"11";
						}
						if(comboBox2.Text==comboBox2.Items[2].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"111";
						}
						if(comboBox2.Text==comboBox2.Items[3].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"1111";
						}
						if(comboBox2.Text==comboBox2.Items[4].ToString())
						{
							text.Text=textBox1.Text+textBox2.Text+"11111";
						}
					}
					
					

						else
						{
							if(ci.ToString()!="zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(manager.GetString("153"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("请输入正确的元件地址");
							}
							return;
						}
						// Continues the code built above: comboBox1 items 0-3 add digits 2-5 and
						// item 4 adds none. The radio buttons share groupBox1, so one digit 6-8
						// follows. Continuing the example with item 0 and radioButton1 gives
						// "X0032.5X0033.01126".
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{
							text.Text=text.Text+"2";
						}
						if(comboBox1.Text==comboBox1.Items[1].ToString())
						{
							text.Text=text.Text+"3";
						}
						if(comboBox1.Text==comboBox1.Items[2].ToString())
						{
							text.Text=text.Text+"4";
						}
						if(comboBox1.Text==comboBox1.Items[3].ToString())
						{
							text.Text=text.Text+"5";
						}
						if(radioButton1.Checked)
						{
							text.Text=text.Text+"6";
						}
						if(radioButton2.Checked)
						{
							text.Text=text.Text+"7";
						}
						if(radioButton3.Checked)
						{
							text.Text=text.Text+"8";
						}

					}

				}
				else
				{
					
						// Same flow as the 'A' branch, but both rejected pairs show the same
						// message.
						if((comboBox1.Text==comboBox1.Items[0].ToString()||comboBox1.Text==comboBox1.Items[1].ToString())&&(comboBox2.Text==comboBox2.Items[3].ToString()||comboBox2.Text==comboBox2.Items[4].ToString()))
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("151"));
							}
							else
							{
								MessageBox.Show("不能替换为输出！");
							}
						}
						else if((comboBox2.Text==comboBox2.Items[1].ToString()||comboBox2.Text==comboBox2.Items[2].ToString()||comboBox2.Text==comboBox2.Items[0].ToString())&&(comboBox1.Text==comboBox1.Items[2].ToString()||comboBox1.Text==comboBox1.Items[3].ToString()))
						{
							if(ci.ToString()!="zh-CN")
							{
								MessageBox.Show(manager.GetString("151"));
							}
							else
							{
								MessageBox.Show("不能替换为输出！");
							}
						}

						else
						{
							if(comboBox2.Text==comboBox2.Items[0].ToString())
						{
							text.Text=textBox1.Text+"       1";
						}
						else if(IsValidAdress(textBox2.Text)||IsValidAdress1(textBox2.Text))
						{
							if(IsValidAdress(textBox2.Text))
							{
								textBox2.Text=textBox2.Text.PadLeft(6,'0');
							}
							else
							{
								textBox2.Text=textBox2.Text.Substring(1,textBox2.Text.Length-1).PadLeft(6,'0');
							}
							// Second table: X 32-55, F 64-95, G 96-127, R 200-295, K 560-735;
							// there is no 240-241 area here.
							int bitnum=int.Parse(textBox2.Text.Substring(0,4));
							if(bitnum>15)
							{
								if((bitnum>=32)&&(bitnum<=55))
								{
									textBox2.Text="X"+textBox2.Text;
								}
								else if((bitnum>=64)&&(bitnum<=95))
								{
									textBox2.Text="F"+textBox2.Text;
								}
								else if((bitnum>=96)&&(bitnum<=127))
								{
									textBox2.Text="G"+textBox2.Text;
								}
								else if((bitnum>=200)&&(bitnum<=295))
								{
									textBox2.Text="R"+textBox2.Text;
								}
								else if((bitnum>=560)&&(bitnum<=735))
								{
									textBox2.Text="K"+textBox2.Text;
								}
								else
								{
									if(ci.ToString()!="zh-CN")
									{
										MessageBox.Show(manager.GetString("119")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									// Returns before writing, with textBox2 left padded.
									return;
								}
							}
							else
								textBox2.Text="Y"+textBox2.Text;
							// As in the 'A' branch, tested after textBox2 has been rewritten.
							if(textBox1.Text=="")
							{
								if(ci.ToString()!="zh-CN")
								{
									System.Windows.Forms.MessageBox.Show(manager.GetString("152"));
								}
								else
								{
									System.Windows.Forms.MessageBox.Show("请选择被替换的元件类型及输入地址！");
								}
								return;
							}

							// Two to five '1's for comboBox2 items 1-4, as in the 'A' branch.
							if(comboBox2.Text==comboBox2.Items[1].ToString())
							{
								text.Text=textBox1.Text+textBox2.Text+"11";
							}
							if(comboBox2.Text==comboBox2.Items[2].ToString())
							{
								text.Text=textBox1.Text+textBox2.Text+"111";
							}
							if(comboBox2.Text==comboBox2.Items[3].ToString())
							{
								text.Text=textBox1.Text+textBox2.Text+"1111";
							}
							if(comboBox2.Text==comboBox2.Items[4].ToString())
							{
								text.Text=textBox1.Text+textBox2.Text+"11111";
							}
						}
					
						else
						{
							if(ci.ToString()!="zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(manager.GetString("153"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("请输入正确的元件地址");
							}
							return;
						}
						// Kind digit 2-5, then radio digit 6-8, appended to the code written
						// above.
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{
							text.Text=text.Text+"2";
						}
						if(comboBox1.Text==comboBox1.Items[1].ToString())
						{
							text.Text=text.Text+"3";
						}
						if(comboBox1.Text==comboBox1.Items[2].ToString())
						{
							text.Text=text.Text+"4";
						}
						if(comboBox1.Text==comboBox1.Items[3].ToString())
						{
							text.Text=text.Text+"5";
						}
						if(radioButton1.Checked)
						{
							text.Text=text.Text+"6";
						}
						if(radioButton2.Checked)
						{
							text.Text=text.Text+"7";
						}
						if(radioButton3.Checked)
						{
							text.Text=text.Text+"8";
						}

					}
				}
		}

		/// <summary>
		/// Builds the search text and writes it into the caller's text box. Enter runs this button
		/// because it is the AcceptButton. Its DialogResult is OK, so a dialog shown with
		/// ShowDialog closes after the handler whether or not text was written, except when an
		/// address in no area keeps it open.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			// Items 0-3 take an element address and item 4 takes an instruction name; in both
			// cases the written code ends with the radio digit.
			if(pctype=='A')
			{

				if(comboBox1.Text==comboBox1.Items[0].ToString()||comboBox1.Text==comboBox1.Items[1].ToString()||comboBox1.Text==comboBox1.Items[2].ToString()||comboBox1.Text==comboBox1.Items[3].ToString())
				{
					// On a bad address only a message is shown. DialogResult stays OK, so the
					// dialog closes and the caller's box keeps the text it had.
					if(IsValidAdress(textBox1.Text)||IsValidAdress1(textBox1.Text))
					{
						if(IsValidAdress(textBox1.Text))
						{
							textBox1.Text=textBox1.Text.PadLeft(6,'0');
						}
						else
						{
							textBox1.Text=textBox1.Text.Substring(1,textBox1.Text.Length-1).PadLeft(6,'0');
						}
						// Example: "33.4" pads to "0033.4", bitnum is 33 and the X area applies,
						// giving "X0033.4"; with comboBox1 item 1 and radioButton2 the code
						// becomes "X0033.437".
						int bitnum=int.Parse(textBox1.Text.Substring(0,4));
						// A table as in button1_Click; 16-31 and every number outside the listed
						// areas fall to the message branch.
						if(bitnum>15)
						{
							if((bitnum>=32)&&(bitnum<=55))
							{
								textBox1.Text="X"+textBox1.Text;
							}
							else if((bitnum>=64)&&(bitnum<=81))
							{
								textBox1.Text="F"+textBox1.Text;
							}
							else if((bitnum>=96)&&(bitnum<=127))
							{
								textBox1.Text="G"+textBox1.Text;
							}
							else if((bitnum>=200)&&(bitnum<=232))
							{
								textBox1.Text="R"+textBox1.Text;
							}
							else if(((bitnum>=240)&&(bitnum<=241))||((bitnum>=596)&&(bitnum<=639)))
							{
								textBox1.Text="K"+textBox1.Text;
							}
							else
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("119")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								else
								{
									MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								}
								// Cancels the OK that button3's DialogResult had already set, so
								// the form stays open for correction; textBox1 keeps its padded
								// text.
								this.DialogResult=System.Windows.Forms.DialogResult.None;
								return;
							}
						}
						else
							textBox1.Text="Y"+textBox1.Text;
						// Exactly one of these four tests can hold; each one replaces text.Text
						// with the normalized address and a digit rather than appending.
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{
							text.Text=textBox1.Text+"2";
						}
						if(comboBox1.Text==comboBox1.Items[1].ToString())
						{
							text.Text=textBox1.Text+"3";
						}
						if(comboBox1.Text==comboBox1.Items[2].ToString())
						{
							text.Text=textBox1.Text+"4";
						}
						if(comboBox1.Text==comboBox1.Items[3].ToString())
						{
							text.Text=textBox1.Text+"5";
						}
						if(radioButton1.Checked)
						{
							text.Text=text.Text+"6";
						}
						if(radioButton2.Checked)
						{
							text.Text=text.Text+"7";
						}
						if(radioButton3.Checked)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(manager.GetString("153"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("请输入正确的元件地址");
						}
					}
						
						
				}
				// Separate from the block above, but a drop-down list has one selection, so only
				// one of the two blocks runs.
				if(comboBox1.Text==comboBox1.Items[4].ToString())
				{
					// Function codes are the instruction name plus the radio digit only: "TMR"
					// with radioButton3 gives "TMR8".
					if(IsValidfun(textBox1.Text))
					{
						if(textBox1.Text=="END1")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="END2")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="TMR")
						{
							text.Text="TMR";
						}
						if(textBox1.Text=="DEC")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="CTR")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="ROT")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COD")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="MOVE")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COM")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="JMP")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="PARI")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="MWRT")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DCNV")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COMP")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COIN")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DSCH")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="XMOV")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="ADD")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="SUB")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="MUL")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DIV")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="NUME")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DISP")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DISPB")
						{
							text.Text=textBox1.Text;
						}
						if(radioButton1.Checked)
						{
							text.Text=text.Text+"6";
						}
						if(radioButton2.Checked)
						{
							text.Text=text.Text+"7";
						}
						if(radioButton3.Checked)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
						// Unknown name: only a message; the dialog still closes with OK and the
						// caller's box is unchanged.
						if(ci.ToString()!="zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(manager.GetString("154"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("请输入正确的功能指令！");
						}
					}






				}
			}
			else
			{

				// Second table: X 32-55, F 64-95, G 96-127, R 200-295, K 560-735; every other
				// value above 15 is refused.
				if(comboBox1.Text==comboBox1.Items[0].ToString()||comboBox1.Text==comboBox1.Items[1].ToString()||comboBox1.Text==comboBox1.Items[2].ToString()||comboBox1.Text==comboBox1.Items[3].ToString())
				{
					if(IsValidAdress(textBox1.Text)||IsValidAdress1(textBox1.Text))
					{
						if(IsValidAdress(textBox1.Text))
						{
							textBox1.Text=textBox1.Text.PadLeft(6,'0');
						}
						else
						{
							textBox1.Text=textBox1.Text.Substring(1,textBox1.Text.Length-1).PadLeft(6,'0');
						}
						int bitnum=int.Parse(textBox1.Text.Substring(0,4));
						if(bitnum>15)
						{
							if((bitnum>=32)&&(bitnum<=55))
							{
								textBox1.Text="X"+textBox1.Text;
							}
							else if((bitnum>=64)&&(bitnum<=95))
							{
								textBox1.Text="F"+textBox1.Text;
							}
							else if((bitnum>=96)&&(bitnum<=127))
							{
								textBox1.Text="G"+textBox1.Text;
							}
							else if((bitnum>=200)&&(bitnum<=295))
							{
								textBox1.Text="R"+textBox1.Text;
							}
							else if((bitnum>=560)&&(bitnum<=735))
							{
								textBox1.Text="K"+textBox1.Text;
							}
							else
							{
								if(ci.ToString()!="zh-CN")
								{
									MessageBox.Show(manager.GetString("119")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								else
								{
									MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
								}
								// Keeps the form open after an out-of-area address, as in the 'A'
								// branch.
								this.DialogResult=System.Windows.Forms.DialogResult.None;
								return;
							}
						}
						else
							textBox1.Text="Y"+textBox1.Text;
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{
							text.Text=textBox1.Text+"2";
						}
						if(comboBox1.Text==comboBox1.Items[1].ToString())
						{
							text.Text=textBox1.Text+"3";
						}
						if(comboBox1.Text==comboBox1.Items[2].ToString())
						{
							text.Text=textBox1.Text+"4";
						}
						if(comboBox1.Text==comboBox1.Items[3].ToString())
						{
							text.Text=textBox1.Text+"5";
						}
						if(radioButton1.Checked)
						{
							text.Text=text.Text+"6";
						}
						if(radioButton2.Checked)
						{
							text.Text=text.Text+"7";
						}
						if(radioButton3.Checked)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
						if(ci.ToString()!="zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(manager.GetString("153"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("请输入正确的元件地址");
						}
					}
						
						
				}
				// Instruction-name path, identical to the 'A' branch.
				if(comboBox1.Text==comboBox1.Items[4].ToString())
				{
					if(IsValidfun(textBox1.Text))
					{
						if(textBox1.Text=="END1")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="END2")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="TMR")
						{
							text.Text="TMR";
						}
						if(textBox1.Text=="DEC")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="CTR")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="ROT")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COD")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="MOVE")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COM")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="JMP")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="PARI")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="MWRT")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DCNV")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COMP")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="COIN")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DSCH")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="XMOV")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="ADD")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="SUB")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="MUL")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DIV")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="NUME")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DISP")
						{
							text.Text=textBox1.Text;
						}
						if(textBox1.Text=="DISPB")
						{
							text.Text=textBox1.Text;
						}
						if(radioButton1.Checked)
						{
							text.Text=text.Text+"6";
						}
						if(radioButton2.Checked)
						{
							text.Text=text.Text+"7";
						}
						if(radioButton3.Checked)
						{
							text.Text=text.Text+"8";
						}
					}
					else
					{
						// Message only; DialogResult stays OK, so the dialog closes and nothing is
						// written.
						if(ci.ToString()!="zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(manager.GetString("154"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("请输入正确的功能指令！");
						}
					}






				}
				else
				{


				}
			}
		}

		/// <summary>
		/// Runs for the Cancel button and, through CancelButton, for Esc. It replaces the caller's
		/// text with a fixed marker before closing, so that text is no longer what it was on entry.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			text.Text="serch windows closed!";
			this.Close();
		}

		/// <summary>
		/// Item 4 switches textBox1 to instruction-name entry: button4 is disabled, the label
		/// changes and textBox1 is cleared so a leftover address is not checked as a name. The
		/// other items restore address entry but keep textBox1's text.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBox1.Text==comboBox1.Items[4].ToString())
			{
				button4.Enabled=false;
				if(ci.ToString()!="zh-CN")
				{
					label2.Text=manager.GetString("155");
				}//功能指令名
				else
				{
					label2.Text="功能指令名";
				}
				textBox1.Text="";
			}
			else
			{
				button4.Enabled=true;
				if(ci.ToString()!="zh-CN")
				{
					label2.Text=manager.GetString("156");
				}//元件地址
				else
				{
					label2.Text="元件地址";
				}
			}
			if(comboBox1.Text==comboBox1.Items[0].ToString())
			{
				comboBox1.Text=comboBox1.Items[0].ToString();
			}
			if(comboBox1.Text==comboBox1.Items[1].ToString())
			{
				comboBox1.Text=comboBox1.Items[1].ToString();
			}
			if(comboBox1.Text==comboBox1.Items[2].ToString())
			{
				comboBox1.Text=comboBox1.Items[2].ToString();
			}
			if(comboBox1.Text==comboBox1.Items[3].ToString())
			{
				comboBox1.Text=comboBox1.Items[3].ToString();
			}
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
        
		}

		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
        
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Items 1-4 need a replacement address and enable textBox2 and its label; item 0 disables
		/// them, in line with button1_Click, which ignores textBox2 for item 0.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBox2.Text==comboBox2.Items[1].ToString()||comboBox2.Text==comboBox2.Items[2].ToString()||comboBox2.Text==comboBox2.Items[3].ToString()||comboBox2.Text==comboBox2.Items[4].ToString())
			{
				textBox2.Enabled=true;
				label4.Enabled=true;
			}
			else
			{
				textBox2.Enabled=false;
				label4.Enabled=false;
			}
			if(comboBox2.Text==comboBox2.Items[1].ToString())
			{
				comboBox2.Text=comboBox2.Items[1].ToString();
			}
			if(comboBox2.Text==comboBox2.Items[2].ToString())
			{
				comboBox2.Text=comboBox2.Items[2].ToString();
			}
			if(comboBox2.Text==comboBox2.Items[3].ToString())
			{
				comboBox2.Text=comboBox2.Items[3].ToString();
			}
			if(comboBox2.Text==comboBox2.Items[4].ToString())
			{
				comboBox2.Text=comboBox2.Items[4].ToString();
			}
			if(comboBox2.Text==comboBox2.Items[0].ToString())
			{
				comboBox2.Text=comboBox2.Items[0].ToString();
			}

		}

		/// <summary>
		/// textBox2 is not checked while the user types; it is checked only in button1_Click.
		/// </summary>
		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void label4_Click(object sender, System.EventArgs e)
		{

		}

	}
}
