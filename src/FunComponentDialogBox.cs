/*
 * Shows a fixed-size modal dialog where the user picks one of 22 function instruction names from a
 * list or types one in. The dialog closes with OK only when the typed text exactly matches one of
 * those names. Selecting a list item copies it into the public textBox1, which the confirm handler
 * checks.
 */
namespace plcprogram
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class FunComponentDialogBox : Form
	{
		private Label label1;

		private ListBox listBox1;

		/// <summary>
		/// Holds the instruction name, whether picked from the list or typed; it is public so code
		/// outside the form can read the accepted name.
		/// </summary>
		public TextBox textBox1;

		private Button button1;

		/// <summary>
		/// Closes the dialog with Cancel through its own DialogResult; as CancelButton it also
		/// answers Escape, and its Click handler adds nothing.
		/// </summary>
		public Button button2;

		private System.ComponentModel.Container components;

		public FunComponentDialogBox()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "在左边列表框选择或直接在右边编辑框输入功能指令";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// listBox1
			// 
			this.listBox1.ItemHeight = 12;
			this.listBox1.Items.AddRange(new object[] {
															  "END1",
															  "END2",
															  "TMR",
															  "DEC",
															  "CTR",
															  "ROT",
															  "COD",
															  "MOVE",
															  "COM",
															  "JMP",
															  "PARI",
															  "MWRT",
															  "DCNV",
															  "COMP",
															  "COIN",
															  "DSCH",
															  "XMOV",
															  "ADD",
															  "SUB",
															  "MUL",
															  "DIV",
															  "NUME"});
			this.listBox1.Location = new System.Drawing.Point(16, 40);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(100, 136);
			this.listBox1.TabIndex = 2;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(128, 40);
			this.textBox1.Name = "textBox1";
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(168, 120);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 3;
			this.button1.Text = "确 定";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(168, 152);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 25);
			this.button2.TabIndex = 4;
			this.button2.Text = "取 消";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// FunComponentDialogBox
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(242, 189);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FunComponentDialogBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "功能指令选择";
			this.Load += new System.EventHandler(this.OnComponentDialogBox_Load);
			this.ResumeLayout(false);

		}

		private void label1_Click(object sender, EventArgs e)
		{
		}

		public void button2_Click(object sender, EventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Only an exact, case-sensitive match with one of the 22 listed names passes, so
			// "MOVE" is accepted while "move" or " MOVE" is not. button1 has no DialogResult of
			// its own, so setting OK here is what closes the modal form.
			if (this.textBox1.Text == "END1")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "END2")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "TMR")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "DEC")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "CTR")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "ROT")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "COD")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "MOVE")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "COM")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "JMP")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "PARI")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "MWRT")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "DCNV")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "COMP")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "COIN")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "DSCH")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "XMOV")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "ADD")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "SUB")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "MUL")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "DIV")
			{
				this.DialogResult = DialogResult.OK;
			}
			else if (this.textBox1.Text == "NUME")
			{
				this.DialogResult = DialogResult.OK;
				return;
			}
			else
			{
				// Setting None after the message keeps the modal dialog open so the user can enter
				// the instruction again.
				MessageBox.Show("功能指令输入错误!请从新输入.");
				this.DialogResult = DialogResult.None;
			}
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// For this single-selection list, Text is the selected item's text, so clicking an
			// item fills the entry that button1_Click checks.
			this.textBox1.Text = this.listBox1.Text;
		}

		private void OnComponentDialogBox_Load(object sender, EventArgs e)
		{
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
		}

	}
}
