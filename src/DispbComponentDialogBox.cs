/*
 * Modal dialog that edits sixteen text entries, one per bit address from base.0 to (base+1).7,
 * where the base is the number chosen in comboBox1. The caller's arrays are kept by reference, so
 * what the dialog saves into s and s1 is visible to the caller. When the status flag is true, Load
 * fills the list with blank entries. Changing the selection rebuilds the list through
 * MessageCount1. OK is refused while a filled entry follows an empty one.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace plcprogram
{
	/// <summary>
	/// Dispb指令参数设置.改
	/// </summary>
	public class DispbComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;

		public MultiLineListBox3 multiLineListBox1;
		public System.Windows.Forms.ComboBox comboBox1;

		private bool Dispbstatus;
		public string[] s = new string[16];
		public string[,] s1 = new string[4,16];

		private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a", System.Reflection.Assembly.GetExecutingAssembly());
		private System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DispbComponentDialogBox(string[] temp,string[,] temp1,bool tempdispbstatus)
		{
			// Any culture other than zh-CN falls back to en-US, and InitializeComponent applies
			// resources through ci, so this must run before it.
			if( System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN" )
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The arrays are assigned, not copied: later writes to s and s1 change the caller's
			// arrays.
			s = temp;
			s1 = temp1;
			Dispbstatus = tempdispbstatus;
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

		#region Windows 窗体设计器生成的代码

		/// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispbComponentDialogBox));
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.multiLineListBox1 = new plcprogram.MultiLineListBox3();
			this.SuspendLayout();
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
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2", ci);
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4", ci);
			this.label4.Font = null;
			this.label4.Name = "label4";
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
														   resources.GetString("comboBox1.Items3", ci)});
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Text = this.comboBox1.Items[0].ToString();
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// multiLineListBox1
			// 
			this.multiLineListBox1.AccessibleDescription = null;
			this.multiLineListBox1.AccessibleName = null;
			resources.ApplyResources(this.multiLineListBox1, "multiLineListBox1", ci);
			this.multiLineListBox1.BackgroundImage = null;
			this.multiLineListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.multiLineListBox1.Name = "multiLineListBox1";
			this.multiLineListBox1.SelectedIndexChanged += new System.EventHandler(this.multiLineListBox1_SelectedIndexChanged);
			// 
			// DispbComponentDialogBox
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this", ci);
			this.BackgroundImage = null;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.multiLineListBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DispbComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DispbComponentDialogBox_Load);
			this.MouseEnter += new System.EventHandler(this.DispbComponentDialogBox_MouseEnter);
			this.ResumeLayout(false);
		}

		#endregion

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Close runs first, then DialogResult is set to Cancel, matching the button's own
			// DialogResult and the form's CancelButton.
			this.Close();
			this.DialogResult = DialogResult.Cancel;
		}
		///////////////////地址合法性验证
		private bool IsValidAdress(string strIn)
		{
			// A letter, up to four digits, a dot and one bit digit 0-7: "R12.7" passes, while
			// "R12.8" or "12.3" fail.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$" );//bit
		}

		private bool IsValidNumAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$" );
		}


        private bool IsValidOnAdress(string strIn)
		{
            // One to four decimal digits, so "0" and "9999" pass but "" and "10000" fail.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		private bool IsValidOutAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		private void outtext(int a)
		{
			// The prefix letter depends on the range a falls in, e.g. a=40 gives "X" plus the
			// text; values in the gaps, such as 20 or 300, leave the text unchanged.
			if(a <= 15)
			{
				this.comboBox1.Text = "Y"+this.comboBox1.Text;
			}
			else if(a >= 32 && a <= 55)
			{
				this.comboBox1.Text = "X"+this.comboBox1.Text;
			}
			else if(a >= 64 && a <= 95)
			{
				this.comboBox1.Text = "F"+this.comboBox1.Text;
			}
			else if(a >= 96 && a <= 127)
			{
				this.comboBox1.Text = "G"+this.comboBox1.Text;
			}
			else if(a >= 200 && a <= 295)
			{
				this.comboBox1.Text = "R"+this.comboBox1.Text;
			}
			else if(a >= 560 && a <= 735)
			{
				this.comboBox1.Text = "K"+this.comboBox1.Text;
			}


		}


		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void multiLineListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			bool DispbBlanktatus = false;
			int Dispbblank = 0;
			if(multiLineListBox1.message_Show)
			{
				if(ci.ToString() != "zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(this.manager.GetString("9"),this.manager.GetString("10"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("报警号无效!有效范围:1000~2999!","提示");
				}
			}
			else
			{

				// For a three-digit base each item starts with a six-character prefix such as
				// "280.0 ", so Remove(0,6) leaves the user's text. The loop compares entries 0-14
				// with their successors, keeps the last index of an empty entry followed by a
				// filled one, and needs at least sixteen items.
				for(int i=0;i<15;i++)
				{
					string Dispbstring = multiLineListBox1.Items[i+1].ToString().Remove(0,6);

					if(multiLineListBox1.Items[i].ToString().Remove(0,6) == ""
						&& multiLineListBox1.Items[i+1].ToString().Remove(0,6) != "")
					{
						DispbBlanktatus = true;
						Dispbblank = i;
					}
				}

				if(DispbBlanktatus)
				{
					// Substring(0,5) gives the address part of the empty entry, e.g. "280.3".
					System.Windows.Forms.MessageBox.Show(multiLineListBox1.Items[Dispbblank].ToString().Substring(0,5)+"不能为空!","提示");
				}
				else
				{
					this.DialogResult = DialogResult.OK;
				}

			}
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void DispbComponentDialogBox_Load(object sender, System.EventArgs e)
		{
			// With the flag false the list stays empty until the selection changes.
			if(this.Dispbstatus)
			{
				this.MessageCount();
			}
		
		}

		private void textBox3_TextChanged(object sender, System.EventArgs e)
		{
			this.multiLineListBox1.Items.Clear();
			this.MessageCount();
		}

		private void MessageCount()
		{
			for(int i=0;i<=1;i++)
			{
				for(int j=0;j<=7;j++)
				{
					// i is added to the parsed base before any string joins, so base "280" gives
					// "280.0 " to "280.7 " and then "281.0 " to "281.7 ". Non-numeric text makes
					// int.Parse throw.
					this.multiLineListBox1.Items.Add(int.Parse(this.comboBox1.Text) + i+"."+j + " ");
				}
			}
		}

		private void MessageCount1()
		{
			int a = 0;
			int b=0;

			// Picks the row of s1 for the base; any other text keeps row 0.
			switch(this.comboBox1.Text)
			{
				case "280":
					b = 0;
					break;
				case "284":
					b = 1;
					break;
				case "288":
					b = 2;
					break;
				case "292":
					b = 3;
					break;				
			}

			for(int i=0;i<=1;i++)
			{
				for(int j=0;j<=7;j++)
				{
					// Each new item reuses the text of s[a] after its six-character prefix, so
					// s[a] must have at least six characters. The built string goes into s1[b,a],
					// with a counting 0 to 15 across both loops.
					this.multiLineListBox1.Items.Add(int.Parse(this.comboBox1.Text) + i+"."+j + " "+this.s[a].ToString().Remove(0,6));
					this.s1[b,a] = this.multiLineListBox1.Items[a].ToString();
					a = a + 1;
				}
			}
		}
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The current items are copied into s before clearing, so MessageCount1 attaches their
			// texts to the new base. With an empty list it reads whatever s already holds.
			if(this.multiLineListBox1.Items.Count != 0)
			{
				for(int i=0;i<16;i++)
				{
					this.s[i] = this.multiLineListBox1.Items[i].ToString();
				}

				this.multiLineListBox1.Items.Clear();
			}
			this.MessageCount1();
		}

		private void DispbComponentDialogBox_MouseEnter(object sender, System.EventArgs e)
		{
		}
	}
}
