/*
 * Shows a modal dialog in which the user picks an entry from a list read from NcVer.INI in the
 * application folder through the Win32 GetPrivateProfileString call. On Load, GetIniData reads the
 * TypeCount value of the cncType section and adds the values stored under numeric keys, then the
 * first item is selected. Any selection or click on an item copies its text into the read-only
 * tbox_cncName, which the caller reads after OK or Cancel closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;


#region 新建编译线程窗口
namespace plcprogram
{
    public class CreateFileDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbl_fileName;
        private System.Windows.Forms.Label lbl_cncName;
        private System.Windows.Forms.Label lbl_cncType;
        public System.Windows.Forms.ListBox lbox_cncType;
        private System.Windows.Forms.Button btnOk_CFD;
        private System.Windows.Forms.Button btnCancel_CFD;
        /// <summary>
        /// Index under the last mouse press, or -1 when the press hit no item; public so the caller
        /// can read it after the dialog closes.
        /// </summary>
        public int lbox_cncTypeIndex;
        public System.Windows.Forms.TextBox tbox_fileName;
        public System.Windows.Forms.TextBox tbox_cncName;
        int lbox_VerIndex;

        private System.ComponentModel.Container components = null;

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Starts as the thread culture; the constructor swaps it to en-US for any culture other
        /// than zh-CN, so the designer code loads either the Chinese or the English resources.
        /// </summary>
        System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        
        public CreateFileDialog()
        {
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateFileDialog));
            this.lbl_fileName = new System.Windows.Forms.Label();
            this.tbox_fileName = new System.Windows.Forms.TextBox();
            this.lbl_cncName = new System.Windows.Forms.Label();
            this.tbox_cncName = new System.Windows.Forms.TextBox();
            this.lbl_cncType = new System.Windows.Forms.Label();
            this.lbox_cncType = new System.Windows.Forms.ListBox();
            this.btnOk_CFD = new System.Windows.Forms.Button();
            this.btnCancel_CFD = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_fileName
            // 
            this.lbl_fileName.AccessibleDescription = null;
            this.lbl_fileName.AccessibleName = null;
            resources.ApplyResources(this.lbl_fileName, "lbl_fileName", ci);
            this.lbl_fileName.Name = "lbl_fileName";
            // 
            // tbox_fileName
            // 
            this.tbox_fileName.AccessibleDescription = null;
            this.tbox_fileName.AccessibleName = null;
            resources.ApplyResources(this.tbox_fileName, "tbox_fileName", ci);
            this.tbox_fileName.BackgroundImage = null;
            this.tbox_fileName.Name = "tbox_fileName";
            // 
            // lbl_cncName
            // 
            this.lbl_cncName.AccessibleDescription = null;
            this.lbl_cncName.AccessibleName = null;
            resources.ApplyResources(this.lbl_cncName, "lbl_cncName", ci);
            this.lbl_cncName.Name = "lbl_cncName";
            // 
            // tbox_cncName
            // 
            this.tbox_cncName.AccessibleDescription = null;
            this.tbox_cncName.AccessibleName = null;
            resources.ApplyResources(this.tbox_cncName, "tbox_cncName", ci);
            this.tbox_cncName.BackColor = System.Drawing.SystemColors.Control;
            this.tbox_cncName.BackgroundImage = null;
            this.tbox_cncName.Name = "tbox_cncName";
            this.tbox_cncName.ReadOnly = true;
            // 
            // lbl_cncType
            // 
            this.lbl_cncType.AccessibleDescription = null;
            this.lbl_cncType.AccessibleName = null;
            resources.ApplyResources(this.lbl_cncType, "lbl_cncType", ci);
            this.lbl_cncType.Name = "lbl_cncType";
            // 
            // lbox_cncType
            // 
            this.lbox_cncType.AccessibleDescription = null;
            this.lbox_cncType.AccessibleName = null;
            resources.ApplyResources(this.lbox_cncType, "lbox_cncType", ci);
            this.lbox_cncType.BackgroundImage = null;
            this.lbox_cncType.Name = "lbox_cncType";
            this.lbox_cncType.SelectedIndexChanged += new System.EventHandler(this.lbox_cncType_SelectedIndexChanged);
            this.lbox_cncType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbox_cncType_MouseDown);
            this.lbox_cncType.SelectedValueChanged += new System.EventHandler(this.lbox_cncType_SelectedValueChanged);
            // 
            // btnOk_CFD
            // 
            this.btnOk_CFD.AccessibleDescription = null;
            this.btnOk_CFD.AccessibleName = null;
            resources.ApplyResources(this.btnOk_CFD, "btnOk_CFD", ci);
            this.btnOk_CFD.BackgroundImage = null;
            this.btnOk_CFD.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk_CFD.Name = "btnOk_CFD";
            // 
            // btnCancel_CFD
            // 
            this.btnCancel_CFD.AccessibleDescription = null;
            this.btnCancel_CFD.AccessibleName = null;
            resources.ApplyResources(this.btnCancel_CFD, "btnCancel_CFD", ci);
            this.btnCancel_CFD.BackgroundImage = null;
            this.btnCancel_CFD.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel_CFD.Name = "btnCancel_CFD";
            // 
            // CreateFileDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this", ci);
            this.BackgroundImage = null;
            this.Controls.Add(this.btnCancel_CFD);
            this.Controls.Add(this.btnOk_CFD);
            this.Controls.Add(this.lbox_cncType);
            this.Controls.Add(this.lbl_cncType);
            this.Controls.Add(this.tbox_cncName);
            this.Controls.Add(this.tbox_fileName);
            this.Controls.Add(this.lbl_cncName);
            this.Controls.Add(this.lbl_fileName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateFileDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.CreateFileDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void lbox_cncType_SelectedValueChanged(object sender, System.EventArgs e)
        {			
                  
        }


        private void lbox_cncType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lbox_cncType.SelectedIndex != -1)
            {
                this.tbox_cncName.Text = this.lbox_cncType.SelectedItem.ToString();
            }
        }
        private void lbox_cncType_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.lbox_cncTypeIndex = this.lbox_cncType.IndexFromPoint(e.X, e.Y);//将当前鼠标所处位置转化为整数
            // IndexFromPoint returns -1 when the press falls below the last item, and the name box
            // then keeps its previous text.
            if (lbox_cncTypeIndex != -1)
            {
                this.tbox_cncName.Text = this.lbox_cncType.Items[this.lbox_cncTypeIndex].ToString();
            }

        }
        
        public string IniReadValue(string Section, string Key, string filepath)
        {
            // Windows writes at most 255 characters including the terminator, so longer values are
            // cut to 254; a missing key or file yields the empty default.
            StringBuilder strBder = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", strBder, 255, filepath);
            return strBder.ToString();
        }
        private void CreateFileDialog_Load(object sender, System.EventArgs e)
        {            
            IniReadValue("cncType", 0.ToString(), (AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
            GetIniData("cncType", 0, AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI");
            // Needs at least one entry from the INI, or SetSelected(0) throws. SelectedIndexChanged
            // fills tbox_cncName from the selection.
            this.lbox_cncType.SetSelected(0, true);
        }
        private void GetIniData(string section, int TypeCount, string filePath)
        {
            int Icount = 0;
            // TypeCount must hold an integer, or int.Parse throws and Load stops before anything
            // is selected.
            Icount = int.Parse(IniReadValue(section, "TypeCount", filePath));
            // The bound is inclusive, so keys 0 through TypeCount are read: TypeCount=2 adds the
            // values of keys 0, 1 and 2; only a TypeCount argument of 0 adds anything.
            for (int i = 0; i <= Icount; i++)
            {
                if (TypeCount == 0)
                {
                    this.lbox_cncType.Items.Add(IniReadValue(section, i.ToString(), filePath));
                }
            }
            
        }
        private void lbox_Ver_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

    }

}
#endregion
