namespace plcprogram
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.Drawing;

#region Main Form
	
    public partial class MainForm : System.Windows.Forms.Form
    {
	protected override void OnMouseMove(MouseEventArgs mea)
	{
	     int k, t;
	     // Subtracting AutoScrollPosition turns client coordinates into document coordinates. The
	     // grid starts at 30 down and 100 across, and is 480 wide.
	     int y = mea.Y - 30 - this.AutoScrollPosition.Y; // The height of the Mouse pointer in this form
             int x = mea.X - 100 - this.AutoScrollPosition.X; // The width of the Mouse pointer in this form
	     if(y>0 && x>0 && x<480 && ivalid1)
              {
		
		     if (mea.Button == MouseButtons.Left)
		     {
			     // Point the beginner row.
			     begRow = endRow = Row;
			     // Set the point to be the foucs.	
			     textBox1.Focus();
		     }
		     if((mea.Button & MouseButtons.Left)!=0)
		     {
			     ptEnd = new Point(mea.X, mea.Y);
			     textBox1.Location = new Point(0,Math.Min(ptEnd.Y,(RowCount-1)*40+70 +
				 this.AutoScrollPosition.Y));
		
		     // A drag counts as a block only after moving more than 50 pixels across or 30 pixels
		     // down.
		     if(Math.Abs(ptBeg.X - ptEnd.X)>50 || Math.Abs(ptBeg.Y - ptEnd.Y)>30 )
		     {
			     block1 = true;
			     
			     k = mea.Y - 30 - this.AutoScrollPosition.Y;
			     
			     // Rows are 40 pixels high, so a document y of 125 gives row 3.
			     t = k/40;
			     
			     endRow = t;		
			     // Swap the begRow and endRow
			     if (begRow > endRow)
			     {
				     int temp = begRow;
				     begRow = endRow;
				     endRow = temp;
			     }
		
			     // determine the end of region outof bound
			     if(funList.Count>0)
			     {
				     // The selection is widened so that it covers whole function regions. An end
				     // inside a region moves to that region's last row, and a start moves to its
				     // first row. This relies on the swap above having made begRow no greater than
				     // endRow.
				     for(int n=0; n<funList.Count; n++)
				     {
					     DetectRegion region = (DetectRegion)funList[n];
				             // if out of bound, reset the end of region.
					     if((endRow <= region.End.RowRegion) && (endRow >= region.Start.RowRegion))
					     {
						     endRow = region.End.RowRegion;
					     }
				     }
			     }
			     // determine the beginning of region outof bound
			     if(funList.Count>0)
			     {
				     for(int n=0; n<funList.Count; n++)
				     {
					     DetectRegion region = (DetectRegion)funList[n];
			                     // if out of bound, reset the beginning of region.
					     if((begRow >= region.Start.RowRegion) && (begRow <= region.End.RowRegion))
					     {
						    begRow = region.Start.RowRegion;
					     }
				     }
			     }
			     // determine the endRow out of range
			     if (RowCount == 1)
			     {
				     if (endRow >= RowCount-1)
				     {
					     endRow = RowCount-1;
				     }	
			     }
			     else
			     {
				     // With more than one row, the selection never reaches the final row.
				     endRow = Math.Min(RowCount-2 , endRow);
			     }
		     }
		     }
		     }
          this.AutoScrollMinSize = new Size(800,InitialSize);
	}
	protected override void OnMouseUp(MouseEventArgs mea)
	{
	     int y = mea.Y -30 -this.AutoScrollPosition.Y;
	     int x = mea.X -100 -this.AutoScrollPosition.X;
	     if(y>0 && x>0 && x<480 && ivalid1)
              {
		
		     if(Math.Abs(ptBeg.X - ptEnd.X)>50 || Math.Abs(ptBeg.Y - ptEnd.Y)>30 ) 
		     {
			
			     block = true;
		     }
		     // If block between Rows is not NULL.
		     if(block2)
		     {
			     block = false;
			     block2=false;
			     PopDeleteRow.Enabled = false;
			     DeleteRow.Enabled = false;
		     }
		     if (block1 && block)
		     {
			     // This guard keeps myList[i] within range for every selected row.
			     if(myList.Count > endRow)
			     {
			     for (int i=begRow; i<=endRow; i++)
			     {
				     // Pick up the data from the defined memory.
				     myData[] row = (myData[]) myList[i];
	
				     //Set the color
				     for (int j=0; j<8; j++)
				     {
					     row[j].color = 1;	
				     }
			     }
			     Row=begRow;
			     // Enable the edit function
			     DeleteRow.Enabled = true;
			     PopDeleteRow.Enabled = true;
		    
	            	     this.Invalidate(new Rectangle(100+this.AutoScrollPosition.X, Row*40+30+this.AutoScrollPosition.Y, 480, (Row+endRow-begRow+1)*40 )); 
			     }
		     }
	      }
	}
	// reform the new Rectangle struct for the range selected
	private Rectangle Rect(Point ptBeg, Point ptEnd)
	{
			
		// The rectangle is normalised so that its width and height are never negative, whichever
		// way the drag went.
		if (ptBeg.X < ptEnd.X)
		{	// from left to right
			if (ptBeg.Y < ptEnd.Y)
				// from up to down
				return new Rectangle(ptBeg.X, ptBeg.Y, 
						     ptEnd.X - ptBeg.X, 
						     ptEnd.Y - ptBeg.Y);
			else 	// from down to up
				return new Rectangle(ptBeg.X, ptEnd.Y, 
						     ptEnd.X - ptBeg.X,	
						     ptBeg.Y - ptEnd.Y);
		}
		else	// from right to left
		{	
			if (ptBeg.Y < ptEnd.Y)
				// from up to down
				return new Rectangle(ptEnd.X, ptBeg.Y, 
						     ptBeg.X - ptEnd.X,	
						     ptEnd.Y - ptBeg.Y);
			else	// from down to up
				return new Rectangle(ptEnd.X, ptEnd.Y, 
						     ptBeg.X - ptEnd.X,	
						     ptBeg.Y - ptEnd.Y);		
		}
	}
	
    }
#endregion
}
