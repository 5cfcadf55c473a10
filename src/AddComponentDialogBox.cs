/*
 * A modal WinForms dialog collects three numeric addresses and a choice from a two-entry
 * drop-down. The first text box holds the augend, the second the addend and the third the result,
 * going by the inline Chinese messages. The accept button checks the entries in this order: regex
 * format, zero-padding to four digits, range lookup in one of two address tables chosen by the
 * constructor's type character, then a letter prefix. Any failure shows a message and sets
 * DialogResult to None so the form stays open, while success sets OK. The caller then reads the
 * rewritten values from the public controls.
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
	/// <summary>
	/// The three text boxes and the combo box are public, so the code that shows the dialog can
	/// read the prefixed addresses after it returns OK.
	/// </summary>
	public class AddComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.ComboBox comboBox1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// A value of 'A' selects the address table with gaps at 82-95 and 233-239; any other
		/// character selects the table whose F range is 64-95, R is 200-295 and K is 560-735.
		/// </summary>
		private char pctype;

		/// <summary>
		/// Supplies the non-Chinese error texts through the keys "1", "2", "3", "4", "5" and "6".
		/// </summary>
		private System.Resources.ResourceManager manager = 
			new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		/// <summary>
		/// Field initializers run before the constructor body, so this holds the thread culture
		/// until the constructor overrides it.
		/// </summary>
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;


		public AddComponentDialogBox(char tempType)
		{

			// Every culture except zh-CN falls back to en-US. This must happen before
			// InitializeComponent, because each ApplyResources call there reads ci.
			if(CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}

			InitializeComponent();
			this.pctype = tempType;
			// Must follow InitializeComponent, which adds the two items. With DropDownList style,
			// setting Text to the first item's string selects that entry, so button1_Click starts
			// out taking its first branch.
			comboBox1.Text = comboBox1.Items[0].ToString();
		}


		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base Form
		/// release its handle and child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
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
		/// Every control's text, size and position come from the form's resources for culture ci,
		/// not from literals. The combo box is filled with exactly two resource strings and locked
		/// to DropDownList, so its Text is always one of them. button2 carries DialogResult.Cancel
		/// and is also the CancelButton, so Esc closes with Cancel. button1 has no DialogResult of
		/// its own, so only button1_Click decides whether the form closes.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddComponentDialogBox));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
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
			// textBox3
			// 
			this.textBox3.AccessibleDescription = null;
			this.textBox3.AccessibleName = null;
			resources.ApplyResources(this.textBox3, "textBox3", ci);
			this.textBox3.BackgroundImage = null;
			this.textBox3.Font = null;
			this.textBox3.Name = "textBox3";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3", ci);
			this.label3.Font = null;
			this.label3.Name = "label3";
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
			// AddComponentDialogBox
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
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AddComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}



		private void AddComponentDialogBox_Load(object sender, System.EventArgs e)
		{
	
		}


		#region "Some Functions"

		/// <summary>
		/// Matches a single letter, zero to four digits, a dot and one digit from 0 to 7, for
		/// example "X12.3".
		/// </summary>
		private bool IsValidAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		/// <summary>
		/// Accepts one or more digits with no upper length.
		/// </summary>
		private bool IsValidNumAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$");
		}

		/// <summary>
		/// Requires one to four ASCII digits, so an empty box fails and the parsed value is at most
		/// 9999 and never negative.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		private bool IsValidOutAdress(string strIn)
		{
			// Uses the same pattern as IsValidOnAdress; it is applied to the result box.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[0-9]{1,4}$");
		}

		/// <summary>
		/// Prepends the range letter for value a to textBox3 and leaves the text unchanged when a
		/// lies in no range. With pctype 'A', a=600 gives "K0600"; with another type, a=90 gives
		/// "F0090".
		/// </summary>
		private void outtext(int a)
		{
			if (this.pctype == 'A')
			{
				if (a <= 15)
				{
					this.textBox3.Text = "Y" + this.textBox3.Text;
				}
				else if (a <= 55 && a >= 32)
				{
					this.textBox3.Text = "X" + this.textBox3.Text;
				}
				else if (a <= 81 && a >= 64)
				{
					this.textBox3.Text = "F" + this.textBox3.Text;
				}
				else if (a <= 127 && a >= 96)
				{
					this.textBox3.Text = "G" + this.textBox3.Text;
				}
				else if (a <= 232 && a >= 200)
				{
					this.textBox3.Text = "R" + this.textBox3.Text;
				}
				else if ((a <= 241 && a >= 240) || (a <= 639 && a >= 596))
				{
					this.textBox3.Text = "K" + this.textBox3.Text;
				}
			}
			else 
			{
				if (a <= 15)
				{
					this.textBox3.Text = "Y" + this.textBox3.Text;
				}
				else if (a <= 55 && a >= 32)
				{
					this.textBox3.Text = "X" + this.textBox3.Text;
				}
				else if (a <= 95 && a >= 64)
				{
					this.textBox3.Text = "F" + this.textBox3.Text;
				}
				else if (a <= 127 && a >= 96)
				{
					this.textBox3.Text = "G" + this.textBox3.Text;
				}
				else if (a <= 295 && a >= 200)
				{
					this.textBox3.Text = "R" + this.textBox3.Text;
				}
				else if (a <= 735 && a >= 560)
				{
					this.textBox3.Text = "K" + this.textBox3.Text;
				}
			}
		}
		/// <summary>
		/// Mirrors outtext with the same tables but writes to textBox2; button1_Click calls it only
		/// on the first combo entry.
		/// </summary>
		private void intext(int a)
		{
			if (this.pctype == 'A')
			{
				if (a <= 15)
				{
					this.textBox2.Text = "Y" + this.textBox2.Text;
				}
				else if (a <= 55 && a >= 32)
				{
					this.textBox2.Text = "X" + this.textBox2.Text;
				}
				else if (a <= 81 && a >= 64)
				{
					this.textBox2.Text = "F" + this.textBox2.Text;
				}
				else if (a <= 127 && a >= 96)
				{
					this.textBox2.Text = "G" + this.textBox2.Text;
				}
				else if (a <= 232 && a >= 200)
				{
					this.textBox2.Text = "R" + this.textBox2.Text;
				}
				else if ((a <= 241 && a >= 240) || (a <= 639 && a >= 596))
				{
					this.textBox2.Text = "K" + this.textBox2.Text;
				}
			}
			else
			{
				if (a <= 15)
				{
					this.textBox2.Text = "Y" + this.textBox2.Text;
				}
				else if (a <= 55 && a >= 32)
				{
					this.textBox2.Text = "X" + this.textBox2.Text;
				}
				else if (a <= 95 && a >= 64)
				{
					this.textBox2.Text = "F" + this.textBox2.Text;
				}
				else if (a <= 127 && a >= 96)
				{
					this.textBox2.Text = "G" + this.textBox2.Text;
				}
				else if (a <= 295 && a >= 200)
				{
					this.textBox2.Text = "R" + this.textBox2.Text;
				}
				else if (a <= 735 && a >= 560)
				{
					this.textBox2.Text = "K" + this.textBox2.Text;
				}
			}
		}
		#endregion


		/// <summary>
		/// The three formats are checked in nesting order: textBox1, then textBox2, then textBox3.
		/// Each box is zero-padded as soon as it passes, so a later failure leaves earlier boxes
		/// padded but without a letter. Padded text still matches the regex on the next click.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (IsValidOnAdress(textBox1.Text) == true)
			{
				// Left-pads to four characters, so "7" becomes "0007" and every box that passes
				// ends up exactly four characters long.
				textBox1.Text = textBox1.Text.PadLeft(4, '0');
				if (IsValidOnAdress(textBox2.Text) == true)
				{ 
					textBox2.Text = textBox2.Text.PadLeft(4, '0');
					if (IsValidOutAdress(textBox3.Text) == true)
					{
						textBox3.Text = textBox3.Text.PadLeft(4, '0');
						// The first entry range-checks and prefixes all three addresses; the other
						// entry skips the range check on textBox2.
						if (this.comboBox1.Text == this.comboBox1.Items[0].ToString())
						{
							int n, m, s;
							// After padding, the text is exactly four digits, so Substring(0,4)
							// takes the whole string and Parse cannot fail.
							n = System.Int32.Parse(textBox1.Text.Substring(0,4));
							m = System.Int32.Parse(textBox2.Text.Substring(0,4));
							s = System.Int32.Parse(textBox3.Text.Substring(0,4));

							if (pctype == 'A')
							{
								// Rejects any value that falls between the 'A' ranges 0-15, 32-55,
								// 64-81, 96-127, 200-232, 240-241 and 596-639. For example, n=90
								// lies in the 81-96 gap and is refused here, while n=90 is
								// accepted by the non-'A' table.
								if ((n > 15 && n < 32) || (n > 55 && n < 64) || (n > 81 && n < 96) || (n > 127 && n < 200) || (n > 232 && n < 240) || (n > 241 && n < 596) || n > 639)
								{
									// CultureInfo.ToString returns the culture name, so this test
									// agrees with the constructor's choice: the resource string
									// for other cultures, inline Chinese text for zh-CN.
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("1") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 
									}
									else
									{
										MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 
									}
									// None keeps the modal form open so the user can correct the
									// entry.
									this.DialogResult = DialogResult.None;
								}
								else if ((m > 15 && m < 32) || (m > 55 && m < 64) || (m > 81 && m < 96) || (m > 127 && m < 200) || (m > 232 && m < 240) || (m > 241 && m < 596) || m > 639)
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("2") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 
									}
									else
									{
										MessageBox.Show("加数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 	
									}
									this.DialogResult = DialogResult.None;
								}
								else if ((s > 15 && s < 32) || (s > 55 && s < 64) || (s > 81 && s < 96) || (s > 127 && s < 200) || (s > 232 && s < 240) || (s > 241 && s < 596) || s > 639)
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("5") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");								
									}
									this.DialogResult = DialogResult.None;
								}

								else if (n <= 15)
								{
									// Trace for pctype 'A' with inputs 7, 40 and 600: textBox3
									// becomes "K0600", textBox2 becomes "X0040" and textBox1
									// becomes "Y0007".
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "Y" + this.textBox1.Text;
									// Setting a non-None DialogResult closes the modal dialog, and
									// ShowDialog returns OK to the caller.
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 55 && n >= 32)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "X" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 81 && n >= 64)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "F" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 127 && n >= 96)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "G" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 232 && n >= 200)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "R" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if ((n <= 241 && n >= 240) || (n <= 639 && n >= 596))
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "K" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
							}
							else
							{
								n = System.Int32.Parse(textBox1.Text.Substring(0,4));
								m = System.Int32.Parse(textBox2.Text.Substring(0,4));
								s = System.Int32.Parse(textBox3.Text.Substring(0,4));

								// The non-'A' table has no gap between 81 and 96, and its R and K
								// bands are wider, so the reject test has five gap terms instead
								// of seven.
								if ((n > 15 && n < 32) || (n > 55 && n < 64) || (n > 127 && n < 200) || (n > 295 && n < 560) || n > 735)
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("1") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 
									}
									else
									{
										MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 
									}
									this.DialogResult = DialogResult.None;
								}
								else if ((m > 15 && m < 32) || (m > 55 && m < 64) || (m > 127 && m < 200) || (m > 295 && m < 560) || m > 735)
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("2") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 
									}
									else
									{
										MessageBox.Show("加数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 
									}
									this.DialogResult = DialogResult.None;
								}
								else if ((s > 15 && s < 32) || (s > 55 && s < 64) || (s > 127 && s < 200) || (s > 295 && s < 560) || s > 735)
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("5") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
									}
									else
									{
										MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");							
									}
									this.DialogResult = DialogResult.None;
								}

								else if (n <= 15)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "Y" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 55 && n >= 32)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "X" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 95 && n >= 64)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "F" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 127 && n >= 96)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "G" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 295 && n >= 200)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "R" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
								else if (n <= 735 && n >= 560)
								{
									this.outtext(s);
									this.intext(m);
									this.textBox1.Text = "K" + this.textBox1.Text;
									this.DialogResult = DialogResult.OK;
								}
							}

						}
							else
							{
								// On the second combo entry, textBox2 only has to pass the
								// one-to-four-digit format check. It is never range-checked or
								// given a letter.
								int n, m, s;
								n = System.Int32.Parse(textBox1.Text.Substring(0,4));
								m = System.Int32.Parse(textBox2.Text.Substring(0,4));
								s = System.Int32.Parse(textBox3.Text.Substring(0,4));

								if (pctype == 'A')
								{
									// Only n and s are range-checked here; the error for s reuses
									// the result-address message, key "5".
									if ((n > 15 && n < 32) || (n > 55 && n < 64) || (n > 81 && n < 96) || (n > 127 && n < 200) || (n > 232 && n < 240) || (n > 241 && n < 596) || n > 639)
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("1") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 
										}
										else
										{
											MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!"); 
										}
										this.DialogResult = DialogResult.None;
									}
									else if ((s > 15 && s < 32) || (s > 55 && s < 64) || (s > 81 && s < 96) || (s > 127 && s < 200) || (s > 232 && s < 240) || (s > 241 && s < 596) || s > 639)
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("5") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
										}
										else
										{
											MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");							
										}
										this.DialogResult = DialogResult.None;
									}

									else if (n <= 15)
									{
										this.outtext(s);
										// A space takes the place of the letter, so textBox2 still
										// ends up five characters long, like the other two boxes,
										// for example " 0040".
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "Y" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 55 && n >= 32)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "X" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 81 && n >= 64)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "F" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 127 && n >= 96)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "G" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 232 && n >= 200)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "R" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if ((n <= 241 && n >= 240) || (n <= 639 && n >= 596) )
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "K" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
								}
								else
								{
									n = System.Int32.Parse(textBox1.Text.Substring(0,4));
									m = System.Int32.Parse(textBox2.Text.Substring(0,4));
									s = System.Int32.Parse(textBox3.Text.Substring(0,4));

									// Uses the same non-'A' table as the first combo branch,
									// without the m check.
									if ((n > 15 && n < 32) || (n > 55 && n < 64) || (n > 127 && n < 200) || (n > 295 && n < 560) || n > 735)
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("1") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 
										}
										else
										{
											MessageBox.Show("被加数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!"); 
										}
										this.DialogResult = DialogResult.None;
									}
									else if ((s > 15 && s < 32) || (s > 55 && s < 64) || (s > 127 && s < 200) || (s > 295 && s < 560) || s > 735)
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("5") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
										}
										else
										{
											MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");							
										}
										this.DialogResult = DialogResult.None;
									}

									else if (n <= 15)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "Y" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 55 && n >= 32)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "X" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 95 && n >= 64)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "F" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 127 && n >= 96)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "G" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 295 && n >= 200)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "R" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									else if (n <= 735 && n >= 560)
									{
										this.outtext(s);
										this.textBox2.Text = " " + this.textBox2.Text;
										this.textBox1.Text = "K" + this.textBox1.Text;
										this.DialogResult = DialogResult.OK;
									}
									
								}
							}
							}
							else
							{
								// Reached when textBox3 fails the format check; textBox1 and
								// textBox2 have already been padded.
								if(ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("3"));
								}
								else
								{
									MessageBox.Show("运算结果地址输入错误！");
								}
								this.DialogResult = DialogResult.None;
							}
						}
						else
						{
							// Reached when textBox2 fails the format check; only textBox1 has been
							// padded.
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("4"));
							}
							else
							{
								MessageBox.Show("加数输入错误！");
							}
							this.DialogResult = DialogResult.None;
						}
					}
						else
						{
							// Reached when textBox1 fails the format check, before any box has
							// been changed.
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("6"));
							}
							else
							{
								MessageBox.Show("被加数地址输入错误！");
							}
							this.DialogResult = DialogResult.None;
						}
					}


		}
}
