/*
 * Moves a cell cursor around an eight-column grid of rows held in myList when the arrow keys, Page
 * Up or Page Down are pressed, and passes Delete on to element_Click. Each cell's color field is
 * its highlight flag: 0 clears it and 1 marks it. Every move runs in the same order: it clears the
 * old cursor, changes Row and Col, then highlights the new spot and repaints only the rectangles
 * it touched. Regions in funList change how the cursor steps. A three-column block at columns 4 to
 * 6, or the whole rows of region types 13 and 14, is cleared and lit together and stepped over as
 * one unit. An active block selection (block and block1 over begRow..endRow) is dropped first, and
 * each branch ends by resetting those flags, disabling the two row-delete commands and moving
 * textBox1 to follow the cursor row.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
namespace plcprogram
{
   public partial class MainForm : System.Windows.Forms.Form
   {
      #region 通过键盘移动光标
      /// <summary>
      /// Each branch compares KeyData for exact equality, so a key pressed with a modifier such as
      /// Shift matches none of them, and at most one branch runs per key press. Cell (Row, Col) is
      /// drawn at x = Col*60 + 100 and y = Row*40 + 30, shifted by AutoScrollPosition, which is
      /// negative once scrolled. For example, Row 2, Col 3 with no scroll invalidates the 60 by 40
      /// rectangle at (280, 110).
      /// </summary>
      protected override void OnKeyDown(KeyEventArgs kea)
	  {
          // Delete acts only while enter is set, and it passes null for both the sender and the
          // event arguments of element_Click.
          if (kea.KeyData == Keys.Delete && enter)
          {
              element_Click(null, null);
          }
          // Right arrow moves one column right and wraps from column 7 to column 0 of the next
          // row. The Row < RowCount test keeps the myList lookups below inside the row range.
          if (kea.KeyData == Keys.Right && Row < RowCount && enter)
		  {
              // Parking the cursor on column 7 of endRow makes the step below land on column 0 of
              // the row after the selection; for example, endRow 5 gives Row 6, Col 0.
              if (block && block1)                     //删除已选区域
              {
                  for (int i = begRow; i <= endRow; i++)
                  {
                      myData[] s = (myData[])myList[i];
                      for (int j = 0; j < 8; j++)
                          s[j].color = 0;
                  }
                  // Repaints the full 480-pixel width (eight columns of 60) from the top edge of
                  // begRow, with a height of endRow + 1 rows.
                  this.Invalidate(new Rectangle(100 + AutoScrollPosition.X, begRow * 40 + 30 + AutoScrollPosition.Y, 480, (endRow + 1) * 40));
                  block = false;
                  block1 = false;
                  // Both row-delete commands are switched off together with the selection flags;
                  // the end of every branch does the same.
                  PopDeleteRow.Enabled = false;
                  DeleteRow.Enabled = false;
                  Row = endRow;
                  Col = 7;
              }
              // Clears and repaints the cell being left before any region logic can change Row or
              // Col.
              myData[] a = (myData[])myList[Row];
              a[Col].color = 0;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              // This first pass over funList handles a cursor that sits in a region: the region's
              // lit cells are cleared, and Row or Col is moved to the region's far edge so that
              // the single step which follows exits the region.
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      // len is the region's height in rows, counted inclusively; a region on rows
                      // 3 to 4 gives len 2 and an 80-pixel repaint height.
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      // This test applies to every region whatever its type: a cursor in columns 4
                      // to 6 of any of the region's rows means the three-column block is current.
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 0;
                          }
                          // Column 6 is the block's right edge, so the Col++ below moves the
                          // cursor to column 7 instead of onto another cell of the block.
                          Col = 6;
                          // Repaints three columns (180 pixels) starting one column right of
                          // Start.ColRegion, across all len rows.
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      // Types 13 and 14 cover whole rows, so any column within their row span
                      // counts as inside.
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              // Parking on column 7 of the last region row makes the step below
                              // wrap to column 0 of the first row after the region.
                              Row = r.End.RowRegion;
                              Col = 7;
                          }
                      }
                      // For types 20, 21, 22 and 34, column 7 of the region rows also counts as
                      // the block, because the cursor can rest there while columns 4 to 6 carry
                      // the highlight.
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 8)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              // The generic test above has already set Col to 6 for a cursor in
                              // columns 4 to 6, and this test then raises it to 7. So for these
                              // types a Right press from the block wraps straight to column 0 of
                              // the next row, and column 7 is skipped.
                              Col = 7;
                          }
                      }
                  }
              }
              // Step examples: Col 3 in row 2 becomes Col 4, and Col 7 in row 2 becomes Col 0 of
              // row 3. At Col 7 of row RowCount - 1 neither case applies, so the cursor stays
              // where it is.
              if (Col < 7 && Row <= RowCount - 1)
                  Col++;
              else if(Col == 7 && Row < RowCount - 1)
              {
                  Col = 0;
                  Row++;
              }
              // Lights the cell now under the cursor; the region pass below may widen that
              // highlight to a whole block.
              myData[] b = (myData[])myList[Row];
              b[Col].color = 1;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              // This second pass handles a new position that falls inside a region: all of that
              // region's cells of the matching kind are lit together.
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (r.type == 13 || r.type == 14)
                      {
                          // Only the region's first row is tested here; a match lights all eight
                          // columns of every region row.
                          if (Row == r.Start.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 1;
                              }
                          }
                      }
                      // Landing in columns 4 to 6 of a region row, for example by stepping from
                      // column 3 to 4, lights columns 4 to 6 of every region row as one block.
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 1;
                          }
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      // For these types the block is also lit when Col reaches 7 inside the region
                      // rows, though only the cursor cell is repainted here.
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 8)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 1;
                              }
                              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
                          }
                      }
                  }
              }
              // textBox1 follows the cursor vertically: it is placed at x 0, 70 pixels below the
              // top of the cursor row, adjusted by the scroll offset.
              textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
              // The selection flags are cleared and the row-delete commands disabled after every
              // Right press, whether or not a selection existed.
              block = false;
              block1 = false;
              PopDeleteRow.Enabled = false;
              DeleteRow.Enabled = false;
          }
          // Left arrow mirrors Right: it moves one column left and wraps from column 0 to column 7
          // of the previous row.
          if (kea.KeyData == Keys.Left && Row < RowCount && enter)
          {
              if (block && block1)                     //删除已选区域
              {
                  for (int i = begRow; i <= endRow; i++)
                  {
                      myData[] s = (myData[])myList[i];
                      for (int j = 0; j < 8; j++)
                          s[j].color = 0;
                  }
                  this.Invalidate(new Rectangle(100 + AutoScrollPosition.X, begRow * 40 + 30 + AutoScrollPosition.Y, 480, (endRow + 1) * 40));
                  block = false;
                  block1 = false;
                  PopDeleteRow.Enabled = false;
                  DeleteRow.Enabled = false;
                  // Parking on column 0 of begRow makes the step below wrap to column 7 of the row
                  // above the selection. With begRow 0 the cursor stays at row 0, column 0.
                  Row = begRow;
                  Col = 0;
              }
              myData[] a = (myData[])myList[Row];
              a[Col].color = 0;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 0;
                          }
                          // Col becomes 4, the block's left edge, so the Col-- below lands on
                          // column 3.
                          Col = 4;
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      if (r.type == 13 || r.type == 14)
                      {
                          // The Start.RowRegion != 0 test leaves a region that begins at row 0
                          // alone here, because there is no row above it to jump to. The cursor
                          // then moves through such a region one cell at a time.
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && r.Start.RowRegion != 0)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              // Setting Row to Start and Col to 0 makes the Col-- below wrap to
                              // column 7 of the row just above the region.
                              Row = r.Start.RowRegion;
                              Col = 0;
                          }
                      }
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 8)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              // Col is forced to 4 for any cursor in columns 4 to 7, so from the
                              // block or from column 7 of these region types a Left press lands on
                              // column 3.
                              Col = 4;
                          }
                      }
                  }
              }
              // Step examples: Col 5 becomes 4, and Col 0 of row 3 becomes Col 7 of row 2. At row
              // 0, column 0 nothing changes.
              if (Col > 0 && Row >= 0)
                  Col--;
              else if (Col == 0 && Row > 0)
              {
                  Col = 7;
                  Row--;
              }
              myData[] b = (myData[])myList[Row];
              b[Col].color = 1;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              if (funList.Count > 0)  
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      // Arriving on column 7 of a type 13 or 14 region's last row, as a wrap from
                      // the row below does, lights all eight columns of every region row.
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row == r.End.RowRegion && Col == 7)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 1;
                              }
                          }
                      }
                      // Landing on column 6 of any region row, as a step left from column 7 does,
                      // lights the three-column block in every region row.
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col == 6)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 1;
                          }
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      if (r.type == 13 || r.type == 14)
                      {
                          // A type 13 or 14 region that ends on row 1 is lit whenever the cursor
                          // is on row 0 or 1. For a region that starts at row 0, this takes the
                          // place of the jump that the Start != 0 test above does not make.
                          if (r.End.RowRegion == 1)
                          {
                              if (Row == 1 || Row == 0)
                              {
                                  for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                                  {
                                      myData[] s = (myData[])myList[i];
                                      for (int m = 0; m < 8; m++)
                                          s[m].color = 1;
                                  }
                              }
                          }
                      }
                      if (r.type == 13 || r.type == 14)
                      {
                          // Column 6 of the last row of a type 13 or 14 region that does not start
                          // at row 0 is not kept as a cursor position. The region's highlight,
                          // including any block lit just above, is cleared and the cursor is sent
                          // to column 7 of the row above the region.
                          if (Col == 6 && Row == r.End.RowRegion && r.Start.RowRegion != 0)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 0;
                              }							
                              // Given the Start != 0 test, this holds for any positive Start; for
                              // example, a region on rows 4 to 5 sends the cursor to row 3, column
                              // 7.
                              if(r.Start.RowRegion > 0)
                              {
                                  Row = r.Start.RowRegion - 1;
                                  Col = 7;
                              }
                              // The cell lit earlier in this branch was cleared together with the
                              // region, so the cursor's new cell is lit here.
                              myData[] s1 = (myData[])myList[Row];
                              s1[Col].color = 1;   
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                          }
                      }
                      // For types 20, 21, 22 and 34, arriving on column 7 of a region row lights
                      // columns 4 to 6 of every region row and clears column 7 of the cursor row,
                      // while Col itself stays 7.
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col == 7)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 1;
                              }
                              myData[] s1 = (myData[])myList[Row];
                              s1[7].color = 0;
                              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
                          }
                      }
                  }
              }
              // For Left, the text box sits 30 pixels above the top of the cursor row instead of
              // 70 below it.
              textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y - 30);
              block = false;
              block1 = false;
              PopDeleteRow.Enabled = false;
              DeleteRow.Enabled = false;
          }
          // Down arrow moves one row down in the same column and crosses a region in a single
          // step.
          if (kea.KeyData == Keys.Down && Row < RowCount && enter)
          {
              if (block && block1)                     //删除已选区域
              {
                  for (int i = begRow; i <= endRow; i++)
                  {
                      myData[] s = (myData[])myList[i];
                      for (int j = 0; j < 8; j++)
                          s[j].color = 0;
                  }
                  this.Invalidate(new Rectangle(100 + AutoScrollPosition.X, begRow * 40 + 30 + AutoScrollPosition.Y, 480, (endRow + 1) * 40));
                  block = false;
                  block1 = false;
                  PopDeleteRow.Enabled = false;
                  DeleteRow.Enabled = false;
                  // The cursor restarts from column 0 of endRow, so the step below moves it to
                  // column 0 of the next row.
                  Row = endRow;
                  Col = 0;
              }
              myData[] a = (myData[])myList[Row];
              a[Col].color = 0;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 0;
                          }
                          // Inside a block the cursor is moved to the region's last row, so the
                          // Row++ below leaves the region.
                          Row = r.End.RowRegion;
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      // For type 13 or 14 regions any column counts, and Row goes to the last
                      // region row before the step.
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              Row = r.End.RowRegion;
                          }
                      }
                      // For these types the block check also covers column 7, and Row likewise
                      // goes to the region's last row.
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 8)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              Row = r.End.RowRegion;
                          }
                      }
                  }
              }
              
              // At row RowCount - 1, Row is left unchanged, so pressing Down there only reruns the
              // clear and highlight steps.
              if (Row < RowCount - 1)
                  Row++;
              myData[] b = (myData[])myList[Row];
              b[Col].color = 1;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 1;
                          }
                          // Landing inside a block, for example entering row 3 of a region on rows
                          // 3 to 5 at column 5, lights the block in every region row and moves Row
                          // to 5, so the next Down press exits the region.
                          Row = r.End.RowRegion;
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      // Entering a type 13 or 14 region lights all eight columns of its rows and
                      // places Row on the last of them.
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 1;
                              }
                              Row = r.End.RowRegion;
                          }
                      }
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 8)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 1;
                              }
                              Row = r.End.RowRegion; 
                              // Column 7 of the region's first row is cleared, which removes the
                              // cursor highlight when the step arrived there in column 7; the
                              // block on columns 4 to 6 carries the highlight instead.
                              myData[] s1 = (myData[])myList[r.Start.RowRegion];
                              s1[7].color = 0;
                          }
                      }
                  }
              }
              // Down uses the same 70-pixel offset for the text box as Right.
              textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
              block = false;
              block1 = false;
              PopDeleteRow.Enabled = false;
              DeleteRow.Enabled = false;
          }
          // Up arrow mirrors Down: it leaves a region through its first row and enters one through
          // its last row.
          if (kea.KeyData == Keys.Up && Row < RowCount  && enter)
          {
              if (block && block1)                     //删除已选区域
              {
                  for (int i = begRow; i <= endRow; i++)
                  {
                      myData[] s = (myData[])myList[i];
                      for (int j = 0; j < 8; j++)
                          s[j].color = 0;
                  }
                  this.Invalidate(new Rectangle(100 + AutoScrollPosition.X, begRow * 40 + 30 + AutoScrollPosition.Y, 480, (endRow + 1) * 40));
                  block = false;
                  block1 = false;
                  PopDeleteRow.Enabled = false;
                  DeleteRow.Enabled = false;
                  // Restarting at column 0 of begRow makes the step below move to the row above
                  // the selection.
                  Row = begRow;
                  Col = 0;
              }
              myData[] a = (myData[])myList[Row];
              a[Col].color = 0;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));    
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 0;
                          }
                          // Inside a block Row is moved to the region's first row, so the Row--
                          // below leaves the region upward.
                          Row = r.Start.RowRegion;
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              // A type 13 or 14 region is also left through its first row,
                              // whatever the column.
                              Row = r.Start.RowRegion;
                          }
                      }
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 8)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                              Row = r.Start.RowRegion;
                          }
                      }
                  }
              }
              // Row 0 is the top, so pressing Up there keeps the cursor in place.
              if(Row > 0)
                  Row--;
              myData[] b = (myData[])myList[Row];
              b[Col].color = 1;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 1;
                          }
                          // Row is set to the region's last row, so the next Up press goes through
                          // the leaving pass, which moves Row to the first row and then one row
                          // above it.
                          Row = r.End.RowRegion;
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 1;
                              }
                              // Entering a type 13 or 14 region from below lights all its rows and
                              // keeps Row on the last of them.
                              Row = r.End.RowRegion;
                          }
                      }
                      if (r.type == 20 || r.type == 21 || r.type == 22 || r.type == 34)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 8)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 4; m < 7; m++)
                                      s[m].color = 1;
                              }
                              Row = r.End.RowRegion;
                              // Column 7 is cleared on every region row here, whereas Down clears
                              // it only on the first row, because arriving from below in column 7
                              // lights that cell on the last row.
                              for (int j1 = r.Start.RowRegion; j1 <= r.End.RowRegion; j1++)
                              {
                                  myData[] s = (myData[])myList[j1];
                                  s[7].color = 0;
                              }
                          }
                      }
                  }
              }
              // Up uses the same 30-pixel-above offset for the text box as Left.
              textBox1.Location = new Point(0, Row * 40 - 30 + AutoScrollPosition.Y);
              block = false;
              block1 = false;
              PopDeleteRow.Enabled = false;
              DeleteRow.Enabled = false;
          }
          // Page Down (Keys.Next) jumps 11 rows down, puts the cursor on column 0, and lights the
          // landing row or a two-row pair that includes it.
          if (kea.KeyData == Keys.Next && Row < RowCount && enter)
          {
              if (block && block1)                     //删除已选区域
              {
                  for (int i = begRow; i <= endRow; i++)
                  {
                      myData[] s = (myData[])myList[i];
                      for (int j = 0; j < 8; j++)
                          s[j].color = 0;
                  }
                  this.Invalidate(new Rectangle(100 + AutoScrollPosition.X, begRow * 40 + 30 + AutoScrollPosition.Y, 480, (endRow + 1) * 40));
                  block = false;
                  block1 = false;
                  PopDeleteRow.Enabled = false;
                  DeleteRow.Enabled = false;
                  // Page Down restarts from column 0 of endRow.
                  Row = endRow;
                  Col = 0;
              }
              myData[] a = (myData[])myList[Row];
              a[Col].color = 0;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              // The leaving pass clears any block or type 13/14 region around the old cursor.
              // Unlike the arrow keys it does not move Row, because the jump below ignores region
              // edges.
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 0;
                          }
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                          }
                      }
                  }
              }
              // Example with RowCount 30: Row 5 becomes 16, while Row 20 is not below 19, so the
              // cursor goes to row 29, the last row.
              if (Row < RowCount - 11)
                  Row += 11;
              else
                  Row = RowCount - 1;
              // Page Down leaves the cursor in column 0 in every case.
              Col = 0;
              // On the last row only column 0 is lit and no pair check is made, since Row + 1
              // would be past the end.
              if (Row == RowCount - 1)
              {
                  myData[] d = (myData[])myList[Row];
                  d[Col].color = 1;
              }
              else
              {
                  // Here Row is at least 11 and below RowCount - 1, so both Row - 1 and Row + 1
                  // are valid rows.
                  myData[] b = (myData[])myList[Row];
                  myData[] c = (myData[])myList[Row - 1];
                  // A column-0 cell type above 12 marks the landing row as the first row of a
                  // two-row pair. Both rows are lit in all eight columns, and Row moves to the
                  // second of them.
                  if (b[0].type > 12)
                  {
                      for (int i = Row; i <= Row + 1; i++)
                      {
                          myData[] d = (myData[])myList[i];
                          for (int j = 0; j < 8; j++)
                              d[j].color = 1;
                      }
                      Row++;
                  }
                  // c is still the row above the original landing row. If it starts a pair, the
                  // landing row is that pair's second row and both rows are lit; if the test above
                  // already moved Row, this lights the same two rows again.
                  if (c[0].type > 12)
                  {
                      for (int i = Row - 1; i <= Row; i++)
                      {
                          myData[] d = (myData[])myList[i];
                          for (int j = 0; j < 8; j++)
                              d[j].color = 1;
                      }
                  }
                  // The single column-0 cell is lit only when both types are below 12. A type of
                  // exactly 12 passes neither of the tests above nor this one, so such a landing
                  // row gets no highlight.
                  if (b[0].type < 12 && c[0].type < 12)
                      b[0].color = 1;
              }
              // Only the 60 by 40 cursor cell is repainted here, at the final Row and Col.
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
              block = false;
              block1 = false;
              PopDeleteRow.Enabled = false;
              DeleteRow.Enabled = false;
          }
          // Page Up (Keys.Prior) jumps 11 rows up and applies the same pair rules as Page Down,
          // except that a lit pair puts the cursor on column 7.
          if (kea.KeyData == Keys.Prior && Row < RowCount && enter)
          {
              if (block && block1)                     //删除已选区域
              {
                  for (int i = begRow; i <= endRow; i++)
                  {
                      myData[] s = (myData[])myList[i];
                      for (int j = 0; j < 8; j++)
                          s[j].color = 0;
                  }
                  this.Invalidate(new Rectangle(100 + AutoScrollPosition.X, begRow * 40 + 30 + AutoScrollPosition.Y, 480, (endRow + 1) * 40));
                  block = false;
                  block1 = false;
                  PopDeleteRow.Enabled = false;
                  DeleteRow.Enabled = false;
                  Row = begRow;
                  Col = 0;
              }
              myData[] a = (myData[])myList[Row];
              a[Col].color = 0;
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              if (funList.Count > 0)                      //处理光标区域
              {
                  for (int j = 0; j < funList.Count; j++)
                  {
                      DetectRegion r = (DetectRegion)funList[j];
                      int len = r.End.RowRegion - r.Start.RowRegion + 1;
                      if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion && Col > 3 && Col < 7)
                      {
                          for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                          {
                              myData[] s = (myData[])myList[i];
                              for (int m = 4; m < 7; m++)
                                  s[m].color = 0;
                          }
                          this.Invalidate(new Rectangle((r.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 180, len * 40));
                      }
                      if (r.type == 13 || r.type == 14)
                      {
                          if (Row >= r.Start.RowRegion && Row <= r.End.RowRegion)
                          {
                              for (int i = r.Start.RowRegion; i <= r.End.RowRegion; i++)
                              {
                                  myData[] s = (myData[])myList[i];
                                  for (int m = 0; m < 8; m++)
                                      s[m].color = 0;
                              }
                              this.Invalidate(new Rectangle(r.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, r.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 480, len * 40));
                          }
                      }
                  }
              }
              // Example: Row 20 becomes 9, while Row 11 or less becomes 0, because the test is
              // strictly greater than 11.
              if (Row > 11)
                  Row -= 11;
              else
                  Row = 0;
              Col = 0;
              // Row 0 has no row above it to check, so only row 0's own column-0 type decides.
              if (Row == 0)
              {
                  myData[] c = (myData[])myList[Row];
                  // A type below 12 lights only the single cell. Any other type lights rows 0 and
                  // 1 as a pair and puts the cursor on column 7 of row 1.
                  if (c[0].type < 12)
                  {
                      myData[] d = (myData[])myList[Row];
                      d[Col].color = 1;
                  }
                  else
                  {
                      for (int j = Row; j <= Row + 1; j++)
                      {
                          myData[] d = (myData[])myList[j];
                          for (int m = 0; m < 8; m++)
                              d[m].color = 1;
                      }
                      Row++;
                      Col = 7;
                  }
              }
              else
              {
                  // Here Row is at least 1, so Row - 1 exists.
                  myData[] b = (myData[])myList[Row];
                  myData[] c = (myData[])myList[Row - 1];
                  // Unlike Page Down, a pair found at the landing row puts the cursor on column 7
                  // of the pair's second row.
                  if (b[0].type > 12)
                  {
                      for (int i = Row; i <= Row + 1; i++)
                      {
                          myData[] d = (myData[])myList[i];
                          for (int j = 0; j < 8; j++)
                              d[j].color = 1;
                      }
                      Row++;
                      Col = 7;
                  }
                  // If the row above starts a pair, both rows are lit and Col becomes 7, with Row
                  // left on the landing row, which is the pair's second row.
                  if (c[0].type > 12)
                  {
                      for (int i = Row - 1; i <= Row; i++)
                      {
                          myData[] d = (myData[])myList[i];
                          for (int j = 0; j < 8; j++)
                              d[j].color = 1;
                      }
                      Col = 7;
                  }
                  if (b[0].type < 12 && c[0].type < 12)
                      b[0].color = 1;
              }
              // Repaints only the final cursor cell, and the text box takes the same
              // 30-pixel-above offset as Up.
              this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
              textBox1.Location = new Point(0, Row * 40 - 30 + AutoScrollPosition.Y);
              block = false;
              block1 = false;
              PopDeleteRow.Enabled = false;
              DeleteRow.Enabled = false;
          } 
    }
      #endregion
   }
}
