/*
 * Modal dialog that takes a count and three numeric addresses, checks each address against the
 * ranges allowed for the selected type code, and rewrites each address box as a letter prefix
 * followed by four digits. The constructor fixes the display culture and the type code, and
 * InitializeComponent then builds four labelled text boxes and two buttons in that culture. The
 * accept button runs button1_Click, which checks textBox1 to textBox4 in order. At the first
 * failure it shows a message and keeps the dialog open. On success it pads and prefixes the three
 * address boxes through outtext and intext and sets DialogResult.OK.
 */
namespace plcprogram
{
  using System;
  using System.Drawing;
  using System.Resources;
  using System.Threading;
  using System.Reflection;
  using System.Globalization;
  using System.ComponentModel;
  using System.Windows.Forms;
  using DevExpress.XtraBars;
  using System.Text.RegularExpressions;

  /// <summary>
  /// Enter triggers button1 (AcceptButton) and Esc triggers button2 (CancelButton, result Cancel);
  /// the control box is hidden, so the buttons and those keys are the only ways shown here to close
  /// the form.
  /// </summary>
  public class XmovComponentDialogBox : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Public, like the other three text boxes, so code outside the class can read the padded and
    /// prefixed values after the dialog returns.
    /// </summary>
    public System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label2;
    public System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.Label label4;
    public System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Type code from the constructor; 'A' selects the narrower range table, and any other
    /// character selects the wider one in button1_Click, outtext and intext.
    /// </summary>
    private char pctype;
    /// <summary>
    /// Supplies the non-Chinese message text by numeric key; it is used only when ci is not zh-CN.
    /// </summary>
    ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
    /// <summary>
    /// Starts as the thread culture and is replaced by en-US in the constructor unless that culture
    /// is zh-CN, so it ends up as exactly zh-CN or en-US.
    /// </summary>
    CultureInfo ci = Thread.CurrentThread.CurrentCulture;

    public XmovComponentDialogBox(char tempType)
    {
      //
      // Windows 窗体设计器支持所必需的
      //
      if (CultureInfo.CurrentCulture.Name != "zh-CN")
      {
        // Any non-Chinese culture, for example fr-FR, falls back to en-US, so ApplyResources and
        // the message branches see only two cultures.
        ci = CultureInfo.GetCultureInfo("en-US");
      }

      // Must come after ci is settled, because every ApplyResources call in InitializeComponent
      // reads ci; swapping the order would lay out the form in the unadjusted culture.
      InitializeComponent();
      // Nothing in the layout reads pctype, so setting it after InitializeComponent is enough; it
      // only has to be set before the accept button is pressed.
      pctype = tempType;
    }

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components stays null unless the designer adds container-owned components, so the null
      // test is what prevents a NullReferenceException here.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器 
    /// 修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmovComponentDialogBox));
      this.label1 = new System.Windows.Forms.Label();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.textBox3 = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.textBox4 = new System.Windows.Forms.TextBox();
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
      this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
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
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4", ci);
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // textBox4
      // 
      this.textBox4.AccessibleDescription = null;
      this.textBox4.AccessibleName = null;
      resources.ApplyResources(this.textBox4, "textBox4", ci);
      this.textBox4.BackgroundImage = null;
      this.textBox4.Font = null;
      this.textBox4.Name = "textBox4";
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
      // XmovComponentDialogBox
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
      this.Controls.Add(this.textBox4);
      this.Controls.Add(this.textBox3);
      this.Controls.Add(this.textBox2);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "XmovComponentDialogBox";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.XmovComponentDialogBox_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private void XmovComponentDialogBox_Load(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Matches one ASCII letter, up to four digits, a dot, then a single digit 0-7; for example
    /// "X12.3" and "R.7" match, while "X12.8" and "12.3" do not.
    /// </summary>
    private bool IsValidAdress(string strIn)
    {
      return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
    }
    /// <summary>
    /// Accepts one or more digits of any length and rejects empty text, signs and spaces;
    /// button1_Click adds the length limit separately.
    /// </summary>
    private bool IsValidNumAdress(string strIn)
    {
      return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^\d+$");
    }

    /// <summary>
    /// One to four digits, so the value is 0-9999 and, after PadLeft(4, '0'), the text is exactly
    /// four characters; "" and "12345" fail.
    /// </summary>
    private bool IsValidOnAdress(string strIn)
    {
      string pattern = @"^[0-9]{1,4}$";
      return System.Text.RegularExpressions.Regex.IsMatch(strIn, pattern);

    }

    /// <summary>
    /// Same pattern as IsValidOnAdress, so the in and out addresses are held to the same 1-4 digit
    /// form.
    /// </summary>
    private bool IsValidOutAdress(string strIn)
    {
      string pattern = @"^[0-9]{1,4}$";
      return System.Text.RegularExpressions.Regex.IsMatch(strIn, pattern);
    }

     /// <summary>
     /// Prepends the range letter for value a to textBox4, which button1_Click has already padded
     /// to four digits; for example a = 600 with type 'A' turns "0600" into "K0600". A value
     /// outside every range leaves the text unchanged.
     /// </summary>
     private void outtext(int a)
    {
      // The 'A' table uses F 64-81, R 200-232 and K in two ranges, 240-241 and 596-639; these
      // bounds repeat the checks in button1_Click, so the two must be changed together.
      if (pctype == 'A')
      {
        if ((a >= 0 && a <= 15))
        {
          this.textBox4.Text = "Y" + this.textBox4.Text;
        }
        else if ((a >= 32 && a <= 55))
        {
          this.textBox4.Text = "X" + this.textBox4.Text;
        }
        else if ((a >= 64 && a <= 81))
        {
          this.textBox4.Text = "F" + this.textBox4.Text;
        }
        else if ((a >= 96 && a <= 127))
        {
          this.textBox4.Text = "G" + this.textBox4.Text;
        }
        else if ((a >= 200 && a <= 232))
        {
          this.textBox4.Text = "R" + this.textBox4.Text;
        }
        else if (((a >= 240 && a <= 241) || (a >= 596 && a <= 639)))
        {
          // K covers two separate ranges here, so for example 241 and 600 both receive "K".
          this.textBox4.Text = "K" + this.textBox4.Text;
        }
      }
      else
      {
        // The non-'A' table widens F to 64-95, R to 200-295 and K to 560-735; for example a = 90
        // gives "F" here, while in the 'A' table it matches no branch.
        if ((a >= 0 && a <= 15))
        {
          this.textBox4.Text = "Y" + this.textBox4.Text;
        }
        else if ((a >= 32 && a <= 55))
        {
          this.textBox4.Text = "X" + this.textBox4.Text;
        }
        else if ((a >= 64 && a <= 95))
        {
          this.textBox4.Text = "F" + this.textBox4.Text;
        }
        else if ((a >= 96 && a <= 127))
        {
          this.textBox4.Text = "G" + this.textBox4.Text;
        }
        else if ((a >= 200 && a <= 295))
        {
          this.textBox4.Text = "R" + this.textBox4.Text;
        }
        else if ((a >= 560 && a <= 735))
        {
          this.textBox4.Text = "K" + this.textBox4.Text;
        }
      }
    }
    /// <summary>
    /// Same mapping as outtext, but applied to textBox3; the two must keep identical range tables,
    /// or the in and out addresses would be lettered differently.
    /// </summary>
    private void intext(int a)
    {
      if (pctype == 'A')
      {
        if ((a >= 0 && a <= 15))
        {
          this.textBox3.Text = "Y" + this.textBox3.Text;
        }
        else if ((a >= 32 && a <= 55))
        {
          this.textBox3.Text = "X" + this.textBox3.Text;
        }
        else if ((a >= 64 && a <= 81))
        {
          this.textBox3.Text = "F" + this.textBox3.Text;
        }
        else if ((a >= 96 && a <= 127))
        {
          this.textBox3.Text = "G" + this.textBox3.Text;
        }
        else if ((a >= 200 && a <= 232))
        {
          this.textBox3.Text = "R" + this.textBox3.Text;
        }
        else if (((a >= 240 && a <= 241) || (a >= 596 && a <= 639)))
        {
          this.textBox3.Text = "K" + this.textBox3.Text;
        }
      }
      else
      {
        if ((a >= 0 && a <= 15))
        {
          this.textBox3.Text = "Y" + this.textBox3.Text;
        }
        else if ((a >= 32 && a <= 55))
        {
          this.textBox3.Text = "X" + this.textBox3.Text;
        }
        else if ((a >= 64 && a <= 95))
        {
          this.textBox3.Text = "F" + this.textBox3.Text;
        }
        else if ((a >= 96 && a <= 127))
        {
          this.textBox3.Text = "G" + this.textBox3.Text;
        }
        else if ((a >= 200 && a <= 295))
        {
          this.textBox3.Text = "R" + this.textBox3.Text;
        }
        else if ((a >= 560 && a <= 735))
        {
          this.textBox3.Text = "K" + this.textBox3.Text;
        }
      }
    }
    /// <summary>
    /// Validates textBox1 to textBox4 in a fixed order and stops at the first failure with a
    /// localized message. Because button1 has no DialogResult of its own, setting DialogResult.None
    /// keeps a dialog shown with ShowDialog open. Boxes that passed before the failure remain
    /// zero-padded, for example "5" stays as "0005".
    /// </summary>
    private void button1_Click(object sender, System.EventArgs e)
    {
      if (pctype == 'A')
      {
        // textBox1 is only checked, never rewritten; for example "42" passes and "4a" fails with
        // message 173.
        if (IsValidNumAdress(this.textBox1.Text))
        {
          // The check counts characters, not value, so "9999" passes while "00000" fails even
          // though it is zero.
          if (this.textBox1.Text.Length < 5)
          {
            if (IsValidOnAdress(this.textBox2.Text))
            {
              // The padding is done before textBox3 is checked, so a later failure leaves this box
              // already changed; padding again is harmless because four digits stay four digits.
              this.textBox2.Text = this.textBox2.Text.PadLeft(4, '0');
              if (IsValidOnAdress(this.textBox3.Text))
              {
                this.textBox3.Text = this.textBox3.Text.PadLeft(4, '0');
                if (IsValidOutAdress(this.textBox4.Text))
                {
                  this.textBox4.Text = this.textBox4.Text.PadLeft(4, '0');
                  // Substring(0, 4) is the whole padded string, and all three values are parsed
                  // before any letter is prepended, so the prefixing below cannot break int.Parse.
                  int nOnAddress = int.Parse(this.textBox2.Text.Substring(0, 4));
                  int nInAddress = int.Parse(this.textBox3.Text.Substring(0, 4));
                  int nOutAddress = int.Parse(this.textBox4.Text.Substring(0, 4));

                  // These gaps are the exact complement of the accepted 'A' ranges for
                  // non-negative values, so once all three checks pass, exactly one prefix branch
                  // below matches; for example 20 is rejected here and 600 goes on to "K".
                  if (((nOnAddress > 15 && nOnAddress < 32)
                    || (nOnAddress > 55 && nOnAddress < 64)
                    || (nOnAddress > 81 && nOnAddress < 96)
                    || (nOnAddress > 127 && nOnAddress < 200)
                    || (nOnAddress > 232 && nOnAddress < 240)
                    || (nOnAddress > 241 && nOnAddress < 596)
                    || (nOnAddress > 639)))
                  {
                    if (ci.ToString() != "zh-CN")
                    {
                      System.Windows.Forms.MessageBox.Show(manager.GetString("167") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                    }
                    else
                      System.Windows.Forms.MessageBox.Show("首地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                    // No return value is produced; this line and the return only cancel the close
                    // so the user can correct the entry.
                    DialogResult = DialogResult.None;
                    return;
                  }
                  // The in address uses the same 'A' ranges as the first address and is checked
                  // only after that one passes, so a user sees at most one range message per
                  // click.
                  if (((nInAddress > 15 && nInAddress < 32)
                    || (nInAddress > 55 && nInAddress < 64)
                    || (nInAddress > 81 && nInAddress < 96)
                    || (nInAddress > 127 && nInAddress < 200)
                    || (nInAddress > 232 && nInAddress < 240)
                    || (nInAddress > 241 && nInAddress < 596)
                    || (nInAddress > 639)))
                  {
                    if (ci.ToString() != "zh-CN")
                    {
                      System.Windows.Forms.MessageBox.Show(manager.GetString("168") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                    }
                    else
                      System.Windows.Forms.MessageBox.Show("输入、输出数据地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                    DialogResult = DialogResult.None;
                    return;
                  }
                  // Last range check; passing it means intext and outtext below will each find a
                  // letter for their values.
                  if (((nOutAddress > 15 && nOutAddress < 32)
                    || (nOutAddress > 55 && nOutAddress < 64)
                    || (nOutAddress > 81 && nOutAddress < 96)
                    || (nOutAddress > 127 && nOutAddress < 200)
                    || (nOutAddress > 232 && nOutAddress < 240)
                    || (nOutAddress > 241 && nOutAddress < 596)
                    || (nOutAddress > 639)))
                  {
                    if (ci.ToString() != "zh-CN")
                    {
                      System.Windows.Forms.MessageBox.Show(manager.GetString("169") + "\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                    }
                    else
                      System.Windows.Forms.MessageBox.Show("存放相对地址范围\r\n\r\n0-15, 32-55, 64-81, 96-127,\r\n\r\n200-232, 240-241, 596-639!");
                    DialogResult = DialogResult.None;
                    return;
                  }

                  // Each branch writes textBox4, then textBox3, then textBox2, and then sets OK;
                  // the result is known only after all three boxes carry a letter, for example
                  // "Y0005".
                  if ((nOnAddress >= 0 && nOnAddress <= 15))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "Y" + this.textBox2.Text;
                    // Assigning OK closes a modal form, and return skips the remaining branches.
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 32 && nOnAddress <= 55))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "X" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 64 && nOnAddress <= 81))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "F" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 96 && nOnAddress <= 127))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "G" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 200 && nOnAddress <= 232))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "R" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if (((nOnAddress >= 240 && nOnAddress <= 241) || (nOnAddress >= 596 && nOnAddress <= 639)))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "K" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                }
                else
                {
                  // Reached when textBox4 is empty, has non-digits or more than four digits;
                  // textBox2 and textBox3 are left padded.
                  if (ci.ToString() != "zh-CN")
                  {
                    System.Windows.Forms.MessageBox.Show(manager.GetString("170"));
                  }
                  else
                    System.Windows.Forms.MessageBox.Show("存放相对地址的地址输入错误！");
                  DialogResult = DialogResult.None;
                  return;
                }
              }
              else
              {
                if (ci.ToString() != "zh-CN")
                {
                  System.Windows.Forms.MessageBox.Show(manager.GetString("171"));
                }
                else
                  System.Windows.Forms.MessageBox.Show("输入或输出地址输入错误！");
                DialogResult = DialogResult.None;
                return;
              }
            }
            else
            {
              if (ci.ToString() != "zh-CN")
              {
                System.Windows.Forms.MessageBox.Show(manager.GetString("172"));
              }
              else
                System.Windows.Forms.MessageBox.Show("表首地址输入错误！");
              DialogResult = DialogResult.None;
              return;
            }
          }
          else
          {
            // Reached when textBox1 is all digits but five or more characters long, for example
            // "12345".
            if (ci.ToString() != "zh-CN")
            {
              System.Windows.Forms.MessageBox.Show(manager.GetString("31"));
            }
            else
              System.Windows.Forms.MessageBox.Show("有效输入比较数0~9999");
            DialogResult = DialogResult.None;
            return;
          }
        }
        else
        {
          if (ci.ToString() != "zh-CN")
          {
            System.Windows.Forms.MessageBox.Show(manager.GetString("173"));
          }
          else
            System.Windows.Forms.MessageBox.Show("表中数据数目输入错误！");
          DialogResult = DialogResult.None;
          return;
        }
      }
      else
      {
        // The non-'A' path has the same structure and message keys as the 'A' path; only the range
        // tables and the text of the range messages differ.
        if (IsValidNumAdress(this.textBox1.Text))
        {
          if (this.textBox1.Text.Length < 5)
          {
            if (IsValidOnAdress(this.textBox2.Text))
            {
              this.textBox2.Text = this.textBox2.Text.PadLeft(4, '0');
              if (IsValidOnAdress(this.textBox3.Text))
              {
                this.textBox3.Text = this.textBox3.Text.PadLeft(4, '0');
                if (IsValidOutAdress(this.textBox4.Text))
                {
                  this.textBox4.Text = this.textBox4.Text.PadLeft(4, '0');
                  int nOnAddress = int.Parse(this.textBox2.Text.Substring(0, 4));
                  int nInAddress = int.Parse(this.textBox3.Text.Substring(0, 4));
                  int nOutAddress = int.Parse(this.textBox4.Text.Substring(0, 4));
                  // The rejected gaps leave 0-15, 32-55, 64-127, 200-295 and 560-735 accepted;
                  // 64-127 is split into F (64-95) and G (96-127) below, so every value that
                  // passes again matches exactly one branch.
                  if (((nOnAddress > 15 && nOnAddress < 32)
                    || (nOnAddress > 55 && nOnAddress < 64)
                    || (nOnAddress > 127 && nOnAddress < 200)
                    || (nOnAddress > 295 && nOnAddress < 560)
                    || (nOnAddress > 735)))
                  {
                    if (ci.ToString() != "zh-CN")
                    {
                      System.Windows.Forms.MessageBox.Show(manager.GetString("167") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                    }
                    else
                      System.Windows.Forms.MessageBox.Show("首地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                    DialogResult = DialogResult.None;
                    return;
                  }
                  if (((nInAddress > 15 && nInAddress < 32)
                    || (nInAddress > 55 && nInAddress < 64)
                    || (nInAddress > 127 && nInAddress < 200)
                    || (nInAddress > 295 && nInAddress < 560)
                    || (nInAddress > 735)))
                  {
                    if (ci.ToString() != "zh-CN")
                    {
                      System.Windows.Forms.MessageBox.Show(manager.GetString("168") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                    }
                    else
                      System.Windows.Forms.MessageBox.Show("输入、输出数据地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                    DialogResult = DialogResult.None;
                    return;
                  }
                  if (((nOutAddress > 15 && nOutAddress < 32)
                    || (nOutAddress > 55 && nOutAddress < 64)
                    || (nOutAddress > 127 && nOutAddress < 200)
                    || (nOutAddress > 295 && nOutAddress < 560)
                    || (nOutAddress > 735)))
                  {
                    if (ci.ToString() != "zh-CN")
                    {
                      System.Windows.Forms.MessageBox.Show(manager.GetString("169") + "\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                    }
                    else
                      System.Windows.Forms.MessageBox.Show("存放相对地址范围\r\n\r\n0-15, 32-55, 64-95, 96-127,\r\n\r\n200-295,560-735!");
                    DialogResult = DialogResult.None;
                    return;
                  }

                  // The order of the branches does not matter, because the accepted ranges do not
                  // overlap; for example nOnAddress 700 reaches only the K branch.
                  if ((nOnAddress >= 0 && nOnAddress <= 15))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "Y" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 32 && nOnAddress <= 55))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "X" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  // Unlike the 'A' path, 82-95 is accepted and lettered F, so 90 becomes "F0090".
                  if ((nOnAddress >= 64 && nOnAddress <= 95))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "F" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 96 && nOnAddress <= 127))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "G" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 200 && nOnAddress <= 295))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "R" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                  if ((nOnAddress >= 560 && nOnAddress <= 735))
                  {
                    outtext(nOutAddress);
                    intext(nInAddress);
                    this.textBox2.Text = "K" + this.textBox2.Text;
                    DialogResult = DialogResult.OK;
                    return;
                  }
                }
                else
                {
                  if (ci.ToString() != "zh-CN")
                  {
                    System.Windows.Forms.MessageBox.Show(manager.GetString("170"));
                  }
                  else
                    System.Windows.Forms.MessageBox.Show("存放相对地址的地址输入错误！");
                  DialogResult = DialogResult.None;
                  return;
                }
              }
              else
              {
                if (ci.ToString() != "zh-CN")
                {
                  System.Windows.Forms.MessageBox.Show(manager.GetString("171"));
                }
                else
                  System.Windows.Forms.MessageBox.Show("输入或输出地址输入错误！");
                DialogResult = DialogResult.None;
                return;
              }
            }
            else
            {
              if (ci.ToString() != "zh-CN")
              {
                System.Windows.Forms.MessageBox.Show(manager.GetString("172"));
              }
              else
                System.Windows.Forms.MessageBox.Show("表首地址输入错误！");
              DialogResult = DialogResult.None;
              return;
            }
          }
          else
          {
            if (ci.ToString() != "zh-CN")
            {
              System.Windows.Forms.MessageBox.Show(manager.GetString("31"));
            }
            else
              System.Windows.Forms.MessageBox.Show("有效输入比较数0~9999");
            DialogResult = DialogResult.None;
            return;
          }

        }
        else
        {
          if (ci.ToString() != "zh-CN")
          {
            System.Windows.Forms.MessageBox.Show(manager.GetString("173"));
          }
          else
            System.Windows.Forms.MessageBox.Show("表中数据数目输入错误！");
          // There is no return here, but none is needed because this is the last statement the
          // handler reaches on this path.
          DialogResult = DialogResult.None;
        }

      }
    }


    private void textBox2_TextChanged(object sender, System.EventArgs e)
    {

    }

  }
}
