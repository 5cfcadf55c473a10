using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Text.RegularExpressions;

namespace plcprogram
{
	/// <summary>
	/// Dialog for the address of a normally open contact (cell type 2). The user types the byte
	/// and bit, for example "12.3"; on OK textBox1 holds the area letter and the padded address,
	/// for example "Y0012.3", which the caller stores as the cell's addr. OffComponentDialogBox,
	/// for a normally closed contact, is the same dialog under its own caption.
	/// </summary>
	public class OnComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// 'A' selects the first range table, and any other value selects the second.
		/// </summary>
		private char pctype;

		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		private System.ComponentModel.Container components = null;

		public OnComponentDialogBox(char tempType)
		{
			// ci must be set before InitializeComponent, which applies the layout with it. Any
			// culture but zh-CN uses en-US.
			if(CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				ci=CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
			pctype=tempType;
		}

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
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(this.GetType());
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1", ci);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1", ci);
			this.textBox1.Name = "textBox1";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1", ci);
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2", ci);
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Name = "button2";
			// 
			// OnComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			resources.ApplyResources(this, "$this", ci);
			this.CancelButton = this.button2;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = this.GetType().Name;
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Zero to four digits, a dot and one bit digit 0-7: "12.3" and ".3" pass, "12.8", "X12.3"
		/// and "12" fail.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			return Regex.IsMatch(strIn, @"^[0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		/// <summary>
		/// Prefixes textBox1 with the area letter of byte a. It is called only after InArea (or
		/// MovComponentDialogBox's own check) has refused every byte outside the ranges below.
		/// </summary>
		internal static void intext(TextBox textBox1, char pctype, int a)
		{
			if(pctype=='A')
			{
				if(a<=15)
				{
					textBox1.Text="Y"+textBox1.Text;
				}
				else if(a>=32&&a<=55)
				{
					textBox1.Text="X"+textBox1.Text;
				}
				else if(a>=64&&a<=81)
				{
					textBox1.Text="F"+textBox1.Text;
				}
				else if(a>=96&&a<=127)
				{
					textBox1.Text="G"+textBox1.Text;
				}
				else if(a>=200&&a<=232)
				{
					textBox1.Text="R"+textBox1.Text;
				}
				else if((a>=240&&a<=241)||(a>=596&&a<=639))
				{
					textBox1.Text="K"+textBox1.Text;
				}
			}
			else
			{
				if(a<=15)
				{
					textBox1.Text="Y"+textBox1.Text;
				}
				else if(a>=32&&a<=55)
				{
					textBox1.Text="X"+textBox1.Text;
				}
				else if(a>=64&&a<=95)
				{
					textBox1.Text="F"+textBox1.Text;
				}
				else if(a>=96&&a<=127)
				{
					textBox1.Text="G"+textBox1.Text;
				}
				else if(a>=200&&a<=295)
				{
					textBox1.Text="R"+textBox1.Text;
				}
				else if(a>=560&&a<=735)
				{
					textBox1.Text="K"+textBox1.Text;
				}
			}
		}

		/// <summary>
		/// Refuses, with a message, a byte i outside the areas of this pctype; otherwise prefixes
		/// textBox1 with the byte's area letter. ParComponentDialogBox checks its address the same way.
		/// </summary>
		internal static bool InArea(TextBox textBox1, char pctype, int i, ResourceManager manager, CultureInfo ci)
		{
			if(pctype=='A')
			{
				if((i>15&&i<32)||(i>55&&i<64)||(i>81&&i<96)||(i>127&&i<200)||(i>232&&i<240)||(i>241&&i<596)||(i>639))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("114")+"\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
					}
					else
					{
						MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
					}
					return false;
				}
			}
			else
			{
				if((i>15&&i<32)||(i>55&&i<64)||(i>127&&i<200)||(i>295&&i<560)||(i>735))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("114")+"\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
					}
					else
					{
						MessageBox.Show("地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
					}
					return false;
				}
			}
			intext(textBox1, pctype, i);
			return true;
		}

		/// <summary>
		/// A contact may read every area. A refusal shows a message and sets DialogResult to None,
		/// which keeps the dialog open; only a valid address sets OK.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int i;
			if(IsValidAdress(textBox1.Text))
			{
				// "12.3" becomes "0012.3", so the first four characters are the byte number.
				textBox1.Text=textBox1.Text.PadLeft(6,'0');
				i=int.Parse(textBox1.Text.Substring(0,4));
				if(!InArea(textBox1, pctype, i, manager, ci))
				{
					DialogResult = DialogResult.None;
					return;
				}
				DialogResult = DialogResult.OK;
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("22"));
				}
				else
				{
					MessageBox.Show("请输入正确的地址格式!");
				}
				DialogResult = DialogResult.None;
			}
		}
	}
}
