/*
 * Mouse handlers for the row grid: moves track a drag selection from begRow to endRow, widened to
 * whole funList regions. Release marks the selected rows' cells and enables row deletion. Both
 * handlers share ptBeg, ptEnd, begRow, endRow and the block flags.
 */
namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		protected override void OnMouseMove (System.Windows.Forms.MouseEventArgs mea)
		{
			// Grid coordinates: 30 px header, 100 px left margin, scroll offset removed.
			int y = mea.Y - 30 - this.AutoScrollPosition.Y;
			int x = mea.X - 100 - this.AutoScrollPosition.X;
			int row;
			int k;
			DetectRegion gg;
			int s, h , l;
			DetectRegion ff;
			
			if (y>0 && x>0 && x<(80+5*80) && ivalid1)//Range
			{
				if (mea.Button==System.Windows.Forms.MouseButtons.Left)
				{
					// Each left-only move restarts the range at the current Row before extending
					// it.
					begRow = endRow = Row;
					textBox1.Focus();
				}
				if ((mea.Button&System.Windows.Forms.MouseButtons.Left)!=0)
				{
					ptEnd = new System.Drawing.Point(mea.X, mea.Y);
				
					textBox1.Location = new System.Drawing.Point(0, System.Math.Min(ptEnd.Y, (RowCount-1)*40+30+40+this.AutoScrollPosition.Y));	
			
					// A drag counts only beyond 50 px horizontally or 30 px vertically from ptBeg.
					if (System.Math.Abs(ptBeg.X - ptEnd.X)>50 || System.Math.Abs(ptBeg.Y - ptEnd.Y)>30)
					{
						block1 = true;
						k = mea.Y - 30 - this.AutoScrollPosition.Y;
						// Rows are 40 px tall, so k=130 gives row 3.
						row = k/40;
						endRow = row;
				// Swap so begRow never exceeds endRow.
				if (begRow>endRow)
				{
					s = begRow;
					begRow = endRow;
					endRow = s;
				}
				if (funList.Count>0)
				{
							for (h=0; h<funList.Count; h++)
							{
							ff = (DetectRegion)funList[h];
							// An endRow inside a region is pushed to that region's last row.
							if (endRow<=ff.End.RowRegion && endRow>=ff.Start.RowRegion)
							{
								endRow = ff.End.RowRegion;
							}
						}	
				}
				if (funList.Count>0)
				{
					for (l=0; l<funList.Count; l++)
					{
						gg = (DetectRegion)funList[l];
						// A begRow inside a region is pulled back to that region's first row.
						if (begRow>=gg.Start.RowRegion && begRow<=gg.End.RowRegion)
						{
							begRow = gg.Start.RowRegion;
						}
					}	
				}

				// With one row endRow is clamped to 0; otherwise to RowCount-2 at most.
				if (RowCount==1)
				{
					if (endRow>=RowCount-1)
					{
						endRow = RowCount-1;
					}
				}
				else
				{
					endRow = System.Math.Min(RowCount-2, endRow);
				}
   				}
			}
			}/////////////Range
			
			this.AutoScrollMinSize = new System.Drawing.Size(800, InitialSize);
		}
	
		protected override void OnMouseUp (System.Windows.Forms.MouseEventArgs mea)
		{
			int y = mea.Y - 30 - this.AutoScrollPosition.Y;
			int x = mea.X - 100 - this.AutoScrollPosition.X;
			int i, k;
			myData[] mya;
		
			if (y>0 && x>0 && x<(80+5*80) && ivalid1)
			{ 	                                                                   
	
				if (System.Math.Abs(ptBeg.X - ptEnd.X)>50 || System.Math.Abs(ptBeg.Y - ptEnd.Y)>30)
				{
					block = true;
				}/////////////////Range

				if (block2)
				{
					block = false;
					block2 = false;
					PopDeleteRow.Enabled = false;
					DeleteRow.Enabled = false;
				}
			
			
				// Requires endRow to index an existing entry of myList.
				if (block1 && block && myList.Count>endRow)
				{
					for (i=begRow; i<=endRow; i++)
					{
						mya = (myData [])myList [i];
						// Each row holds 8 cells; color 1 marks them selected.
						for (k=0; k<8; k++)
						{
							mya[k].color    =  1;
						}
					}
					DeleteRow.Enabled = true;
					PopDeleteRow.Enabled = true;
					Row = begRow;
					this.Invalidate(new System.Drawing.Rectangle(this.AutoScrollPosition.X + 100, Row*40+30 + this.AutoScrollPosition.Y, 80+5*80, (Row+endRow-begRow+1)*40));
				}
			}
		}

		/// <summary>
		/// Builds a rectangle with non-negative size from two corners, e.g. (10,50),(4,20) gives
		/// (4,20,6,30).
		/// </summary>
		private System.Drawing.Rectangle Rect(System.Drawing.Point ptBeg, System.Drawing.Point ptEnd)
		{
			return new System.Drawing.Rectangle(System.Math.Min(ptBeg.X,ptEnd.X),
												System.Math.Min(ptBeg.Y,ptEnd.Y),
												System.Math.Abs(ptBeg.X-ptEnd.X),
												System.Math.Abs(ptBeg.Y-ptEnd.Y));
		}
		
	}
}
