/*
 * Prompts for an output address made of up to four digits, a dot and a bit digit 0-7. It checks
 * the address's format and numeric range, and on acceptance leaves it in the public textBox1 with
 * a one-letter prefix chosen by range. The constructor copies in the caller's TextBox text and
 * keeps a reference to that TextBox, which the confirm handler writes to and clears. The type
 * character passed in selects one of two range tables: 'A', or any other value. Culture is
 * resolved before layout, so resources and messages are either built-in Chinese text or strings
 * looked up from a resource set.
 */
namespace plcprogram
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using System.Reflection;
	using System.Globalization;
	using System.Threading;
	using System.Text.RegularExpressions;

	public class OutComponentDialogBox : Form
	{
		private GroupBox groupBox1;

		public TextBox textBox1;

		private Button button1;

		private Button button2;

		private PictureBox pictureBox1;

		/// <summary>
		/// The caller's TextBox passed to the constructor; button1_Click_1 writes into it and sets
		/// it to an empty string whenever the dialog is accepted.
		/// </summary>
		private TextBox text;

		/// <summary>
		/// Selects the range table. 'A' allows 0-15, 96-127, 200-232, 240-241 and 596-639; any
		/// other value allows 0-15, 96-127, 200-295 and 560-735.
		/// </summary>
		private char pctype;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Supplies messages by numeric string keys whenever the culture is not zh-CN.
		/// </summary>
		ResourceManager manager = new ResourceManager("plcprogram.a", System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread culture; the constructor replaces anything other than zh-CN with
		/// en-US, so later checks see only those two names.
		/// </summary>
		CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

		public OutComponentDialogBox(TextBox tx, char tempType)
		{
			// Must run before InitializeComponent, because every ApplyResources call there reads
			// ci to choose localized layout and text.
			if (CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
			// The entry starts with the caller's current text, and the caller's TextBox is kept so
			// results can be written back to it.
			this.textBox1.Text = tx.Text;
			this.text = tx;
			this.pctype = tempType;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes, positions and captions come from this form's resources through ApplyResources
		/// with ci rather than from literal values. button1 is wired to button1_Click_1, and
		/// button2 closes the dialog with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager reManager = new ComponentResourceManager(typeof(OutComponentDialogBox));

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
			reManager.ApplyResources(this.groupBox1, "groupBox1", ci);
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
			reManager.ApplyResources(this.textBox1, "textBox1", ci);
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			reManager.ApplyResources(this.pictureBox1, "pictureBox1", ci);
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
			reManager.ApplyResources(this.button1, "button1", ci);
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// button2
			// 
			this.button2.AccessibleDescription = null;
			this.button2.AccessibleName = null;
			reManager.ApplyResources(this.button2, "button2", ci);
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
			reManager.ApplyResources(this, "$this", ci);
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
		private void button2_Click(object sender, EventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Accepts zero to four digits, a dot, then one digit 0-7, so at most six characters;
		/// "12.3" and ".5" match, while "12.8" and "12345.1" do not.
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			// 验证输出地址
			return Regex.IsMatch(strIn, @"^[0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		private bool IsValidNumAdress(string strIn)
		{
			// True only for one or more digits with nothing else around them.
			return Regex.IsMatch(strIn, @"^\d+$");
		}

		private bool IsValidOnAdress(string strIn)
		{
			// One ASCII letter followed by one to four digits, such as "X12".
			return Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{1,4}$");
		}

		private bool IsValidOutAdress(string strIn)
		{
			return Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{1,4}$");
		}

		/// <summary>
		/// Validates the address, maps its integer part to a prefix and decides whether the modal
		/// dialog closes; DialogResult.None keeps it open so the user can correct the entry.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e)
		{
			if (pctype == 'A')
			{
				if (IsValidAdress(textBox1.Text))
				{
					// Padding to six characters fixes the integer part in the first four: ".5"
					// becomes "0000.5" and "12.3" becomes "0012.3".
					textBox1.Text = textBox1.Text.PadLeft(6, '0');

					// The pattern plus the zero padding guarantee four digits here, so "0012.3"
					// parses to 12, which falls in the Y range below.
					Int32 addrValue = int.Parse(textBox1.Text.Substring(0, 4));

					if (addrValue <= 15)
					{
						textBox1.Text = "Y" + textBox1.Text;
						// The caller's TextBox receives the prefixed address followed by sixteen
						// zero characters, and its length then decides between the confirmation
						// prompt and direct acceptance.
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							// Drops the one-letter prefix, so it is added back only if the user
							// confirms.
							textBox1.Text = textBox1.Text.Substring(1, 6);

							// SameAddrAlarm asks for confirmation; in Chinese its label embeds the
							// text just written to the caller's TextBox, otherwise it shows
							// resource string "120".
							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							// OK restores the prefix, clears the caller's TextBox and closes; any
							// other result keeps this dialog open with the unprefixed address.
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "Y" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							// Accepted without a prompt: textBox1 keeps the prefixed address, such
							// as "Y0012.3", and the caller's TextBox is emptied.
							text.Text = "";
							this.DialogResult = DialogResult.OK;
						}

					}
					else if (addrValue >= 96 && addrValue <= 127)
					{
						// 96-127 take the G prefix, with the same steps as the Y branch.
						textBox1.Text = "G" + textBox1.Text;
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							textBox1.Text = textBox1.Text.Substring(1, 6);

							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "G" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							text.Text = "";
							this.DialogResult = DialogResult.OK;
						}
					}
					else if (addrValue >= 200 && addrValue <= 232)
					{
						// 200-232 take the R prefix in the 'A' table.
						textBox1.Text = "R" + textBox1.Text;
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							textBox1.Text = textBox1.Text.Substring(1, 6);

							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "R" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							text.Text = "";
							this.DialogResult = DialogResult.OK;
						}
					}
					else if ((addrValue >= 240 && addrValue <= 241) || (addrValue >= 596 && addrValue <= 639))
					{
						// Both 240-241 and 596-639 take the K prefix.
						textBox1.Text = "K" + textBox1.Text;
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							textBox1.Text = textBox1.Text.Substring(1, 6);

							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "K" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							text.Text = "";
							this.DialogResult = DialogResult.OK;

						}
					}
					else
					{
						// An out-of-range integer part, such as "0016.0" giving 16, shows the
						// allowed ranges and leaves the dialog open with the padded text.
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!");
						}
						else
						{
							MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-232,\r\n\r\n240-241, 596-639!");
						}
						this.DialogResult = DialogResult.None;
					}
				}
				else
				{
					// A format failure, such as "12.8" or an empty entry (the pattern needs a
					// dot), leaves all text unchanged and the dialog open.
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("22"));
					}
					else
					{
						MessageBox.Show("请输入正确的地址格式!");
					}
					this.DialogResult = DialogResult.None;
				}

			}
			else
			{
				// Same flow as the 'A' branch, using the second range table.
				if (IsValidAdress(textBox1.Text))
				{
					textBox1.Text = textBox1.Text.PadLeft(6, '0');

					Int32 addrValue = int.Parse(textBox1.Text.Substring(0, 4));

					if (addrValue <= 15)
					{
						textBox1.Text = "Y" + textBox1.Text;
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							textBox1.Text = textBox1.Text.Substring(1, 6);

							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "Y" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							text.Text = "";
							this.DialogResult = DialogResult.OK;
						}

					}
					else if (addrValue >= 96 && addrValue <= 127)
					{
						textBox1.Text = "G" + textBox1.Text;
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							textBox1.Text = textBox1.Text.Substring(1, 6);

							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "G" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							text.Text = "";
							this.DialogResult = DialogResult.OK;
						}
					}
					else if (addrValue >= 200 && addrValue <= 295)
					{
						// 200-295 take the R prefix here, so 240 and 241 become R addresses rather
						// than K as in the 'A' table.
						textBox1.Text = "R" + textBox1.Text;
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							textBox1.Text = textBox1.Text.Substring(1, 6);

							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "R" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							text.Text = "";
							this.DialogResult = DialogResult.OK;
						}
					}
					else if (addrValue >= 560 && addrValue <= 735)
					{
						// The single range 560-735 takes the K prefix, replacing the 'A' table's
						// 596-639.
						textBox1.Text = "K" + textBox1.Text;
						text.Text = textBox1.Text + "0000000000000000";
						if (text.Text.Length > 0 && text.Text.Length < 23)
						{
							textBox1.Text = textBox1.Text.Substring(1, 6);

							SameAddrAlarm ALarmDlg = new SameAddrAlarm();
							if (ci.ToString() != "zh-CN")
							{
								ALarmDlg.label1.Text = manager.GetString("120");
							}
							else
							{
								ALarmDlg.label1.Text = "有相同输出地址在" + text.Text + "行8列。点击[是]，确认输入地址。点击[否]，重新输入地址。";
							}
							ALarmDlg.ShowDialog();
							if (ALarmDlg.DialogResult == DialogResult.OK)
							{
								textBox1.Text = "K" + textBox1.Text;
								text.Text = "";
								this.DialogResult = DialogResult.OK;
							}
							else
							{
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							text.Text = "";
							this.DialogResult = DialogResult.OK;

						}
					}
					else
					{
						// The message lists this table's ranges, not those of the 'A' table.
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("119") + "\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!");
						}
						else
						{
							MessageBox.Show("输出地址范围\r\n\r\n0-15, 96-127, 200-295,\r\n\r\n 560-735!");
						}
						this.DialogResult = DialogResult.None;
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("22"));
					}
					else
					{
						MessageBox.Show("请输入正确的地址格式!");
					}
					// None keeps the dialog open for another attempt after the format message.
					this.DialogResult = DialogResult.None;
				}
			}
		}
	}
}
