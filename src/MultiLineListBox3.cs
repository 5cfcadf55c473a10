/*
 * A list box variant whose rows hold a five-character prefix, a space, and free text from position
 * six on, edited in place by a child text box. When focus leaves, the editor raises a message_Show
 * flag if the text does not begin with four digits from 1000 to 2999. While the flag is set, the
 * editor is not hidden by that check, the list box warns on every mouse press, and double-click
 * editing of rows after the first is blocked. Rows below the first open only once the row above
 * has text, so rows are filled in order.
 */
using System;
using System.Drawing; 
using System.Windows.Forms;
using System.Reflection; 
using System.Resources; 
using System.Threading ;
using System.Globalization ;
namespace plcprogram
{
	public class MultiLineListBox3:System.Windows.Forms.ListBox
	{ 
		/// <summary>
		/// Copied from the editor's flag on every draw, so it can lag behind the editor until the
		/// list repaints.
		/// </summary>
		public bool message_Show=false;
		ResourceManager manager;
		CultureInfo ci ;

		public MultiLineListBox3() 
		{
			manager= new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly()) ;
			ci = Thread.CurrentThread.CurrentCulture ;

			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ScrollAlwaysVisible = false;
			this.tbox.Hide();
			tbox.mllb = this;
			this.Controls.Add(this.tbox);
		}

		NTextBox tbox = new NTextBox();
		protected override void OnMeasureItem( System.Windows.Forms.MeasureItemEventArgs e)
		{
			if(this.Site != null) return;
			if (e.Index > -1)
			{
				string s = this.Items[e.Index].ToString();
				SizeF stringSize = e.Graphics.MeasureString(s, this.Font, this.Width);
				e.ItemHeight = (int)stringSize.Height + 1;
				e.ItemWidth = this.Width;
			}
		}
		protected override void OnDrawItem( System.Windows.Forms.DrawItemEventArgs e)
		{
			message_Show=tbox.message_Show;
			if(this.Site != null) return;
			if (e.Index > -1) 
			{
				string s = this.Items[e.Index].ToString();
				if ((e.State & System.Windows.Forms.DrawItemState.Focus) == 0)
				{       e.Graphics.FillRectangle(new SolidBrush(System.Drawing.SystemColors.Window), e.Bounds);
					e.Graphics.DrawString(s, this.Font, new SolidBrush(System.Drawing.SystemColors.WindowText),
						e.Bounds);
				}
				else 
				{       e.Graphics.FillRectangle(new SolidBrush(System.Drawing.SystemColors.Highlight), e.Bounds);
					e.Graphics.DrawString(s, this.Font, new SolidBrush(System.Drawing.SystemColors.HighlightText),
						e.Bounds);
				}
			}
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{  
			// The warning appears on any press, single or double, whenever the editor's flag is
			// set.
			if(this.tbox.message_Show)
			{
				if(ci.ToString()!="zh-CN")
				{MessageBox.Show(manager.GetString("9"),manager.GetString("10") ) ;}
				else
				{MessageBox.Show("报警号无效!有效范围:1000~2999!","提示")	;}
			}
			if(e.Clicks == 2)
			{
				int index=this.IndexFromPoint(e.X, e.Y);
				if(index!=-1 && index!=65536)
				{
					if (e.Button ==MouseButtons.Left)  
					{
						Rectangle r;
						// Row 0 always opens. Row n opens only if the flag is clear and row n-1
						// has text past its six-character prefix, so a row holding just its prefix
						// and a space keeps the next row closed.
						if(index!=0)
						{
							if(this.Items[index-1].ToString().Remove(0,6)!="" && !this.tbox.message_Show)
							{
								r=this.GetItemRectangle(index);
								tbox.Location = new System.Drawing.Point(r.X+40, r.Y-3);
								tbox.Size = new System.Drawing.Size(r.Width-25, r.Height);
								tbox.Text = this.Items[index].ToString().Remove(0,6);
								tbox.index = index;
								tbox.SelectAll();  
								tbox.Show();
								tbox.Focus();	
							}
						}
						else
						{
							r=this.GetItemRectangle(index);
							tbox.Location = new System.Drawing.Point(r.X+40, r.Y-3);
							tbox.Size = new System.Drawing.Size(r.Width-25, r.Height);
							tbox.Text = this.Items[index].ToString().Remove(0,6);
							tbox.index = index;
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
		{      if(e.KeyData == Keys.F2)
		{
			// F2 skips the order and flag checks used by double-click. With no selection it edits
			// row 0, and Remove(0,6) requires every row to be at least six characters long.
			int index=this.SelectedIndex;
			if(index==-1 || index ==65536)
			{   if(this.Items.Count>0) index=0;
			}
			if(index!=-1 && index !=65536)
			{
				string s = this.Items[index].ToString();
				Rectangle r=this.GetItemRectangle(index);
				tbox.Location = new System.Drawing.Point(r.X, r.Y);
				tbox.Size = new System.Drawing.Size(r.Width, r.Height);
				tbox.Text = s.Remove(0,6);
				tbox.index = index;
				tbox.SelectAll();      
				tbox.Show();
				tbox.Focus();		   
			}
		}
			base.OnKeyDown (e);

		}	

			/// <summary>
			/// Editor for MultiLineListBox3. mllb and index must be set before any commit; each
			/// commit keeps the first five characters of mllb.Items[index] and replaces the rest.
			/// </summary>
			class NTextBox : TextBox 
	{    
			 
			public MultiLineListBox3 mllb;  
			public int index=-1;  
			private bool errshown=false;
			private bool brementer=false;
			public bool message_Show=false;
			public bool invalid_Character =false;
			public NTextBox() 
			{   
				this.Multiline = false;
				this.ScrollBars = ScrollBars.Vertical;
			}
			protected override void OnKeyUp( KeyEventArgs e )	{   
				if(brementer)
				{ this.Text="";
					brementer=false;
				}
				base.OnKeyUp(e);
			}
			protected override void OnKeyPress(KeyPressEventArgs e) 
			{   base.OnKeyPress(e);  
				// Enter on blank text does nothing. Enter on any other text commits it without the
				// range check that runs when focus leaves.
				if(e.KeyChar=='\r') 
				{if(this.Text.Trim()=="")
				{
				}
				 else 
				 {errshown=false;
					// The row keeps its first five characters, and the text is padded to four
					// digits. For example, "12" becomes "0012" after the prefix.
					mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5)+" "+this.Text.PadLeft(4,'0');  
					this.Hide();
				 }
				}
				// Escape reloads the stored text after the prefix, discarding the edit, and
				// reselects the row.
				if(e.KeyChar==27) 
				{ this.Text=this.mllb.Items[index].ToString().Remove(0,6);
					this.Hide();
					mllb.SelectedIndex=index;

				}
			}
			private bool IsValidNumAdress(string strIn)
			{
				return  System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{0,1}[0-9]{0,1}[0-9]{0,1}[0-9]{0,1}$");
			}

			protected override  void OnLostFocus(EventArgs e) 
			{ 
				// Leaving with blank text clears the row to its prefix plus a space, which the
				// double-click order check then treats as empty.
				if(this.Text.Trim()=="")
				{
					errshown=false;
					mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5)+" ";
				}
				else 
				{errshown=false;

					if(this.Text!=null)
					{
						// The range pattern needs exactly four characters, so any shorter text,
						// such as "12", always sets the flag. Longer text is checked on its first
						// four characters only, so "2500 pump" passes and hides the editor.
						if(this.Text.Length<4)//输入不满4位
						{  if(!System.Text.RegularExpressions.Regex.IsMatch(this.Text,@"^[1-2]{1}[0-9]{1}[0-9]{1}[0-9]{1}$"))
							{   
							this.message_Show=true;
							} 
							else {this.message_Show=false;this.Hide();}
						}
						if(this.Text.Length>=4)//输入大于或等于4位
						{ if(!System.Text.RegularExpressions.Regex.IsMatch(this.Text.Substring(0,4),@"^[1-2]{1}[0-9]{1}[0-9]{1}[0-9]{1}$"))
							{
							message_Show=true;
							}
							else{ this.message_Show=false; this.Hide(); }
						}
						// The text is stored whatever the flag says, cut to its first 30
						// characters.
						if(this.Text.Length>30) 
							mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5)+" "+this.Text.Substring(0,30);
							else
							mllb.Items[index]=mllb.Items[index].ToString().Substring(0,5)+" "+this.Text;
					
					}   
				}   
				base.OnLostFocus(e);
			}
		}




	}


}
