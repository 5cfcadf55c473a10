/*
 * A small form holding two link labels, x and y, placed at fixed positions by InitializeComponent.
 * Both are public, so other code can set their text and handlers directly.
 */
using System.Drawing; 
using System.ComponentModel;
using System.Windows.Forms;

namespace plcprogram
{
	public class test : System.Windows.Forms.Form
	{
		public System.Windows.Forms.LinkLabel x;
		public System.Windows.Forms.LinkLabel y;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public test()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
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
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.x = new System.Windows.Forms.LinkLabel();
			this.y = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// x
			// 
			this.x.Location = new System.Drawing.Point(88, 32);
			this.x.Name = "x";
			this.x.TabIndex = 0;
			// 
			// y
			// 
			this.y.Location = new System.Drawing.Point(88, 104);
			this.y.Name = "y";
			this.y.TabIndex = 1;
			// 
			// test
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.y);
			this.Controls.Add(this.x);
			this.Name = "test";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
