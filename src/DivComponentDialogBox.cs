/*
 * Collects the three operands of a division (dividend, divisor and result, as the dialog's own
 * messages name them) in a modal WinForms dialog. The constructor fixes the UI culture and the
 * device type character, and InitializeComponent fills the controls from localized resources. When
 * button1 is clicked, each box must hold one to four digits; it is zero-padded, parsed and checked
 * against that device type's allowed address ranges. On success, outtext and intext rewrite the
 * boxes in place with an area letter, and the dialog closes with OK. The caller then reads the
 * public text boxes and combo box; on any error a message is shown and the dialog stays open.
 */
namespace plcprogram
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using System.Globalization;
	using System.Threading;
	
	/// <summary>
	/// Modal form whose public text boxes carry the entered, padded and letter-prefixed operands
	/// back to the caller once DialogResult becomes OK.
	/// </summary>
	public class DivComponentDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Dividend address. After a successful OK it holds an area letter followed by four digits,
		/// for example "Y0005".
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Divisor. It gets an area letter when comboBox1 shows its first item; otherwise it gets a
		/// leading space in front of the four padded digits.
		/// </summary>
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Result address, rewritten by outtext into a letter plus four digits on success.
		/// </summary>
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Divisor mode selector, a drop-down list with two resource-supplied items. Only a match
		/// with Items[0] is tested, and any other selection takes the plain-number path in
		/// button1_Click.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// Supplies the English message texts used whenever ci is not zh-CN. The keys are fixed
		/// strings passed to GetString in button1_Click.
		/// </summary>
		private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.DT7BCJ", System.Reflection.Assembly.GetExecutingAssembly()); 
		/// <summary>
		/// Culture used both for ApplyResources in InitializeComponent and to choose between the
		/// Chinese literals and the resource strings. The constructor narrows it to zh-CN or en-US.
		/// </summary>
		System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture; 
		

         private System.ComponentModel.Container components = null;

		/// <summary>
		/// Device type character from the constructor. 'A' selects one address map; every other
		/// value selects the second map in outtext, intext and button1_Click.
		/// </summary>
		private char pctype;

		/// <summary>
		/// tempType must be stored before the first click because every validation branch reads
		/// pctype. InitializeComponent has already run, so comboBox1 has its two items when
		/// Items[0] is read.
		/// </summary>
		public DivComponentDialogBox(char tempType)
		{
			
			// Any culture other than zh-CN falls back to en-US, so ci.ToString() later yields
			// exactly one of two names and the message tests need only compare against "zh-CN".
			if(System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
			ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");

			
			// ci must be settled before this call because InitializeComponent passes it to every
			// ApplyResources and GetString call.
			InitializeComponent();
         pctype = tempType;
         // Makes the first item the initial selection. A DropDownList combo box shows nothing
         // until an item is chosen, and this throws if the resources supply no items.
         comboBox1.Text = comboBox1.Items[0].ToString();
		}

		/// <summary>
		/// Releases the designer component container when disposing; the controls themselves are
		/// disposed through the base Form.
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
		#region 窗体设计器生成的代码
		/// <summary>
		/// Designer layout code. Each control's text, size and position come from the form's
		/// resources in culture ci. button1 is the AcceptButton, so Enter triggers the validation
		/// handler, while button2 is CancelButton with DialogResult.Cancel, so Escape or clicking
		/// it closes without validation.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DivComponentDialogBox));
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
			// DivComponentDialogBox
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
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DivComponentDialogBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DivComponentDialogBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Load handler attached in InitializeComponent with an empty body, so opening the form
		/// performs no extra setup.
		/// </summary>
		private void DivComponentDialogBox_Load(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Matches a letter, zero to four digits, a dot and a single digit 0 to 7, e.g. "R12.3"
		/// passes and "R12.8" fails.
		/// </summary>
		private bool IsValidAdress(string strIn) 
		 { 
   
         return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$"); 
      } 

      /// <summary>
      /// True for one or more ASCII or Unicode decimal digits with no length limit, so "0" and
      /// "123456" both pass.
      /// </summary>
      private bool IsValidNumAdress(string strIn) 
		 { 
   
         return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^\d+$"); 
      } 

      /// <summary>
      /// Accepts one to four digits only, so "0" through "9999" pass while "", "12345" and "-1"
      /// fail; this bound guarantees the later PadLeft(4) yields exactly four characters.
      /// </summary>
      private bool IsValidOnAdress(string strIn) 
		 { 
   
         return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{1,4}$"); 
      }

      /// <summary>
      /// Same one-to-four-digit rule as IsValidOnAdress, applied to the result box.
      /// </summary>
      private bool IsValidOutAdress(string strIn) 
		 { 
   
         return System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{1,4}$"); 
      }

      /// <summary>
      /// Prefixes textBox3 with the area letter whose range contains a. The ranges differ by
      /// pctype, e.g. 90 gives "F" for the non-'A' map but matches nothing for 'A'. A value outside
      /// every range leaves the text unchanged, so callers pass only values already range-checked.
      /// </summary>
      private void outtext(int a)
      {
         // The 'A' map has F ending at 81, R at 232, and K split into 240-241 and 596-639; these
         // bounds must stay in step with the rejection tests in button1_Click.
         if (pctype == 'A')
         {
            if (a <= 15)
            {
               this.textBox3.Text = "Y" + this.textBox3.Text;
            }
            else if ((a >= 32) && (a <= 55))
            {
               this.textBox3.Text = "X" + this.textBox3.Text;
            }
            else if ((a >= 64) && (a <= 81))
            {
               this.textBox3.Text = "F" + this.textBox3.Text;
            }
            else if ((a >= 96) && (a <= 127))
            {
               this.textBox3.Text = "G" + this.textBox3.Text;
            }
            else if ((a >= 200) && (a <= 232))
            {
               this.textBox3.Text = "R" + this.textBox3.Text;
            }
            else if (((a >= 240) && (a <= 241)) || ((a >= 596) && (a <= 639)))
            {
               this.textBox3.Text = "K" + this.textBox3.Text;
            }
         }
         else
         {
            // The non-'A' map has F up to 95, R up to 295 and K as 560-735, again mirrored by the
            // second half of button1_Click.
            if (a <= 15)
            {
               this.textBox3.Text = "Y" + this.textBox3.Text;
            }
            else if ((a >= 32) && (a <= 55))
            {
               this.textBox3.Text = "X" + this.textBox3.Text;
            }
            else if ((a >= 64) && (a <= 95))
            {
               this.textBox3.Text = "F" + this.textBox3.Text;
            }
            else if ((a >= 96) && (a <= 127))
            {
               this.textBox3.Text = "G" + this.textBox3.Text;
            }
            else if ((a >= 200) && (a <= 295))
            {
               this.textBox3.Text = "R" + this.textBox3.Text;
            }
            else if ((a >= 560) && (a <= 735))
            {
               this.textBox3.Text = "K" + this.textBox3.Text;
            }
           
         }
      }

      /// <summary>
      /// Same letter mapping as outtext but applied to textBox2, the divisor box; it is called only
      /// when the divisor is an address.
      /// </summary>
      private void intext(int a)
      {
         if (pctype == 'A')
         {
         
            if (a <= 15)
            {
               this.textBox2.Text = "Y" + this.textBox2.Text;
            }
            else if ((a >= 32) && (a <= 55))
            {
               this.textBox2.Text = "X" + this.textBox2.Text;
            }
            else if ((a >= 64) && (a <= 81))
            {
               this.textBox2.Text = "F" + this.textBox2.Text;
            }
            else if ((a >= 96) && (a <= 127))
            {
               this.textBox2.Text = "G" + this.textBox2.Text;
            }
            else if ((a >= 200) && (a <= 232))
            {
               this.textBox2.Text = "R" + this.textBox2.Text;
            }
            else if (((a >= 240) && (a <= 241)) || ((a >= 596) && (a <= 639)))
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
            else if ((a >= 32) && (a <= 55))
            {
               this.textBox2.Text = "X" + this.textBox2.Text;
            }
            else if ((a >= 64) && (a <= 95))
            {
               this.textBox2.Text = "F" + this.textBox2.Text;
            }
            else if ((a >= 96) && (a <= 127))
            {
               this.textBox2.Text = "G" + this.textBox2.Text;
            }
            else if ((a >= 200) && (a <= 295))
            {
               this.textBox2.Text = "R" + this.textBox2.Text;
            }
            else if ((a >= 560) && (a <= 735))
            {
               this.textBox2.Text = "K" + this.textBox2.Text;
            }
         }
      }

      /// <summary>
      /// Validates the boxes in the order dividend, divisor, result, padding each one as soon as it
      /// passes. The first failure shows a message and sets DialogResult None, which keeps the
      /// modal form open. A fully valid entry gets its letters and DialogResult OK, which closes
      /// the form. Boxes padded before a later failure stay padded, and that is harmless on retry
      /// because four digits still validate.
      /// </summary>
      private void button1_Click(object sender, System.EventArgs e)
      {
         int addr1;
         int addr2;
         int addr3;


         // The two halves of the handler differ only in the range tables used and in whether
         // errors end via else-if chains ('A') or early returns (other types).
         if (pctype == 'A' )
         {
            if (IsValidOnAdress(this.textBox1.Text))
            {
               // Padding makes "5" become "0005", so Substring(0, 4) below and the final letter
               // prefix always work on a fixed four-digit field.
               this.textBox1.Text = textBox1.Text.PadLeft(4, '0');

               if (IsValidOnAdress(this.textBox2.Text))
               {
                  this.textBox2.Text = textBox2.Text.PadLeft(4, '0');

                  if (IsValidOutAdress(this.textBox3.Text))
                  {
                     this.textBox3.Text = textBox3.Text.PadLeft(4, '0');
                     // The first combo item means the divisor is an address: it is range-checked
                     // and gets a letter. Any other item skips the divisor range check.
                     if (comboBox1.Text == comboBox1.Items[0].ToString())
                     {
                        // Parsing cannot fail here because the text is exactly four validated
                        // digits; the values range from 0 to 9999.
                        addr1 = int.Parse(this.textBox1.Text.Substring(0, 4));
                        
                        addr2 = int.Parse(this.textBox2.Text.Substring(0, 4));
                        
                        addr3 = int.Parse(this.textBox3.Text.Substring(0, 4));
                        // Rejects a dividend in any gap of the 'A' map: 16-31, 56-63, 82-95,
                        // 128-199, 233-239, 242-595 or above 639. For example 300 falls in 242-595
                        // and is refused, while 240 passes as K.
                        if (((addr1 > 15) && (addr1 < 32)) || ((addr1 > 55) && (addr1 < 64)) || ((addr1 > 81) && (addr1 < 96)) || ((addr1 > 127) && (addr1 < 200)) || ((addr1 > 232) && (addr1 < 240)) || ((addr1 > 241) && (addr1 < 596)) || ((addr1 > 639)))
                        {
                           if(ci.ToString() != "zh-CN")
                           MessageBox.Show(manager.GetString("40") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                           else
                           MessageBox.Show("被除数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                           // None overrides any result so the dialog does not close on this click;
                           // the user can correct the box and press the button again.
                           this.DialogResult = DialogResult.None; 
                        }
                        else if (((addr2 > 15) && (addr2 < 32)) || ((addr2 > 55) && (addr2 < 64)) || ((addr2 > 81) && (addr2 < 96)) || ((addr2 > 127) && (addr2 < 200)) || ((addr2 > 232) && (addr2 < 240)) || ((addr2 > 241) && (addr2 < 596)) || ((addr2 > 639)))
                        { 
                           if(ci.ToString() != "zh-CN")
                          MessageBox.Show(manager.GetString("41")+ "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                           else
                          MessageBox.Show("除数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                          this.DialogResult = DialogResult.None; 
                        }
                        else if (((addr3 > 15) && (addr3 < 32)) || ((addr3 > 55) && (addr3 < 64)) || ((addr3 > 81) && (addr3 < 96)) || ((addr3 > 127) && (addr3 < 200)) || ((addr3 > 232) && (addr3 < 240)) || ((addr3 > 241) && (addr3 < 596)) || ((addr3 > 639)))
                        {
                           if(ci.ToString() != "zh-CN")
                          MessageBox.Show(manager.GetString("42") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                           else
                          MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                         
                          this.DialogResult = DialogResult.None; 
                        }
                        
                        else if (addr1 <= 15)
                        {
                           // By this point all three values lie inside mapped ranges, so each
                           // helper is certain to add a letter. The order of these three prefix
                           // writes does not matter because each touches a different box.
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "Y" + this.textBox1.Text;
                           DialogResult = DialogResult.OK;
                        }
                        else if ((addr1 >= 32) && (addr1 <= 55))
                        {
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "X" + this.textBox1.Text;
                           DialogResult = DialogResult.OK;
                        }
                        else if ((addr1 >= 64) && (addr1 <= 81))
                        {
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "F" + this.textBox1.Text;
                           DialogResult = DialogResult.OK;

                        }
                        else if ((addr1 >= 96) && (addr1 <= 127))
                        {
                           outtext(addr3);
                           intext(addr2);
                           
                           this.textBox1.Text = "G" + this.textBox1.Text;
                          DialogResult = DialogResult.OK;
                           
                        }
                        else if ((addr1 >= 200) && (addr1 <= 232))
                        {
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "R" + this.textBox1.Text;
                          DialogResult = DialogResult.OK;

                           
                        }
                        else if (((addr1 >= 240) && (addr1 <= 241)) || ((addr1 >= 596) && (addr1 <= 639)))
                        {
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "K" + this.textBox1.Text;
                          DialogResult = DialogResult.OK;
                        }


                     }
                     else
                     {
                        // In plain-number divisor mode the divisor is still parsed but never
                        // range-checked, so any value from 0 to 9999 is accepted.
                        addr1 = int.Parse(this.textBox1.Text.Substring(0, 4));
                        
                        addr2 = int.Parse(this.textBox2.Text.Substring(0, 4));
                        
                        addr3 = int.Parse(this.textBox3.Text.Substring(0, 4));
                        
                        // Only the dividend and the result are range-checked here; an invalid
                        // result is reported only after the dividend passes.
                        if (((addr1 > 15) && (addr1 < 32)) || ((addr1 > 55) && (addr1 < 64)) || ((addr1 > 81) && (addr1 < 96)) || ((addr1 > 127) && (addr1 < 200)) || ((addr1 > 232) && (addr1 < 240)) || ((addr1 > 241) && (addr1 < 596)) || ((addr1 > 639)))
                        {
                           if(ci.ToString() != "zh-CN")
                           MessageBox.Show(manager.GetString("40") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                           else
                           MessageBox.Show("被除数地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                             
                           this.DialogResult = DialogResult.None ;
                        }
                        else if (((addr3 > 15) && (addr3 < 32)) || ((addr3 > 55) && (addr3 < 64)) || ((addr3 > 81) && (addr3 < 96)) || ((addr3 > 127) && (addr3 < 200)) || ((addr3 > 232) && (addr3 < 240)) || ((addr3 > 241) && (addr3 < 596)) || ((addr3 > 639)))
                        {
                           if(ci.ToString() != "zh-CN")
                          MessageBox.Show(manager.GetString("42") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                           else
                          MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                            
                          this.DialogResult = DialogResult.None ;
                        }

                        else if (addr1 <= 15)
                        {
                           // The result address still gets its letter through outtext even though
                           // the divisor is a plain number.
                           outtext(addr3);
                           // A leading space takes the letter's place, so the divisor text keeps
                           // the same five-character shape, e.g. "12" becomes " 0012".
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "Y" + this.textBox1.Text;
                           DialogResult = DialogResult.OK;
                        }
                        else if ((addr1 >= 32) && (addr1 <= 55))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "X" + this.textBox1.Text;
                          DialogResult = DialogResult.OK;
                        }
                        else if ((addr1 >= 64) && (addr1 <= 81))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "F" + this.textBox1.Text;
                          DialogResult = DialogResult.OK;

                        }
                        else if ((addr1 >= 96) && (addr1 <= 127))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "G" + this.textBox1.Text;
                           DialogResult = DialogResult.OK;

                        }
                        else if ((addr1 >= 200) && (addr1 <= 232))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "R" + this.textBox1.Text;
                          DialogResult = DialogResult.OK;

                        }
                        else if (((addr1 >= 240) && (addr1 <= 241)) || ((addr1 >= 596) && (addr1 <= 639)))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "K" + this.textBox1.Text;
                          DialogResult = DialogResult.OK;

                        }

                     }


                  }
                  else
                  {
                     // The result box held something other than one to four digits. By now
                     // textBox1 and textBox2 are already padded but carry no letters.
                     if(ci.ToString() != "zh-CN")
                     MessageBox.Show(manager.GetString("43"));
                     else
                     MessageBox.Show("运算结果地址输入错误！"); 
                      DialogResult = DialogResult.None; 
                  } 
               }
               else
               {
                  if(ci.ToString() != "zh-CN")
                  MessageBox.Show(manager.GetString("44"));
                  else
                  MessageBox.Show("除数输入错误！"); 
                   DialogResult = DialogResult.None; 
               }
            }
            else
            {
               if(ci.ToString() != "zh-CN")
               MessageBox.Show(manager.GetString("45"));
               else
               MessageBox.Show("被除数地址输入错误！"); 
                DialogResult = DialogResult.None; 
            }
         }
         else
         {
            // Same flow for every non-'A' device type, using the wider map in which F and G
            // together span 64-127 with no gap.
            if (IsValidOnAdress(this.textBox1.Text))
            {
               this.textBox1.Text = textBox1.Text.PadLeft(4, '0');
               if (IsValidOnAdress(this.textBox2.Text))
               {
                  this.textBox2.Text = textBox2.Text.PadLeft(4, '0');
                  if (IsValidOutAdress(this.textBox3.Text))
                  {
                     this.textBox3.Text = textBox3.Text.PadLeft(4, '0');
                     // Address-divisor mode for the non-'A' map; each failed check returns at
                     // once, so later checks run only for values that passed.
                     if (comboBox1.Text == comboBox1.Items[0].ToString())
                     {
                        addr1 = int.Parse(this.textBox1.Text.Substring(0, 4));

                        addr2= int.Parse(this.textBox2.Text.Substring(0, 4));

                        addr3 = int.Parse(this.textBox3.Text.Substring(0, 4));
                        // Non-'A' gaps are 16-31, 56-63, 128-199, 296-559 and above 735. For
                        // example 500 is refused and 600 is accepted as K.
                        if (((addr1 > 15) && (addr1 < 32)) || ((addr1 > 55) && (addr1 < 64))  || ((addr1 > 127) && (addr1 < 200)) || ((addr1 > 295) && (addr1 < 560)) ||  ((addr1 > 735)))
                        {
                           if(ci.ToString() != "zh-CN")
                           MessageBox.Show(manager.GetString("40") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                           else
                           MessageBox.Show("被除数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            
                           this.DialogResult = DialogResult.None; 
                           // Returning here leaves DialogResult at None, so none of the following
                           // checks or prefix writes run.
                           return;
                        }
                        if (((addr2 > 15) && (addr2 < 32)) || ((addr2 > 55) && (addr2 < 64))  || ((addr2 > 127) && (addr2 < 200)) || ((addr2 > 295) && (addr2 < 560)) || ((addr2 > 735)))
                          { 
                           if(ci.ToString() != "zh-CN")
                          MessageBox.Show(manager.GetString("41") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                           else
                          MessageBox.Show("除数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                            
                          this.DialogResult = DialogResult.None; 
                          return;
                          }
                        
                        if (((addr3 > 15) && (addr3 < 32)) || ((addr3 > 55) && (addr3 < 64)) || ((addr3 > 127) && (addr3 < 200)) || ((addr3 > 295) && (addr3 < 560)) ||  ((addr3 > 735)))
                        {
                           if(ci.ToString() != "zh-CN")
                          MessageBox.Show(manager.GetString("42")+ "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                           else
                          MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                         
                          this.DialogResult = DialogResult.None;
                          return;
                        }

                        
                        

                        // All three values passed their gap tests, so exactly one of these ranges
                        // contains addr1 and exactly one branch sets OK.
                        if (addr1 <= 15)
                        {
                           outtext(addr3);
                           intext(addr2); 
                           this.textBox1.Text = "Y" + this.textBox1.Text;
                           DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 32) && (addr1 <= 55))
                        {
                           outtext(addr3);
                           intext(addr2); 
                           this.textBox1.Text = "X" + this.textBox1.Text;
                           DialogResult = DialogResult.OK ;
                           
                        }
                        else if ((addr1 >= 64) && (addr1 <= 95))
                        {
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "F" + this.textBox1.Text;
                           DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 96) && (addr1 <= 127))
                        {
                           outtext(addr3);
                           intext(addr2);
                           
                           this.textBox1.Text = "G" + this.textBox1.Text;
                           DialogResult = DialogResult.OK ;
                           
                        }
                        else if ((addr1 >= 200) && (addr1 <= 295))
                        {
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "R" + this.textBox1.Text;
                           DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 560) && (addr1 <= 735))
                        {
                           outtext(addr3);
                           intext(addr2);
                           this.textBox1.Text = "K" + this.textBox1.Text;
                          DialogResult = DialogResult.OK ;
                           
                        }

                     }
                     else
                     {
                        // Plain-number divisor mode for the non-'A' map; addr2 is parsed but not
                        // checked, mirroring the 'A' branch.
                        addr1 = int.Parse(this.textBox1.Text.Substring(0, 4));

                        addr2 = int.Parse(this.textBox2.Text.Substring(0, 4));

                        addr3 = int.Parse(this.textBox3.Text.Substring(0, 4));

                        if (((addr1 > 15) && (addr1 < 32)) || ((addr1 > 55) && (addr1 < 64))  || ((addr1 > 127) && (addr1 < 200)) || ((addr1 > 295) && (addr1 < 560)) || ((addr1 > 735)))
                        {
                           if(ci.ToString() != "zh-CN")
                           MessageBox.Show(manager.GetString("40") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                           else
                           MessageBox.Show("被除数地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                           this.DialogResult = DialogResult.None; 
                           return;
                        }
                        // The result range check runs only after the dividend passes, so at most
                        // one range message appears per click.
                        if (((addr3 > 15) && (addr3 < 32)) || ((addr3 > 55) && (addr3 < 64))  || ((addr3 > 127) && (addr3 < 200)) || ((addr3 > 295) && (addr3 < 560)) ||  ((addr3 > 735)))
                        {
                           if(ci.ToString() != "zh-CN")
                          MessageBox.Show(manager.GetString("42") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                           else
                          MessageBox.Show("运算结果地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                          this.DialogResult = DialogResult.None; 
                          return;
                        }

                        if (addr1 <= 15)
                        {
                           outtext(addr3);
                           // The space stands in for an area letter on the numeric divisor, as in
                           // the 'A' branch.
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "Y" + this.textBox1.Text;
                          DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 32) && (addr1 <= 55))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "X" + this.textBox1.Text;
                          DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 64) && (addr1 <= 95))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "F" + this.textBox1.Text;
                          DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 96) && (addr1 <= 127))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "G" + this.textBox1.Text;
                          DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 200) && (addr1 <= 295))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "R" + this.textBox1.Text;
                          DialogResult = DialogResult.OK ;
                        }
                        else if ((addr1 >= 560) && (addr1 <= 735))
                        {
                           outtext(addr3);
                           this.textBox2.Text = " " + this.textBox2.Text;
                           this.textBox1.Text = "K" + this.textBox1.Text;
                          DialogResult = DialogResult.OK ;
                        }

                     }


                  }
                  else
                  {
                     if(ci.ToString() != "zh-CN")
                     MessageBox.Show(manager.GetString("43"));
                     else
                     MessageBox.Show("运算结果地址输入错误！"); 
                      DialogResult = DialogResult.None; 
                  } 
               }
               else
               {
                  if(ci.ToString() != "zh-CN")
                  MessageBox.Show(manager.GetString("44"));
                  else
                  MessageBox.Show("除数输入错误！"); 
                   DialogResult = DialogResult.None; 
               }
            }
            else
            {
               // The dividend failed the one-to-four-digit test, so nothing has been padded or
               // prefixed yet on this click.
               if(ci.ToString() != "zh-CN")
               MessageBox.Show(manager.GetString("45"));
               else
               MessageBox.Show("被除数地址输入错误！"); 
               DialogResult = DialogResult.None; 
            }
         }
      }
   }
}
