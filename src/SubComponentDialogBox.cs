/*
 * Runs a fixed modal dialog that collects three numeric addresses. Its Chinese messages call them
 * the minuend, the subtrahend and the result. When the accept button is clicked, each value is
 * format-checked, zero-padded to four digits, range-checked and then tagged with a letter prefix
 * chosen by its numeric band. The constructor's type character picks one of two band tables, and
 * the combo box decides whether the second field is range-checked and tagged or only given a
 * leading space. Each failure shows a message and sets DialogResult to None so the dialog stays
 * open; success sets OK, and the caller reads the public text boxes.
 */
namespace plcprogram
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// SubComponentDialogBox 的摘要说明
	/// </summary>
	public class SubComponentDialogBox : System.Windows.Forms.Form
	{

		/// <summary>
		/// Supplies message text for every culture except zh-CN, looked up by numeric string keys
		/// from the "plcprogram.a" resource set in the executing assembly.
		/// </summary>
		System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly()); 
		/// <summary>
		/// After the constructor this is either zh-CN or en-US. It drives both ApplyResources in
		/// InitializeComponent and the choice between resource and literal Chinese messages.
		/// </summary>
		System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The text boxes and combo box are public so the caller can read the padded, prefixed
		/// addresses after the dialog closes with OK.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// Selects the band table: 'A' uses one set of ranges, and any other character uses the
		/// wider set.
		/// </summary>
		private char pctype;
		
		public SubComponentDialogBox(char tempType)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			if(System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				// Pins every non-Chinese culture to en-US, so the resources applied in
				// InitializeComponent and the message branches see exactly two cases.
				ci =System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
		
			// Must run after ci is settled, because every ApplyResources call inside it reads ci.
			InitializeComponent();
			
			pctype=tempType;
			// Has to follow InitializeComponent, which adds the two combo items. Because the list
			// is DropDownList, setting Text selects the first item, which is the branch that
			// range-checks the second field.
			comboBox1.Text=comboBox1.Items[0].ToString();
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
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
		

		/// <summary>
		/// Builds the controls and loads their text and layout from resources in culture ci.
		/// button1 is wired as AcceptButton with no DialogResult of its own, so the dialog closes
		/// only when button1_Click sets one; button2 cancels.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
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
														resources.GetString("comboBox1.Items1", ci)});
			this.comboBox1.Name = "comboBox1";
			// 
			// SubComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SubComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SubComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void SubComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Matches one letter, up to four digits, a dot and a single digit 0–7, for example
		/// "X12.3".
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, 
				@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		/// <summary>
		/// Accepts one or more digits of any length.
		/// </summary>
		private bool IsValidNumAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, 
				@"^\d+$");
		}
		/// <summary>
		/// Accepts one to four ASCII digits only. PadLeft(4,'0') therefore always yields exactly
		/// four characters, so Substring(0,4) and int.Parse cannot fail: "37" becomes "0037" and
		/// parses as 37.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, 
				@"^[0-9]{1,4}$");
		}
		/// <summary>
		/// Same pattern as IsValidOnAdress, applied to the result field.
		/// </summary>
		private bool IsValidOutAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, 
				@"^[0-9]{1,4}$");
		}
		/// <summary>
		/// Prepends a band letter to textBox3 based on a. A value outside every band leaves the
		/// text unchanged, so callers run it only after the range check has passed.
		/// </summary>
		private void outtext(int a){
			if(pctype=='A'){
			// Under type 'A', F ends at 81, R ends at 232 and K covers 240–241 plus 596–639. For
			// example, 600 turns "0600" into "K0600".
			if(a<=15)
				textBox3.Text="Y"+textBox3.Text;
				else if(a>=32&&a<=55)
				textBox3.Text="X"+textBox3.Text;
				else if(a>=64&&a<=81)
				textBox3.Text="F"+textBox3.Text;
				else if(a>=96&&a<=127)
				textBox3.Text="G"+textBox3.Text;
				else if(a>=200&&a<=232)
				textBox3.Text="R"+textBox3.Text;
				else if((a>=240&&a<=241)||(a>=596&&a<=639))
				textBox3.Text="K"+textBox3.Text;
			}else
			{
				// The other table widens F to 64–95, R to 200–295 and K to 560–735. Here 600 is
				// still K, but 250 becomes "R0250", whereas under 'A' it would get no letter.
				if(a<=15)
					textBox3.Text="Y"+textBox3.Text;
				else if(a>=32&&a<=55)
					textBox3.Text="X"+textBox3.Text;
				else if(a>=64&&a<=95)
					textBox3.Text="F"+textBox3.Text;
				else if(a>=96&&a<=127)
					textBox3.Text="G"+textBox3.Text;
				else if(a>=200&&a<=295)
					textBox3.Text="R"+textBox3.Text;
				else if(a>=560&&a<=735)
					textBox3.Text="K"+textBox3.Text;
					
				}
		}
		/// <summary>
		/// Mirrors outtext for textBox2 with the same two band tables.
		/// </summary>
		private void intext(int a){
			if(pctype=='A'){
			if(a<=15)
				textBox2.Text="Y"+textBox2.Text;
			else if(a>=32&&a<=55)
				textBox2.Text="X"+textBox2.Text;
			else if(a>=64&&a<=81)
				textBox2.Text="F"+textBox2.Text;
			else if(a>=96&&a<=127)
				textBox2.Text="G"+textBox2.Text;
			else if(a>=200&&a<=232)
				textBox2.Text="R"+textBox2.Text;
			else if((a>=240&&a<=241)||(a>=596&&a<=639))
				textBox2.Text="K"+textBox2.Text;

			}else
			{
				if(a<=15)
					textBox2.Text="Y"+textBox2.Text;
				else if(a>=32&&a<=55)
					textBox2.Text="X"+textBox2.Text;
				else if(a>=64&&a<=95)
					textBox2.Text="F"+textBox2.Text;
				else if(a>=96&&a<=127)
					textBox2.Text="G"+textBox2.Text;
				else if(a>=200&&a<=295)
					textBox2.Text="R"+textBox2.Text;
				else if(a>=560&&a<=735)
					textBox2.Text="K"+textBox2.Text;
				
			}
		}
		/// <summary>
		/// Checks the fields in order 1, 2, 3, padding each as soon as it passes. A later failure
		/// therefore leaves earlier fields shown zero-padded but untagged. Letters are added only
		/// after every range check passes.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int x1,x2,x3;
				// The 'A' and non-'A' halves differ only in their band limits and message ranges.
				if(pctype=='A')
			{
				if(IsValidOnAdress(this.textBox1.Text))
			{
				textBox1.Text=textBox1.Text.PadLeft(4,'0');
				if(IsValidOnAdress(this.textBox2.Text))
				{
					textBox2.Text=textBox2.Text.PadLeft(4,'0');
					if(IsValidOutAdress(this.textBox3.Text))
					{
						textBox3.Text=textBox3.Text.PadLeft(4,'0');
						// Selects the first combo item, under which the second field is
						// range-checked and tagged like the others.
						if(comboBox1.Text==comboBox1.Items[0].ToString())
						{
							x1=int.Parse(textBox1.Text.Substring(0,4));
							x2=int.Parse(textBox2.Text.Substring(0,4));
							x3=int.Parse(textBox3.Text.Substring(0,4));
							
							// This is the complement of the 'A' bands. Inputs are never negative
							// and are at most 9999, so any value not caught here falls into
							// exactly one tagging branch below.
							if((x1>15&&x1<32)||(x1>55&&x1<64)||(x1>81&&x1<96)||(x1>127&&x1<200)||(x1>232&&x1<240)||(x1>241&&x1<596)||(x1>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("157")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								else
									MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
							
								// Setting None keeps the modal dialog open. The return stops the
								// later checks and tagging.
								this.DialogResult=DialogResult.None;
								return;
							}
							if((x2>15&&x2<32)||(x2>55&&x2<64)||(x2>81&&x2<96)||(x2>127&&x2<200)||(x2>232&&x2<240)||(x2>241&&x2<596)||(x2>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("158")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								else
									MessageBox.Show("减数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
							
								this.DialogResult=DialogResult.None;
								return;
							}
							if((x3>15&&x3<32)||(x3>55&&x3<64)||(x3>81&&x3<96)||(x3>127&&x3<200)||(x3>232&&x3<240)||(x3>241&&x3<596)||(x3>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("159")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								else
									MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
							
								this.DialogResult=DialogResult.None;
								return;
							}
							
				
							// Each call touches only its own box, so the order among the three
							// tagging steps does not affect the result.
							outtext(x3);
							intext(x2);
							if(x1<=15)
								textBox1.Text="Y"+textBox1.Text;
							else if(x1>=32&&x1<=55)
								textBox1.Text="X"+textBox1.Text;
							else if(x1>=64&&x1<=81)
								textBox1.Text="F"+textBox1.Text;
							else if(x1>=96&&x1<=127)
								textBox1.Text="G"+textBox1.Text;
							else if(x1>=200&&x1<=232)
								textBox1.Text="R"+textBox1.Text;
							else if((x1>=240&&x1<=241)||(x1>=596&&x1<=639))
								textBox1.Text="K"+textBox1.Text;
							// OK closes the dialog when it is shown modally.
							this.DialogResult=DialogResult.OK;
					
						}else
						{
							// Under the second combo item, textBox2 passes only the digit-format
							// check and is never range-checked.
							x1=int.Parse(textBox1.Text.Substring(0,4));
							x2=int.Parse(textBox2.Text.Substring(0,4));
							x3=int.Parse(textBox3.Text.Substring(0,4));
							if((x1>15&&x1<32)||(x1>55&&x1<64)||(x1>81&&x1<96)||(x1>127&&x1<200)||(x1>232&&x1<240)||(x1>241&&x1<596)||(x1>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("157")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								else
									MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
							
								this.DialogResult=DialogResult.None;
								return;
							}
							if((x3>15&&x3<32)||(x3>55&&x3<64)||(x3>81&&x3<96)||(x3>127&&x3<200)||(x3>232&&x3<240)||(x3>241&&x3<596)||(x3>639))
							{
								if(ci.ToString()!="zh-CN")
									MessageBox.Show(manager.GetString("159")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
								else
									MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
							
								this.DialogResult=DialogResult.None;
								return;
							}
							
							outtext(x3);
							
							// Each branch here keys on x1, not x2. Since x1 has already passed the
							// range check, one branch always matches, so textBox2 always gains a
							// leading space instead of a letter.
							if(x1<=15)
								textBox2.Text=" "+textBox2.Text;
							else if(x1>=32&&x1<=55)
								textBox2.Text=" "+textBox2.Text;
							else if(x1>=64&&x1<=81)
								textBox2.Text=" "+textBox2.Text;
							else if(x1>=96&&x1<=127)
								textBox2.Text=" "+textBox2.Text;
							else if(x1>=200&&x1<=232)
								textBox2.Text=" "+textBox2.Text;
							else if((x1>=240&&x1<=241)||(x1>=596&&x1<=639))
								textBox2.Text=" "+textBox2.Text;
							
							
							
							if(x1<=15)
								textBox1.Text="Y"+textBox1.Text;
							else if(x1>=32&&x1<=55)
								textBox1.Text="X"+textBox1.Text;
							else if(x1>=64&&x1<=81)
								textBox1.Text="F"+textBox1.Text;
							else if(x1>=96&&x1<=127)
								textBox1.Text="G"+textBox1.Text;
							else if(x1>=200&&x1<=232)
								textBox1.Text="R"+textBox1.Text;
							else if((x1>=240&&x1<=241)||(x1>=596&&x1<=639))
								textBox1.Text="K"+textBox1.Text;
							this.DialogResult=DialogResult.OK;
						}
					}else
					{
						// The format-failure branches set None without returning. Execution simply
						// reaches the end of the handler.
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("160"));
						else
							MessageBox.Show("运算结果地址输入错误！");

						this.DialogResult=DialogResult.None;
					}
				}else
				{
					if(ci.ToString()!="zh-CN")
						MessageBox.Show(manager.GetString("161"));
					else
						MessageBox.Show("减数输入错误！");
		
					this.DialogResult=DialogResult.None;
				}
			}else
			{
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("162"));
				else
					MessageBox.Show("被减数地址输入错误！");
				this.DialogResult=DialogResult.None;
			}
			}else
			{
				// Runs for any type other than 'A' and repeats the same flow with the wider bands.
				if(IsValidOnAdress(this.textBox1.Text))
				{
					textBox1.Text=textBox1.Text.PadLeft(4,'0');
					if(IsValidOnAdress(this.textBox2.Text))
					{
						textBox2.Text=textBox2.Text.PadLeft(4,'0');
						if(IsValidOutAdress(this.textBox3.Text))
						{
							textBox3.Text=textBox3.Text.PadLeft(4,'0');
							if(comboBox1.Text==comboBox1.Items[0].ToString())
							{
								x1=int.Parse(textBox1.Text.Substring(0,4));
								x2=int.Parse(textBox2.Text.Substring(0,4));
								x3=int.Parse(textBox3.Text.Substring(0,4));
							
								// This test has no 81–96 gap because F (64–95) and G (96–127)
								// adjoin. For example, 90 passes here, while under 'A' it is
								// rejected.
								if((x1>15&&x1<32)||(x1>55&&x1<64)||(x1>127&&x1<200)||(x1>295&&x1<560)||(x1>735))
								{
									if(ci.ToString()!="zh-CN")
										MessageBox.Show(manager.GetString("157")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									else
										MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
							
									this.DialogResult=DialogResult.None;
									return;
								}
								if((x2>15&&x2<32)||(x2>55&&x2<64)||(x2>127&&x2<200)||(x2>295&&x2<560)||(x2>735))
								{
									if(ci.ToString()!="zh-CN")
										MessageBox.Show(manager.GetString("158")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									else
										MessageBox.Show("减数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
							
									this.DialogResult=DialogResult.None;
									return;
								}
								if((x3>15&&x3<32)||(x3>55&&x3<64)||(x3>127&&x3<200)||(x3>295&&x3<560)||(x3>735))
								{
									if(ci.ToString()!="zh-CN")
										MessageBox.Show(manager.GetString("159")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									else
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
							
									this.DialogResult=DialogResult.None;
									return;
								}
							
				
								// The result and subtrahend fields are tagged first, then the
								// minuend field below.
								outtext(x3);
								intext(x2);
								if(x1<=15)
									textBox1.Text="Y"+textBox1.Text;
								else if(x1>=32&&x1<=55)
									textBox1.Text="X"+textBox1.Text;
								else if(x1>=64&&x1<=95)
									textBox1.Text="F"+textBox1.Text;
								else if(x1>=96&&x1<=127)
									textBox1.Text="G"+textBox1.Text;
								else if(x1>=200&&x1<=295)
									textBox1.Text="R"+textBox1.Text;
								else if(x1>=560&&x1<=735)
									textBox1.Text="K"+textBox1.Text;
				
								this.DialogResult=DialogResult.OK;
					
							}else
							{
								x1=int.Parse(textBox1.Text.Substring(0,4));
								x2=int.Parse(textBox2.Text.Substring(0,4));
								x3=int.Parse(textBox3.Text.Substring(0,4));
								// As in the 'A' half, only the first and third fields are
								// range-checked here.
								if((x1>15&&x1<32)||(x1>55&&x1<64)||(x1>127&&x1<200)||(x1>295&&x1<560)||(x1>735))
								{
									if(ci.ToString()!="zh-CN")
										MessageBox.Show(manager.GetString("157")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									else
										MessageBox.Show("被减数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
							
									this.DialogResult=DialogResult.None;
									return;
								}
								if((x3>15&&x3<32)||(x3>55&&x3<64)||(x3>127&&x3<200)||(x3>295&&x3<560)||(x3>735))
								{
									if(ci.ToString()!="zh-CN")
										MessageBox.Show(manager.GetString("159")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									else
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
							
									this.DialogResult=DialogResult.None;
									return;
								}
							
								outtext(x3);
								
								// x1 has already passed the check, so a match is guaranteed and
								// textBox2 receives a single leading space.
								if(x1<=15)
									textBox2.Text=" "+textBox2.Text;
								else if(x1>=32&&x1<=55)
									textBox2.Text=" "+textBox2.Text;
								else if(x1>=64&&x1<=95)
									textBox2.Text=" "+textBox2.Text;
								else if(x1>=96&&x1<=127)
									textBox2.Text=" "+textBox2.Text;
								else if(x1>=200&&x1<=295)
									textBox2.Text=" "+textBox2.Text;
								else if(x1>=560&&x1<=735)
									textBox2.Text=" "+textBox2.Text;
								
								
								
								if(x1<=15)
									textBox1.Text="Y"+textBox1.Text;
								else if(x1>=32&&x1<=55)
									textBox1.Text="X"+textBox1.Text;
								else if(x1>=64&&x1<=95)
									textBox1.Text="F"+textBox1.Text;
								else if(x1>=96&&x1<=127)
									textBox1.Text="G"+textBox1.Text;
								else if(x1>=200&&x1<=295)
									textBox1.Text="R"+textBox1.Text;
								else if(x1>=560&&x1<=735)
									textBox1.Text="K"+textBox1.Text;
								// Reached only after both remaining checks pass. The dialog then
								// closes with all displayed values padded.
								this.DialogResult=DialogResult.OK;
							}
						}else
						{
							if(ci.ToString()!="zh-CN")
								MessageBox.Show(manager.GetString("160"));
							else
								MessageBox.Show("运算结果地址输入错误！");

							this.DialogResult=DialogResult.None;
						}
					}else
					{
						if(ci.ToString()!="zh-CN")
							MessageBox.Show(manager.GetString("161"));
						else
							MessageBox.Show("减数输入错误！");
		
						this.DialogResult=DialogResult.None;
					}
				}else
				{
					if(ci.ToString()!="zh-CN")
						MessageBox.Show(manager.GetString("162"));
					else
						MessageBox.Show("被减数地址输入错误！");
					this.DialogResult=DialogResult.None;
				}
			}
		}
	}
}
