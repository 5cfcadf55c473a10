/*
 * Interprets the text typed into the grid's input box as search, count, delete and replace
 * commands over the ladder program in myList, where each row is a myData array of 8 cells. Every
 * branch reads and moves the shared cursor Row and Col, marks hits by setting cell color flags,
 * and repaints through Invalidate using one fixed 60 by 40 cell geometry. Edits call Retractcopy
 * first and set Change[0] once a cell is rewritten. The selection-limited forms depend on block,
 * block1, begRow and endRow, which are set elsewhere. Assigning textBox1.Text from inside
 * re-enters the handler, so each finished command clears or shortens the text to keep that nested
 * call from repeating the command.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using plcprogram.Properties;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Command interpreter for the grid's input box. It runs on every keystroke and again
		/// whenever this method assigns textBox1.Text itself. The text length and its trailing
		/// digits pick the command. Length 9 with a type digit 2 to 5 at index 7 and 6, 7 or 8 at
		/// index 8 searches forward, searches backward or counts contacts and coils. A function
		/// mnemonic followed by 6, 7 or 8 does the same for function blocks. Lengths 17 to 21
		/// delete or replace addresses, and length 23 turns an address into a row number. For
		/// example, "AAAAAAA26" searches forward for a type-2 cell whose address starts with
		/// "AAAAAAA". Any other text only moves the box at the end.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			// addr holds the myData.type code a branch looks for: 2 to 5 for contacts and coils,
			// or 13 to 36 for function blocks. It stays 0 until a branch fills it in.
			int addr = 0;
			// sch is built fresh on every call from the box and the board type. The contact
			// searches and counts read their 7-character key through sch.textBox1.
			serch sch = new serch(this.textBox1, this.pctype);
			// Cleared whenever the text reaches 21 characters. This happens before any command
			// branch runs, so it is reset even when the length-21 replacement below reports a
			// mismatch.
			if (this.textBox1.Text.Length == 21)
			{
				this.checkwin = false;
			}
			// Index 7 holds the element type (2 to 5) and index 8 the command. The type digit is
			// copied into addr as an integer below and then compared with myData.type.
			if (this.textBox1.Text.Length == 9 && (this.textBox1.Text.Substring(7, 1) == "2" || this.textBox1.Text.Substring(7, 1) == "3" || this.textBox1.Text.Substring(7, 1) == "4" || this.textBox1.Text.Substring(7, 1) == "5") && this.textBox1.Text.Substring(8, 1) == "6")
			{
				// Only the forward contact search calls Retractcopy. The backward contact search,
				// the counts and the function-block searches do not.
				this.Retractcopy();
				// Exactly one of these four tests fires, because the outer condition admitted only
				// 2 to 5 at index 7. For example, "AAAAAAA46" sets addr to 4.
				if (this.textBox1.Text.Substring(7, 1) == "4")
				{
					addr = 4;
				}
				if (this.textBox1.Text.Substring(7, 1) == "2")
				{
					addr = 2;
				}
				if (this.textBox1.Text.Substring(7, 1) == "3")
				{
					addr = 3;
				}
				if (this.textBox1.Text.Substring(7, 1) == "5")
				{
					addr = 5;
				}
				// Called before any scan; a hit then sets color 1 on the cell it finds.
				this.clear();
				// Row and Col move while rows are scanned, so the starting cell is kept here. The
				// wrap-around stops at this cell, and the zero- or one-match message refers to it.
				int startRow = this.Row;
				int startCol = this.Col;
				// dat3 stays the starting row for the whole search. The wrap-around steps test it
				// again when they return to that row, left of startCol.
				myData[] dat3 = (myData[])this.myList[this.Row];
				// Starting at Col + 1 skips the cell under the cursor, which is usually the
				// previous hit, so repeating the command steps on to the next match.
				for (int j = this.Col + 1; j < 8; j++)
				{
					// A contact or coil matches when its type equals the digit at index 7 and the
					// first 7 characters of its address equal the first 7 of the command. Every
					// cell of the searched type must therefore carry an address of at least 7
					// characters for Substring to succeed.
					if (dat3[j].type == addr && dat3[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
					{
						// Col is updated before the repaint rectangle is built, so the Invalidate
						// below covers the new cell, not the old one.
						this.Col = j;
						dat3[j].color = 1;
						// Assigning Text re-enters this handler with an empty string. That nested
						// call matches no command and only repositions the box, and the Location
						// set on the next line then replaces that position.
						this.textBox1.Text = "";
						// Grid geometry used by every Location and Invalidate call here. Cells are
						// 60 wide and 40 tall, column 0 starts at x 100 and row 0 at y 30.
						// AutoScrollPosition is zero or negative, and adding it turns content
						// coordinates into client coordinates. Row * 40 + 70 is the bottom edge of
						// the current row. For Row 3, unscrolled, the box goes to y 190, and the
						// cell repainted at Col 2 is the 60 by 40 rectangle at (220, 150).
						this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
						this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
						return;
					}
				}
				// When the search starts on the last row this test is false, and control goes
				// straight to the wrap-around below.
				if (this.Row < this.RowCount - 1)
				{
					do
					{
						// Row advances before its array is read, so the starting row is not
						// scanned a second time here.
						this.Row++;
						for (int i = 0; i < 8; i++)
						{
							// The same row array is fetched on each of the 8 passes of i. The cast
							// assumes every myList entry is a myData array.
							myData[] dat = (myData[])this.myList[this.Row];
							if (dat[i].type == addr && dat[i].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								this.Col = i;
								dat[i].color = 1;
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
					}
					while (this.Row < this.RowCount - 1);
				}
				// Wrap-around. This is reached after the row loop above stops on the last row with
				// no hit, or directly when the search starts on the last row. The cursor goes to
				// row 0, column 0, and rows are then scanned up to the starting cell. The three
				// cases below split on startRow being 2 or more, exactly 1, or 0.
				if (this.Row == this.RowCount - 1)
				{
					// The cursor is moved to row 0, column 0 while startRow and startCol keep the
					// origin. Every return below leaves the cursor either on a hit or back on the
					// starting cell.
					this.Row = 0;
					this.Col = 0;
					// startRow of 2 or more: scan all of row 0, then whole rows 1 to startRow - 1,
					// then the start row only to the left of startCol. If nothing turns up, the
					// cursor returns to the starting cell and the zero-match message is shown.
					if (startRow != 0 && this.Row < startRow - 1)
					{
						// Row 0 is scanned in full here, outside the do-while, because the
						// do-while increments Row before it reads a row.
						myData[] dat2 = (myData[])this.myList[this.Row];
						for (int j = 0; j < 8; j++)
						{
							if (dat2[j].type == addr && dat2[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								this.Col = j;
								dat2[j].color = 1;
								this.textBox1.Text = "";
								// Hits in this startRow-of-2-or-more case put the box at Row * 40
								// without the 70 offset, 30 pixels above the row's top edge. The
								// forward hits earlier in this branch put it below the row.
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// For startRow 2 the body runs once and covers row 1; for startRow 5 it
						// covers rows 1 to 4.
						do
						{
							this.Row++;
							for (int k = 0; k < 8; k++)
							{
								myData[] dat4 = (myData[])this.myList[this.Row];
								if (dat4[k].type == addr && dat4[k].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
								{
									this.Col = k;
									dat4[k].color = 1;
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
									return;
								}
							}
						}
						while (this.Row < startRow - 1);
						// The do-while stops with Row at startRow - 1, so this step lands on the
						// starting row. dat3 and dat5 are then the same row, which is why the loop
						// below can test dat3.
						this.Row++;
						// Column 0 is the scan's start. Any hit overwrites Col, and a miss
						// restores startCol below.
						this.Col = 0;
						myData[] dat5 = (myData[])this.myList[this.Row];
						// Only columns left of startCol are tested here. Columns after startCol
						// were covered by the first loop of this search, so only the starting cell
						// itself is never tested in this case.
						for (int j = 0; j < startCol; j++)
						{
							if (dat3[j].type == addr && dat3[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								this.Col = j;
								dat3[j].color = 1;
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// The cursor returns to the starting cell, which is highlighted again
						// before the zero-match message.
						this.Col = startCol;
						dat5[this.Col].color = 1;
						// Invoked directly with a null sender and null event arguments, after the
						// highlight is restored and before the message.
						this.retract_Click(null, null);
						// zh-CN shows the fixed Chinese text, and every other culture reads
						// resource key "92" through manager. Every message in this method uses the
						// same two-way split, so a new message needs both a resource entry and the
						// Chinese literal.
						if (MainForm.ci.ToString() != "zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("92"));
							return;
						}
						System.Windows.Forms.MessageBox.Show("已搜索到初始搜索位置,搜索到0个匹配元件!");
						return;
					}
					// startRow of 1: row 0 is scanned in full, then row 1 to the left of startCol.
					// If nothing else matches, the starting cell decides the message. If it
					// matches the key, it was the only match (key "93"); otherwise none was found
					// (key "92").
					if (this.Row == startRow - 1)
					{
						// Here startRow is 1 and Row is 0, so row 0 is the only full row still
						// unscanned.
						myData[] dat6 = (myData[])this.myList[this.Row];
						for (int j = 0; j < 8; j++)
						{
							if (dat6[j].type == addr && dat6[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								this.Col = j;
								dat6[j].color = 1;
								this.textBox1.Text = "";
								// Unlike the startRow-of-2-or-more case, hits in this case place
								// the box with the 70 offset, just below the row.
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// Row becomes 1, which is startRow. dat7 and dat3 then refer to the same
						// row.
						this.Row++;
						myData[] dat7 = (myData[])this.myList[this.Row];
						for (int j = 0; j < startCol; j++)
						{
							if (dat3[j].type == addr && dat3[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								this.Col = j;
								dat3[j].color = 1;
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						this.Col = startCol;
						dat7[this.Col].color = 1;
						myData[] dat8 = (myData[])this.myList[this.Row];
						// dat8 is the starting cell's row, so this test decides whether the origin
						// itself matches the key.
						if (dat8[this.Col].type != addr || dat8[this.Col].addr.Substring(0, 7) != sch.textBox1.Text.Substring(0, 7))
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("92"));
								return;
							}
							System.Windows.Forms.MessageBox.Show("已搜索到初始搜索位置,搜索到0个匹配元件!");
							return;
						}
						if (MainForm.ci.ToString() != "zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("93"));
							return;
						}
						System.Windows.Forms.MessageBox.Show("已搜索到初始搜索位置,搜索到1个匹配元件!");
						return;
					}
					// startRow of 0: only the start row to the left of startCol is still
					// unscanned. The starting cell then gives the same one-or-zero outcome as
					// above.
					if (startRow == 0)
					{
						// Row is already 0 from the reset above, and that is also startRow, so
						// dat9, dat10 and dat3 are the same row.
						myData[] dat9 = (myData[])this.myList[this.Row];
						for (int j = 0; j < startCol; j++)
						{
							if (dat3[j].type == addr && dat3[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								this.Col = j;
								dat3[j].color = 1;
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						// The cursor is put back on the starting cell and highlighted whichever
						// message follows.
						this.Col = startCol;
						dat9[this.Col].color = 1;
						myData[] dat10 = (myData[])this.myList[this.Row];
						if (dat10[this.Col].type != addr || dat10[this.Col].addr.Substring(0, 7) != sch.textBox1.Text.Substring(0, 7))
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("92"));
								return;
							}
							System.Windows.Forms.MessageBox.Show("已搜索到初始搜索位置,搜索到0个匹配元件!");
							return;
						}
						if (MainForm.ci.ToString() != "zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("93"));
							return;
						}
						System.Windows.Forms.MessageBox.Show("已搜索到初始搜索位置,搜索到1个匹配元件!");
						return;
					}
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
			}
			// Backward contact search, using the same 9-character form with command digit 7 at
			// index 8.
			if (this.textBox1.Text.Length == 9 && (this.textBox1.Text.Substring(7, 1) == "2" || this.textBox1.Text.Substring(7, 1) == "3" || this.textBox1.Text.Substring(7, 1) == "4" || this.textBox1.Text.Substring(7, 1) == "5") && this.textBox1.Text.Substring(8, 1) == "7")
			{
				// Same digit-to-type mapping as the forward branch. For example, "AAAAAAA37" sets
				// addr to 3.
				if (this.textBox1.Text.Substring(7, 1) == "4")
				{
					addr = 4;
				}
				if (this.textBox1.Text.Substring(7, 1) == "2")
				{
					addr = 2;
				}
				if (this.textBox1.Text.Substring(7, 1) == "3")
				{
					addr = 3;
				}
				if (this.textBox1.Text.Substring(7, 1) == "5")
				{
					addr = 5;
				}
				// Unlike the forward search, no starting cell is recorded and Retractcopy is not
				// called, so nothing brings the cursor back when no match exists.
				this.clear();
				// dat11 is the cursor row at the moment the command arrived.
				myData[] dat11 = (myData[])this.myList[this.Row];
				// Backward search over contacts and coils. It scans the current row from Col - 1
				// down to 0, then each earlier row from column 7 down to 0. It does not wrap:
				// reaching row 0 ends with the start-of-program message.
				for (int j = this.Col - 1; j >= 0; j--)
				{
					if (dat11[j].type == addr && dat11[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
					{
						this.Col = j;
						dat11[j].color = 1;
						this.textBox1.Text = "";
						// Backward hits place the box at Row * 40 plus scroll, 30 pixels above the
						// current row's top edge, instead of below the row as forward hits do.
						this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
						this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
						return;
					}
				}
				// When the search starts on row 0 this block is skipped, and the row-0 handling
				// below runs directly.
				if (this.Row > 0)
				{
					// Types 4 and 5 take the else branch and are tested only at column 7 of each
					// earlier row. Types 2 and 3 get the full right-to-left scan.
					if (addr != 4 && addr != 5)
					{
						do
						{
							// Row moves up before it is read. The do-while leaves Row at 0 when
							// nothing matches, which hands control to the row-0 step.
							this.Row--;
							for (int i = 7; i >= 0; i--)
							{
								myData[] dat12 = (myData[])this.myList[this.Row];
								if (dat12[i].type == addr && dat12[i].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
								{
									this.Col = i;
									dat12[i].color = 1;
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
									return;
								}
							}
						}
						while (this.Row > 0);
					}
					else if (addr == 4 || addr == 5)
					{
						do
						{
							this.Row--;
							myData[] dat13 = (myData[])this.myList[this.Row];
							// Only column 7 is examined here, and its address must have at least 7
							// characters for Substring to succeed.
							if (dat13[7].type == addr && dat13[7].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								this.Col = 7;
								dat13[7].color = 1;
								this.textBox1.Text = "";
								// This branch places the box below the row with the 70 offset,
								// unlike the type 2 and 3 backward hits.
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								return;
							}
						}
						while (this.Row > 0);
					}
				}
				// Row 0 is reached without a hit. Col is decremented along with j, so after the
				// loop it has walked down to 0 unless a match returned early. If column 0 holds a
				// type below 12, that one cell is highlighted. Above 12, rows 0 and 1 are
				// highlighted across all 8 columns, with a repaint of 480 by 80 (8 cells by 2
				// rows). A type of exactly 12 shows no message.
				if (this.Row == 0)
				{
					// Reached directly when the search starts on row 0, or after the loops above
					// walk Row down to 0 without a hit.
					myData[] dat14 = (myData[])this.myList[this.Row];
					for (int j = this.Col - 1; j >= 0; j--)
					{
						if (dat14[j].type == addr && dat14[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
						{
							this.Col = j;
							dat11[j].color = 1;
							this.textBox1.Text = "";
							this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
							this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
							return;
						}
						this.Col--;
					}
					if (this.Col == 0 && dat14[this.Col].type < 12)
					{
						myData[] dat15 = (myData[])this.myList[this.Row];
						// dat15 is row 0. Only its column 0 cell is marked before the
						// start-of-program message.
						dat15[this.Col].color = 1;
						this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
						this.textBox1.Text = "";
						if (MainForm.ci.ToString() != "zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("94"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("已搜索到程序的开始！");
						}
						this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
						return;
					}
					if (this.Col == 0 && dat14[this.Col].type > 12)
					{
						myData[] dat16 = (myData[])this.myList[this.Row];
						// dat17 is row 1, so this branch needs at least two rows in myList.
						myData[] dat17 = (myData[])this.myList[this.Row + 1];
						for (int l = 0; l < 8; l++)
						{
							dat16[l].color = 1;
							dat17[l].color = 1;
						}
						this.textBox1.Text = "";
						if (MainForm.ci.ToString() != "zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("94"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("已搜索到程序的开始！");
						}
						this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
						// x 100 and y 30 are the top-left of row 0, column 0, and 480 by 80 spans
						// 8 columns and 2 rows.
						this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, 30 + this.AutoScrollPosition.Y, 480, 80));
						return;
					}
				}
			}
			// Count branch. It shares the 9-character form, and the command digit 8 is tested one
			// level in.
			if (this.textBox1.Text.Length == 9 && (this.textBox1.Text.Substring(7, 1) == "2" || this.textBox1.Text.Substring(7, 1) == "3" || this.textBox1.Text.Substring(7, 1) == "4" || this.textBox1.Text.Substring(7, 1) == "5"))
			{
				if (this.textBox1.Text.Substring(8, 1) == "8")
				{
					// s counts cells, not distinct elements; for example, three matching cells on
					// one row give 3.
					int s = 0;
					if (this.textBox1.Text.Substring(7, 1) == "4")
					{
						addr = 4;
					}
					if (this.textBox1.Text.Substring(7, 1) == "2")
					{
						addr = 2;
					}
					if (this.textBox1.Text.Substring(7, 1) == "3")
					{
						addr = 3;
					}
					if (this.textBox1.Text.Substring(7, 1) == "5")
					{
						addr = 5;
					}
					// A selection limits the count to rows begRow to endRow inclusive, and it
					// needs both block and block1. Either flag alone falls back to the
					// whole-program count. With a selection the cursor stays where it is.
					if (this.block && this.block1)
					{
						// begRow and endRow are inclusive; begRow 3 and endRow 5 count rows 3, 4
						// and 5.
						for (int i = this.begRow; i <= this.endRow; i++)
						{
							myData[] dat18 = (myData[])this.myList[i];
							for (int j = 0; j < 8; j++)
							{
								if (dat18[j].type == addr && dat18[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
								{
									s++;
								}
							}
						}
						if (MainForm.ci.ToString() != "zh-CN")
						{
							// The non-Chinese text is resource "95" with the count appended
							// directly after it.
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("95") + s);
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("查找完毕，共查到" + s + "个结果");
						}
						// Clearing the box re-enters the handler with empty text. That nested call
						// matches nothing and only repositions the box before the Location below.
						this.textBox1.Text = "";
						this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
						return;
					}
					// Removes the highlight from the cursor cell before the cursor jumps to the
					// last row.
					myData[] dat19 = (myData[])this.myList[this.Row];
					// dat19 is the cursor row. Only the cursor cell is cleared here; other
					// highlighted cells are handled by the region loop or left as they are.
					dat19[this.Col].color = 0;
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					// Clears the highlight of any multi-row function block that contains the
					// cursor. Row changes made inside this loop are overwritten just below, so in
					// this branch the loop only matters for resetting colors. The block body is
					// columns 4 to 6. The repaint box starts one column to the right of ColRegion,
					// is 180 wide (3 cells) and num * 40 tall. num = End - Start + 1, so a block
					// on rows 5 to 8 repaints 160 pixels.
					if (this.funList.Count > 0)
					{
						for (int i = 0; i < this.funList.Count; i++)
						{
							// Each DetectRegion gives a function block's Start and End cells and
							// its type code.
							DetectRegion tex = (DetectRegion)this.funList[i];
							// The block's height in rows; for example, Start row 5 and End row 8
							// give num 4.
							int num = tex.End.RowRegion - tex.Start.RowRegion + 1;
							// Columns 4 to 6 are the block body, so a cursor in column 3 or 7 does
							// not count as inside here.
							if (this.Row >= tex.Start.RowRegion && this.Row <= tex.End.RowRegion && this.Col > 3 && this.Col < 7)
							{
								for (int k = tex.Start.RowRegion; k <= tex.End.RowRegion; k++)
								{
									myData[] dat20 = (myData[])this.myList[k];
									for (int j = 4; j < 7; j++)
									{
										dat20[j].color = 0;
									}
								}
								// Row moves to the block's last row. Later iterations of this loop
								// test the moved Row, so a region holding that row can also be
								// reset.
								this.Row = tex.End.RowRegion;
								this.Invalidate(new Rectangle((tex.Start.ColRegion + 1) * 60 + 100 + this.AutoScrollPosition.X, tex.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 180, num * 40));
							}
							// Types 13 and 14 span the full width, so all 8 columns of each region
							// row are cleared and the repaint is 480 wide (8 * 60).
							if ((tex.type == 13 || tex.type == 14) && this.Row >= tex.Start.RowRegion && this.Row <= tex.End.RowRegion)
							{
								// Full-width END regions clear all 8 cells of every row they
								// cover.
								for (int k = tex.Start.RowRegion; k <= tex.End.RowRegion; k++)
								{
									myData[] dat21 = (myData[])this.myList[k];
									for (int j = 0; j < 8; j++)
									{
										dat21[j].color = 0;
									}
								}
								this.Invalidate(new Rectangle(tex.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, tex.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, num * 40));
								this.Row = tex.End.RowRegion;
							}
							// For types 20, 21, 22 and 34 the cursor may also sit in column 7 and
							// still count as inside the block.
							if (tex.type == 20 || tex.type == 21 || tex.type == 22 || tex.type == 34)
							{
								// The wider column test lets a cursor in column 7 reset these
								// types as well.
								if (this.Row >= tex.Start.RowRegion && this.Row <= tex.End.RowRegion && this.Col > 3 && this.Col < 8)
								{
									for (int k = tex.Start.RowRegion; k <= tex.End.RowRegion; k++)
									{
										myData[] dat22 = (myData[])this.myList[k];
										for (int j = 4; j < 7; j++)
										{
											dat22[j].color = 0;
										}
									}
									this.Invalidate(new Rectangle(tex.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, tex.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, num * 40));
									// As in the other two tests, the cursor's row ends on the
									// region's last row.
									this.Row = tex.End.RowRegion;
								}
							}
						}
					}
					// After a whole-program count the cursor is parked on row RowCount - 1, column
					// 0, and that cell is highlighted. The count is of cells, not elements: every
					// cell with the type and a matching 7-character address prefix adds one.
					this.Row = this.RowCount - 1;
					this.Col = 0;
					myData[] dat23 = (myData[])this.myList[this.Row];
					dat23[this.Col].color = 1;
					// t covers rows 0 to RowCount - 1, so a whole-program count ignores begRow and
					// endRow.
					for (int t = 0; t < this.RowCount; t++)
					{
						myData[] dat24 = (myData[])this.myList[t];
						for (int j = 0; j < 8; j++)
						{
							// The same 7-character prefix test as the searches, so each cell of
							// the searched type needs an address of at least 7 characters.
							if (dat24[j].type == addr && dat24[j].addr.Substring(0, 7) == sch.textBox1.Text.Substring(0, 7))
							{
								s++;
							}
						}
					}
					// The message is shown after the cursor has already moved to the last row.
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("95") + s);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("查找完毕，共查到" + s + "个结果");
					}
					// With the text now empty, every later length check fails, so control drops
					// through to the final repositioning.
					this.textBox1.Text = "";
				}
			}
			// Each accepted command string is listed here in full. Its mnemonic part is then
			// mapped to a type code below, so a new block kind needs an entry in this list and in
			// the mapping.
			if (this.textBox1.Text == "END18" || this.textBox1.Text == "END28" || this.textBox1.Text == "TMR8" || this.textBox1.Text == "DEC8" || this.textBox1.Text == "CTR8" || this.textBox1.Text == "ROT8" || this.textBox1.Text == "COD8" || this.textBox1.Text == "MOVE8" || this.textBox1.Text == "COM8" || this.textBox1.Text == "JMP8" || this.textBox1.Text == "PARI8" || this.textBox1.Text == "MWRT8" || this.textBox1.Text == "DCNV8" || this.textBox1.Text == "COMP8" || this.textBox1.Text == "COIN8" || this.textBox1.Text == "DSCH8" || this.textBox1.Text == "XMOV8" || this.textBox1.Text == "ADD8" || this.textBox1.Text == "SUB8" || this.textBox1.Text == "MUL8" || this.textBox1.Text == "DIV8" || this.textBox1.Text == "NUME8" || this.textBox1.Text == "DISP8" || this.textBox1.Text == "DISPB8")
			{
				// Always true here, since every string accepted by the list above ends in 8.
				if (this.textBox1.Text.Substring(this.textBox1.Text.Length - 1, 1) == "8")
				{
					// s counts cells whose type equals the block's code, over the selection or the
					// whole program.
					int s = 0;
					// Mnemonic to type code, with the trailing command digit removed first: END1
					// 13, END2 14, TMR 15, DEC 16, CTR 17, ROT 18, COD 19, MOVE 20, COM 21, JMP
					// 22, PARI 23, MWRT 24, DCNV 25, COMP 26, COIN 27, DSCH 28, XMOV 29, ADD 30,
					// SUB 31, MUL 32, DIV 33, NUME 34, DISP 35, DISPB 36. The codes are compared
					// against myData.type. The same table is repeated in the forward and backward
					// search branches, and all three copies must stay identical.
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "END1")
					{
						addr = 13;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "END2")
					{
						addr = 14;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "TMR")
					{
						addr = 15;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DEC")
					{
						addr = 16;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "CTR")
					{
						addr = 17;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "ROT")
					{
						addr = 18;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COD")
					{
						addr = 19;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MOVE")
					{
						addr = 20;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COM")
					{
						addr = 21;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "JMP")
					{
						addr = 22;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "PARI")
					{
						addr = 23;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MWRT")
					{
						addr = 24;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DCNV")
					{
						addr = 25;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COMP")
					{
						addr = 26;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COIN")
					{
						addr = 27;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DSCH")
					{
						addr = 28;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "XMOV")
					{
						addr = 29;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "ADD")
					{
						addr = 30;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "SUB")
					{
						addr = 31;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MUL")
					{
						addr = 32;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DIV")
					{
						addr = 33;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "NUME")
					{
						addr = 34;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DISP")
					{
						addr = 35;
					}
					// DISP and DISPB never collide, because each test compares the whole mnemonic
					// with ==.
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DISPB")
					{
						addr = 36;
					}
					// Function-block counts compare only the type and ignore any address. Each
					// cell of that type in the range adds one.
					if (this.block && this.block1)
					{
						// begRow to endRow inclusive, the same range the contact count uses.
						for (int i = this.begRow; i <= this.endRow; i++)
						{
							myData[] dat25 = (myData[])this.myList[i];
							for (int j = 0; j < 8; j++)
							{
								// No address is read here, so block cells with short or empty
								// addresses are safe to count.
								if (dat25[j].type == addr)
								{
									s++;
								}
							}
						}
						if (MainForm.ci.ToString() != "zh-CN")
						{
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("95") + s);
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("查找完毕，共查到" + s + "个结果");
						}
						this.textBox1.Text = "";
						this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
						return;
					}
					// From here the steps match the contact count: clear the cursor cell, reset
					// any block highlight around it, park on the last row, then count.
					myData[] dat26 = (myData[])this.myList[this.Row];
					dat26[this.Col].color = 0;
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					// Same region reset as in the contact count. Only the local names tex2 and
					// num2 differ.
					if (this.funList.Count > 0)
					{
						for (int i = 0; i < this.funList.Count; i++)
						{
							DetectRegion tex2 = (DetectRegion)this.funList[i];
							int num2 = tex2.End.RowRegion - tex2.Start.RowRegion + 1;
							if (this.Row >= tex2.Start.RowRegion && this.Row <= tex2.End.RowRegion && this.Col > 3 && this.Col < 7)
							{
								for (int k = tex2.Start.RowRegion; k <= tex2.End.RowRegion; k++)
								{
									myData[] dat27 = (myData[])this.myList[k];
									for (int j = 4; j < 7; j++)
									{
										dat27[j].color = 0;
									}
								}
								// Moves the cursor row to the block's end; the park below replaces
								// it.
								this.Row = tex2.End.RowRegion;
								this.Invalidate(new Rectangle((tex2.Start.ColRegion + 1) * 60 + 100 + this.AutoScrollPosition.X, tex2.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 180, num2 * 40));
							}
							if ((tex2.type == 13 || tex2.type == 14) && this.Row >= tex2.Start.RowRegion && this.Row <= tex2.End.RowRegion)
							{
								for (int k = tex2.Start.RowRegion; k <= tex2.End.RowRegion; k++)
								{
									myData[] dat28 = (myData[])this.myList[k];
									for (int j = 0; j < 8; j++)
									{
										dat28[j].color = 0;
									}
								}
								this.Invalidate(new Rectangle(tex2.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, tex2.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, num2 * 40));
								// For END regions, Row moves after the repaint is queued; the
								// order has no effect, since the park below replaces it.
								this.Row = tex2.End.RowRegion;
							}
							if (tex2.type == 20 || tex2.type == 21 || tex2.type == 22 || tex2.type == 34)
							{
								if (this.Row >= tex2.Start.RowRegion && this.Row <= tex2.End.RowRegion && this.Col > 3 && this.Col < 8)
								{
									for (int k = tex2.Start.RowRegion; k <= tex2.End.RowRegion; k++)
									{
										myData[] dat29 = (myData[])this.myList[k];
										for (int j = 4; j < 7; j++)
										{
											dat29[j].color = 0;
										}
									}
									this.Invalidate(new Rectangle(tex2.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, tex2.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, num2 * 40));
									this.Row = tex2.End.RowRegion;
								}
							}
						}
					}
					// Same parking of the cursor on the last row as the contact count, but here
					// the parked cell is repainted immediately.
					this.Row = this.RowCount - 1;
					// Column 0 of the last row is the only cell highlighted by this count.
					this.Col = 0;
					myData[] dat30 = (myData[])this.myList[this.Row];
					dat30[this.Col].color = 1;
					// Only the parked cell is repainted, at x 100 and y RowCount * 40 - 10.
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					// Whole-program scan from row 0, independent of the region reset above.
					for (int t = 0; t < this.RowCount; t++)
					{
						myData[] dat31 = (myData[])this.myList[t];
						for (int j = 0; j < 8; j++)
						{
							if (dat31[j].type == addr)
							{
								s++;
							}
						}
					}
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("95") + s);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("查找完毕，共查到" + s + "个结果");
					}
					// Clearing re-enters the handler with empty text, which only repositions the
					// box.
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
			}
			// Forward function-block search, using the same mnemonics with command digit 6.
			if (this.textBox1.Text == "END16" || this.textBox1.Text == "END26" || this.textBox1.Text == "TMR6" || this.textBox1.Text == "DEC6" || this.textBox1.Text == "CTR6" || this.textBox1.Text == "ROT6" || this.textBox1.Text == "COD6" || this.textBox1.Text == "MOVE6" || this.textBox1.Text == "COM6" || this.textBox1.Text == "JMP6" || this.textBox1.Text == "PARI6" || this.textBox1.Text == "MWRT6" || this.textBox1.Text == "DCNV6" || this.textBox1.Text == "COMP6" || this.textBox1.Text == "COIN6" || this.textBox1.Text == "DSCH6" || this.textBox1.Text == "XMOV6" || this.textBox1.Text == "ADD6" || this.textBox1.Text == "SUB6" || this.textBox1.Text == "MUL6" || this.textBox1.Text == "DIV6" || this.textBox1.Text == "NUME6" || this.textBox1.Text == "DISP6" || this.textBox1.Text == "DISPB6")
			{
				// Always true, since every accepted string ends in 6.
				if (this.textBox1.Text.Substring(this.textBox1.Text.Length - 1, 1) == "6")
				{
					// clear() runs first; the mnemonic mapping follows, and the search leaves the
					// cursor on the block it finds.
					this.clear();
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "END1")
					{
						addr = 13;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "END2")
					{
						addr = 14;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "TMR")
					{
						addr = 15;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DEC")
					{
						addr = 16;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "CTR")
					{
						addr = 17;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "ROT")
					{
						addr = 18;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COD")
					{
						addr = 19;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MOVE")
					{
						addr = 20;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COM")
					{
						addr = 21;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "JMP")
					{
						addr = 22;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "PARI")
					{
						addr = 23;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MWRT")
					{
						addr = 24;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DCNV")
					{
						addr = 25;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COMP")
					{
						addr = 26;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COIN")
					{
						addr = 27;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DSCH")
					{
						addr = 28;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "XMOV")
					{
						addr = 29;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "ADD")
					{
						addr = 30;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "SUB")
					{
						addr = 31;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MUL")
					{
						addr = 32;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DIV")
					{
						addr = 33;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "NUME")
					{
						addr = 34;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DISP")
					{
						addr = 35;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DISPB")
					{
						addr = 36;
					}
					// Forward search over function blocks. It checks the rest of the current row,
					// then each later row from left to right. There is no wrap-around: reaching
					// the last row ends with the end-of-program message.
					myData[] dat32 = (myData[])this.myList[this.Row];
					// Starts at Col + 1, so a block whose code is in the cursor cell is skipped
					// and the next one is found.
					for (int j = this.Col + 1; j < 8; j++)
					{
						// Only the type is compared, so any cell holding the code starts a match.
						if (dat32[j].type == addr)
						{
							// END1 and END2 (13 and 14) are highlighted as two full rows starting
							// at the match row, with the cursor on column 0. The repaint is 480 by
							// 80.
							if (addr == 13 || addr == 14)
							{
								// An END1 or END2 pair starts at the match row, so row Row + 1
								// must exist in myList.
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								// Col 0 puts the cursor at the start of the pair, whichever column
								// held the code.
								this.Col = 0;
								for (int k = 0; k < 8; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
								}
								this.textBox1.Text = "";
								// x 100 is column 0, and 480 by 80 covers all 8 columns of both
								// rows.
								this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
							// Highlight height per type, always columns 4 to 6 from the match row
							// downward. Types 15, 21 and 22 take 2 rows; 16, 24 and 34 take 3; 19,
							// 23, 26, 27, 35 and 36 take 4; 17, 20, 25 and 28 to 33 take 5; 18
							// takes 7. The repaint rectangle starts at x 340 (4 * 60 + 100), is
							// 180 wide (3 cells) and rows * 40 tall, so a 5-row block repaints 200
							// pixels. The band is laid downward from the row where the type was
							// found, so those rows must exist in myList or the indexer throws.
							switch (addr)
							{
							// Every code from 15 to 36 appears in exactly one case, so a hit
							// always returns. A new code without a case would fall through and the
							// scan would continue.
							case 15:
							case 21:
							case 22:
							{
								// Two-row band: the match row and the one below it.
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								// Column 5 is the middle of the three body columns, and a forward
								// hit leaves the cursor there.
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
								}
								// 80 is 2 rows of 40. With Row 10 and no scrolling the rectangle
								// is (340, 430, 180, 80).
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 80));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
							case 16:
							case 24:
							case 34:
							{
								// Three-row band from the match row downward.
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
								}
								this.textBox1.Text = "";
								// 120 is 3 rows of 40.
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 120));
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
							case 19:
							case 23:
							case 26:
							case 27:
							case 35:
							case 36:
							{
								// Four-row band from the match row downward.
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								myData[] row3 = (myData[])this.myList[this.Row + 3];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
									row3[k].color = 1;
								}
								// 160 is 4 rows of 40.
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 160));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
							case 17:
							case 20:
							case 25:
							case 28:
							case 29:
							case 30:
							case 31:
							case 32:
							case 33:
							{
								// Five-row band from the match row downward.
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								myData[] row3 = (myData[])this.myList[this.Row + 3];
								myData[] row4 = (myData[])this.myList[this.Row + 4];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
									row3[k].color = 1;
									row4[k].color = 1;
								}
								this.textBox1.Text = "";
								// 200 is 5 rows of 40.
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 200));
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
							case 18:
							{
								// Seven-row band, the tallest used here.
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								myData[] row3 = (myData[])this.myList[this.Row + 3];
								myData[] row4 = (myData[])this.myList[this.Row + 4];
								myData[] row5 = (myData[])this.myList[this.Row + 5];
								myData[] row6 = (myData[])this.myList[this.Row + 6];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
									row3[k].color = 1;
									row4[k].color = 1;
									row5[k].color = 1;
									row6[k].color = 1;
								}
								// 280 is 7 rows of 40. With Row 2 and no scrolling the band runs
								// from y 110 to y 390.
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 280));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
							}
						}
					}
					// Later rows are scanned only when some exist. From the last row, control goes
					// straight to the end-of-program step.
					if (this.Row < this.RowCount - 1)
					{
						do
						{
							// Row advances before the row is read, so the current row is not
							// scanned twice.
							this.Row++;
							for (int i = 0; i < 8; i++)
							{
								myData[] dat52 = (myData[])this.myList[this.Row];
								// Later rows are scanned from column 0, so the leftmost cell
								// holding the code wins.
								if (dat52[i].type == addr)
								{
									// Same END pair handling as in the current-row scan, now for a
									// later row.
									if (addr == 13 || addr == 14)
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										this.Col = 0;
										for (int k = 0; k < 8; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
										}
										this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
										return;
									}
									// Same case groups and heights as the switch above, and the
									// two switches must change together.
									switch (addr)
									{
									case 15:
									case 21:
									case 22:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										// Forward hits on later rows also leave the cursor on
										// column 5.
										this.Col = 5;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 80));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
										return;
									}
									case 16:
									case 24:
									case 34:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										this.Col = 5;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 120));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
										return;
									}
									case 19:
									case 23:
									case 26:
									case 27:
									case 35:
									case 36:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										myData[] row3 = (myData[])this.myList[this.Row + 3];
										this.Col = 5;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
											row3[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 160));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
										return;
									}
									case 17:
									case 20:
									case 25:
									case 28:
									case 29:
									case 30:
									case 31:
									case 32:
									case 33:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										myData[] row3 = (myData[])this.myList[this.Row + 3];
										myData[] row4 = (myData[])this.myList[this.Row + 4];
										this.Col = 5;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
											row3[k].color = 1;
											row4[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 200));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
										return;
									}
									case 18:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										myData[] row3 = (myData[])this.myList[this.Row + 3];
										myData[] row4 = (myData[])this.myList[this.Row + 4];
										myData[] row5 = (myData[])this.myList[this.Row + 5];
										myData[] row6 = (myData[])this.myList[this.Row + 6];
										this.Col = 5;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
											row3[k].color = 1;
											row4[k].color = 1;
											row5[k].color = 1;
											row6[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 280));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
										return;
									}
									}
								}
							}
						}
						while (this.Row < this.RowCount - 1);
					}
					// Reached when no later row holds the type. After the loop, Row is already
					// RowCount - 1, so only the column is reset.
					if (this.Row == this.RowCount - 1)
					{
						// Row is already the last row here, so only Col and the highlight change.
						this.Col = 0;
						myData[] dat72 = (myData[])this.myList[this.Row];
						dat72[this.Col].color = 1;
						// x 100 is column 0 of the last row.
						this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
						this.textBox1.Text = "";
						if (MainForm.ci.ToString() != "zh-CN")
						{
							// Resource "96" holds the end-of-program text for non-Chinese
							// cultures.
							System.Windows.Forms.MessageBox.Show(this.manager.GetString("96"));
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("已搜索到程序的末尾！");
						}
						// The box sits below the last row, the only position this message path
						// leaves it in.
						this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
						return;
					}
				}
			}
			// Backward function-block search, using the same mnemonics with command digit 7.
			if (this.textBox1.Text == "END17" || this.textBox1.Text == "END27" || this.textBox1.Text == "TMR7" || this.textBox1.Text == "DEC7" || this.textBox1.Text == "CTR7" || this.textBox1.Text == "ROT7" || this.textBox1.Text == "COD7" || this.textBox1.Text == "MOVE7" || this.textBox1.Text == "COM7" || this.textBox1.Text == "JMP7" || this.textBox1.Text == "PARI7" || this.textBox1.Text == "MWRT7" || this.textBox1.Text == "DCNV7" || this.textBox1.Text == "COMP7" || this.textBox1.Text == "COIN7" || this.textBox1.Text == "DSCH7" || this.textBox1.Text == "XMOV7" || this.textBox1.Text == "ADD7" || this.textBox1.Text == "SUB7" || this.textBox1.Text == "MUL7" || this.textBox1.Text == "DIV7" || this.textBox1.Text == "NUME7" || this.textBox1.Text == "DISP7" || this.textBox1.Text == "DISPB7")
			{
				// Always true, since every accepted string ends in 7.
				if (this.textBox1.Text.Substring(this.textBox1.Text.Length - 1, 1) == "7")
				{
					// A backward function search first drops any active selection. Its rows lose
					// their colors, both selection flags are reset, the two delete-row commands
					// are disabled, and the cursor starts from begRow, column 0. The repaint
					// height (endRow + 1) * 40 is measured from begRow, so it covers at least the
					// whole selection.
					if (this.block && this.block1)
					{
						// Every column of every selected row is cleared, not just the cells the
						// selection highlighted.
						for (int i = this.begRow; i <= this.endRow; i++)
						{
							myData[] dat73 = (myData[])this.myList[i];
							for (int j = 0; j < 8; j++)
							{
								dat73[j].color = 0;
							}
						}
						this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.begRow * 40 + 30 + this.AutoScrollPosition.Y, 480, (this.endRow + 1) * 40));
						this.block = false;
						this.block1 = false;
						// The two delete-row commands are disabled together with the selection
						// flags.
						this.PopDeleteRow.Enabled = false;
						this.DeleteRow.Enabled = false;
						// The scan then starts from begRow, column 0, so the search continues from
						// above the former selection.
						this.Row = this.begRow;
						this.Col = 0;
					}
					// dat74 is the cursor row, which may have just moved to begRow.
					myData[] dat74 = (myData[])this.myList[this.Row];
					dat74[this.Col].color = 0;
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					// Same highlight reset as in the count branch, except the cursor moves to the
					// block's start row and column. The backward scan therefore begins at the
					// block's top instead of inside it.
					if (this.funList.Count > 0)
					{
						for (int i = 0; i < this.funList.Count; i++)
						{
							// tex3 is read fresh on each pass, and Row and Col may already have
							// moved to an earlier region's start.
							DetectRegion tex3 = (DetectRegion)this.funList[i];
							int num3 = tex3.End.RowRegion - tex3.Start.RowRegion + 1;
							if (this.Row >= tex3.Start.RowRegion && this.Row <= tex3.End.RowRegion && this.Col > 3 && this.Col < 7)
							{
								for (int k = tex3.Start.RowRegion; k <= tex3.End.RowRegion; k++)
								{
									myData[] dat75 = (myData[])this.myList[k];
									for (int j = 4; j < 7; j++)
									{
										dat75[j].color = 0;
									}
								}
								this.Row = tex3.Start.RowRegion;
								this.Col = tex3.Start.ColRegion;
								// The repaint starts one column right of ColRegion and spans 3
								// cells, matching the body columns 4 to 6 when ColRegion is 3.
								this.Invalidate(new Rectangle((tex3.Start.ColRegion + 1) * 60 + 100 + this.AutoScrollPosition.X, tex3.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 180, num3 * 40));
							}
							if ((tex3.type == 13 || tex3.type == 14) && this.Row >= tex3.Start.RowRegion && this.Row <= tex3.End.RowRegion)
							{
								for (int k = tex3.Start.RowRegion; k <= tex3.End.RowRegion; k++)
								{
									myData[] dat76 = (myData[])this.myList[k];
									for (int j = 0; j < 8; j++)
									{
										dat76[j].color = 0;
									}
								}
								// Full-width END regions repaint 480 pixels across, starting at
								// ColRegion.
								this.Invalidate(new Rectangle(tex3.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, tex3.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, num3 * 40));
								this.Row = tex3.Start.RowRegion;
								this.Col = tex3.Start.ColRegion;
							}
							if (tex3.type == 20 || tex3.type == 21 || tex3.type == 22 || tex3.type == 34)
							{
								// The cursor can sit in column 7 for these types and still reset
								// the block.
								if (this.Row >= tex3.Start.RowRegion && this.Row <= tex3.End.RowRegion && this.Col > 3 && this.Col < 8)
								{
									for (int k = tex3.Start.RowRegion; k <= tex3.End.RowRegion; k++)
									{
										myData[] dat77 = (myData[])this.myList[k];
										for (int j = 4; j < 7; j++)
										{
											dat77[j].color = 0;
										}
									}
									this.Invalidate(new Rectangle(tex3.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, tex3.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, num3 * 40));
									this.Row = tex3.Start.RowRegion;
									this.Col = tex3.Start.ColRegion;
								}
							}
						}
					}
					// The mnemonic is mapped only after the highlight reset, so addr is still 0
					// while that reset runs.
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "END1")
					{
						addr = 13;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "END2")
					{
						addr = 14;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "TMR")
					{
						addr = 15;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DEC")
					{
						addr = 16;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "CTR")
					{
						addr = 17;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "ROT")
					{
						addr = 18;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COD")
					{
						addr = 19;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MOVE")
					{
						addr = 20;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COM")
					{
						addr = 21;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "JMP")
					{
						addr = 22;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "PARI")
					{
						addr = 23;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MWRT")
					{
						addr = 24;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DCNV")
					{
						addr = 25;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COMP")
					{
						addr = 26;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "COIN")
					{
						addr = 27;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DSCH")
					{
						addr = 28;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "XMOV")
					{
						addr = 29;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "ADD")
					{
						addr = 30;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "SUB")
					{
						addr = 31;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "MUL")
					{
						addr = 32;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DIV")
					{
						addr = 33;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "NUME")
					{
						addr = 34;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DISP")
					{
						addr = 35;
					}
					if (this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 1) == "DISPB")
					{
						addr = 36;
					}
					// dat78 is the row the cursor holds after the optional region reset.
					myData[] dat78 = (myData[])this.myList[this.Row];
					// Backward scan of the current row from Col - 1 down to 0. A hit here leaves
					// the cursor on column 5, as in the forward search.
					for (int j = this.Col - 1; j >= 0; j--)
					{
						// Only the type is compared, as in the forward function search.
						if (dat78[j].type == addr)
						{
							// Even in a backward search, an END pair extends downward to Row + 1.
							if (addr == 13 || addr == 14)
							{
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								// The cursor goes to column 0 of the pair.
								this.Col = 0;
								for (int k = 0; k < 8; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
								}
								this.textBox1.Text = "";
								this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
								// The box goes to Row * 40, 30 pixels above the row's top edge, as
								// on every backward hit.
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								return;
							}
							// Same case groups and heights as the forward switches, but the box
							// goes above the row.
							switch (addr)
							{
							case 15:
							case 21:
							case 22:
							{
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
								}
								// Same 180 by 80 repaint at x 340 as a forward two-row hit.
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 80));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								return;
							}
							case 16:
							case 24:
							case 34:
							{
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
								}
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 120));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								return;
							}
							case 19:
							case 23:
							case 26:
							case 27:
							case 35:
							case 36:
							{
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								myData[] row3 = (myData[])this.myList[this.Row + 3];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
									row3[k].color = 1;
								}
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 160));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								return;
							}
							case 17:
							case 20:
							case 25:
							case 28:
							case 29:
							case 30:
							case 31:
							case 32:
							case 33:
							{
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								myData[] row3 = (myData[])this.myList[this.Row + 3];
								myData[] row4 = (myData[])this.myList[this.Row + 4];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
									row3[k].color = 1;
									row4[k].color = 1;
								}
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 200));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								return;
							}
							case 18:
							{
								myData[] row0 = (myData[])this.myList[this.Row];
								myData[] row1 = (myData[])this.myList[this.Row + 1];
								myData[] row2 = (myData[])this.myList[this.Row + 2];
								myData[] row3 = (myData[])this.myList[this.Row + 3];
								myData[] row4 = (myData[])this.myList[this.Row + 4];
								myData[] row5 = (myData[])this.myList[this.Row + 5];
								myData[] row6 = (myData[])this.myList[this.Row + 6];
								this.Col = 5;
								for (int k = 4; k < 7; k++)
								{
									row0[k].color = 1;
									row1[k].color = 1;
									row2[k].color = 1;
									row3[k].color = 1;
									row4[k].color = 1;
									row5[k].color = 1;
									row6[k].color = 1;
								}
								this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 280));
								this.textBox1.Text = "";
								this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
								return;
							}
							}
						}
					}
					// Earlier rows are scanned from column 7 down to 0, starting with the row just
					// above the cursor.
					if (this.Row > 0)
					{
						do
						{
							// Row moves up before the row is read. If nothing matches, the loop
							// ends with Row at 0.
							this.Row--;
							// Here the array is fetched once per row, outside the column loop.
							myData[] dat98 = (myData[])this.myList[this.Row];
							// Column 7 is tested first, so the rightmost cell holding the code in
							// the earlier row wins.
							for (int i = 7; i >= 0; i--)
							{
								if (dat98[i].type == addr)
								{
									// An END pair found on an earlier row also covers that row and
									// the one below.
									if (addr == 13 || addr == 14)
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										this.Col = 0;
										for (int k = 0; k < 8; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
										}
										this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
										return;
									}
									// Same case groups as before, but the cursor lands on column
									// 4.
									switch (addr)
									{
									case 15:
									case 21:
									case 22:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										// A hit in an earlier row leaves the cursor on column 4,
										// the first body column, not column 5.
										this.Col = 4;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
										}
										// The repaint starts at x 340, which is column 4.
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 80));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
										return;
									}
									case 16:
									case 24:
									case 34:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										this.Col = 4;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 120));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
										return;
									}
									case 19:
									case 23:
									case 26:
									case 27:
									case 35:
									case 36:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										myData[] row3 = (myData[])this.myList[this.Row + 3];
										this.Col = 4;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
											row3[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 160));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
										return;
									}
									case 17:
									case 20:
									case 25:
									case 28:
									case 29:
									case 30:
									case 31:
									case 32:
									case 33:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										myData[] row3 = (myData[])this.myList[this.Row + 3];
										myData[] row4 = (myData[])this.myList[this.Row + 4];
										this.Col = 4;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
											row3[k].color = 1;
											row4[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 200));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
										return;
									}
									case 18:
									{
										myData[] row0 = (myData[])this.myList[this.Row];
										myData[] row1 = (myData[])this.myList[this.Row + 1];
										myData[] row2 = (myData[])this.myList[this.Row + 2];
										myData[] row3 = (myData[])this.myList[this.Row + 3];
										myData[] row4 = (myData[])this.myList[this.Row + 4];
										myData[] row5 = (myData[])this.myList[this.Row + 5];
										myData[] row6 = (myData[])this.myList[this.Row + 6];
										this.Col = 4;
										for (int k = 4; k < 7; k++)
										{
											row0[k].color = 1;
											row1[k].color = 1;
											row2[k].color = 1;
											row3[k].color = 1;
											row4[k].color = 1;
											row5[k].color = 1;
											row6[k].color = 1;
										}
										this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 280));
										this.textBox1.Text = "";
										this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
										return;
									}
									}
								}
							}
						}
						while (this.Row > 0);
					}
					// Row 0 is scanned from Col down to column 1, and column 0 is handled after
					// the loop. The start-of-program message appears either for a plain cell at
					// column 0 (type below 12) or for an END1/END2 pair (13 or 14). The pair case
					// highlights rows 0 and 1 across all 8 columns.
					if (this.Row == 0)
					{
						// dat118 is row 0, read once for the loop and for both tests after it.
						myData[] dat118 = (myData[])this.myList[this.Row];
						// j starts at Col and stops above 0, so the cursor cell is tested but
						// column 0 is left to the tests below.
						for (int j = this.Col; j > 0; j--)
						{
							if (dat118[j].type == addr)
							{
								// An END pair found on row 0 covers rows 0 and 1.
								if (addr == 13 || addr == 14)
								{
									myData[] row0 = (myData[])this.myList[this.Row];
									myData[] row1 = (myData[])this.myList[this.Row + 1];
									this.Col = 0;
									for (int k = 0; k < 8; k++)
									{
										row0[k].color = 1;
										row1[k].color = 1;
									}
									this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									return;
								}
								// Same case groups as the other scans, with the cursor left on
								// column 5.
								switch (addr)
								{
								case 15:
								case 21:
								case 22:
								{
									myData[] row0 = (myData[])this.myList[this.Row];
									myData[] row1 = (myData[])this.myList[this.Row + 1];
									this.Col = 5;
									for (int k = 4; k < 7; k++)
									{
										row0[k].color = 1;
										row1[k].color = 1;
									}
									this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 80));
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									return;
								}
								case 16:
								case 24:
								case 34:
								{
									myData[] row0 = (myData[])this.myList[this.Row];
									myData[] row1 = (myData[])this.myList[this.Row + 1];
									myData[] row2 = (myData[])this.myList[this.Row + 2];
									this.Col = 5;
									for (int k = 4; k < 7; k++)
									{
										row0[k].color = 1;
										row1[k].color = 1;
										row2[k].color = 1;
									}
									this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 120));
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									return;
								}
								case 19:
								case 23:
								case 26:
								case 27:
								case 35:
								case 36:
								{
									myData[] row0 = (myData[])this.myList[this.Row];
									myData[] row1 = (myData[])this.myList[this.Row + 1];
									myData[] row2 = (myData[])this.myList[this.Row + 2];
									myData[] row3 = (myData[])this.myList[this.Row + 3];
									this.Col = 5;
									for (int k = 4; k < 7; k++)
									{
										row0[k].color = 1;
										row1[k].color = 1;
										row2[k].color = 1;
										row3[k].color = 1;
									}
									this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 160));
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									return;
								}
								case 17:
								case 20:
								case 25:
								case 28:
								case 29:
								case 30:
								case 31:
								case 32:
								case 33:
								{
									myData[] row0 = (myData[])this.myList[this.Row];
									myData[] row1 = (myData[])this.myList[this.Row + 1];
									myData[] row2 = (myData[])this.myList[this.Row + 2];
									myData[] row3 = (myData[])this.myList[this.Row + 3];
									myData[] row4 = (myData[])this.myList[this.Row + 4];
									this.Col = 5;
									for (int k = 4; k < 7; k++)
									{
										row0[k].color = 1;
										row1[k].color = 1;
										row2[k].color = 1;
										row3[k].color = 1;
										row4[k].color = 1;
									}
									this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 200));
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									return;
								}
								case 18:
								{
									myData[] row0 = (myData[])this.myList[this.Row];
									myData[] row1 = (myData[])this.myList[this.Row + 1];
									myData[] row2 = (myData[])this.myList[this.Row + 2];
									myData[] row3 = (myData[])this.myList[this.Row + 3];
									myData[] row4 = (myData[])this.myList[this.Row + 4];
									myData[] row5 = (myData[])this.myList[this.Row + 5];
									myData[] row6 = (myData[])this.myList[this.Row + 6];
									this.Col = 5;
									for (int k = 4; k < 7; k++)
									{
										row0[k].color = 1;
										row1[k].color = 1;
										row2[k].color = 1;
										row3[k].color = 1;
										row4[k].color = 1;
										row5[k].color = 1;
										row6[k].color = 1;
									}
									this.Invalidate(new Rectangle(340 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 180, 280));
									this.textBox1.Text = "";
									this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
									return;
								}
								}
							}
						}
						// Col is forced to 0 here, so the two tests below depend only on the type
						// in column 0.
						this.Col = 0;
						// For a type below 12 at column 0, only that one cell is marked and
						// repainted, 60 by 40 at x 100.
						if (this.Col == 0 && dat118[0].type < 12)
						{
							myData[] dat138 = (myData[])this.myList[this.Row];
							dat138[this.Col].color = 1;
							// Repaints only row 0, column 0.
							this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
							this.textBox1.Text = "";
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("94"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("已搜索到程序的开始！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
							return;
						}
						// A type at column 0 that is 12, or 15 and above, meets neither test.
						// Control then falls through to the final repositioning, and the command
						// text stays in the box.
						if (this.Col == 0 && (dat118[0].type == 13 || dat118[0].type == 14))
						{
							myData[] dat139 = (myData[])this.myList[this.Row];
							// dat140 is row 1, so the pair needs at least two rows.
							myData[] dat140 = (myData[])this.myList[this.Row + 1];
							for (int k = 0; k < 8; k++)
							{
								dat139[k].color = 1;
								dat140[k].color = 1;
							}
							// 480 by 80 covers rows 0 and 1 across all 8 columns.
							this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
							this.textBox1.Text = "";
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("94"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("已搜索到程序的开始！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + this.AutoScrollPosition.Y);
							return;
						}
					}
				}
			}
			// Delete command, 17 characters. The address is characters 0 to 6, the old type digit
			// (2 or 3) is at index 15, and index 16 selects the scope. A scope of 8 means every
			// match; any other digit means only the cursor cell. Characters 7 to 14 are not read.
			// Deleting sets the cell to type 1 with an empty address.
			if (this.textBox1.Text.Length == 17)
			{
				// Retractcopy runs before any check, so it also runs when the command then reports
				// a mismatch.
				this.Retractcopy();
				// dat141 is the cursor row, used by the single-cell forms.
				myData[] dat141 = (myData[])this.myList[this.Row];
				// The single-cell form acts only when the cursor cell has exactly this type and
				// address. Otherwise the mismatch message (key "97") is shown and nothing changes.
				// Types 2 and 3 are compared on the whole address, not a prefix.
				if (this.textBox1.Text.Substring(15, 1) == "2" && this.textBox1.Text.Substring(16, 1) != "8" && dat141[this.Col].type == 2 && dat141[this.Col].addr == this.textBox1.Text.Substring(0, 7))
				{
					// Every delete leaves type 1 with an empty address.
					dat141[this.Col].type = 1;
					dat141[this.Col].addr = "";
					// Change[0] is set only after a cell is actually rewritten. Mismatches, zero
					// counts and cancelled dialogs leave it as it was.
					this.Change[0] = true;
					this.textBox1.Text = "";
					// Only the cell is repainted here. Clearing the text already re-entered the
					// handler, which moved the box.
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					return;
				}
				// For example, a cursor cell of type 3, or of type 2 with another address, reaches
				// this message.
				if (this.textBox1.Text.Substring(15, 1) == "2" && this.textBox1.Text.Substring(16, 1) != "8" && (dat141[this.Col].type != 2 || dat141[this.Col].addr != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					// Clearing re-enters the handler with empty text. The Location below then sets
					// the same position again.
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// Same as the type-2 delete but for type 3.
				if (this.textBox1.Text.Substring(15, 1) == "3" && this.textBox1.Text.Substring(16, 1) != "8" && dat141[this.Col].type == 3 && dat141[this.Col].addr == this.textBox1.Text.Substring(0, 7))
				{
					dat141[this.Col].type = 1;
					dat141[this.Col].addr = "";
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					// The cell repaint is queued after the box moves; the order has no visible
					// effect.
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					return;
				}
				// Any digit at index 15 other than 2 or 3 matches none of these four tests. With a
				// non-8 scope, such a command does nothing and stays in the box.
				if (this.textBox1.Text.Substring(15, 1) == "3" && this.textBox1.Text.Substring(16, 1) != "8" && (dat141[this.Col].type != 3 || dat141[this.Col].addr != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// Scope 8: matches are counted first. Nothing is touched unless the count is above
				// zero and the user confirms in MegBox. A selection (block and block1 both set)
				// limits both passes to begRow to endRow; otherwise every row is used.
				if (this.textBox1.Text.Substring(16, 1) == "8")
				{
					// num4 counts cells whose type and whole address both match.
					int num4 = 0;
					if (this.block && this.block1)
					{
						// With a selection, both the count and the rewrite use begRow to endRow.
						for (int t = this.begRow; t <= this.endRow; t++)
						{
							myData[] dat142 = (myData[])this.myList[t];
							for (int i = 0; i < 8; i++)
							{
								// Index 16 was already tested above, so inside these loops only
								// the type digit at index 15 decides which test can succeed.
								if (this.textBox1.Text.Substring(15, 1) == "2" && this.textBox1.Text.Substring(16, 1) == "8" && dat142[i].type == 2 && dat142[i].addr == this.textBox1.Text.Substring(0, 7))
								{
									num4++;
								}
								if (this.textBox1.Text.Substring(15, 1) == "3" && this.textBox1.Text.Substring(16, 1) == "8" && dat142[i].type == 3 && dat142[i].addr == this.textBox1.Text.Substring(0, 7))
								{
									num4++;
								}
							}
						}
						// A zero count skips the dialog entirely.
						if (num4 > 0)
						{
							// A new MegBox is created for each command, and only its label text is
							// set before ShowDialog.
							MegBox mw = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								// The prompt is resource key "98", then the count, then key "99".
								// The zh-CN form builds the same sentence around the count.
								mw.label1.Text = this.manager.GetString("98") + num4 + this.manager.GetString("99");
							}
							else
							{
								mw.label1.Text = "查找到" + num4 + "个适合的器件，是否全部替换？";
							}
							// ShowDialog blocks until the user answers, and the rewrite below runs
							// afterwards.
							mw.ShowDialog();
							// Only OK rewrites. Any other result takes the else path and leaves
							// the program unchanged.
							if (mw.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								// The second pass tests each cell again rather than reusing the
								// count, so it rewrites the same cells that were counted.
								for (int j = this.begRow; j <= this.endRow; j++)
								{
									myData[] dat143 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(15, 1) == "2" && this.textBox1.Text.Substring(16, 1) == "8" && dat143[k].type == 2 && dat143[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat143[k].type = 1;
											dat143[k].addr = "";
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(15, 1) == "3" && this.textBox1.Text.Substring(16, 1) == "8" && dat143[k].type == 3 && dat143[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat143[k].type = 1;
											dat143[k].addr = "";
											this.Change[0] = true;
										}
									}
								}
							}
							else
							{
								// Cancelling returns with the command still in the box; only the
								// box is moved.
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							// A zero count shows key "100" and leaves the program and the command
							// text unchanged.
							if (MainForm.ci.ToString() != "zh-CN")
							{
								// Resource "100" is the no-match text for non-Chinese cultures.
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
					}
					else
					{
						// Without a selection, both passes cover rows 0 to RowCount - 1.
						for (int u = 0; u <= this.RowCount - 1; u++)
						{
							myData[] dat144 = (myData[])this.myList[u];
							for (int l = 0; l < 8; l++)
							{
								if (this.textBox1.Text.Substring(15, 1) == "2" && this.textBox1.Text.Substring(16, 1) == "8" && dat144[l].type == 2 && dat144[l].addr == this.textBox1.Text.Substring(0, 7))
								{
									num4++;
								}
								if (this.textBox1.Text.Substring(15, 1) == "3" && this.textBox1.Text.Substring(16, 1) == "8" && dat144[l].type == 3 && dat144[l].addr == this.textBox1.Text.Substring(0, 7))
								{
									num4++;
								}
							}
						}
						// Same decision as the selection path: a positive count asks first, and
						// zero shows key "100".
						if (num4 > 0)
						{
							MegBox mw2 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw2.label1.Text = this.manager.GetString("98") + num4 + this.manager.GetString("99");
							}
							else
							{
								mw2.label1.Text = "查找到" + num4 + "个适合的器件，是否全部替换？";
							}
							mw2.ShowDialog();
							// Only an OK answer reaches the whole-program rewrite.
							if (mw2.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								// Rewrites the same cells that the count loop matched.
								for (int j = 0; j <= this.RowCount - 1; j++)
								{
									myData[] dat145 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(15, 1) == "2" && this.textBox1.Text.Substring(16, 1) == "8" && dat145[k].type == 2 && dat145[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat145[k].type = 1;
											dat145[k].addr = "";
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(15, 1) == "3" && this.textBox1.Text.Substring(16, 1) == "8" && dat145[k].type == 3 && dat145[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat145[k].type = 1;
											dat145[k].addr = "";
											this.Change[0] = true;
										}
									}
								}
								// Only the whole-program path calls clear() and then parks the
								// cursor on the last row, column 0. The selection path keeps its
								// cursor where it was.
								this.clear();
							}
							else
							{
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							// Same zero-count message and positioning as the selection path.
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
						// The cursor is parked after the whole-program delete, and the whole
						// client area is repainted.
						this.Row = this.RowCount - 1;
						this.Col = 0;
						myData[] dat146 = (myData[])this.myList[this.Row];
						dat146[this.Col].color = 1;
						// A full repaint, since matches may be anywhere in the program.
						this.Invalidate();
					}
					// Both scope-8 paths end here. Clearing re-enters the handler, which
					// repositions the box.
					this.textBox1.Text = "";
				}
			}
			// Replace with a type-2 element, 18 characters long. Characters 0 to 6 are the old
			// address, 7 to 13 the new address, index 16 the old type digit and index 17 the
			// scope. Either a type-2 or a type-3 cell becomes type 2 with the new address. The
			// text length picks the resulting type: 17 clears to type 1, 18 gives 2, 19 gives 3,
			// 20 gives 4 and 21 gives 5. In each form the old-type digit is second to last and the
			// scope digit is last.
			if (this.textBox1.Text.Length == 18)
			{
				// As with delete, Retractcopy runs before the cursor cell is examined.
				this.Retractcopy();
				myData[] dat147 = (myData[])this.myList[this.Row];
				// The old address is compared in full, so a cell address must be exactly the 7
				// command characters.
				if (this.textBox1.Text.Substring(16, 1) == "2" && this.textBox1.Text.Substring(17, 1) != "8" && dat147[this.Col].type == 2 && dat147[this.Col].addr == this.textBox1.Text.Substring(0, 7))
				{
					// The result type is fixed by the command length, so a type-3 cell matched
					// below also becomes type 2.
					dat147[this.Col].type = 2;
					// For example, with old address "AAAAAAA" and new address "BBBBBBB" in
					// characters 0 to 13, the cell becomes type 2 with address "BBBBBBB".
					// Characters 14 and 15 are not read.
					dat147[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					// The box is moved directly after the cell repaint is queued.
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// A wrong type or a different address at the cursor leaves the cell unchanged.
				if (this.textBox1.Text.Substring(16, 1) == "2" && this.textBox1.Text.Substring(17, 1) != "8" && (dat147[this.Col].type != 2 || dat147[this.Col].addr != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// A type-3 cell under the cursor is also turned into type 2 by this form.
				if (this.textBox1.Text.Substring(16, 1) == "3" && this.textBox1.Text.Substring(17, 1) != "8" && dat147[this.Col].type == 3 && dat147[this.Col].addr == this.textBox1.Text.Substring(0, 7))
				{
					// The type changes from 3 to 2 here.
					dat147[this.Col].type = 2;
					dat147[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.textBox1.Text = "";
					this.Change[0] = true;
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// Same mismatch handling as for type 2.
				if (this.textBox1.Text.Substring(16, 1) == "3" && this.textBox1.Text.Substring(17, 1) != "8" && (dat147[this.Col].type != 3 || dat147[this.Col].addr != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// Scope 8 counts first and rewrites only after confirmation.
				if (this.textBox1.Text.Substring(17, 1) == "8")
				{
					// num5 counts matching cells in the chosen rows.
					int num5 = 0;
					// The selection needs both block and block1, as in the other commands.
					if (this.block && this.block1)
					{
						for (int t = this.begRow; t <= this.endRow; t++)
						{
							myData[] dat148 = (myData[])this.myList[t];
							for (int i = 0; i < 8; i++)
							{
								if (this.textBox1.Text.Substring(16, 1) == "2" && this.textBox1.Text.Substring(17, 1) == "8" && dat148[i].type == 2 && dat148[i].addr == this.textBox1.Text.Substring(0, 7))
								{
									num5++;
								}
								if (this.textBox1.Text.Substring(16, 1) == "3" && this.textBox1.Text.Substring(17, 1) == "8" && dat148[i].type == 3 && dat148[i].addr == this.textBox1.Text.Substring(0, 7))
								{
									num5++;
								}
							}
						}
						if (num5 > 0)
						{
							// The prompt wording is the same as in the delete command.
							MegBox mw3 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw3.label1.Text = this.manager.GetString("98") + num5 + this.manager.GetString("99");
							}
							else
							{
								mw3.label1.Text = "查找到" + num5 + "个适合的器件，是否全部替换？";
							}
							mw3.ShowDialog();
							// Only OK rewrites the counted cells.
							if (mw3.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								// Both type-2 and type-3 matches become type 2 with characters 7
								// to 13 as the address.
								for (int j = this.begRow; j <= this.endRow; j++)
								{
									myData[] dat149 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(16, 1) == "2" && this.textBox1.Text.Substring(17, 1) == "8" && dat149[k].type == 2 && dat149[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat149[k].type = 2;
											dat149[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(16, 1) == "3" && this.textBox1.Text.Substring(17, 1) == "8" && dat149[k].type == 3 && dat149[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat149[k].type = 2;
											dat149[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
							}
							else
							{
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
					}
					else
					{
						// Without a selection, all rows are counted.
						for (int u = 0; u <= this.RowCount - 1; u++)
						{
							myData[] dat150 = (myData[])this.myList[u];
							for (int l = 0; l < 8; l++)
							{
								if (this.textBox1.Text.Substring(16, 1) == "2" && this.textBox1.Text.Substring(17, 1) == "8" && dat150[l].type == 2 && dat150[l].addr == this.textBox1.Text.Substring(0, 7))
								{
									num5++;
								}
								if (this.textBox1.Text.Substring(16, 1) == "3" && this.textBox1.Text.Substring(17, 1) == "8" && dat150[l].type == 3 && dat150[l].addr == this.textBox1.Text.Substring(0, 7))
								{
									num5++;
								}
							}
						}
						if (num5 > 0)
						{
							MegBox mw4 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw4.label1.Text = this.manager.GetString("98") + num5 + this.manager.GetString("99");
							}
							else
							{
								mw4.label1.Text = "查找到" + num5 + "个适合的器件，是否全部替换？";
							}
							mw4.ShowDialog();
							if (mw4.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								// Same rewrite over every row.
								for (int j = 0; j <= this.RowCount - 1; j++)
								{
									myData[] dat151 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(16, 1) == "2" && this.textBox1.Text.Substring(17, 1) == "8" && dat151[k].type == 2 && dat151[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat151[k].type = 2;
											dat151[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(16, 1) == "3" && this.textBox1.Text.Substring(17, 1) == "8" && dat151[k].type == 3 && dat151[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat151[k].type = 2;
											dat151[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
								// clear() runs only after a confirmed whole-program replace.
								this.clear();
							}
							else
							{
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
						// The cursor is parked on the last row, column 0, after a whole-program
						// replace.
						this.Row = this.RowCount - 1;
						this.Col = 0;
						myData[] dat152 = (myData[])this.myList[this.Row];
						dat152[this.Col].color = 1;
					}
					// Clearing re-enters the handler before the full repaint below.
					this.textBox1.Text = "";
					// Unlike delete, both scope-8 paths here repaint the whole client area.
					this.Invalidate();
				}
			}
			// Replace with a type-3 element, 19 characters long. The old type digit is at index 17
			// and the scope at index 18; the new address is again characters 7 to 13. Matching
			// type-2 and type-3 cells both end up as type 3.
			if (this.textBox1.Text.Length == 19)
			{
				// Retractcopy runs first, as in the other edit commands.
				this.Retractcopy();
				myData[] dat153 = (myData[])this.myList[this.Row];
				// The old type digit is at index 17 and the scope at index 18.
				if (this.textBox1.Text.Substring(17, 1) == "2" && this.textBox1.Text.Substring(18, 1) != "8" && dat153[this.Col].type == 2 && dat153[this.Col].addr == this.textBox1.Text.Substring(0, 7))
				{
					// A type-2 cell becomes type 3 with the new address.
					dat153[this.Col].type = 3;
					dat153[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// A mismatch clears the text and returns without a Location call here.
				if (this.textBox1.Text.Substring(17, 1) == "2" && this.textBox1.Text.Substring(18, 1) != "8" && (dat153[this.Col].type != 2 || dat153[this.Col].addr != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					// Returning is enough because the nested call from the empty text has already
					// repositioned the box.
					return;
				}
				// A type-3 cell keeps type 3 and only its address changes.
				if (this.textBox1.Text.Substring(17, 1) == "3" && this.textBox1.Text.Substring(18, 1) != "8" && dat153[this.Col].type == 3 && dat153[this.Col].addr == this.textBox1.Text.Substring(0, 7))
				{
					dat153[this.Col].type = 3;
					dat153[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
					return;
				}
				if (this.textBox1.Text.Substring(17, 1) == "3" && this.textBox1.Text.Substring(18, 1) != "8" && (dat153[this.Col].type != 3 || dat153[this.Col].addr != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// Scope 8 follows the same count, confirm and rewrite sequence.
				if (this.textBox1.Text.Substring(18, 1) == "8")
				{
					// num6 counts exact type and address matches.
					int num6 = 0;
					if (this.block && this.block1)
					{
						for (int t = this.begRow; t <= this.endRow; t++)
						{
							myData[] dat154 = (myData[])this.myList[t];
							for (int i = 0; i < 8; i++)
							{
								if (this.textBox1.Text.Substring(17, 1) == "2" && this.textBox1.Text.Substring(18, 1) == "8" && dat154[i].type == 2 && dat154[i].addr == this.textBox1.Text.Substring(0, 7))
								{
									num6++;
								}
								if (this.textBox1.Text.Substring(17, 1) == "3" && this.textBox1.Text.Substring(18, 1) == "8" && dat154[i].type == 3 && dat154[i].addr == this.textBox1.Text.Substring(0, 7))
								{
									num6++;
								}
							}
						}
						if (num6 > 0)
						{
							MegBox mw5 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw5.label1.Text = this.manager.GetString("98") + num6 + this.manager.GetString("99");
							}
							else
							{
								mw5.label1.Text = "查找到" + num6 + "个适合的器件，是否全部替换？";
							}
							mw5.ShowDialog();
							if (mw5.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								// Rewrites only the cells in the selected rows.
								for (int j = this.begRow; j <= this.endRow; j++)
								{
									myData[] dat155 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(17, 1) == "2" && this.textBox1.Text.Substring(18, 1) == "8" && dat155[k].type == 2 && dat155[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat155[k].type = 3;
											dat155[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(17, 1) == "3" && this.textBox1.Text.Substring(18, 1) == "8" && dat155[k].type == 3 && dat155[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat155[k].type = 3;
											dat155[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
							}
							else
							{
								// Cancelling keeps the command text and moves the box.
								this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
					}
					else
					{
						// Without a selection, every row is counted.
						for (int u = 0; u <= this.RowCount - 1; u++)
						{
							myData[] dat156 = (myData[])this.myList[u];
							for (int l = 0; l < 8; l++)
							{
								if (this.textBox1.Text.Substring(17, 1) == "2" && this.textBox1.Text.Substring(18, 1) == "8" && dat156[l].type == 2 && dat156[l].addr == this.textBox1.Text.Substring(0, 7))
								{
									num6++;
								}
								if (this.textBox1.Text.Substring(17, 1) == "3" && this.textBox1.Text.Substring(18, 1) == "8" && dat156[l].type == 3 && dat156[l].addr == this.textBox1.Text.Substring(0, 7))
								{
									num6++;
								}
							}
						}
						if (num6 > 0)
						{
							MegBox mw6 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw6.label1.Text = this.manager.GetString("98") + num6 + this.manager.GetString("99");
							}
							else
							{
								mw6.label1.Text = "查找到" + num6 + "个适合的器件，是否全部替换？";
							}
							mw6.ShowDialog();
							if (mw6.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int j = 0; j <= this.RowCount - 1; j++)
								{
									myData[] dat157 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(17, 1) == "2" && this.textBox1.Text.Substring(18, 1) == "8" && dat157[k].type == 2 && dat157[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat157[k].type = 3;
											dat157[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(17, 1) == "3" && this.textBox1.Text.Substring(18, 1) == "8" && dat157[k].type == 3 && dat157[k].addr == this.textBox1.Text.Substring(0, 7))
										{
											dat157[k].type = 3;
											dat157[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
								// clear() runs only after a confirmed whole-program replace.
								this.clear();
							}
							else
							{
								// Cancelling the whole-program dialog here returns without moving
								// the box.
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
						// The cursor is parked on the last row after the whole-program replace.
						this.Row = this.RowCount - 1;
						this.Col = 0;
						myData[] dat158 = (myData[])this.myList[this.Row];
						dat158[this.Col].color = 1;
					}
					// Clearing re-enters the handler, and then the whole area is repainted.
					this.textBox1.Text = "";
					this.Invalidate();
				}
			}
			// Replace into type 4, 20 characters long. The old type digit (4 or 5) is at index 18
			// and the scope at index 19. Types 4 and 5 compare only the first 7 characters of the
			// cell address, and the whole addr is then replaced by the 7 new characters. A
			// single-cell replace repaints 300 pixels, five cells to the right from the cursor
			// column.
			if (this.textBox1.Text.Length == 20)
			{
				// Retractcopy runs before the type 4 and 5 checks.
				this.Retractcopy();
				myData[] dat159 = (myData[])this.myList[this.Row];
				// Substring(0, 7) on the cell address needs at least 7 characters in the cursor
				// cell.
				if (this.textBox1.Text.Substring(18, 1) == "4" && this.textBox1.Text.Substring(19, 1) != "8" && dat159[this.Col].type == 4 && dat159[this.Col].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
				{
					dat159[this.Col].type = 4;
					// The whole address is replaced by 7 characters, so any characters the old
					// address had beyond the seventh are dropped.
					dat159[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					// 300 is 5 cells. At Col 2 and with no scrolling, the repaint spans x 220 to
					// 520.
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 300, 40));
					return;
				}
				// Same mismatch message as the other lengths.
				if (this.textBox1.Text.Substring(18, 1) == "4" && this.textBox1.Text.Substring(19, 1) != "8" && (dat159[this.Col].type != 4 || dat159[this.Col].addr.Substring(0, 7) != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// A type-5 cell is also accepted when the old type digit is 5.
				if (this.textBox1.Text.Substring(18, 1) == "5" && this.textBox1.Text.Substring(19, 1) != "8" && dat159[this.Col].type == 5 && dat159[this.Col].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
				{
					// The type changes from 5 to 4.
					dat159[this.Col].type = 4;
					dat159[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 300, 40));
					return;
				}
				if (this.textBox1.Text.Substring(18, 1) == "5" && this.textBox1.Text.Substring(19, 1) != "8" && (dat159[this.Col].type != 5 || dat159[this.Col].addr.Substring(0, 7) != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// Scope 8 for types 4 and 5 counts prefix matches.
				if (this.textBox1.Text.Substring(19, 1) == "8")
				{
					int num7 = 0;
					// The selection path uses begRow to endRow inclusive.
					if (this.block && this.block1)
					{
						for (int t = this.begRow; t <= this.endRow; t++)
						{
							myData[] dat160 = (myData[])this.myList[t];
							for (int i = 0; i < 8; i++)
							{
								if (this.textBox1.Text.Substring(18, 1) == "4" && this.textBox1.Text.Substring(19, 1) == "8" && dat160[i].type == 4 && dat160[i].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num7++;
								}
								if (this.textBox1.Text.Substring(18, 1) == "5" && this.textBox1.Text.Substring(19, 1) == "8" && dat160[i].type == 5 && dat160[i].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num7++;
								}
							}
						}
						// A positive count asks for confirmation first.
						if (num7 > 0)
						{
							MegBox mw7 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw7.label1.Text = this.manager.GetString("98") + num7 + this.manager.GetString("99");
							}
							else
							{
								mw7.label1.Text = "查找到" + num7 + "个适合的器件，是否全部替换？";
							}
							mw7.ShowDialog();
							if (mw7.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int j = this.begRow; j <= this.endRow; j++)
								{
									myData[] dat161 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(18, 1) == "4" && this.textBox1.Text.Substring(19, 1) == "8" && dat161[k].type == 4 && dat161[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat161[k].type = 4;
											dat161[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(18, 1) == "5" && this.textBox1.Text.Substring(19, 1) == "8" && dat161[k].type == 5 && dat161[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat161[k].type = 4;
											dat161[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
							}
							else
							{
								// Cancelling returns with the command text still in the box and
								// without moving it.
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
					}
					else
					{
						// The whole-program count compares only the 7-character prefix.
						for (int u = 0; u <= this.RowCount - 1; u++)
						{
							myData[] dat162 = (myData[])this.myList[u];
							for (int l = 0; l < 8; l++)
							{
								if (this.textBox1.Text.Substring(18, 1) == "4" && this.textBox1.Text.Substring(19, 1) == "8" && dat162[l].type == 4 && dat162[l].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num7++;
								}
								if (this.textBox1.Text.Substring(18, 1) == "5" && this.textBox1.Text.Substring(19, 1) == "8" && dat162[l].type == 5 && dat162[l].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num7++;
								}
							}
						}
						if (num7 > 0)
						{
							MegBox mw8 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw8.label1.Text = this.manager.GetString("98") + num7 + this.manager.GetString("99");
							}
							else
							{
								mw8.label1.Text = "查找到" + num7 + "个适合的器件，是否全部替换？";
							}
							mw8.ShowDialog();
							if (mw8.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int j = 0; j <= this.RowCount - 1; j++)
								{
									myData[] dat163 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(18, 1) == "4" && this.textBox1.Text.Substring(19, 1) == "8" && dat163[k].type == 4 && dat163[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat163[k].type = 4;
											dat163[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(18, 1) == "5" && this.textBox1.Text.Substring(19, 1) == "8" && dat163[k].type == 5 && dat163[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat163[k].type = 4;
											dat163[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
								// clear() runs only after a confirmed whole-program replace.
								this.clear();
							}
							else
							{
								// Cancelling here also returns with the text kept and the box not
								// moved.
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
						// The cursor is parked on the last row after the whole-program replace.
						this.Row = this.RowCount - 1;
						this.Col = 0;
						myData[] dat164 = (myData[])this.myList[this.Row];
						dat164[this.Col].color = 1;
					}
					// Clearing re-enters the handler, and the whole area is repainted next.
					this.textBox1.Text = "";
					this.Invalidate();
				}
			}
			// Replace into type 5, 21 characters long. The old type digit (4 or 5) is at index 19
			// and the scope at index 20. The new address is characters 7 to 13, as in the other
			// replace forms.
			if (this.textBox1.Text.Length == 21)
			{
				// checkwin was already reset at the top for this length, before this branch runs.
				this.Retractcopy();
				myData[] dat165 = (myData[])this.myList[this.Row];
				// The old type digit is at index 19 and the scope at index 20.
				if (this.textBox1.Text.Substring(19, 1) == "4" && this.textBox1.Text.Substring(20, 1) != "8" && dat165[this.Col].type == 4 && dat165[this.Col].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
				{
					// A type-4 cell becomes type 5 with the new 7-character address.
					dat165[this.Col].type = 5;
					dat165[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					// The same five-cell repaint as the type-4 form.
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 300, 40));
					return;
				}
				if (this.textBox1.Text.Substring(19, 1) == "4" && this.textBox1.Text.Substring(20, 1) != "8" && (dat165[this.Col].type != 4 || dat165[this.Col].addr.Substring(0, 7) != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// A type-5 cell keeps its type and gets the new address.
				if (this.textBox1.Text.Substring(19, 1) == "5" && this.textBox1.Text.Substring(20, 1) != "8" && dat165[this.Col].type == 5 && dat165[this.Col].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
				{
					// The type stays 5; only the address is replaced.
					dat165[this.Col].type = 5;
					dat165[this.Col].addr = this.textBox1.Text.Substring(7, 7);
					this.Change[0] = true;
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 300, 40));
					return;
				}
				if (this.textBox1.Text.Substring(19, 1) == "5" && this.textBox1.Text.Substring(20, 1) != "8" && (dat165[this.Col].type != 5 || dat165[this.Col].addr.Substring(0, 7) != this.textBox1.Text.Substring(0, 7)))
				{
					if (MainForm.ci.ToString() != "zh-CN")
					{
						System.Windows.Forms.MessageBox.Show(this.manager.GetString("97"));
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("请确定被替换元件的类型和地址参数！");
					}
					this.textBox1.Text = "";
					this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
					return;
				}
				// Scope 8 follows the same count, confirm and rewrite sequence.
				if (this.textBox1.Text.Substring(20, 1) == "8")
				{
					int num8 = 0;
					if (this.block && this.block1)
					{
						// Uses the loop names j and k, but walks the same begRow to endRow range.
						for (int j = this.begRow; j <= this.endRow; j++)
						{
							myData[] dat166 = (myData[])this.myList[j];
							for (int k = 0; k < 8; k++)
							{
								if (this.textBox1.Text.Substring(19, 1) == "4" && this.textBox1.Text.Substring(20, 1) == "8" && dat166[k].type == 4 && dat166[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num8++;
								}
								if (this.textBox1.Text.Substring(19, 1) == "5" && this.textBox1.Text.Substring(20, 1) == "8" && dat166[k].type == 5 && dat166[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num8++;
								}
							}
						}
						if (num8 > 0)
						{
							MegBox mw9 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw9.label1.Text = this.manager.GetString("98") + num8 + this.manager.GetString("99");
							}
							else
							{
								mw9.label1.Text = "查找到" + num8 + "个适合的器件，是否全部替换？";
							}
							mw9.ShowDialog();
							if (mw9.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int j = this.begRow; j <= this.endRow; j++)
								{
									myData[] dat167 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(19, 1) == "4" && this.textBox1.Text.Substring(20, 1) == "8" && dat167[k].type == 4 && dat167[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat167[k].type = 5;
											dat167[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(19, 1) == "5" && this.textBox1.Text.Substring(20, 1) == "8" && dat167[k].type == 5 && dat167[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat167[k].type = 5;
											dat167[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
							}
							else
							{
								// Cancelling keeps the text and does not move the box.
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
					}
					else
					{
						// Without a selection, every row is counted.
						for (int u = 0; u <= this.RowCount - 1; u++)
						{
							myData[] dat168 = (myData[])this.myList[u];
							for (int l = 0; l < 8; l++)
							{
								if (this.textBox1.Text.Substring(19, 1) == "4" && this.textBox1.Text.Substring(20, 1) == "8" && dat168[l].type == 4 && dat168[l].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num8++;
								}
								if (this.textBox1.Text.Substring(19, 1) == "5" && this.textBox1.Text.Substring(20, 1) == "8" && dat168[l].type == 5 && dat168[l].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
								{
									num8++;
								}
							}
						}
						if (num8 > 0)
						{
							MegBox mw10 = new MegBox();
							if (MainForm.ci.ToString() != "zh-CN")
							{
								mw10.label1.Text = this.manager.GetString("98") + num8 + this.manager.GetString("99");
							}
							else
							{
								mw10.label1.Text = "查找到" + num8 + "个适合的器件，是否全部替换？";
							}
							mw10.ShowDialog();
							if (mw10.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								for (int j = 0; j <= this.RowCount - 1; j++)
								{
									myData[] dat169 = (myData[])this.myList[j];
									for (int k = 0; k < 8; k++)
									{
										if (this.textBox1.Text.Substring(19, 1) == "4" && this.textBox1.Text.Substring(20, 1) == "8" && dat169[k].type == 4 && dat169[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat169[k].type = 5;
											dat169[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
										if (this.textBox1.Text.Substring(19, 1) == "5" && this.textBox1.Text.Substring(20, 1) == "8" && dat169[k].type == 5 && dat169[k].addr.Substring(0, 7) == this.textBox1.Text.Substring(0, 7))
										{
											dat169[k].type = 5;
											dat169[k].addr = this.textBox1.Text.Substring(7, 7);
											this.Change[0] = true;
										}
									}
								}
								// clear() runs only after a confirmed whole-program replace.
								this.clear();
							}
							else
							{
								return;
							}
						}
						else
						{
							if (MainForm.ci.ToString() != "zh-CN")
							{
								System.Windows.Forms.MessageBox.Show(this.manager.GetString("100"));
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("没有需要替换的器件！");
							}
							this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
							return;
						}
						// The cursor is parked on the last row, column 0.
						this.Row = this.RowCount - 1;
						this.Col = 0;
						myData[] dat170 = (myData[])this.myList[this.Row];
						dat170[this.Col].color = 1;
					}
					// Clearing re-enters the handler, and the whole area is repainted next.
					this.textBox1.Text = "";
					this.Invalidate();
				}
			}
			// Length 23: the first 7 characters name an address held in column 7 of some row. The
			// box text becomes that row's 1-based number. The current row is skipped even if it
			// matches.
			if (this.textBox1.Text.Length == 23)
			{
				// ma counts from 1 so the number written back into the box is the 1-based row
				// number, while myList is indexed with ma - 1. Only column 7 of each row is
				// compared, and only the first 7 characters of its address.
				for (int ma = 1; ma < this.myList.Count + 1; ma++)
				{
					// myList.Count is used here instead of RowCount, so every stored row is
					// examined.
					myData[] dat171 = (myData[])this.myList[ma - 1];
					// The length guards keep Substring from failing on short addresses. The
					// box-length guard also stops the loop once the box holds a short row number.
					if (dat171[7].addr.Length >= 7 && this.textBox1.Text.Length >= 7 && this.textBox1.Text.Substring(0, 7) == dat171[7].addr.Substring(0, 7) && ma - 1 != this.Row)
					{
						// Assigning Text re-enters this handler with the row number, which matches
						// no command. For any row number under one million the new text is shorter
						// than 7 characters, so the length guard above stops later rows from
						// overwriting it. The first matching row other than the current one wins.
						this.textBox1.Text = ma.ToString();
					}
				}
			}
			// Every path that does not return ends here, including the nested calls made when Text
			// is assigned. The box is kept just under the current row.
			this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
		}
	}
}
