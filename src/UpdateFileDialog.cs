/*
 * Reuses the model-selection dialog to upgrade an existing file. The base constructor builds the
 * controls first; then this class makes the file-name box read-only, resizes the form and sets a
 * localized title.
 */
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
	/// Summary description for UpdateFileDialog.
	/// </summary>
	public class UpdateFileDialog : CreateFileDialog
	{
		private System.ComponentModel.IContainer components = null;
		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Separate from the base class's private ci, but chosen by the same zh-CN rule.
        /// </summary>
        private CultureInfo ci = Thread.CurrentThread.CurrentCulture;
		public UpdateFileDialog()
		{
            if (CultureInfo.CurrentCulture.Name != "zh-CN")
            {
                ci = CultureInfo.GetCultureInfo("en-US");
            }
			InitializeComponent();
		}
		protected override void Dispose(bool disposing )
		{
			if (disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Runs after the base InitializeComponent, so these settings override the base layout.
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
            if (ci.ToString() != "zh-CN")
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
