/*
 * Shows a modal dialog that takes a file name and lets the user pick a machine model. The model
 * list is loaded from NcVer.INI, which sits in the application's base directory. On Load,
 * GetIniData reads the "TypeCount" key of the "cncType" section and adds keys "0" through that
 * count to the list box. The first entry is then selected, and SelectedIndexChanged copies the
 * chosen entry into the read-only tbox_cncName. Callers read the public text boxes after OK, or
 * read lbox_cncTypeIndex.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Resources;
using System.Threading;
using System.Text;

namespace plcprogram
{
	/// <summary>
	/// 创建PMC文件
	/// </summary>
	public class CreateFileDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_fileName;
		private System.Windows.Forms.Label lbl_cncName;
		private System.Windows.Forms.Label lbl_cncType;
		public  System.Windows.Forms.ListBox lbox_cncType;
		
		private System.Windows.Forms.Button btnOk_CFD;
		private System.Windows.Forms.Button btnCancel_CFD;
		/// <summary>
		/// Set by MouseDown to the clicked row; IndexFromPoint gives -1 when the click lands below
		/// the last item.
		/// </summary>
		public  int lbox_cncTypeIndex = 0;
		public  System.Windows.Forms.TextBox tbox_fileName;
		public	System.Windows.Forms.TextBox tbox_cncName;
		private int lbox_VerIndex = 0;
		/// <summary>
		/// Win32 INI reader used by IniReadValue; it copies the value of a key in a section into
		/// retVal.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		private System.ComponentModel.Container components = null;

        // 支持中英文切换
        private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		public CreateFileDialog()
		{
            // Any culture other than zh-CN, such as zh-TW or de-DE, gets the en-US resources.
            // Otherwise ci keeps the thread's culture.
            if (CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = CultureInfo.GetCultureInfo("en-US");
            }
			// Must come after ci is chosen, because every ApplyResources call inside it reads ci.
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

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
			// SelectedIndex is -1 when nothing is selected, and SelectedItem would then be null.
			if(lbox_cncType.SelectedIndex != -1)
			{
				tbox_cncName.Text = lbox_cncType.SelectedItem.ToString();
			}
		}
		/// <summary>
		/// Remembers the clicked model's index; SelectedIndexChanged shows its name.
		/// </summary>
		private void lbox_cncType_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lbox_cncTypeIndex = lbox_cncType.IndexFromPoint(e.X,e.Y);
		}

		/// <summary>
		/// 读取ini文件
		/// </summary>
		//读取INI文件的某个段落的某个键的值
		public string IniReadValue(string Section, string Key,string filepath)
		{
			// Values are capped by the 255-character buffer; longer values come back cut short.
			StringBuilder temp = new StringBuilder(255);
			// A missing key or file yields the given default, an empty string. The int return, the
			// number of characters copied, is not used.
			int i = GetPrivateProfileString(Section, Key, "", temp, 255, filepath);
			return temp.ToString();
		}

		/// <summary>
		/// 初始化加载机床型号那行
		/// </summary>
		private void CreateFileDialog_Load(object sender, System.EventArgs e)
		{
			string test = IniReadValue("cncType",0.ToString(),AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI");   
			GetIniData("cncType",0,AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"); 
			// This throws if the settings file gave no items. SelectedIndexChanged fills
			// tbox_cncName from the selection.
			lbox_cncType.SetSelected(0,true);
		}

		/// <summary>
		/// 获取机床有效的种类
		/// </summary>
		/// <param name="section">机床型号</param>
		/// <param name="TypeCount">机床类型</param>
		/// <param name="filePath">ini文件路径</param>
		private void GetIniData(string section, int TypeCount, string filePath)
		{
			int TypeCounts = 0;

			// int.Parse throws FormatException if TypeCount is absent or not a number, so a bad
			// NcVer.INI stops the dialog's Load.
			TypeCounts = int.Parse(IniReadValue(section,"TypeCount",filePath));
			// The bound is inclusive: TypeCount=3 reads keys "0", "1", "2" and "3", adding four
			// entries.
			for(int j = 0; j <= TypeCounts; j++)
			{
				// Only the TypeCount argument 0 adds items; any other value runs the loop but adds
				// nothing.
				switch(TypeCount)
				{
					case 0:
						lbox_cncType.Items.Add(IniReadValue(section,j.ToString(),filePath));		//各型号
						break;
				}
			}			
		}

		private void lbox_Ver_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
	}
}
