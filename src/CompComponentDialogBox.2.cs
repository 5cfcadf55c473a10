/*
 * Modal dialog that collects two four-digit numbers and checks them against one of two address
 * range tables, chosen by the type character given to the constructor. When OK is clicked, the
 * click handler checks each entry's digit format and pads it with zeros to four digits. It then
 * checks the number against the table and, if the number is accepted, puts its area letter (Y, X,
 * F, G, R or K) in front of it; outtext does this for the second entry. The combo box decides
 * whether the first entry is such an address or a constant marked with a leading space. Any
 * rejection shows a message and sets DialogResult to None, so the form stays open. Messages come
 * from the resource manager unless ci is zh-CN, in which case built-in Chinese text is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace plcprogram
{
	public class CompComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Public, like textBox2 and comboBox1, so code outside the form can read the formatted
		/// results after OK, e.g. "Y0005" or " 0005".
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Item 0 means the first entry is an address checked against the range table; the other
		/// item means it is a constant that only gets a leading space.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBox1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the non-Chinese message texts for keys "17" to "21".
		/// </summary>
		private ResourceManager manager=new ResourceManager("plcprogram.a",Assembly.GetExecutingAssembly());
		/// <summary>
		/// Passed to every ApplyResources and GetString call and compared with "zh-CN" to choose
		/// the message language; the constructor replaces it with en-US unless the current culture
		/// is zh-CN.
		/// </summary>
		CultureInfo ci=Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// 'A' selects the table 0-15, 32-55, 64-81, 96-127, 200-232, 240-241, 596-639; any other
		/// value selects 0-15, 32-55, 64-95, 96-127, 200-295, 560-735.
		/// </summary>
		private char pctype=new char();
		public CompComponentDialogBox(char tempType)
		{
			// Must run before InitializeComponent, which reads ci when it applies resources.
			if(CultureInfo.CurrentCulture.Name!="zh-CN"){ci=CultureInfo.GetCultureInfo("en-US");}



			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			pctype=tempType	;
			// Opens the dialog in address mode; it relies on InitializeComponent having filled
			// Items, or index 0 would throw.
			comboBox1.Text=comboBox1.Items[0].ToString();	
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
    
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{   
			ComponentResourceManager resources=new ComponentResourceManager(typeof(CompComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1",ci);
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1",ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2",ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2",ci);
			this.textBox2.BackgroundImage = null;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1",ci);
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.AccessibleDescription = null;
			this.button2.AccessibleName = null;
			resources.ApplyResources(this.button2, "button2",ci);
			this.button2.BackgroundImage = null;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = null;
			this.button2.Name = "button2";
			// 
			// comboBox1
			// 
			this.comboBox1.AccessibleDescription = null;
			this.comboBox1.AccessibleName = null;
			resources.ApplyResources(this.comboBox1, "comboBox1",ci);
			this.comboBox1.BackgroundImage = null;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = null;
			this.comboBox1.Items.AddRange(new object[] {
															resources.GetString("comboBox1.Items",ci),
															resources.GetString("comboBox1.Items1",ci)});
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// CompComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this,"$this",ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CompComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void CompComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Accepts a letter, up to four digits, a dot and one digit 0-7, e.g. "X12.3"; "X.3" also
		/// matches because the digits are optional.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		/// <summary>
		/// True for one or more decimal digits, with no length limit.
		/// </summary>
		private bool IsValidNumAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^\d+$");
		}
		
		/// <summary>
		/// Accepts 1 to 4 digits, so PadLeft(4,'0') turns e.g. "5" into "0005" before
		/// Substring(0,4) is parsed.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Same pattern as IsValidOnAdress.
		/// </summary>
		private bool IsValidOutAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Puts the area letter for value a in front of textBox2, using the same table that pctype
		/// selects in button1_Click; a value outside every range leaves the text unchanged, which
		/// the earlier range checks rule out.
		/// </summary>
		void outtext(int a)
		{
			if(pctype=='A')
			{
			if(a>=0&&a<=15) {textBox2.Text= 'Y'+textBox2.Text;}	
			else	if(a>=32&&a<=55)	{textBox2.Text= 'X'+textBox2.Text;}	
			else	if(a>=64&&a<=81)	{textBox2.Text= 'F'+textBox2.Text;}	
			else	if(a>=96&&a<=127)	{textBox2.Text= 'G'+textBox2.Text;}	
			else	if(a>=200&&a<=232)	{textBox2.Text= 'R'+textBox2.Text;}	
			else	if(a>=240&&a<=241||a>=596&&a<=639)	{textBox2.Text= 'K'+textBox2.Text;}	
			}
		else
		{
			// Here F spans 64-95, R 200-295 and K 560-735; e.g. 80 gives "F0080" in this table but
			// is rejected in the 'A' table.
			if(a>=0&&a<=15) {textBox2.Text= 'Y'+textBox2.Text;}	
			else	if(a>=32&&a<=55)	{textBox2.Text= 'X'+textBox2.Text;}	
			else	if(a>=64&&a<=95)	{textBox2.Text= 'F'+textBox2.Text;}	
			else	if(a>=96&&a<=127)	{textBox2.Text= 'G'+textBox2.Text;}	
			else	if(a>=200&&a<=295)	{textBox2.Text= 'R'+textBox2.Text;}	
			else	if(a>=560&&a<=735)	{textBox2.Text= 'K'+textBox2.Text;}	
		}
		}

		/// <summary>
		/// Checks in a fixed order: textBox1 format, textBox2 format, then ranges. Each failure
		/// shows one message, sets DialogResult to None and returns; success sets OK, which closes
		/// the modal form. The padding is written back before later checks, so a rejected entry
		/// stays padded with zeros, and that still passes the format check on retry.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{		
			if(pctype=='A')
			{   if(IsValidOnAdress(textBox1.Text))
				{
				textBox1.Text=textBox1.Text.PadLeft(4,'0');
				if(IsValidOnAdress(textBox2.Text))
				{
				textBox2.Text=textBox2.Text.PadLeft(4,'0');
				if(comboBox1.Text==comboBox1.Items[0].ToString())
				{
					int a=int.Parse(textBox1.Text.Substring(0,4));
					int b=int.Parse(textBox2.Text.Substring(0,4));		
					
					// Rejects the gaps between the 'A' areas; since the text has at most four
					// digits, a is 0-9999, and each value that passes falls in exactly one letter
					// range below.
					if ((a >15 && a<32)|| 
					(a >55 && a<64) || 
					(a >81 && a<96)||
					(a >127 && a<200)||
					(a >232 && a<240)||
					(a >241 && a<596) ||
					a>639 )
					{
						if (ci.ToString() != "zh-CN") 
						{
							MessageBox.Show(manager.GetString("17")+
								"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}
						else
						{		
							MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}				
						// None keeps the modal form open so the user can correct the entry.
						this.DialogResult=DialogResult.None;
						return;
					}
					if ((b >15 && b<32)|| 
						(b>55 && b<64) || 
						(b >81 && b<96)||
						(b >127 && b<200)||
						(b >232 && b<240)||
						(b >241 && b<596) ||
						b >639  )
					{
						if (ci.ToString() != "zh-CN") 
						{
							MessageBox.Show(manager.GetString("18")+
								"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");		
						}
						else
						{		
							MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");		
						}
						this.DialogResult=DialogResult.None;
						return;
					}
					// Example: a=5, b=600 gives textBox1 "Y0005" and textBox2 "K0600".
					if(a>=0&&a<=15) {outtext(b);textBox1.Text= 'Y'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
					else	if(a>=32&&a<=55)	{outtext(b);textBox1.Text= 'X'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
					else	if(a>=64&&a<=81)	{outtext(b);textBox1.Text= 'F'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
					else	if(a>=96&&a<=127)	{outtext(b);textBox1.Text= 'G'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
					else	if(a>=200&&a<=232)	{outtext(b);textBox1.Text= 'R'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
					else	if(a>=240&&a<=241||a>=596&&a<=639)	{outtext(b);textBox1.Text= 'K'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
				}	
				else
				{
					// Constant mode: a is parsed but not range-checked; only the second entry must
					// be an address.
					int a=int.Parse(textBox1.Text.Substring(0,4));
					int b=int.Parse(textBox2.Text.Substring(0,4));
								
					if ((b >15 && b<32)|| 
						(b >55 && b<64) || 
						(b >81 && b<96)||
						(b >127 && b<200)||
						(b >232 && b<240)||
						(b >241 && b<596) ||
						b >639  )
					{
						if (ci.ToString() != "zh-CN") 
						{
							MessageBox.Show(manager.GetString("18")+
								"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}
						else
						{		
							MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
						}
						this.DialogResult=DialogResult.None;
						return;
					}
					// The leading space marks textBox1 as a constant, e.g. " 0123", in place of an
					// area letter.
					outtext(b);textBox1.Text=' '+textBox1.Text;this.DialogResult=DialogResult.OK;return;
				}
				}
				else
				{
					// Reached when textBox2 is not 1-4 digits; textBox1 has already been padded.
					if (ci.ToString() != "zh-CN") 
					{
						MessageBox.Show(manager.GetString("19"));
					}
					else
					{		
						MessageBox.Show("参考数输入错误！");
					}
					this.DialogResult=DialogResult.None;
					return;	
				}
				}
				else
				{
					// textBox1 failed its format check; the message key is "20" in address mode
					// and "21" in constant mode.
					if(comboBox1.Text==comboBox1.Items[0].ToString())
					{
						if (ci.ToString() != "zh-CN") 
						{
							MessageBox.Show(manager.GetString("20"));
						}
						else
						{		
							MessageBox.Show("参考数地址格式输入错误！");
						}
						this.DialogResult=DialogResult.None;
						return;		
					}
					else
					{
						if (ci.ToString() != "zh-CN") 
						{
							MessageBox.Show(manager.GetString("21"));
						}
						else
						{		
							MessageBox.Show("常数格式输入错误！");	
						}
						this.DialogResult=DialogResult.None;
						return;	
					}
				}	
				}
			else
			{
				// Same flow as the 'A' branch, using the second range table.
				if(IsValidOnAdress(textBox1.Text))
				{
				textBox1.Text=textBox1.Text.PadLeft(4,'0');
				if(IsValidOnAdress(textBox2.Text))
				{
					textBox2.Text=textBox2.Text.PadLeft(4,'0');
					if(comboBox1.Text==comboBox1.Items[0].ToString())
					{
						int a=int.Parse(textBox1.Text.Substring(0,4));
						int b=int.Parse(textBox2.Text.Substring(0,4));	
			
						// There is no gap between 64 and 127 here, because F runs to 95 and G
						// starts at 96.
						if ((a >15 && a<32)|| 
							(a >55 && a<64) || 
							(a >127 && a<200)||
							(a >295 && a<560) ||
							a >735 )
						{
							if (ci.ToString() != "zh-CN") 
							{
								MessageBox.Show(manager.GetString("17")+	
									"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
							}
							else
							{		
								MessageBox.Show("参考数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
							}				
							this.DialogResult=DialogResult.None;
							return;
						}
						if (
							(b >15 && b<32)|| 
							(b >55 && b<64) || 
							(b >127 && b<200)||
							(b >295 && b<560) ||
							b >735 )
						{
							if (ci.ToString() != "zh-CN") 
							{
								MessageBox.Show(manager.GetString("18")+
									"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");	
							}
							else
							{		
								MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");	
							}
							this.DialogResult=DialogResult.None;
							return;
						}
						if(a>=0&&a<=15) {outtext(b);textBox1.Text= 'Y'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
						else	if(a>=32&&a<=55)	{outtext(b);textBox1.Text= 'X'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
						else	if(a>=64&&a<=95)	{outtext(b);textBox1.Text= 'F'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}
						else	if(a>=96&&a<=127)	{outtext(b);textBox1.Text= 'G'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
						else	if(a>=200&&a<=295)	{outtext(b);textBox1.Text= 'R'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}	
						else	if(a>=560&&a<=735)	{outtext(b);textBox1.Text= 'K'+textBox1.Text;this.DialogResult=DialogResult.OK;return;}				
				
					}	
					else
					{
						// As in the 'A' branch, a is parsed but only b is range-checked.
						int a=int.Parse(textBox1.Text.Substring(0,4));
						int b=int.Parse(textBox2.Text.Substring(0,4));

						if (
							(b >15 && b<32)|| 
							(b >55 && b<64) || 
							(b >127 && b<200)||
							(b >295 && b<560) ||
							b >735 )
						{
							if (ci.ToString() != "zh-CN") 
							{
								MessageBox.Show(manager.GetString("18")+
									"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");	
							}
							else
							{		
								MessageBox.Show("被比较数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");	
							}
							this.DialogResult=DialogResult.None;
							return;
						}
						outtext(b);textBox1.Text=' '+textBox1.Text;this.DialogResult=DialogResult.OK;return;
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN") 
					{
						MessageBox.Show(manager.GetString("19"));
					}
					else
					{		
						MessageBox.Show("参考数输入错误！");
					}
					this.DialogResult=DialogResult.None;
					return;	
				}
				}
				else
				{
					if(comboBox1.Text==comboBox1.Items[0].ToString())
					{
						if (ci.ToString() != "zh-CN") 
						{
							MessageBox.Show(manager.GetString("20"));
						}
						else
						{		
							MessageBox.Show("参考数地址格式输入错误！");
						}
						this.DialogResult=DialogResult.None;
						return;		
					}
					else
					{
						if (ci.ToString() != "zh-CN") 
						{
							MessageBox.Show(manager.GetString("21"));
						}
						else
						{		
							MessageBox.Show("常数格式输入错误！");	
						}
						this.DialogResult=DialogResult.None;
						return;	
					}
				}	
			}	 
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
