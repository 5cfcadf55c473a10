/*
 * A list box that draws each item with word wrap at its own height and lets the user edit a row in
 * place through a hidden child text box. A double-click or F2 places that editor over the row and
 * records the row index in it. The editor accepts up to four digits and writes the row back as a
 * three-digit, one-based row number, a space and the value padded to four digits. Escape restores
 * the old value, and leaving the editor either commits the value or shows an error.
 */
using System;
using System.Drawing; 
using System.Windows.Forms;
using System.Reflection; 
using System.Resources; 
using System.Threading ;
using System.Globalization ;
namespace plcprogram
{ 	public class MultiLineListBox2:System.Windows.Forms.ListBox 
{ 
	public MultiLineListBox2() 
	{
		this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
		this.ScrollAlwaysVisible = false;
		this.tbox.Hide();
		tbox.mllb = this;
		this.Controls.Add(this.tbox);
	}

		NTextBox tbox = new NTextBox();
	protected override void OnMeasureItem( System.Windows.Forms.MeasureItemEventArgs e)
	{
		// A sited control, such as one on a design surface, keeps the default item size. Otherwise
		// MeasureString wraps the text at Width, so the height grows with each wrapped line, plus
		// one pixel.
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
	{	if(this.Site != null) return;
		if (e.Index > -1) 
		    {
				string s = this.Items[e.Index].ToString();
				// Only the focused row is painted in highlight colours; every other row gets
				// window colours.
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
			if(e.Clicks == 2)
			{
			    	// A left double-click on a row opens the editor 25 pixels to the right and 3
			    	// pixels up. It is preloaded with "0000" rather than the row's current value.
			    	int index=this.IndexFromPoint(e.X, e.Y);
				if(index!=-1 && index!=65535)
				{
				   if (e.Button ==MouseButtons.Left)  
				   {
					Rectangle r=this.GetItemRectangle(index);
					tbox.Location = new System.Drawing.Point(r.X+25, r.Y-3);
					tbox.Size = new System.Drawing.Size(r.Width-25, r.Height);
					tbox.Text = "0000";
					tbox.index = index;
				        tbox.SelectAll();  
			   	   	tbox.Show();
			   	   	tbox.Focus();	

			   	   }
				}
				base.OnMouseUp(e);
			}
	}
	protected override void OnKeyDown(KeyEventArgs e) 
	{      if(e.KeyData == Keys.F2)
		{
                 	// With no selection, F2 edits the first row if one exists. The editor covers
                 	// the whole row, and Remove(0,4) strips the row-number prefix, so "003 0012"
                 	// edits as "0012"; every row must therefore be at least four characters long.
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
			 tbox.Text = s.Remove(0,4);
			 tbox.index = index;
			 tbox.SelectAll();      
		   	 tbox.Show();
		   	 tbox.Focus();		   
			}
		}
		base.OnKeyDown (e);

	}	

	/// <summary>
	/// Editor shared by the list box. mllb and index must be set before it commits, since every
	/// commit writes mllb.Items[index]. errshown stops the lost-focus handler from repeating the
	/// blank-entry message already shown on Enter, and brementer makes the next key-up clear the
	/// text.
	/// </summary>
	class NTextBox : TextBox 
	{
		ResourceManager manager ;
		CultureInfo ci ;
	  public	MultiLineListBox2 mllb;  
		public	int index=-1;  
		private	bool errshown=false;
		private	bool brementer=false;
		public NTextBox() 
		{   
	 		manager= new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly()) ;
			ci = Thread.CurrentThread.CurrentCulture ;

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
		{      base.OnKeyPress(e);
			// Enter on blank text shows a warning. Enter on zero to four digits commits and hides
			// the editor: text "12" at index 2 is stored as "003 0012". Any other text is left as
			// it is, with no message.
			if(e.KeyChar=='\r') 
			{if(this.Text.Trim()=="")
			 {   errshown=true;
			  	brementer=true;
			   	MessageBox.Show("Cannot enter NULL string as item!", "Fatal error!",MessageBoxButtons.OK, 
				 	  	MessageBoxIcon.Hand);  
			 }
			 else if(IsValidNumAdress(this.Text))
			 {  errshown=false;
				mllb.Items[index]=(index+1).ToString().PadLeft(3,'0')+" "+this.Text.PadLeft(4,'0');    
				this.Hide();
			 }
			}
			if(e.KeyChar==27) 
			{ this.Text=this.mllb.Items[index].ToString().Remove(0,4);
			  this.Hide();
			   mllb.SelectedIndex=index;

			}
		}
	          private bool IsValidNumAdress(string strIn)
	         {
         		// Accepts zero to four ASCII digits, so the empty string also matches.
         		return  System.Text.RegularExpressions.Regex.IsMatch(strIn,@"^[0-9]{0,1}[0-9]{0,1}[0-9]{0,1}[0-9]{0,1}$");
	         }

		/// <summary>
		/// Only text that passes the digit pattern reaches the blank check or the commit, and only
		/// that branch calls base.OnLostFocus. Text that fails shows the culture-specific message
		/// and is reset to "0000", and the editor is not hidden.
		/// </summary>
		protected override  void OnLostFocus(EventArgs e) 
		{   if(IsValidNumAdress(this.Text))
                       {
			if(this.Text.Trim()=="")
			 {
			   if( !errshown)
			   MessageBox.Show("Cannot enter NULL string as item!", "Fatal error!",MessageBoxButtons.OK, 
				 	  MessageBoxIcon.Hand);  
			  errshown=false;
			 }
			 else { errshown=false;
				mllb.Items[index]=(index+1).ToString().PadLeft(3,'0')+" "+this.Text.PadLeft(4,'0');    
				this.Hide();
			 }
			 base.OnLostFocus(e);  
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{MessageBox.Show(this.manager.GetString("113")) ;}
				else
				{MessageBox.Show("有效输入0000~9999");}
				this.Text="0000";
			}
             }
                                                               
	}
}
}
