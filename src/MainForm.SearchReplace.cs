/*
 * Turns commands typed into textBox1 into searches, counts and replacements over a ladder program
 * held in myList, a list of rows of eight myData cells with type, addr and color fields. Row and
 * Col act as the cursor shared with the rest of the form, and when block and block1 are both set,
 * begRow to endRow bound the counts and bulk replaces. A found element is marked by setting color
 * to 1 on its cells and invalidating their screen rectangle; the handler then empties the text,
 * which re-enters it with nothing left to match. The element type looked for is decoded into adr,
 * either from one digit of the text or from a block name, and compared with each cell's type.
 * Replace commands call Retractcopy before reading the grid and set Change[0] whenever a cell is
 * rewritten; bulk replaces first count the matches, ask for confirmation through a MegBox dialog,
 * and rewrite only after OK.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Microsoft.Win32;

namespace plcprogram
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Handles the command text typed into textBox1. The text's length and its last one or two
		/// characters pick the action. Nine characters search contacts and coils by address. A
		/// function-block name plus one digit searches blocks. 17 to 21 characters replace, and 23
		/// characters look up a row by the address in its last column. Each successful action
		/// clears textBox1.Text, which raises this event again with empty text. That call matches
		/// no branch and only repositions the box at the end.
		/// </summary>
		private void textBox1_TextChanged(object sender,System.EventArgs e)
		{
			// adr holds the element type code being searched for. The guard of each branch ensures
			// one of its assignments sets it before use.
			int adr = 0;
			// orgRow and orgCol are read only by the forward contact search, which needs the start
			// position after Row and Col have been moved by its scan.
			int orgRow, orgCol;
			// A new serch is built on every call, including the re-entrant call with empty text.
			// Contact and coil matches compare against the first seven characters of
			// sch.textBox1.Text. That text must hold at least seven characters whenever a
			// 9-character command arrives, or Substring throws.
			serch sch = new serch(textBox1, pctype);     //这里触发了serch窗口的构造函数

            #region 短键盘快捷键处理程序
            // checkwin is reset as soon as the text reaches 21 characters, before the 21-character
            // replace further down runs.
            if (textBox1.Text.Length == 21)
            {
                // The reset happens before the 21-character text is parsed, so the flag is already
                // false even when that command is then rejected with message 97 or cancelled in
                // the dialog.
                checkwin = false;
            }

            // Nine-character search command: characters 0 to 6 are the address, character 7 the
            // type digit (2 to 5), and character 8 the mode. Mode 6 searches forward from the cell
            // after the cursor and wraps to the start of the program.
            if (textBox1.Text.Length == 9 && (textBox1.Text.Substring(7, 1) == "2" || textBox1.Text.Substring(7, 1) == "3" || textBox1.Text.Substring(7, 1) == "4" || textBox1.Text.Substring(7, 1) == "5") && (textBox1.Text.Substring(8, 1) == "6"))
			{
				// Of the three contact commands only this forward search calls Retractcopy, and it
				// does so before clear() and before any cell of the grid is read.
				Retractcopy();
				// All four tests read the same character, which the guard above has limited to 2,
				// 3, 4 or 5, so exactly one of them assigns adr.
				if(textBox1.Text.Substring(7,1)=="4")
				{
					adr = 4;
				}
				if(textBox1.Text.Substring(7,1)=="2")
				{
					adr = 2;
				}
				if(textBox1.Text.Substring(7,1)=="3")
				{
					adr = 3;
				}
				if(textBox1.Text.Substring(7,1)=="5")
				{
					adr = 5;
				}
				// clear() runs once, before orgRow and orgCol are taken and before any cell is
				// marked, so the search starts from the cursor as that call leaves it.
				clear();
				// The start position is kept so the wrapped search can stop at it instead of
				// looping forever.
				orgRow = Row;
				// With the cursor at row 5, column 3, the scan covers columns 4 to 7 of row 5,
				// then rows 6 to the last, then wraps through rows 0 to 4 and finally columns 0 to
				// 2 of row 5.
				orgCol = Col;
				// myList holds one myData[] per ladder row, and every row is indexed as columns 0
				// to 7. A cell draws at x = Col * 60 + 100 and y = Row * 40 + 30, plus the scroll
				// offset. For Col 2, Row 3 that is (220, 150), 60 by 40 pixels.
				myData[] mydata1 = (myData[])myList[Row];
				// Starting at Col + 1 skips the cursor cell, so issuing the same command again
				// moves on to the next match; with Col 7 the loop is empty and the scan goes
				// straight to the next row.
				for(int j = Col+1; j < 8; j++)
				{
					// A cell matches when its type equals adr and the first seven characters of
					// its addr equal the key. A longer stored addr still matches, but a shorter
					// one makes Substring throw. Cells of types 2 to 5 therefore need an addr of
					// at least seven characters.
					if(mydata1[j].type == adr && mydata1[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
					{
						// Only Col moves here; Row already points at the start row, which is where
						// this first scan looks.
						Col = j;
						mydata1[j].color = 1;
						// Emptying the text raises TextChanged at once; the nested call matches
						// nothing and ends by setting the same location that the next line assigns
						// again.
						textBox1.Text = "";
						// Row * 40 + 70 is the bottom edge of the current row (30 for the top
						// margin plus 40 for the row), so the box sits just under the found
						// element.
						textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
						// Only the found cell's 60 by 40 rectangle is invalidated, shifted by
						// AutoScrollPosition so it lines up with the scrolled view; for Col 4, Row
						// 2 at no scroll that is (340, 110).
						Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
						// Returning here keeps every later branch from running; with the text now
						// empty none of them would match anyway.
						return;
					}
				}
				// The do-while increments Row before scanning, so the row already scanned from Col
				// + 1 is not scanned again. It stops on the last row.
				if(Row < RowCount - 1)
				{
					do
					{
					Row++;
					for(int j = 0; j < 8; j++)
					{
						// The row array is fetched again for every column, but for one value of
						// Row every fetch returns the same myData[].
						myData[] mydata11 = (myData[])myList[Row];
						if(mydata11[j].type == adr && mydata11[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
						{
							// Row already points at the matching row because the loop advanced it
							// before the scan, so only Col needs to be set.
							Col = j;
							mydata11[j].color = 1;
							textBox1.Text = "";
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
							return;
						}
					}
					}while(Row < RowCount - 1);
				}
				// No match was found from the cursor to the end, so the search wraps to row 0 and
				// continues up to the start cell. Which of three paths it takes depends on orgRow.
				if(Row == RowCount - 1)
				{
					// Both are reset before the case tests below, which read Row as 0; Col 0 is
					// not used as a start, since each wrapped loop begins its own j at 0.
					Row = 0;
					Col = 0;
					//1.搜索条件(ladder1, 原来的行，1)----确保从再次添加过的级中开始搜索
					//2.搜索条件(原来的行，ladder2, 原来的列)
					if(orgRow != 0 && Row < orgRow -1)
					{
						// Row is 0 here, so the test above holds only for orgRow of 2 or more; for
						// orgRow 1 the clause 0 < 0 fails and the next case takes over. Row 0 is
						// scanned in full first.
						myData[] mydata10 = (myData[])myList[Row];
						for(int j = 0; j < 8; j++)
						{
							if(mydata10[j].type == adr && mydata10[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								Col = j;
								mydata10[j].color = 1;
								textBox1.Text = "";
								// In this case a match puts the box at the top of the found row,
								// Row * 40, not below it at Row * 40 + 70 as the forward scan
								// does; it overrides the location set by the nested call.
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// With orgRow 4 the loop scans rows 1, 2 and 3 in full and exits with Row
						// 3, one row above the start row.
						do
						{
							Row++;
							for(int j = 0; j < 8; j++)
							{
							myData[] mydata11 = (myData[])myList[Row];
							if(mydata11[j].type == adr && mydata11[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								Col = j;
								mydata11[j].color = 1;
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						}while(Row < orgRow - 1);
						// Row now equals orgRow, so mydata1 and mydata2 are the same row. Only the
						// columns left of orgCol remain, since those right of it were scanned
						// first.
						Row++;
						Col = 0;
						// mydata2 is fetched for the start row, and the loop below tests mydata1,
						// which was fetched for that same row before the forward scan.
						myData[] mydata2 = (myData[])myList[Row];
						// With orgCol 0 the loop below is empty, so control goes straight to the
						// zero-match report.
						for(int j = 0; j < orgCol; j++)
						{
							if(mydata1[j].type == adr && mydata1[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								Col = j;
								mydata1[j].color = 1;
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// Unlike the orgRow 1 and orgRow 0 cases, this case reports zero matches
						// without testing the start cell itself.
						Col = orgCol;
						// Nothing else matched, so the highlight returns to the start cell and
						// message 92, zero matches, is shown.
						mydata2[Col].color = 1;
						// retract_Click is called directly with a null sender and null event
						// arguments, and only in this zero-match case of the wrapped search.
						retract_Click(null,null);
						// Only the exact culture name "zh-CN" gets the built-in Chinese text.
						// Every other culture, including other Chinese ones, reads the message
						// from the resource manager by key; the same rule applies to every message
						// below.
						if(ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("92"));
						}
						else
						{
						MessageBox.Show("已搜索到初始搜索位置,搜索到0个匹配元件!");
						}
						// The return comes without emptying textBox1, so the command text stays in
						// the box after the message.
						return;
					}

					// When orgRow is 1, row 0 is the only row before the start row.
					if(Row == orgRow-1 && orgRow != 0)
					{
						myData[] mydata10 = (myData[])myList[Row];
						for(int j = 0; j < 8; j++)
						{
							if(mydata10[j].type == adr && mydata10[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								Col = j;
								mydata10[j].color = 1;
								textBox1.Text = "";
								// Matches in this case put the box below the found row (+70),
								// unlike the case for orgRow 2 or more.
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// Row becomes 1, the start row, so mydata2 and mydata1 refer to the same
						// row from here on.
						Row++;
						myData[] mydata2 = (myData[])myList[Row];
						// Only columns 0 to orgCol - 1 remain; the columns right of orgCol were
						// covered by the first scan of this command.
						for(int j = 0; j < orgCol; j++)
						{
							if(mydata1[j].type == adr && mydata1[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								Col = j;
								mydata1[j].color = 1;
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						Col = orgCol;
						mydata2[Col].color = 1;
						// After a full loop the start cell is the only candidate left. It is
						// reported as one match when its type and address fit, otherwise as zero.
						if(mydata2[Col].type != adr || mydata2[Col].addr.Substring(0, 7) != sch.textBox1.Text.Substring(0, 7))
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("92"));
							}
							else
							{
							MessageBox.Show("已搜索到初始搜索位置,搜索到0个匹配元件!");
							}
						}

						else
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("93"));
							}
							else
							{
							MessageBox.Show("已搜索到初始搜索位置,搜索到1个匹配元件!");
							}
						}
						// As in the other wrapped cases, the text is left in the box after the
						// message.
						return;
					}

					// When orgRow is 0, the wrap lands on the start row at once. Only its columns
					// left of orgCol are scanned before the start cell is tested.
					if(orgRow == 0)
					{
						// Row and orgRow are both 0, so mydata2 here is the same row as mydata1,
						// the row the first scan covered from orgCol + 1.
						myData[] mydata2 = (myData[])myList[Row];
						for(int j = 0; j < orgCol; j++)
						{
							if(mydata1[j].type == adr && mydata1[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								Col = j;
								mydata1[j].color = 1;
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// With no earlier match the cursor returns to the start cell, which is
						// highlighted whether or not it matches; the test below only picks the
						// message.
						Col = orgCol;
						mydata2[Col].color = 1;
						if(mydata2[Col].type != adr || mydata2[Col].addr.Substring(0, 7) != sch.textBox1.Text.Substring(0, 7))
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("92"));
							}
							else
							{
							MessageBox.Show("已搜索到初始搜索位置,搜索到0个匹配元件!");
							}
						}

						else
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("93"));
							}
							else
							{
							MessageBox.Show("已搜索到初始搜索位置,搜索到1个匹配元件!");
							}
						}
						return;
					}
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
			}

			// Mode 7 searches backward, from the cell left of the cursor towards the top of the
			// program, without wrapping.
			if(textBox1.Text.Length == 9 && (textBox1.Text.Substring(7, 1) == "2" || textBox1.Text.Substring(7, 1) == "3" || textBox1.Text.Substring(7, 1) == "4" || textBox1.Text.Substring(7, 1) == "5") && (textBox1.Text.Substring(8, 1) == "7"))
			{
				// adr is decoded as in the forward search; this branch calls no Retractcopy, keeps
				// no start position, and never wraps past row 0.
				if(textBox1.Text.Substring(7,1)=="4")
				{
					adr = 4;
				}
				if(textBox1.Text.Substring(7,1)=="2")
				{
					adr = 2;
				}
				if(textBox1.Text.Substring(7,1)=="3")
				{
					adr = 3;
				}
				if(textBox1.Text.Substring(7,1)=="5")
				{
					adr = 5;
				}
				// clear() runs before the scan, as in the forward search.
				clear();
				myData[] mydata1 = (myData[])myList[Row];
				// Starting at Col - 1 skips the cursor cell; with Col 0 the loop is empty. On the
				// cursor row all eight columns are candidates, whatever adr is.
				for(int j = Col - 1; j >= 0; j--)
				{
					if(mydata1[j].type == adr && mydata1[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
					{
						Col = j;
						mydata1[j].color = 1;
						textBox1.Text = "";
						// Backward matches put the box at the top of the found row, Row * 40, not
						// below it.
						textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
						Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
						return;
					}
				}
				// Types 2 and 3 are looked for in every column of earlier rows, types 4 and 5 only
				// in column 7; in both cases the walk stops once row 0 has been scanned.
				if(Row > 0 && (adr != 4 && adr != 5))
				{
					do
					{
						Row--;
						// Each earlier row is read from column 7 down to 0, so the match nearest
						// to the cursor, counting backward, is found first.
						for(int j = 7; j >= 0; j--)
						{
						myData[] mydata11 = (myData[])myList[Row];
						if(mydata11[j].type == adr && mydata11[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
						{
							Col = j;
							mydata11[j].color = 1;
							textBox1.Text = "";
							textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
							Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
							return;
						}
					}
					}while(Row > 0);
				}
				else
				{
					// This test repeats the else branch's type check and adds Row > 0, so with the
					// cursor on row 0 neither backward loop runs.
					if(Row > 0 && (adr == 4 || adr == 5))
					{
						do
						{
							Row--;
							myData[] mydata11 = (myData[])myList[Row];
							// Only column 7 of each earlier row is tested for types 4 and 5; such
							// cells in other columns are passed over.
							if(mydata11[7].type == adr && mydata11[7].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								Col = 7;
								mydata11[7].color = 1;
								textBox1.Text = "";
								// This case alone in the backward contact search places the box
								// below the found row (+70).
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								return;
							}
						}while(Row > 0);
					}
				}
				// Row is 0 either because the cursor started there or because a loop above walked
				// down to it; Col still holds the column the command started from, as no failed
				// scan changes it.
				if(Row == 0)
				{
					myData[] mydata10 = (myData[])myList[Row];
					// Each miss also decrements Col, so a scan that finds nothing leaves Col at 0.
					// The two tests below rely on that.
					for(int j = Col - 1; j >= 0; j--)
					{
						if(mydata10[j].type == adr && mydata10[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
						{
							Col = j;
							mydata1[j].color = 1;
							textBox1.Text = "";
							textBox1.Location = new Point(0,  Row * 40 + AutoScrollPosition.Y);
							Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
							return;
						}
						Col--;
					}
					// At the top of the program the cursor lands on cell 0. A type below 12
					// highlights that single cell. A type above 12 highlights all eight columns of
					// rows 0 and 1, which needs a second row to exist. A type of exactly 12 passes
					// neither test, and no message is shown.
					if(Col == 0 && mydata10[Col].type < 12)
					{
						// The single cell 0 of row 0 gets the cursor highlight and is invalidated
						// before the message is shown.
						myData[] mydata11 = (myData[])myList[Row];
						mydata11[Col].color = 1;
						Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
						// The text is emptied before the message, so the nested call has already
						// moved the box under row 0; the line after the message moves it onto row
						// 0.
						textBox1.Text = "";
						if(ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("94"));
						}
						else
						{
							MessageBox.Show("已搜索到程序的开始！");
						}
						textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
						return;
					}
					if(Col == 0 && mydata10[Col].type > 12)
					{
						myData[] mydata11 = (myData[])myList[Row];
						myData[] mydata12 = (myData[])myList[Row + 1];
						for(int j = 0;j<8;j++)
						{
							mydata11[j].color = 1;
							mydata12[j].color = 1;
						}
						textBox1.Text = "";
						if(ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("94"));
						}
						else
						{
							MessageBox.Show("已搜索到程序的开始！");
						}
						textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
						// The repaint covers rows 0 and 1 across all eight columns, starting at
						// the top margin.
						Invalidate(new Rectangle(100 + AutoScrollPosition.X, 30 + AutoScrollPosition.Y, 8 * 60, 2 * 40));
						return;
					}
				}
			}

			// Mode 8 counts the matching contacts or coils instead of moving to one.
			if (textBox1.Text.Length == 9 && (textBox1.Text.Substring(7, 1) == "2" || textBox1.Text.Substring(7, 1) == "3" || textBox1.Text.Substring(7, 1) == "4" || textBox1.Text.Substring(7, 1) == "5") && (textBox1.Text.Substring(8, 1) == "8"))
			{
				// count is local to this branch and starts at 0 for every command.
				int count = 0;
				if (textBox1.Text.Substring(7, 1) == "4")
				{
					adr = 4;
				}
				if (textBox1.Text.Substring(7, 1) == "2")
				{
					adr = 2;
				}
				if (textBox1.Text.Substring(7, 1) == "3")
				{
					adr = 3;
				}
				if (textBox1.Text.Substring(7, 1) == "5")
				{
					adr = 5;
				}				
				//搜索块
				if(block && block1)
				{
					// With both block and block1 set, only the selected rows begRow to endRow,
					// both inclusive, are counted. The selection and cursor are left as they are.
					for (int i = begRow; i <= endRow; i++)
					{
						// begRow and endRow are both included, so a selection from row 2 to row 4
						// checks 24 cells.
						myData[] mydata11 = (myData[])myList[i];
						for(int j=0;j<8;j++)
						{
							if(mydata11[j].type == adr && mydata11[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								count = count + 1;
							}
						}
					}
					if(ci.ToString() != "zh-CN")
					{
						// The count is appended to resource string 95.
						MessageBox.Show(manager.GetString("95") + count);
					}
					else
					{
						MessageBox.Show("查找完毕，共查到" + count + "个结果");
					}
					// Emptying the text re-enters the handler, and the next line then places the
					// box under the cursor row, which this path leaves unchanged.
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				
				else
				{
					myData[] mydata11 = (myData[])myList[Row];
					// The old cursor highlight is cleared before the cursor moves to the last row.
					mydata11[Col].color = 0;
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					//查找功能中加入检查对功能性块的搜索匹配
					if(funList.Count>0)
					{
						// Each entry of funList is checked against the cursor in list order, and a
						// test may move Row before the next one reads it.
						for(int k = 0; k < funList.Count;k++)
						{
							// Start and End of the region give the first and last grid positions
							// of the function block through RowRegion and ColRegion.
							DetectRegion dr = (DetectRegion)funList[k];
							// funRow counts rows inclusively. A region from row 10 to row 14 spans
							// 5 rows, which is 200 pixels high.
							int funRow = dr.End.RowRegion - dr.Start.RowRegion + 1;
							// This test does not look at dr.type. Any region holding the cursor in
							// columns 4 to 6 has those columns un-highlighted on all its rows. The
							// repaint starts one column right of the region's start; with
							// ColRegion 3 that is x = 4 * 60 + 100 = 340.
							if(Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion && Col > 3 && Col<7)
							{
								// Columns 4 to 6 of every region row are un-highlighted, the same
								// columns a found block is highlighted in by the block searches
								// below.
								for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
								{
									myData[] mydata1 = (myData[])myList[i];
									for(int j=4;j<7;j++)
									{
										mydata1[j].color = 0;
									}
								}
								
								// Row changes to the region's last row while the loop is still
								// running, so the later tests for this region and for every later
								// region read the new Row; Col is not changed.
								Row = dr.End.RowRegion;
								// A region starting at row 2 and column 3 and spanning 5 rows
								// gives a rectangle at (340, 110), 180 by 200 pixels, before the
								// scroll offset.
								Invalidate(new Rectangle((dr.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 3 * 60, funRow * 40));
							}
							// Types 13 and 14 span all eight columns, so the whole width of every
							// row in the region is cleared, wherever the cursor is.
							if((dr.type == 13 || dr.type == 14) && Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion)
							{
								for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
								{
									myData[] mydata1 = (myData[])myList[i];
									for(int j=0;j<8;j++)
									{
										mydata1[j].color = 0;
									}
								}
								// The full-width rectangle starts at the region's own start
								// column, so for ColRegion 0 it begins at x = 100 and is 480
								// pixels wide.
								Invalidate(new Rectangle(dr.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 8 * 60, funRow * 40));
								// Here Row is set after the repaint, where the first test sets it
								// before, but both leave Row on the region's last row.
								Row = dr.End.RowRegion;
							}
							// Types 20, 21, 22 and 34 also accept the cursor in column 7. Only
							// columns 4 to 6 are cleared, but the full eight-column width is
							// repainted.
							if((dr.type == 20 || dr.type == 21 || dr.type == 22 || dr.type == 34) && (Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion && Col > 3 && Col < 8))
							{
								for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
								{
									myData[] mydata1 = (myData[])myList[i];
									for(int j=4;j<7;j++)
									{
										mydata1[j].color = 0;
									}
								}
								Invalidate(new Rectangle(dr.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 8 * 60, funRow * 40));
								Row = dr.End.RowRegion;
							}

						}
					}
					// After a whole-program count the cursor is parked at column 0 of the last row
					// and highlighted.
					Row = RowCount - 1;
					Col = 0;
					{
					myData[] mydata1 = (myData[])myList[Row];
					mydata1[Col].color = 1;
					}
					// Every row of the program is counted, columns 0 to 7. Each entry of myList
					// must be a myData[] of at least eight cells.
					for (int i = 0; i < RowCount; i++)
					{
						myData[] mydata1 = (myData[])myList[i];
						for(int j=0;j<8;j++)
						{
							// The key is the first seven characters of sch.textBox1.Text, not of
							// textBox1, and it is compared with the first seven characters of each
							// stored addr.
							if(mydata1[j].type == adr && mydata1[j].addr.Substring(0,7) == sch.textBox1.Text.Substring(0,7))
							{
								count = count + 1;
							}
						}
					}
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("95") + count);
					}
					else
					{
						MessageBox.Show("查找完毕，共查到" + count + "个结果");
					}
					// No return follows: the emptied text fails every later test, and control
					// reaches the final repositioning under the last row.
					textBox1.Text = "";
				}
			}
			#endregion

			// Function-block commands are the block name followed by one mode digit, and 8 means
			// count. These texts have at most six characters, so they never reach the 9-character
			// branches above.
			if (textBox1.Text == "END18" || textBox1.Text == "END28" ||
					textBox1.Text == "TMR8" || textBox1.Text == "DEC8" ||
					textBox1.Text == "CTR8" || textBox1.Text == "ROT8" ||
					textBox1.Text == "COD8" || textBox1.Text == "MOVE8" ||
					textBox1.Text == "COM8" || textBox1.Text == "JMP8" ||
					textBox1.Text == "PARI8" || textBox1.Text == "MWRT8" ||
					textBox1.Text == "DCNV8" || textBox1.Text == "COMP8" ||
					textBox1.Text == "COIN8" || textBox1.Text == "DSCH8" ||
					textBox1.Text == "XMOV8" || textBox1.Text == "ADD8" ||
					textBox1.Text == "SUB8" || textBox1.Text == "MUL8" ||
					textBox1.Text == "DIV8" || textBox1.Text == "NUME8" ||
					textBox1.Text == "DISP8" || textBox1.Text == "DISPB8")
			{
				
				// count is local to this branch and starts at 0 for every command.
				int count = 0;
				// Dropping the last character leaves the name, which maps to a type code from 13
				// to 36. For example, "MOVE8" gives "MOVE" and adr 20. The comparisons are exact,
				// so "MOVE" and "XMOV", or "DISP" and "DISPB", never collide.
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "END1")
				{
					// The 24 tests run in sequence without else, but exactly one name equals the
					// stripped text, so a single assignment takes effect.
					adr = 13;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "END2")
				{
					adr = 14;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "TMR")
				{
					adr = 15;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DEC")
				{
					adr = 16;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "CTR")
				{
					adr = 17;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "ROT")
				{
					adr = 18;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COD")
				{
					adr = 19;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MOVE")
				{
					adr = 20;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COM")
				{
					adr = 21;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "JMP")
				{
					adr = 22;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "PARI")
				{
					adr = 23;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MWRT")
				{
					adr = 24;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DCNV")
				{
					adr = 25;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COMP")
				{
					adr = 26;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COIN")
				{
					adr = 27;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DSCH")
				{
					adr = 28;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "XMOV")
				{
					adr = 29;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "ADD")
				{
					adr = 30;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "SUB")
				{
					adr = 31;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MUL")
				{
					adr = 32;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DIV")
				{
					adr = 33;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "NUME")
				{
					adr = 34;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DISP")
				{
					adr = 35;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DISPB")
				{
					adr = 36;
				}

				//搜索块
				if (block && block1)
				{
					// The selection rows begRow to endRow are counted in place; the cursor, its
					// highlight and the selection flags are not touched.
					for (int i = begRow; i <= endRow; i++)
					{
						myData[] mydata11 = (myData[])myList[i];
						for (int j = 0; j < 8; j++)
						{
							// Blocks are counted by type alone; no address is compared.
							if (mydata11[j].type == adr)
							{
								count = count + 1;
							}
						}
					}
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("95") + count);
					}
					else
					{
						MessageBox.Show("查找完毕，共查到" + count + "个结果");
					}
					// This path has no return; the emptied text fails the later tests and the
					// final line sets the same location again.
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
				}

				else
				{
					myData[] mydata11 = (myData[])myList[Row];
					mydata11[Col].color = 0;
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					//查找功能中加入检查对功能性块的搜索匹配
					if (funList.Count > 0)
					{
						for (int k = 0; k < funList.Count; k++)
						{
							DetectRegion dr = (DetectRegion)funList[k];
							int funRow = dr.End.RowRegion - dr.Start.RowRegion + 1;
							// Same region handling as in the contact count above.
							if (Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion && Col > 3 && Col < 7)
							{
								for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
								{
									myData[] mydata1 = (myData[])myList[i];
									for (int j = 4; j < 7; j++)
									{
										mydata1[j].color = 0;
									}
								}

								Row = dr.End.RowRegion;
								Invalidate(new Rectangle((dr.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 3 * 60, funRow * 40));
							}

							if ((dr.type == 13 || dr.type == 14) && Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion)
							{
								for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
								{
									myData[] mydata1 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										mydata1[j].color = 0;
									}
								}
								Invalidate(new Rectangle(dr.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 8 * 60, funRow * 40));
								Row = dr.End.RowRegion;
							}
							if ((dr.type == 20 || dr.type == 21 || dr.type == 22 || dr.type == 34) && (Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion && Col > 3 && Col < 8))
							{
								for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
								{
									myData[] mydata1 = (myData[])myList[i];
									for (int j = 4; j < 7; j++)
									{
										mydata1[j].color = 0;
									}
								}
								Invalidate(new Rectangle(dr.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 8 * 60, funRow * 40));
								Row = dr.End.RowRegion;
							}

						}
					}
					// The cursor goes to column 0 of the last row whatever the region loop did to
					// Row.
					Row = RowCount - 1;
					Col = 0;
					{
						myData[] mydata1 = (myData[])myList[Row];
						mydata1[Col].color = 1;
					}
					// The parked cell's rectangle is invalidated so its new highlight is drawn.
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					// All RowCount rows are counted by type, ignoring begRow and endRow, which
					// apply only to the selection path above.
					for (int i = 0; i < RowCount; i++)
					{
						myData[] mydata1 = (myData[])myList[i];
						for (int j = 0; j < 8; j++)
						{
							if (mydata1[j].type == adr)
							{
								count = count + 1;
							}
						}
					}
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("95") + count);
					}
					else
					{
						MessageBox.Show("查找完毕，共查到" + count + "个结果");
					}
					textBox1.Text = "";
					// The box goes under the last row, where the cursor now is.
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
				}
			}

			// Mode 6 searches forward for the next block of the named type. Unlike the contact
			// search it does not wrap; reaching the last row ends with message 96.
			if (textBox1.Text == "END16" || textBox1.Text == "END26" ||
				textBox1.Text == "TMR6" || textBox1.Text == "DEC6" ||
				textBox1.Text == "CTR6" || textBox1.Text == "ROT6" ||
				textBox1.Text == "COD6" || textBox1.Text == "MOVE6" ||
				textBox1.Text == "COM6" || textBox1.Text == "JMP6" ||
				textBox1.Text == "PARI6" || textBox1.Text == "MWRT6" ||
				textBox1.Text == "DCNV6" || textBox1.Text == "COMP6" ||
				textBox1.Text == "COIN6" || textBox1.Text == "DSCH6" ||
				textBox1.Text == "XMOV6" || textBox1.Text == "ADD6" ||
				textBox1.Text == "SUB6" || textBox1.Text == "MUL6" ||
				textBox1.Text == "DIV6" || textBox1.Text == "NUME6" ||
				textBox1.Text == "DISP6" || textBox1.Text == "DISPB6")
			{
				// clear() runs before adr is decoded and before the scan; this forward block
				// search does not call Retractcopy.
				clear();
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "END1")
				{
					adr = 13;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "END2")
				{
					adr = 14;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "TMR")
				{
					adr = 15;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DEC")
				{
					adr = 16;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "CTR")
				{
					adr = 17;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "ROT")
				{
					adr = 18;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COD")
				{
					adr = 19;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MOVE")
				{
					adr = 20;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COM")
				{
					adr = 21;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "JMP")
				{
					adr = 22;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "PARI")
				{
					adr = 23;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MWRT")
				{
					adr = 24;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DCNV")
				{
					adr = 25;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COMP")
				{
					adr = 26;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COIN")
				{
					adr = 27;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DSCH")
				{
					adr = 28;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "XMOV")
				{
					adr = 29;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "ADD")
				{
					adr = 30;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "SUB")
				{
					adr = 31;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MUL")
				{
					adr = 32;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DIV")
				{
					adr = 33;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "NUME")
				{
					adr = 34;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DISP")
				{
					adr = 35;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DISPB")
				{
					adr = 36;
				}

				// The scan starts in the cursor row at Col + 1, so a block whose type cell lies
				// under or left of the cursor is skipped and the next one is reported.
				myData[] mydata1 = (myData[])myList[Row];
				for (int j = Col + 1; j < 8; j++)
				{
					// On a match the block is highlighted as a fixed number of rows from the
					// matching row downwards. myList must hold that many rows from Row on, or
					// indexing past its end throws. Codes 13/14 take 2 full-width rows; 15/21/22
					// take 2 rows; 16/24/34 take 3; 19/23/26/27/35/36 take 4; 17/20/25/28 to 33
					// take 5; 18 takes 7.
					if (mydata1[j].type == adr)
					{
						// Types 13 and 14 take the whole width: all eight columns of this row and
						// the next, with the cursor on column 0.
						if (adr == 13 || adr == 14)
						{
							// mydata11 is the same row as mydata1, fetched again; the highlight
							// covers this row and the one below it.
							myData[] mydata11 = (myData[])myList[Row];
							myData[] mydata12 = (myData[])myList[Row + 1];
							// The cursor goes to column 0 because these types fill the whole width
							// of both rows.
							Col = 0;
							for (int k = 0; k < 8; k++)
							{
								mydata11[k].color = 1;
								mydata12[k].color = 1;
							}
							textBox1.Text = "";
							// For Row 3 the repaint rectangle is (100, 150), 480 by 80 pixels,
							// before the scroll offset.
							Invalidate(new Rectangle(100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 8 * 60, 2 * 40));
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
						// Only one of these switches can match a given adr, and each case returns.
						// Every code from 15 to 36 appears in exactly one of them, and 13 and 14
						// are handled just above.
						switch (adr)
						{
							case 15:
							case 21:
							case 22:
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								// The block body occupies columns 4 to 6, and the cursor goes to
								// the middle one.
								Col = 5;
								// Columns 4, 5 and 6 of both rows are set; columns 0 to 3 and 7
								// are left as they were.
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
								}
								// 340 = 4 * 60 + 100, the left edge of column 4. The repaint is
								// three columns wide and as many rows tall as were highlighted.
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 2 * 40));
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
						}
						switch (adr)
						{
							case 16:
							case 24:
							case 34:
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								myData[] mydata13 = (myData[])myList[Row + 2];
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
									mydata13[k].color = 1;
								}
								textBox1.Text = "";
								// Three rows tall: 120 pixels from the top of the matching row.
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 3 * 40));
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
						}
						switch (adr)
						{
							case 19:
							case 23:
							case 26:
							case 27:
							case 35:
							case 36:
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								myData[] mydata13 = (myData[])myList[Row + 2];
								myData[] mydata14 = (myData[])myList[Row + 3];
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
									mydata13[k].color = 1;
									mydata14[k].color = 1;
								}
								// Four rows tall: 160 pixels from the top of the matching row.
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 4 * 40));
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
						}
						switch (adr)
						{
							case 20:
							case 17:
							case 25:
							case 28:
							case 29:
							case 30:
							case 31:
							case 32:
							case 33:
								// These nine codes highlight five rows, so the match must have at
								// least four rows below it in myList.
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								myData[] mydata13 = (myData[])myList[Row + 2];
								myData[] mydata14 = (myData[])myList[Row + 3];
								myData[] mydata15 = (myData[])myList[Row + 4];
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
									mydata13[k].color = 1;
									mydata14[k].color = 1;
									mydata15[k].color = 1;
								}
								textBox1.Text = "";
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 5 * 40));
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
						}
						// Code 18 alone covers seven rows, Row to Row + 6, which is 280 pixels of
						// repaint height.
						if (adr == 18)
						{
							myData[] mydata11 = (myData[])myList[Row];
							myData[] mydata12 = (myData[])myList[Row + 1];
							myData[] mydata13 = (myData[])myList[Row + 2];
							myData[] mydata14 = (myData[])myList[Row + 3];
							myData[] mydata15 = (myData[])myList[Row + 4];
							myData[] mydata16 = (myData[])myList[Row + 5];
							myData[] mydata17 = (myData[])myList[Row + 6];
							Col = 5;
							for (int k = 4; k < 7; k++)
							{
								mydata11[k].color = 1;
								mydata12[k].color = 1;
								mydata13[k].color = 1;
								mydata14[k].color = 1;
								mydata15[k].color = 1;
								mydata16[k].color = 1;
								mydata17[k].color = 1;
							}
							// For Row 0 the rectangle is (340, 30), 180 by 280 pixels, before the
							// scroll offset.
							Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 7 * 40));
							textBox1.Text = "";
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
					}
				}
				// Row is incremented before each scan so the current row is not searched twice.
				if (Row < RowCount - 1)
				{
					do
					{
						Row++;
						for (int j = 0; j < 8; j++)
						{
							// Each later row is scanned from column 0, so the leftmost cell of
							// that type on the row is taken.
							myData[] mydata11 = (myData[])myList[Row];
							if (mydata11[j].type == adr)
							{
								// The per-type highlighting below repeats the first-row code, now
								// anchored at the row the loop reached.
								if (adr == 13 || adr == 14)
								{
									// mydata12 and mydata11 are the same row here, fetched twice.
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									Col = 0;
									for (int k = 0; k < 8; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
									}
									textBox1.Text = "";
									// 100 is the left edge of column 0; the repaint is eight
									// columns by two rows.
									Invalidate(new Rectangle(100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 8 * 60, 2 * 40));
									textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
									return;
								}
								switch (adr)
								{
									case 15:
									case 21:
									case 22:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										Col = 5;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
										}
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 2 * 40));
										textBox1.Text = "";
										textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
										return;
								}
								switch (adr)
								{
									case 16:
									case 24:
									case 34:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										myData[] mydata14 = (myData[])myList[Row + 2];
										Col = 5;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
											mydata14[k].color = 1;
										}
										textBox1.Text = "";
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 3 * 40));
										textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
										return;
								}
								switch (adr)
								{
									case 19:
									case 23:
									case 26:
									case 27:
									case 35:
									case 36:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										myData[] mydata14 = (myData[])myList[Row + 2];
										myData[] mydata15 = (myData[])myList[Row + 3];
										Col = 5;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
											mydata14[k].color = 1;
											mydata15[k].color = 1;
										}
										textBox1.Text = "";
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 4 * 40));
										textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
										return;
								}
								switch (adr)
								{
									case 20:
									case 17:
									case 25:
									case 28:
									case 29:
									case 30:
									case 31:
									case 32:
									case 33:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										myData[] mydata14 = (myData[])myList[Row + 2];
										myData[] mydata15 = (myData[])myList[Row + 3];
										myData[] mydata16 = (myData[])myList[Row + 4];
										Col = 5;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
											mydata14[k].color = 1;
											mydata15[k].color = 1;
											mydata16[k].color = 1;
										}
										textBox1.Text = "";
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 5 * 40));
										textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
										return;
								}
								if (adr == 18)
								{
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									myData[] mydata14 = (myData[])myList[Row + 2];
									myData[] mydata15 = (myData[])myList[Row + 3];
									myData[] mydata16 = (myData[])myList[Row + 4];
									myData[] mydata17 = (myData[])myList[Row + 5];
									myData[] mydata18 = (myData[])myList[Row + 6];
									Col = 5;
									for (int k = 4; k < 7; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
										mydata14[k].color = 1;
										mydata15[k].color = 1;
										mydata16[k].color = 1;
										mydata17[k].color = 1;
										mydata18[k].color = 1;
									}
									Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 7 * 40));
									textBox1.Text = "";
									textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
									return;
								}
							}
						}
					} while (Row < RowCount - 1);
				}
				// Nothing was found before the end, so the cursor is parked on column 0 of the
				// last row.
				if (Row == RowCount - 1)
				{
					// When no block was found the loop has left Row at RowCount - 1, or Row
					// started there; Col goes to 0 and that cell becomes the highlighted cursor.
					Col = 0;
					myData[] mydata11 = (myData[])myList[Row];
					mydata11[Col].color = 1;
					// Col is 0 here, so the repaint starts at x = 100.
					Invalidate(new Rectangle(100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					// The text is emptied before the message, so the nested call has already
					// placed the box when the dialog appears.
					textBox1.Text = "";
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("96"));
					}
					else
					{
						MessageBox.Show("已搜索到程序的末尾！");
					}
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
			}

			// Mode 7 searches backward for the previous block of the named type.
			if (textBox1.Text == "END17" || textBox1.Text == "END27" ||
				textBox1.Text == "TMR7" || textBox1.Text == "DEC7" ||
				textBox1.Text == "CTR7" || textBox1.Text == "ROT7" ||
				textBox1.Text == "COD7" || textBox1.Text == "MOVE7" ||
				textBox1.Text == "COM7" || textBox1.Text == "JMP7" ||
				textBox1.Text == "PARI7" || textBox1.Text == "MWRT7" ||
				textBox1.Text == "DCNV7" || textBox1.Text == "COMP7" ||
				textBox1.Text == "COIN7" || textBox1.Text == "DSCH7" ||
				textBox1.Text == "XMOV7" || textBox1.Text == "ADD7" ||
				textBox1.Text == "SUB7" || textBox1.Text == "MUL7" ||
				textBox1.Text == "DIV7" || textBox1.Text == "NUME7" ||
				textBox1.Text == "DISP7" || textBox1.Text == "DISPB7")
			{
				//搜索块
				if (block && block1)
				{
					// An active selection is dropped first: its cells lose their highlight, and
					// both block flags are reset so the search runs over the whole program. The
					// delete-row commands are disabled, and the cursor starts at column 0 of the
					// selection's first row.
					for (int i = begRow; i <= endRow; i++)
					{
						myData[] mydata11 = (myData[])myList[i];
						for (int j = 0; j < 8; j++)
						{
							// All eight columns of every selected row lose the highlight, whatever
							// was marked in them.
							mydata11[j].color = 0;
						}
					}
					// For begRow 2 and endRow 4 the rectangle starts at y = 110 and is 200 pixels
					// tall, before the scroll offset.
					Invalidate(new Rectangle(100 + AutoScrollPosition.X, begRow * 40 + 30 + AutoScrollPosition.Y, 8 * 60, (endRow + 1) * 40));
					// Clearing both flags also affects later commands: counts and bulk replaces
					// then cover the whole program until the flags are set again.
					block = false;
					block1 = false;
					// Both delete-row controls are disabled along with the selection reset.
					PopDeleteRow.Enabled = false;
					DeleteRow.Enabled = false;
					// With Col 0 the current-row scan below is empty, so unless a function region
					// moves the cursor, the walk begins on the row above the selection.
					Row = begRow;
					Col = 0;
				}
								
				// The cell under the cursor is un-highlighted and invalidated before any region
				// check can move Row and Col.
				myData[] mydata0 = (myData[])myList[Row];
				mydata0[Col].color = 0;
				Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
				//查找功能中加入检查对功能性块的搜索匹配
				if (funList.Count > 0)
				{
					for (int k = 0; k < funList.Count; k++)
					{
						DetectRegion dr = (DetectRegion)funList[k];
						int funRow = dr.End.RowRegion - dr.Start.RowRegion + 1;
						// When the cursor sits inside a function block, the block loses its
						// highlight and the cursor moves to the block's start. The backward scan
						// then begins at the block's top row rather than inside the block.
						if (Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion && Col < 7 && Col > 3)
						{
							for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
							{
								myData[] mydata1 = (myData[])myList[i];
								for (int j = 4; j < 7; j++)
								{
									mydata1[j].color = 0;
								}
							}
							// Row and Col go to the region's start, so for a region starting at
							// column 3 the current-row scan below begins at column 2.
							Row = dr.Start.RowRegion;
							Col = dr.Start.ColRegion;
							// The repaint covers columns ColRegion + 1 to ColRegion + 3 across
							// every row of the region.
							Invalidate(new Rectangle((dr.Start.ColRegion + 1) * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 3 * 60, funRow * 40));
							
						}
						if ((dr.type == 13 || dr.type == 14) && Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion)
						{
							for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
							{
								myData[] mydata1 = (myData[])myList[i];
								for (int j = 0; j < 8; j++)
								{
									mydata1[j].color = 0;
								}
							}
							Invalidate(new Rectangle(dr.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 8 * 60, funRow * 40));
							Row = dr.Start.RowRegion;
							Col = dr.Start.ColRegion;
						}
						if ((dr.type == 20 || dr.type == 21 || dr.type == 22 || dr.type == 34) && (Row >= dr.Start.RowRegion && Row <= dr.End.RowRegion && Col > 3 && Col < 8))
						{
							for (int i = dr.Start.RowRegion; i <= dr.End.RowRegion; i++)
							{
								myData[] mydata1 = (myData[])myList[i];
								for (int j = 4; j < 7; j++)
								{
									mydata1[j].color = 0;
								}
							}
							Invalidate(new Rectangle(dr.Start.ColRegion * 60 + 100 + AutoScrollPosition.X, dr.Start.RowRegion * 40 + 30 + AutoScrollPosition.Y, 8 * 60, funRow * 40));
							// Each of the three tests moves the cursor to the region's start, so a
							// later region in funList is tested against that new position.
							Row = dr.Start.RowRegion;
							Col = dr.Start.ColRegion;
						}

					}
				}
				// adr is decoded only after the region handling, which does not read it.
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "END1")
				{
					adr = 13;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "END2")
				{
					adr = 14;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "TMR")
				{
					adr = 15;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DEC")
				{
					adr = 16;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "CTR")
				{
					adr = 17;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "ROT")
				{
					adr = 18;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COD")
				{
					adr = 19;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MOVE")
				{
					adr = 20;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COM")
				{
					adr = 21;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "JMP")
				{
					adr = 22;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "PARI")
				{
					adr = 23;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MWRT")
				{
					adr = 24;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DCNV")
				{
					adr = 25;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COMP")
				{
					adr = 26;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "COIN")
				{
					adr = 27;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DSCH")
				{
					adr = 28;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "XMOV")
				{
					adr = 29;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "ADD")
				{
					adr = 30;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "SUB")
				{
					adr = 31;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "MUL")
				{
					adr = 32;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DIV")
				{
					adr = 33;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "NUME")
				{
					adr = 34;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DISP")
				{
					adr = 35;
				}
				if (textBox1.Text.Substring(0, textBox1.Text.Length - 1) == "DISPB")
				{
					adr = 36;
				}


				myData[] mydata2 = (myData[])myList[Row];
				// This scans the current row backward, starting from the cell left of the cursor.
				for (int j = Col - 1; j >= 0; j--)
				{
					// Only the type is compared; the highlighted extent is then taken downward
					// from the current Row.
					if (mydata2[j].type == adr)
					{
						if (adr == 13 || adr == 14)
						{
							myData[] mydata11 = (myData[])myList[Row];
							myData[] mydata12 = (myData[])myList[Row + 1];
							Col = 0;
							for (int k = 0; k < 8; k++)
							{
								mydata11[k].color = 1;
								mydata12[k].color = 1;
							}
							textBox1.Text = "";
							Invalidate(new Rectangle(100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 8 * 60, 2 * 40));
							// Matches on the cursor row put the box at the top of that row, Row *
							// 40.
							textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
							return;
						}
						switch (adr)
						{
							case 15:
							case 21:
							case 22:
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								// A block on the cursor row gets Col 5, the middle column of its
								// body.
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
								}
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 2 * 40));
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								return;
						}
						switch (adr)
						{
							case 16:
							case 24:
							case 34:
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								myData[] mydata13 = (myData[])myList[Row + 2];
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
									mydata13[k].color = 1;
								}
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 3 * 40));
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								return;
						}
						switch (adr)
						{
							case 19:
							case 23:
							case 26:
							case 27:
							case 35:
							case 36:
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								myData[] mydata13 = (myData[])myList[Row + 2];
								myData[] mydata14 = (myData[])myList[Row + 3];
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
									mydata13[k].color = 1;
									mydata14[k].color = 1;
								}
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 4 * 40));
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								return;
						}
						switch (adr)
						{
							case 20:
							case 17:
							case 25:
							case 28:
							case 29:
							case 30:
							case 31:
							case 32:
							case 33:
								myData[] mydata11 = (myData[])myList[Row];
								myData[] mydata12 = (myData[])myList[Row + 1];
								myData[] mydata13 = (myData[])myList[Row + 2];
								myData[] mydata14 = (myData[])myList[Row + 3];
								myData[] mydata15 = (myData[])myList[Row + 4];
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata11[k].color = 1;
									mydata12[k].color = 1;
									mydata13[k].color = 1;
									mydata14[k].color = 1;
									mydata15[k].color = 1;
								}
								textBox1.Text = "";
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 5 * 40));
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								return;
						}
						if (adr == 18)
						{
							myData[] mydata11 = (myData[])myList[Row];
							myData[] mydata12 = (myData[])myList[Row + 1];
							myData[] mydata13 = (myData[])myList[Row + 2];
							myData[] mydata14 = (myData[])myList[Row + 3];
							myData[] mydata15 = (myData[])myList[Row + 4];
							myData[] mydata16 = (myData[])myList[Row + 5];
							myData[] mydata17 = (myData[])myList[Row + 6];
							Col = 5;
							for (int k = 4; k < 7; k++)
							{
								mydata11[k].color = 1;
								mydata12[k].color = 1;
								mydata13[k].color = 1;
								mydata14[k].color = 1;
								mydata15[k].color = 1;
								mydata16[k].color = 1;
								mydata17[k].color = 1;
							}
							Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 7 * 40));
							textBox1.Text = "";
							textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
							return;
						}
					}
				}
				
				// Each earlier row is scanned from column 7 down to column 0. A block found here
				// gets Col 4, the left column of its body, where the other block searches use 5.
				if (Row > 0)
				{
					do
					{
						Row--;
						myData[] mydata11 = (myData[])myList[Row];
						for (int j = 7; j >= 0; j--)
						{
							// The rightmost cell of that type in each earlier row is taken first.
							if (mydata11[j].type == adr)
							{
								if (adr == 13 || adr == 14)
								{
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									Col = 0;
									for (int k = 0; k < 8; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
									}
									Invalidate(new Rectangle(100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 8 * 60, 2 * 40));
									textBox1.Text = "";
									textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
									return;
								}
								switch (adr)
								{
									case 15:
									case 21:
									case 22:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										// Col 4 puts the cursor on the left column of the block
										// body; the repaint is the same 180-pixel-wide rectangle
										// as elsewhere.
										Col = 4;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
										}
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 2 * 40));
										textBox1.Text = "";
										textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
										return;
								}
								switch (adr)
								{
									case 16:
									case 24:
									case 34:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										myData[] mydata14 = (myData[])myList[Row + 2];
										Col = 4;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
											mydata14[k].color = 1;
										}
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 3 * 40));
										textBox1.Text = "";
										textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
										return;
								}
								switch (adr)
								{
									case 19:
									case 23:
									case 26:
									case 27:
									case 35:
									case 36:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										myData[] mydata14 = (myData[])myList[Row + 2];
										myData[] mydata15 = (myData[])myList[Row + 3];
										Col = 4;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
											mydata14[k].color = 1;
											mydata15[k].color = 1;
										}
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 4 * 40));
										textBox1.Text = "";
										textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
										return;
								}
								switch (adr)
								{
									case 20:
									case 17:
									case 25:
									case 28:
									case 29:
									case 30:
									case 31:
									case 32:
									case 33:
										myData[] mydata12 = (myData[])myList[Row];
										myData[] mydata13 = (myData[])myList[Row + 1];
										myData[] mydata14 = (myData[])myList[Row + 2];
										myData[] mydata15 = (myData[])myList[Row + 3];
										myData[] mydata16 = (myData[])myList[Row + 4];
										Col = 4;
										for (int k = 4; k < 7; k++)
										{
											mydata12[k].color = 1;
											mydata13[k].color = 1;
											mydata14[k].color = 1;
											mydata15[k].color = 1;
											mydata16[k].color = 1;
										}
										Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 5 * 40));
										textBox1.Text = "";
										textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
										return;
								}
								if (adr == 18)
								{
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									myData[] mydata14 = (myData[])myList[Row + 2];
									myData[] mydata15 = (myData[])myList[Row + 3];
									myData[] mydata16 = (myData[])myList[Row + 4];
									myData[] mydata17 = (myData[])myList[Row + 5];
									myData[] mydata18 = (myData[])myList[Row + 6];
									Col = 4;
									for (int k = 4; k < 7; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
										mydata14[k].color = 1;
										mydata15[k].color = 1;
										mydata16[k].color = 1;
										mydata17[k].color = 1;
										mydata18[k].color = 1;
									}
									Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 7 * 40));
									textBox1.Text = "";
									textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
									return;
								}
							}
						}
					} while (Row > 0);
				}
				if (Row == 0)
				{
					// Row 0 is scanned again here; when the cursor started below row 0 the loop
					// above already covered it from column 7 down.
					myData[] mydata11 = (myData[])myList[Row];
					// On row 0 the scan starts at Col itself and stops before column 0; column 0
					// is tested separately below.
					for (int j = Col; j > 0; j--)
					{
						// A hit on row 0 gives Col 5, as on the cursor row, not Col 4 as on the
						// rows walked above.
						if (mydata11[j].type == adr)
						{
							if (adr == 13 || adr == 14)
							{
								myData[] mydata12 = (myData[])myList[Row];
								myData[] mydata13 = (myData[])myList[Row + 1];
								Col = 0;
								for (int k = 0; k < 8; k++)
								{
									mydata12[k].color = 1;
									mydata13[k].color = 1;
								}
								Invalidate(new Rectangle(100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 8 * 60, 2 * 40));
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								return;
							}
							switch (adr)
							{
								case 15:
								case 21:
								case 22:
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									Col = 5;
									for (int k = 4; k < 7; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
									}
									Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 2 * 40));
									textBox1.Text = "";
									textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
									return;
							}
							switch (adr)
							{
								case 16:
								case 24:
								case 34:
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									myData[] mydata14 = (myData[])myList[Row + 2];
									Col = 5;
									for (int k = 4; k < 7; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
										mydata14[k].color = 1;
									}
									Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 3 * 40));
									textBox1.Text = "";
									textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
									return;
							}
							switch (adr)
							{
								case 19:
								case 23:
								case 26:
								case 27:
								case 35:
								case 36:
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									myData[] mydata14 = (myData[])myList[Row + 2];
									myData[] mydata15 = (myData[])myList[Row + 3];
									Col = 5;
									for (int k = 4; k < 7; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
										mydata14[k].color = 1;
										mydata15[k].color = 1;
									}
									Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 4 * 40));
									textBox1.Text = "";
									textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
									return;
							}
							switch (adr)
							{
								case 20:
								case 17:
								case 25:
								case 28:
								case 29:
								case 30:
								case 31:
								case 32:
								case 33:
									myData[] mydata12 = (myData[])myList[Row];
									myData[] mydata13 = (myData[])myList[Row + 1];
									myData[] mydata14 = (myData[])myList[Row + 2];
									myData[] mydata15 = (myData[])myList[Row + 3];
									myData[] mydata16 = (myData[])myList[Row + 4];
									Col = 5;
									for (int k = 4; k < 7; k++)
									{
										mydata12[k].color = 1;
										mydata13[k].color = 1;
										mydata14[k].color = 1;
										mydata15[k].color = 1;
										mydata16[k].color = 1;
									}
									Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 5 * 40));
									textBox1.Text = "";
									textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
									return;
							}
							if (adr == 18)
							{
								myData[] mydata12 = (myData[])myList[Row];
								myData[] mydata13 = (myData[])myList[Row + 1];
								myData[] mydata14 = (myData[])myList[Row + 2];
								myData[] mydata15 = (myData[])myList[Row + 3];
								myData[] mydata16 = (myData[])myList[Row + 4];
								myData[] mydata17 = (myData[])myList[Row + 5];
								myData[] mydata18 = (myData[])myList[Row + 6];
								Col = 5;
								for (int k = 4; k < 7; k++)
								{
									mydata12[k].color = 1;
									mydata13[k].color = 1;
									mydata14[k].color = 1;
									mydata15[k].color = 1;
									mydata16[k].color = 1;
									mydata17[k].color = 1;
									mydata18[k].color = 1;
								}
								Invalidate(new Rectangle(340 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 3 * 60, 7 * 40));
								textBox1.Text = "";
								textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
								return;
							}
						}
					}
					// Col is forced to 0 so the tests below always look at the first cell of row
					// 0.
					Col = 0;
					// Types below 12 are treated as single cells: only cell 0 of row 0 is
					// highlighted before message 94.
					if (Col == 0 && mydata11[0].type < 12)
					{
						myData[] mydata12 = (myData[])myList[Row];
						mydata12[Col].color = 1;
						Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
						textBox1.Text = "";
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("94"));
						}
						else
						{
							MessageBox.Show("已搜索到程序的开始！");
						}
						// The box is placed at the top of row 0 after the message.
						textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
						return;
					}
					// A type 13 or 14 element at the start highlights rows 0 and 1 across all
					// eight columns, which needs a second row.
					if (Col == 0 && (mydata11[0].type == 13 || mydata11[0].type == 14))
					{
						// This case takes only types 13 and 14; a cell 0 of type 12 or of 15 and
						// above passes neither test, so no message appears and the command text
						// stays in the box.
						myData[] mydata12 = (myData[])myList[Row];
						myData[] mydata13 = (myData[])myList[Row + 1];
						for (int j = 0; j < 8; j++)
						{
							mydata12[j].color = 1;
							mydata13[j].color = 1;
						}
						textBox1.Text = "";
						if (ci.ToString() != "zh-CN")
						{
							MessageBox.Show(manager.GetString("94"));
						}
						else
						{
							MessageBox.Show("已搜索到程序的开始！");
						}
						textBox1.Location = new Point(0, Row * 40 + AutoScrollPosition.Y);
						// Two full rows are repainted from the top of row 0: 480 by 80 pixels
						// before the scroll offset.
						Invalidate(new Rectangle(100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 8 * 60, 2 * 40));
						return;
					}
				}
			}
			// Seventeen-character replace: characters 0 to 6 are the address to find, character 15
			// the old type (2 or 3), and character 16 the mode. Mode 8 replaces every match; any
			// other digit replaces only the cell under the cursor. Matching cells become type 1
			// with an empty address.
			if (textBox1.Text.Length == 17)
			{
				#region 替换单个元件
				// Retractcopy runs on every text of this length before any check, including when
				// the replace is then rejected or cancelled.
				Retractcopy();
				// A type character other than 2 or 3 with a mode other than 8 passes none of the
				// tests below, leaving the grid and the text unchanged. Characters 7 to 14 are
				// never read in this command.
				myData[] mydata1 = (myData[])myList[Row];
				// Types 2 and 3 compare the whole stored addr with the seven characters, so a
				// stored addr longer than seven characters never matches here.
				if (textBox1.Text.Substring(15, 1) == "2" && textBox1.Text.Substring(16, 1) != "8" && mydata1[Col].type == 2 && mydata1[Col].addr == textBox1.Text.Substring(0, 7))
				{
					// The matched contact becomes type 1 and its address is emptied; only the cell
					// under the cursor changes.
					mydata1[Col].type = 1;
					mydata1[Col].addr = "";
					// Change[0] is set only when a cell is actually rewritten.
					Change[0] = true;
					textBox1.Text = "";
					// No location is set in this branch; the nested call raised by emptying the
					// text already placed the box under the row.
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					return;
				}
				// The cursor cell does not have the given type and address. Nothing is changed,
				// and message 97 asks the user to check the type and address.
				if (textBox1.Text.Substring(15, 1) == "2" && textBox1.Text.Substring(16, 1) != "8" && !(mydata1[Col].type == 2 && mydata1[Col].addr == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					// The box is moved under the current row; the cursor and the grid stay as they
					// were.
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				if (textBox1.Text.Substring(15, 1) == "3" && textBox1.Text.Substring(16, 1) != "8" && mydata1[Col].type == 3 && mydata1[Col].addr == textBox1.Text.Substring(0, 7))
				{
					mydata1[Col].type = 1;
					mydata1[Col].addr = "";
					Change[0] = true;
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					return;
				}
				if (textBox1.Text.Substring(15, 1) == "3" && textBox1.Text.Substring(16, 1) != "8" && !(mydata1[Col].type == 3 && mydata1[Col].addr == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				#endregion

				#region 替换全部搜索到的元件
				// The single-cell tests above exclude mode 8, so each command takes exactly one of
				// the two paths.
				if (textBox1.Text.Substring(16, 1) == "8")
				{
					int count = 0;
					// With an active selection only begRow to endRow are counted and replaced, and
					// the cursor stays where it is.
					if (block && block1)
					{
						//搜索快中的替换
						for (int i = begRow; i <= endRow; i++)
						{
							// The first pass only counts, so the dialog can show the number before
							// any cell is changed.
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(15, 1) == "2" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(15, 1) == "3" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							// A new MegBox is built for each confirmation, and its label1 text is
							// set before ShowDialog.
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								// The count sits between resource strings 98 and 99.
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							// ShowDialog blocks until the dialog closes; the choice is then read
							// from its DialogResult property.
							megbox1.ShowDialog();
							// The replace runs only when the dialog closes with OK. The second
							// pass uses the same conditions as the count, so the cells replaced
							// are the ones counted.
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = begRow; i <= endRow; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(15, 1) == "2" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 1;
											mydata11[j].addr = "";
											Change[0] = true;
										}
										if (textBox1.Text.Substring(15, 1) == "3" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 1;
											mydata11[j].addr = "";
											Change[0] = true;
										}
									}
								}
							}
							else
							{
								// On cancel no cell is changed, and the method returns before the
								// text is cleared.
								count = 0;
								// The command text is kept, so after a cancel the box still shows
								// it.
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								// A count of 0 leads to message 100; the text is kept and the grid
								// is untouched.
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
					}
					//搜索全局中的替换
					else
					{
						// The whole program is covered, rows 0 to RowCount - 1.
						for (int i = 0; i <= RowCount - 1; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(15, 1) == "2" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(15, 1) == "3" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = 0; i <= RowCount - 1; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(15, 1) == "2" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 1;
											mydata11[j].addr = "";
											Change[0] = true;
										}
										if (textBox1.Text.Substring(15, 1) == "3" && textBox1.Text.Substring(16, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 1;
											mydata11[j].addr = "";
											Change[0] = true;
										}
									}
								}
								// clear() runs only after a whole-program replace; the selection
								// path above does not call it.
								clear();
							}
							else
							{
								count = 0;
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
						// After a whole-program replace the cursor moves to column 0 of the last
						// row. The whole form is repainted because changed cells can be anywhere.
						Row = RowCount - 1;
						Col = 0;
						// The parked cursor cell on the last row gets color 1.
						myData[] mydata12 = (myData[])myList[Row];
						mydata12[Col].color = 1;

						this.Invalidate();
					}
					// Reached after a confirmed replace on either path; emptying the text
					// re-enters the handler, and with no return the method ends at the final
					// repositioning.
					textBox1.Text = "";
				}
				#endregion
			}
			//18位的短键盘处理程序
			if (textBox1.Text.Length == 18)
			{
				#region 替换单个元件
				// Eighteen-character replace: characters 0 to 6 are the old address, 7 to 13 the
				// new one, 16 the old type (2 or 3), and 17 the mode. Substring(7, 7) takes
				// indices 7 to 13. Every match becomes type 2 with the new address.
				Retractcopy();
				// Characters 14 and 15 are never read in this command; only 0 to 13, 16 and 17 are
				// used.
				myData[] mydata1 = (myData[])myList[Row];
				if (textBox1.Text.Substring(16, 1) == "2" && textBox1.Text.Substring(17, 1) != "8" && mydata1[Col].type == 2 && mydata1[Col].addr == textBox1.Text.Substring(0, 7))
				{
					// The type is written back as 2 though it already is 2; only the address
					// changes.
					mydata1[Col].type = 2;
					// The match compares the full stored addr with seven characters, so a cell
					// reaching this line always had a seven-character address, now replaced by
					// characters 7 to 13.
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					Change[0] = true;
					textBox1.Text = "";
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				if (textBox1.Text.Substring(16, 1) == "2" && textBox1.Text.Substring(17, 1) != "8" && !(mydata1[Col].type == 2 && mydata1[Col].addr == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				if (textBox1.Text.Substring(16, 1) == "3" && textBox1.Text.Substring(17, 1) != "8" && mydata1[Col].type == 3 && mydata1[Col].addr == textBox1.Text.Substring(0, 7))
				{
					// A type 3 cell is turned into type 2 here.
					mydata1[Col].type = 2;
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					textBox1.Text = "";
					Change[0] = true;
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				if (textBox1.Text.Substring(16, 1) == "3" && textBox1.Text.Substring(17, 1) != "8" && !(mydata1[Col].type == 3 && mydata1[Col].addr == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				#endregion
				#region 替换全部搜索到的元件
				if (textBox1.Text.Substring(17, 1) == "8")
				{
					int count = 0;
					// Both paths use the same count, confirm and rewrite sequence as the
					// 17-character command, but write type 2 with the new address.
					if (block && block1)
					{
						//搜索快中的替换
						for (int i = begRow; i <= endRow; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(16, 1) == "2" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(16, 1) == "3" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = begRow; i <= endRow; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(16, 1) == "2" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 2;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(16, 1) == "3" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											// Type 3 matches are converted to type 2 in the bulk
											// path as well.
											mydata11[j].type = 2;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
							}
							else
							{
								count = 0;
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
					}
					//搜索全局中的替换
					else
					{
						for (int i = 0; i <= RowCount - 1; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(16, 1) == "2" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(16, 1) == "3" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = 0; i <= RowCount - 1; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(16, 1) == "2" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 2;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(16, 1) == "3" && textBox1.Text.Substring(17, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 2;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
								clear();
							}
							else
							{
								count = 0;
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
						// As after the 17-character whole-program replace, the cursor parks on
						// column 0 of the last row.
						Row = RowCount - 1;
						Col = 0;
						myData[] mydata12 = (myData[])myList[Row];
						mydata12[Col].color = 1;
					}
					// In this command the full-form repaint runs after either path, once the text
					// is emptied.
					textBox1.Text = "";
					this.Invalidate();
				}
				#endregion
			}
			//19位的处理短键盘处理程序
			if (textBox1.Text.Length == 19)
			{
				#region 替换单个元件

				// Nineteen-character replace: the same layout shifted by one, with the old type at
				// index 17 and the mode at 18. Every match becomes type 3.
				Retractcopy();
				// Characters 14 to 16 are never read; a matching cell keeps its place and gets
				// type 3 with the address from characters 7 to 13.
				myData[] mydata1 = (myData[])myList[Row];
				if (textBox1.Text.Substring(17, 1) == "2" && textBox1.Text.Substring(18, 1) != "8" && mydata1[Col].type == 2 && mydata1[Col].addr == textBox1.Text.Substring(0, 7))
				{
					// A type 2 cell is turned into type 3 here.
					mydata1[Col].type = 3;
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					Change[0] = true;
					textBox1.Text = "";
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				if (textBox1.Text.Substring(17, 1) == "2" && textBox1.Text.Substring(18, 1) != "8" && !(mydata1[Col].type == 2 && mydata1[Col].addr == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					// This rejection sets no location itself; the nested call raised by emptying
					// the text places the box.
					textBox1.Text = "";
					return;
				}
				if (textBox1.Text.Substring(17, 1) == "3" && textBox1.Text.Substring(18, 1) != "8" && mydata1[Col].type == 3 && mydata1[Col].addr == textBox1.Text.Substring(0, 7))
				{
					// Type 3 stays type 3; only the address changes.
					mydata1[Col].type = 3;
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					Change[0] = true;
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
					return;
				}
				if (textBox1.Text.Substring(17, 1) == "3" && textBox1.Text.Substring(18, 1) != "8" && !(mydata1[Col].type == 3 && mydata1[Col].addr == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				#endregion
				#region 替换全部搜索到的元件
				if (textBox1.Text.Substring(18, 1) == "8")
				{
					int count = 0;
					if (block && block1)
					{
						//搜索快中的替换
						for (int i = begRow; i <= endRow; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(17, 1) == "2" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(17, 1) == "3" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = begRow; i <= endRow; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(17, 1) == "2" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 3;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(17, 1) == "3" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 3;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
							}
							else
							{
								count = 0;
								textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
					}
					//搜索全局中的替换
					else
					{
						for (int i = 0; i <= RowCount - 1; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(17, 1) == "2" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(17, 1) == "3" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = 0; i <= RowCount - 1; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(17, 1) == "2" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 2 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 3;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(17, 1) == "3" && textBox1.Text.Substring(18, 1) == "8" && mydata11[j].type == 3 && mydata11[j].addr == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 3;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
								clear();
							}
							else
							{
								// After a cancel in the whole-program path the method returns
								// without moving the box, and the text stays as typed.
								count = 0;
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
						Row = RowCount - 1;
						Col = 0;
						myData[] mydata12 = (myData[])myList[Row];
						mydata12[Col].color = 1;
					}
					textBox1.Text = "";
					// The whole form is repainted after either path.
					this.Invalidate();
				}
				#endregion
			}
			//特殊器件H202024/H203024/E016000/E026000的替换操作
			if(textBox1.Text.Length == 20)
			{
				#region 替换单个元件
				// Twenty-character replace for types 4 and 5: the old type is at index 18 and the
				// mode at 19, and every match becomes type 4. Matching compares only the first
				// seven characters of the stored addr.
				Retractcopy();
				// Characters 14 to 17 of the text are never read in this command.
				myData[] mydata1 = (myData[])myList[Row];
				// The type test comes first, so addr.Substring(0, 7) is only evaluated for a type
				// 4 cell, and that cell's addr must hold at least seven characters.
				if (textBox1.Text.Substring(18, 1) == "4" && textBox1.Text.Substring(19, 1) != "8" && mydata1[Col].type == 4 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
				{
					mydata1[Col].type = 4;
					// The new addr is exactly characters 7 to 13 of the text, so anything stored
					// after the seventh character is dropped.
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					Change[0] = true;
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					// The repaint is 300 pixels wide, five cells from the cursor column.
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 300, 40));
					return;
				}
				if (textBox1.Text.Substring(18, 1) == "4" && textBox1.Text.Substring(19, 1) != "8" && !(mydata1[Col].type == 4 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				if (textBox1.Text.Substring(18, 1) == "5" && textBox1.Text.Substring(19, 1) != "8" && mydata1[Col].type == 5 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
				{
					// A type 5 cell is turned into type 4 as well.
					mydata1[Col].type = 4;
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					Change[0] = true;
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 300, 40));
					return;
				}
				if (textBox1.Text.Substring(18, 1) == "5" && textBox1.Text.Substring(19, 1) != "8" && !(mydata1[Col].type == 5 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				#endregion
				#region 替换全部搜索到的元件
				if (textBox1.Text.Substring(19, 1) == "8")
				{
					int count = 0;
					if (block && block1)
					{
						//搜索快中的替换
						for (int i = begRow; i <= endRow; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								// Only the first seven characters of each stored addr are
								// compared, so a longer address still counts as a match.
								if (textBox1.Text.Substring(18, 1) == "4" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(18, 1) == "5" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = begRow; i <= endRow; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(18, 1) == "4" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 4;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(18, 1) == "5" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 4;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
							}
							else
							{
								// After a cancel in the selection path the box is not moved and
								// the text stays.
								count = 0;
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
					}
					//搜索全局中的替换
					else
					{
						for (int i = 0; i <= RowCount - 1; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(18, 1) == "4" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(18, 1) == "5" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = 0; i <= RowCount - 1; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(18, 1) == "4" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 4;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(18, 1) == "5" && textBox1.Text.Substring(19, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 4;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
								clear();
							}
							else
							{
								count = 0;
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
						Row = RowCount - 1;
						Col = 0;
						myData[] mydata12 = (myData[])myList[Row];
						mydata12[Col].color = 1;
					}
					// Emptying the text and repainting the whole form follow either path once the
					// replace was confirmed.
					textBox1.Text = "";
					this.Invalidate();
				}
				#endregion
			}
			if (textBox1.Text.Length == 21)
			{
				#region 替换单个元件
				// Twenty-one-character replace: the old type is at index 19 and the mode at 20,
				// and every match becomes type 5.
				Retractcopy();
                // Characters 14 to 18 are never read; the checkwin reset near the top of the
                // method has already run for this text.
                myData[] mydata1 = (myData[])myList[Row];
				if (textBox1.Text.Substring(19, 1) == "4" && textBox1.Text.Substring(20, 1) != "8" && mydata1[Col].type == 4 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
				{
					// A type 4 cell is turned into type 5 here.
					mydata1[Col].type = 5;
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					Change[0] = true;
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 300, 40));
					return;
				}
				if (textBox1.Text.Substring(19, 1) == "4" && textBox1.Text.Substring(20, 1) != "8" && !(mydata1[Col].type == 4 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				if (textBox1.Text.Substring(19, 1) == "5" && textBox1.Text.Substring(20, 1) != "8" && mydata1[Col].type == 5 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
				{
					// A type 5 cell keeps type 5 and takes the new address.
					mydata1[Col].type = 5;
					mydata1[Col].addr = textBox1.Text.Substring(7, 7);
					Change[0] = true;
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 300, 40));
					return;
				}
				if (textBox1.Text.Substring(19, 1) == "5" && textBox1.Text.Substring(20, 1) != "8" && !(mydata1[Col].type == 5 && mydata1[Col].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7)))
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("97"));
					}
					else
					{
						MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					textBox1.Text = "";
					textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
					return;
				}
				#endregion
				#region 替换全部搜索到的元件
				if (textBox1.Text.Substring(20, 1) == "8")
				{
					int count = 0;
					if (block && block1)
					{
						//搜索快中的替换
						for (int i = begRow; i <= endRow; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(19, 1) == "4" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(19, 1) == "5" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = begRow; i <= endRow; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(19, 1) == "4" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											// Bulk matches of type 4 become type 5.
											mydata11[j].type = 5;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(19, 1) == "5" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 5;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
							}
							else
							{
								count = 0;
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
					}
					//搜索全局中的替换
					else
					{
						for (int i = 0; i <= RowCount - 1; i++)
						{
							myData[] mydata11 = (myData[])myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (textBox1.Text.Substring(19, 1) == "4" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
								if (textBox1.Text.Substring(19, 1) == "5" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
								{
									count = count + 1;
								}
							}
						}
						if (count > 0)
						{
							MegBox megbox1 = new MegBox();
							if (ci.ToString() != "zh-CN")
							{
								megbox1.label1.Text = manager.GetString("98") + count + manager.GetString("99");
							}
							else
							{
								megbox1.label1.Text = "查找到" + count + "个适合的器件，是否全部替换？";
							}
							megbox1.ShowDialog();
							if (megbox1.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int i = 0; i <= RowCount - 1; i++)
								{
									myData[] mydata11 = (myData[])myList[i];
									for (int j = 0; j < 8; j++)
									{
										if (textBox1.Text.Substring(19, 1) == "4" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 4 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 5;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
										if (textBox1.Text.Substring(19, 1) == "5" && textBox1.Text.Substring(20, 1) == "8" && mydata11[j].type == 5 && mydata11[j].addr.Substring(0, 7) == textBox1.Text.Substring(0, 7))
										{
											mydata11[j].type = 5;
											mydata11[j].addr = textBox1.Text.Substring(7, 7);
											Change[0] = true;
										}
									}
								}
								clear();
							}
							else
							{
								count = 0;
								return;
							}
						}
						else
						{
							if (ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("100"));
							}
							else
							{
								MessageBox.Show("没有需要替换的器件！");
							}
							textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
							return;
						}
						Row = RowCount - 1;
						Col = 0;
						myData[] mydata12 = (myData[])myList[Row];
						mydata12[Col].color = 1;
					}
					textBox1.Text = "";
					// As in the other replace commands, the full repaint follows either path.
					this.Invalidate();
				}
				#endregion
			}
			//搜索块参数处理
			if (textBox1.Text.Length == 23)
			{
				// Twenty-three-character command: i runs from 1, so myList[i - 1] covers every
				// row. A row matches when the address in its last column (index 7) starts with the
				// text's first seven characters and it is not the cursor row. The text is then
				// replaced by the 1-based row number, so row index 4 gives "5".
				for (int i = 1; i < myList.Count + 1; i++)
				{
					// Column 7 is read directly, so every row array needs at least eight cells.
					myData[] mydata11 = (myData[])myList[i - 1];
					// Both lengths are checked before Substring, so a short address is skipped
					// instead of throwing.
					if (mydata11[7].addr.Length >= 7 && textBox1.Text.Length >= 7)
					{
						// Skipping the cursor row means the reported row is always another one;
						// with the cursor on row index 4 and matches there and on index 9, the
						// text becomes "10".
						if (textBox1.Text.Substring(0, 7) == mydata11[7].addr.Substring(0, 7) && (i - 1) != Row)
						{
							// Setting Text raises TextChanged again before this loop continues.
							// The row number is shorter than seven characters for fewer than a
							// million rows, so the length test below stops any later match and the
							// first matching row wins.
							textBox1.Text = i.ToString();
						}
					}
				}
			}
			// Every path that does not return ends here, keeping the box under the current row.
			// For Row 3 that is y = 190 plus the scroll offset.
			textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
		}
	}
}
