/*
 * Shows a file-update dialog built on CreateFileDialog, with the file-name box made read-only and
 * the window title localized. The constructor settles the culture in ci before InitializeComponent
 * reads it to pick a resource string or the fixed Chinese title.
 */
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace plcprogram{
	/// <summary>
	/// UpdateFileDialog 的摘要说明。
	/// </summary>
	public class UpdateFileDialog:CreateFileDialog
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Resources.ResourceManager manager=new System.Resources.ResourceManager("plcprogram.a",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread culture; it stays zh-CN only when that culture is zh-CN.
		/// </summary>
		private System.Globalization.CultureInfo ci=System.Threading.Thread.CurrentThread.CurrentCulture;
		public UpdateFileDialog()
		{
			// Any non-Chinese culture, e.g. fr-FR, collapses to en-US, and this must run before
			// InitializeComponent reads ci.
			if(CultureInfo.CurrentCulture.Name!=("zh-CN"))
			{
				ci=CultureInfo.GetCultureInfo("en-US");
			}
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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
			// The base dialog is disposed after the local components.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tbox_fileName.BackColor = System.Drawing.SystemColors.HighlightText;
			this.tbox_fileName.Name = "tbox_fileName";
			this.tbox_fileName.ReadOnly = true;
			this.tbox_cncName.Name = "tbox_cncName";
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(448, 405);
			this.Name = "UpdateFileDialog";
			if(ci.ToString()!="zh-CN")
			{
				this.Text = manager.GetString("166");
				
			}
			else
			{
				this.Text = "文件升级";
			}
		}
		#endregion

	}
}
