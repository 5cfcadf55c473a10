/*
 * Edits list rows in place. The ListBox draws rows of variable height and, on a double-click or
 * F2, lays one shared NTextBox over the chosen row. A row is a five-character prefix, a space and
 * a value. When the editor loses focus it checks the value against 1000–2999 and sets message_Show
 * if the check fails. While that flag is set, each mouse press shows a warning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Reflection;

namespace plcprogram
{
	public class MultiLineListBox3 : System.Windows.Forms.ListBox
	{
		/// <summary>
		/// One editor serves every row. Its mllb back-reference and index tell it which item to
		/// overwrite when editing ends.
		/// </summary>
		private NTextBox tbox = new NTextBox();

		public bool message_Show;
		#region 多语言设置

		private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());

        private System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;

		#endregion
		public MultiLineListBox3()
		{
			// OwnerDrawVariable makes the list call OnMeasureItem for each item, so long rows can
			// wrap onto several lines.
			this.DrawMode=DrawMode.OwnerDrawVariable;
			this.ScrollAlwaysVisible=false;		
			this.tbox.Hide();
			this.tbox.mllb=this;
			this.Controls.Add(this.tbox);
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{		
			if (this.Site != null)
				return;
			if (e.Index>-1)
			{
				string s = this.Items[e.Index].ToString();
				// The list width is used as the layout width, so long text wraps and the row
				// height grows with its line count. One pixel is added as spacing.
				SizeF sz = e.Graphics.MeasureString(s, this.Font, this.Width);
				e.ItemHeight = (int) sz.Height + 1;
				e.ItemWidth = this.Width;

			}
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// The editor's flag is copied on every paint, so this public field lags until the list
			// repaints.
			message_Show=tbox.message_Show;
			if (this.Site != null)
				return;
			if (e.Index>-1)
			{
				string s = this.Items[e.Index].ToString();
				// Only the focused row is highlighted. Rows that are selected but not focused
				// paint like ordinary rows.
				if ((e.State & DrawItemState.Focus) == 0)
				{
					e.Graphics.FillRectangle(new SolidBrush(SystemColors.Window), e.Bounds);
					e.Graphics.DrawString(s, this.Font, new SolidBrush(SystemColors.WindowText), e.Bounds);
				}
				else
				{
					e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.Bounds);
					e.Graphics.DrawString(s, this.Font, new SolidBrush(SystemColors.HighlightText), e.Bounds);
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(tbox.message_Show)
			{
				if  (ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("9"), manager.GetString("10"));
				}
				else
				{
					MessageBox.Show("报警号无效!有效范围:1000~2999!","提示");
				}
			}
			if (e.Clicks == 2)
			{
				int index = IndexFromPoint(e.X,e.Y);		
				if(index!=-1 && index!=0X00010000)
				{ 
					if(e.Button==MouseButtons.Left)
					{
						Rectangle r=GetItemRectangle(index);

						// A row after the first opens only if the previous row's value is
						// non-empty. For example, row 2 stays closed while row 1 is "ABCDE ".
						if(index!=0)
						{
							string ss=this.Items[index-1].ToString().Remove(0,6);					
							if(ss !="")
							{
								if(!tbox.message_Show)
								{
									
									// The editor is moved 40 pixels right and narrowed by 25,
									// which leaves the row's prefix visible.
									tbox.Location = new Point(r.X+40, r.Y-3);
									tbox.Size = new Size(r.Width-25, r.Height);

									tbox.Text= this.Items[index].ToString().Remove(0,6);
									tbox.index=index;
									tbox.SelectAll(); 
									tbox.Show();
									tbox.Focus();

								}

							}
						}
						else
						{
							tbox.Location = new Point(r.X+40, r.Y-3);
							tbox.Size = new Size(r.Width-25, r.Height);

							tbox.Text= this.Items[index].ToString().Remove(0,6);
							tbox.index=index;
							tbox.SelectAll(); 
							tbox.Show();
							tbox.Focus();
						}						
					}				
				}				
				base.OnMouseUp(e);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{		
			if(e.KeyData == Keys.F2)
			{
				int index=this.SelectedIndex;
                // If nothing is selected, F2 falls back to the first row when the list has any
                // items.
                if(index==-1 || index==0X00010000)
				{
					if(this.Items.Count >0)
					{
						index=0;
					}
				}
				if(index!=-1 && index!=0X00010000)
				{
					string s= this.Items[index].ToString();
					Rectangle r=GetItemRectangle(index);
					// F2 covers the whole row, unlike the double-click editor, and loads the
					// item text without its prefix.
					tbox.Location = new Point(r.X, r.Y);
					tbox.Size = new Size(r.Width, r.Height);
					tbox.Text= s.Remove(0,6);
					tbox.index=index;			
					tbox.SelectAll(); 	
					tbox.Show();
					tbox.Focus();
				}
			}
			base.OnKeyDown(e);
		}
		private class NTextBox : System.Windows.Forms.TextBox
		{
			//这个类添加了一个int属性来对应要编辑的list元素。这样我们就可以在外部使用这个类编辑多个元素了。
			public MultiLineListBox3 mllb;
			//用来指示程序是否已经显示过错误警告
			private bool errshown=false;
			//一个标志，是否是通过回车退出输入模式
			private bool brementer=false;

			public bool message_Show;
			public bool invalid_Character;//非法字符
            public int index = -1;

			public NTextBox() 
			{	
				this.Multiline=false;
				this.ScrollBars=ScrollBars.Vertical;
			}

			protected override void OnKeyUp(KeyEventArgs e)
			{
				//如果退出后textbox里还留有东西，那么应该清除它=~=，不是应该，是必须，因为这个textbox是只有一个，是共用的
				if(brementer)
				{
					this.Text="";
					brementer=false;
				}
				base.OnKeyUp (e);
			}
			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				base.OnKeyPress (e);			
				// Blank text is ignored here. For example, "12" on the row "ABCDE 7" becomes
				// "ABCDE 0012".
				if (e.KeyChar=='\r' && this.Text.Trim() != "" )
				{

					
					errshown=false;   
					// Enter pads to four digits and keeps the row's prefix.
					mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5)+" "+this.Text.PadLeft(4,'0');
					this.Hide();
				}
				// Escape (char 27) drops the edit by reloading the stored value, then returns the
				// selection to the edited row.
				if (e.KeyChar==27)
				{	
					this.Text=mllb.Items[index].ToString().Remove(0,6);
					this.Hide();
					mllb.SelectedIndex = index;			
				}
			}
			private bool IsValidNumAdress(string strIn)
			{
				return System.Text.RegularExpressions.Regex.IsMatch(strIn,"^[0-9]{0,1}[0-9]{0,1}[0-9]{0,1}[0-9]{0,1}$");
			}
			
			protected override void OnLostFocus(EventArgs e)
			{
				// A blank editor clears the row to its prefix and a space, with no validation.
				if (this.Text.Trim() == "")
				{
					errshown=false;
					mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5) +" ";
				}
				else
				{
					errshown=false ;
               
					int i=this.Text.Length ;
					if (this.Text != null)
					{
						// A value shorter than four characters can never match the four-digit
						// pattern. It always sets message_Show and keeps the editor open.
						if(i<4)
						{
							if(!System.Text.RegularExpressions.Regex.IsMatch(this.Text,"^[1-2]{1}[0-9]{1}[0-9]{1}[0-9]{1}$"))
							{
								message_Show=true;
							}
							else
							{	
								message_Show=false;
								this.Hide();
							}
						}
						// Only the first four characters are checked. "2500abc" passes and hides
						// the editor, while "3000" sets message_Show.
						if(i>=4)
						{
							if(!System.Text.RegularExpressions.Regex.IsMatch(this.Text.Substring(0,4),"^[1-2]{1}[0-9]{1}[0-9]{1}[0-9]{1}$"))//判断输入是否有效
							{
								message_Show=true;
							}
							else
							{	
								message_Show=false;
								this.Hide();
							}
					
						}
					
						// The text is written back whether or not it passed the check, cut to 30
						// characters.
						if(this.Text.Length<=30)
							mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5) +" "+this.Text;
						else
							mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5) +" "+this.Text.Substring(0,30);
					}
				}
				base.OnLostFocus (e);
			}
		}
	}
}
