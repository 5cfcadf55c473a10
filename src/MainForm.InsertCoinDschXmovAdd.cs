/*
 * Places four multi-row grid elements, with codes 27, 28, 29 and 30, into the rows held in myList,
 * each from its own dialog. Each handler runs the same steps: Retractcopy, the block/block1 and
 * funlimit/funlimit1 guards, a column check, then the dialog. On OK it scans the rows under the
 * cursor to decide how many rows to insert through insert_Click1 and how many trailing rows to
 * drop. It then writes the element code and address into column 4 of the cursor row, draws link
 * cells, sets colors around the block, and resets Row from the tempRow field and Col to 0. Row,
 * Col, RowCount and myList are form state changed in place, and Row is shifted and restored around
 * the insert calls, so the order of these steps matters.
 */
namespace plcprogram
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.ComponentModel;
	using System.Security.Cryptography;
	using System.IO.Ports;
	using System.Resources;
	using System.Media;
	using System.Text;
	using Microsoft.Win32;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;

	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Handles the coin item: puts a type 27 element, four rows high, at the cursor Row/Col,
		/// with an address built from the dialog's two text boxes.
		/// </summary>
		void menucoin_Click(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Retractcopy runs before any check, so it still happens when the edit is then
			// refused.
			Retractcopy();
			// Editing is refused when block and block1 are both set. The message comes from the
			// resource manager unless the culture ci is zh-CN, which gets the literal Chinese text
			// instead.
			if (block == true && block1 == true)
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				// A result of 1 from either limit check leaves the method at once, so the textBox1
				// move and the Change flag at the end are skipped too.
				if (funlimit() == 1 || funlimit1() == 1) return;
				// Only cursor columns 0 to 3 are accepted, because the element goes into column 4
				// and the cells from Col to column 2 are linked towards column 3.
				if (Col < 4)
				{

					CoinComponentDialogBox dlg = new CoinComponentDialogBox(pctype);
					dlg.ShowDialog();
					// The grid changes only when the dialog closes with OK. The textBox1 move and
					// the Change flag at the end still run after a cancel.
					if (dlg.DialogResult == DialogResult.OK)
					{
						// startRow is the number of rows to insert, and tempRow is the number of
						// rows to drop from the end of myList afterwards. This local tempRow hides
						// the form field of the same name that is read at the end.
						int startRow;
						int tempRow;
						//---------------------------------------
						int EmptyRow = myList.Count - Row;//当前行往下到底的空白行数
						// EmptyRow is taken before funNewRow, so it counts the rows from Row to
						// the end as they stood. funNewRow gets the block height, and rows Row to
						// Row+3 are read right after it, so those indexes are expected to exist.
						funNewRow(4, RowCount);
						//---------------------------------------
						myData[] Cur_r0 = (myData[])(myList[Row]);
						myData[] Cur_r1 = (myData[])(myList[Row + 1]);
						myData[] Cur_r2 = (myData[])(myList[Row + 2]);
						myData[] Cur_r3 = (myData[])(myList[Row + 3]);

						// A row counts as occupied when any of columns 3 to 6 has a nonzero type
						// or any of columns 0 to 6 has a nonzero node. The first occupied row
						// decides startRow, and an occupied cursor row means all four rows are
						// inserted.
						if (Cur_r0[3].type != 0 || Cur_r0[4].type != 0 || Cur_r0[5].type != 0 || Cur_r0[6].type != 0 || Cur_r0[0].node != 0 || Cur_r0[1].node != 0 || Cur_r0[2].node != 0 || Cur_r0[3].node != 0 || Cur_r0[4].node != 0 || Cur_r0[5].node != 0 || Cur_r0[6].node != 0)
						{
							startRow = 4;
							// Trailing rows are dropped only when EmptyRow equals the offset of a
							// tested row and that row has all seven types zero. Example: EmptyRow
							// 2 and Row+1 empty gives tempRow 3.
							if (EmptyRow == 2 && Cur_r1[0].type == 0 && Cur_r1[1].type == 0 && Cur_r1[2].type == 0 && Cur_r1[3].type == 0 && Cur_r1[4].type == 0 && Cur_r1[5].type == 0 && Cur_r1[6].type == 0)
							{
								tempRow = 3;
							}
							else if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r1[3].type != 0 || Cur_r1[4].type != 0 || Cur_r1[5].type != 0 || Cur_r1[6].type != 0 || (Cur_r1[0].type > 12) || Cur_r1[0].node != 0 || Cur_r1[1].node != 0 || Cur_r1[2].node != 0 || Cur_r1[3].node != 0 || Cur_r1[4].node != 0 || Cur_r1[5].node != 0 || Cur_r1[6].node != 0)
						{
							// From the second row on, a type above 12 in column 0 also marks the
							// row as occupied. When Row+1 is the first occupied row, three rows
							// are inserted.
							startRow = 3;
							if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r2[3].type != 0 || Cur_r2[4].type != 0 || Cur_r2[5].type != 0 || Cur_r2[6].type != 0 || Cur_r2[0].type > 12 || Cur_r2[3].node != 0 || Cur_r2[4].node != 0 || Cur_r2[5].node != 0 || Cur_r2[6].node != 0)
						{
							// For Row+2 and Row+3, only the nodes in columns 3 to 6 are tested,
							// not those in columns 0 to 2.
							startRow = 2;
							if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r3[3].type != 0 || Cur_r3[4].type != 0 || Cur_r3[5].type != 0 || Cur_r3[6].type != 0 || Cur_r3[0].type > 12 || Cur_r3[3].node != 0 || Cur_r3[4].node != 0 || Cur_r3[5].node != 0 || Cur_r3[6].node != 0)
						{
							// Only the last row of the block is occupied, so one row is inserted
							// and none is dropped.
							startRow = 1;
							tempRow = 0;
						}
						else
						{
							// All four rows are free, so the element fits without inserting or
							// dropping any rows.
							startRow = 0;
							tempRow = 0;
						}

						// Row is moved down past the free rows at the top of the block while
						// insert_Click1 runs startRow times, then it is put back. Example:
						// startRow 3 moves Row down by 1 for three calls.
						Row = Row + (4 - startRow);
						for (int i = 0; i < startRow; i++) insert_Click1(sender, e);
						Row = Row - (4 - startRow);
						// Rows are removed from the end of the list, and RowCount is lowered by
						// one for each row removed.
						for (int i = 0; i < tempRow; i++)
						{
							myList.RemoveAt(myList.Count - 1);
							RowCount -= 1;
						}

						// The loop acts only when i equals Row, so the body runs once, for the
						// cursor row.
						for (int i = 0; i < myList.Count; i++)
						{
							if (i == Row)
							{
								// funRange gets the element code, the column span 3 to 6 and a
								// height of 3.
								funRange(27, 3, 6, 3);
								myData[] cur_r0 = (myData[])(myList[i]);
								// cur_r1 sits 4 - startRow rows below the cursor row, and cur_r2
								// lies directly under the four-row block. With startRow 3 these
								// are i+1 and i+4.
								myData[] cur_r1 = (myData[])(myList[i + (4 - startRow)]);
								myData[] cur_r2 = (myData[])(myList[i + 4]);
								// Each pass writes the same cells. Column 4 of the cursor row gets
								// code 27 and the joined textBox1 and textBox2 text, and the cell
								// at Row/Col is repainted with its color cleared.
								for (int j = 3; j <= 6; j++)
								{
									cur_r0[4].type = 27;
									cur_r0[4].addr = dlg.textBox1.Text + dlg.textBox2.Text;
									// Cells are 60 by 40 pixels, with the grid starting at 100, 30
									// and shifted by AutoScrollPosition. Col 2 and Row 5 give the
									// box at 220, 230 before scrolling.
									this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //置空元件框
									cur_r0[Col].color = 0;
								}

								// Cells from Col to column 2 with type 0 or 1 become type 1,
								// linking the cursor to column 3 without overwriting other
								// elements.
								for (int j = Col; j < 3; j++)
								{
									if (cur_r0[j].type < 2) cur_r0[j].type = 1;
								}
								// Column 3 is set to type 1 on the cursor row and the two rows
								// below it.
								for (int j = Row; j < Row + 3; j++)
								{
									myData[] tn = (myData[])(myList[j]);
									tn[3].type = 1;
								}
								cur_r1[Col].color = 0;

								// If the row under the block has type 13 or 14 in column 0,
								// columns 0 to 7 of that row and of the next row get color 1;
								// otherwise only its column 0 does. This reads myList[i+5], so
								// that row must exist.
								if (cur_r2[0].type == 13 || cur_r2[0].type == 14)
								{
									myData[] nt = (myData[])(myList[i + 5]);
									for (int j = 0; j < 8; j++)
									{
										cur_r2[j].color = 1;
										nt[j].color = 1;
									}
								}
								else
								{
									cur_r2[0].color = 1;
								}
							}
						}
						// this.tempRow is the form field, not the local removal count, so the new
						// cursor row comes from form state; Col goes back to the first column.
						Row = this.tempRow;
						Col = 0;
					}
				}
				else
				{
					// A column of 4 or more gets this refusal, again as a resource string or
					// literal Chinese depending on the culture.
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("78"));
					}
					else
					{
						MessageBox.Show("不能在此处编辑！");
					}
				}
				// Runs after a placement, a cancel or a column refusal. textBox1 follows the
				// cursor row at 40 pixels per row plus 70, and Change[0] is set.
				textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
				this.Change[0] = true;
			}
		}
		
		//DSCH;
		void menudsch_Click(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Handles the DSCH item: it follows the coin handler's flow for a type 28 element in a
			// five-row block.
			Retractcopy();
			if (block == true && block1 == true)
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				if (funlimit() == 1 || funlimit1() == 1) return;
				if (Col < 4)
				{

					// The dialog is built with pctype, and its four text boxes later form the
					// address.
					DschComponentDialogBox dlg = new DschComponentDialogBox(pctype);
					dlg.ShowDialog();
					if (dlg.DialogResult == DialogResult.OK)
					{
						int startRow;
						int tempRow;
						//---------------------------------------
						int EmptyRow = myList.Count - Row;//当前行往下到底的空白行数
						// funNewRow gets 5, and rows Row to Row+4 are read, so startRow ranges
						// from 0 to 5.
						funNewRow(5, RowCount);
						//---------------------------------------
						myData[] Cur_r0 = (myData[])(myList[Row]);
						myData[] Cur_r1 = (myData[])(myList[Row + 1]);
						myData[] Cur_r2 = (myData[])(myList[Row + 2]);
						myData[] Cur_r3 = (myData[])(myList[Row + 3]);
						myData[] Cur_r4 = (myData[])(myList[Row + 4]);

						if (Cur_r0[3].type != 0 || Cur_r0[4].type != 0 || Cur_r0[5].type != 0 || Cur_r0[6].type != 0 || Cur_r0[0].node != 0 || Cur_r0[1].node != 0 || Cur_r0[2].node != 0 || Cur_r0[3].node != 0 || Cur_r0[4].node != 0 || Cur_r0[5].node != 0 || Cur_r0[6].node != 0)
						{
							// With the cursor row occupied, all five rows are inserted. The ladder
							// below tests EmptyRow 2 to 5 against rows Row+1 to Row+4, giving
							// tempRow 4 down to 1.
							startRow = 5;
							if (EmptyRow == 2 && Cur_r1[0].type == 0 && Cur_r1[1].type == 0 && Cur_r1[2].type == 0 && Cur_r1[3].type == 0 && Cur_r1[4].type == 0 && Cur_r1[5].type == 0 && Cur_r1[6].type == 0)
							{
								tempRow = 4;
							}
							else if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 3;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r1[3].type != 0 || Cur_r1[4].type != 0 || Cur_r1[5].type != 0 || Cur_r1[6].type != 0 || (Cur_r1[0].type > 12) || Cur_r1[0].node != 0 || Cur_r1[1].node != 0 || Cur_r1[2].node != 0 || Cur_r1[3].node != 0 || Cur_r1[4].node != 0 || Cur_r1[5].node != 0 || Cur_r1[6].node != 0)
						{
							// When Row+1 is the first occupied row, four rows are inserted, and
							// tempRow runs from 3 down to 1 for EmptyRow 3 to 5.
							startRow = 4;
							if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 3;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r2[3].type != 0 || Cur_r2[4].type != 0 || Cur_r2[5].type != 0 || Cur_r2[6].type != 0 || Cur_r2[0].type > 12 || Cur_r2[3].node != 0 || Cur_r2[4].node != 0 || Cur_r2[5].node != 0 || Cur_r2[6].node != 0)
						{
							// As in the coin handler, Row+2 is tested only on the nodes in columns
							// 3 to 6.
							startRow = 3;
							if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r3[3].type != 0 || Cur_r3[4].type != 0 || Cur_r3[5].type != 0 || Cur_r3[6].type != 0 || Cur_r3[0].type > 12 || Cur_r3[3].node != 0 || Cur_r3[4].node != 0 || Cur_r3[5].node != 0 || Cur_r3[6].node != 0)
						{
							startRow = 2;
							if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r4[3].type != 0 || Cur_r4[4].type != 0 || Cur_r4[5].type != 0 || Cur_r4[6].type != 0 || Cur_r4[0].type > 12 || Cur_r4[3].node != 0 || Cur_r4[4].node != 0 || Cur_r4[5].node != 0 || Cur_r4[6].node != 0)
						{
							startRow = 1;
							tempRow = 0;
						}
						else
						{
							// With all five rows free, nothing is inserted or removed.
							startRow = 0;
							tempRow = 0;
						}

						// Example: startRow 2 means rows Row to Row+2 are free, so Row moves down
						// by 3 while insert_Click1 runs twice.
						Row = Row + (5 - startRow);
						for (int i = 0; i < startRow; i++) insert_Click1(sender, e);
						Row = Row - (5 - startRow);
						for (int i = 0; i < tempRow; i++)
						{
							myList.RemoveAt(myList.Count - 1);
							RowCount -= 1;
						}

						for (int i = 0; i < myList.Count; i++)
						{
							if (i == Row)
							{
								// funRange gets code 28, columns 3 to 6 and a height of 4.
								funRange(28, 3, 6, 4);
								myData[] cur_r0 = (myData[])(myList[i]);
								myData[] cur_r1 = (myData[])(myList[i + (5 - startRow)]);
								// cur_r2 is myList[i+5], the row under the five-row block, and the
								// color step below may also read myList[i+6].
								myData[] cur_r2 = (myData[])(myList[i + (5)]);
								for (int j = 3; j <= 6; j++)
								{
									cur_r0[4].type = 28;
									// The first part is left-padded with zeros to four characters,
									// so 12 becomes 0012, and the other three boxes are appended
									// as typed.
									cur_r0[4].addr = dlg.textBox1.Text.PadLeft(4, '0') + dlg.textBox2.Text + dlg.textBox3.Text + dlg.textBox4.Text;
									this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //置空元件框
									cur_r0[Col].color = 0;
								}

								for (int j = Col; j < 3; j++)
								{
									if (cur_r0[j].type < 2) cur_r0[j].type = 1;
								}
								// Only rows Row to Row+2 get type 1 in column 3, the same three
								// rows as in the coin block.
								for (int j = Row; j < Row + 3; j++)
								{
									myData[] tn = (myData[])(myList[j]);
									tn[3].type = 1;
								}
								cur_r1[Col].color = 0;

								// This uses the same type 13/14 rule as the coin handler, one row
								// lower because the block is five rows high.
								if (cur_r2[0].type == 13 || cur_r2[0].type == 14)
								{
									myData[] nt = (myData[])(myList[i + 6]);
									for (int j = 0; j < 8; j++)
									{
										cur_r2[j].color = 1;
										nt[j].color = 1;
									}
								}
								else
								{
									cur_r2[0].color = 1;
								}
							}
						}
						// Row again comes from the tempRow field, and Col is reset.
						Row = this.tempRow;
						Col = 0;
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("78"));
					}
					else
					{
						MessageBox.Show("不能在此处编辑！");
					}
				}
				// The cursor text box moves and the change flag is set on every path that passed
				// the limit checks.
				textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
				this.Change[0] = true;
			}
		}

		//XMOV;
		void menuxmov_Click(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Handles the XMOV item: a type 29 element with the same five-row scan as DSCH. Here
			// Row+2 is tested on all node columns, and the column 3 link runs down four rows.
			Retractcopy();
			if (block == true && block1 == true)
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				if (funlimit() == 1 || funlimit1() == 1) return;
				if (Col < 4)
				{

					XmovComponentDialogBox dlg = new XmovComponentDialogBox(pctype);
					dlg.ShowDialog();
					if (dlg.DialogResult == DialogResult.OK)
					{
						int startRow;
						int tempRow;
						//---------------------------------------
						int EmptyRow = myList.Count - Row;//当前行往下到底的空白行数
						// funNewRow gets 5 before the five rows from Row are read.
						funNewRow(5, RowCount);
						//---------------------------------------
						myData[] Cur_r0 = (myData[])(myList[Row]);
						myData[] Cur_r1 = (myData[])(myList[Row + 1]);
						myData[] Cur_r2 = (myData[])(myList[Row + 2]);
						myData[] Cur_r3 = (myData[])(myList[Row + 3]);
						myData[] Cur_r4 = (myData[])(myList[Row + 4]);

						if (Cur_r0[3].type != 0 || Cur_r0[4].type != 0 || Cur_r0[5].type != 0 || Cur_r0[6].type != 0 || Cur_r0[0].node != 0 || Cur_r0[1].node != 0 || Cur_r0[2].node != 0 || Cur_r0[3].node != 0 || Cur_r0[4].node != 0 || Cur_r0[5].node != 0 || Cur_r0[6].node != 0)
						{
							// An occupied cursor row inserts all five rows, and the tempRow ladder
							// matches EmptyRow 2 to 5 as in the DSCH handler.
							startRow = 5;
							if (EmptyRow == 2 && Cur_r1[0].type == 0 && Cur_r1[1].type == 0 && Cur_r1[2].type == 0 && Cur_r1[3].type == 0 && Cur_r1[4].type == 0 && Cur_r1[5].type == 0 && Cur_r1[6].type == 0)
							{
								tempRow = 4;
							}
							else if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 3;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r1[3].type != 0 || Cur_r1[4].type != 0 || Cur_r1[5].type != 0 || Cur_r1[6].type != 0 || (Cur_r1[0].type > 12) || Cur_r1[0].node != 0 || Cur_r1[1].node != 0 || Cur_r1[2].node != 0 || Cur_r1[3].node != 0 || Cur_r1[4].node != 0 || Cur_r1[5].node != 0 || Cur_r1[6].node != 0)
						{
							startRow = 4;
							if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 3;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r2[3].type != 0 || Cur_r2[4].type != 0 || Cur_r2[5].type != 0 || Cur_r2[6].type != 0 || Cur_r2[0].type > 12 || Cur_r2[0].node != 0 || Cur_r2[1].node != 0 || Cur_r2[2].node != 0 || Cur_r2[3].node != 0 || Cur_r2[4].node != 0 || Cur_r2[5].node != 0 || Cur_r2[6].node != 0)
						{
							// Unlike the coin and DSCH handlers, a node in any of columns 0 to 6
							// of Row+2 marks that row as occupied.
							startRow = 3;
							if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r3[3].type != 0 || Cur_r3[4].type != 0 || Cur_r3[5].type != 0 || Cur_r3[6].type != 0 || Cur_r3[0].type > 12 || Cur_r3[3].node != 0 || Cur_r3[4].node != 0 || Cur_r3[5].node != 0 || Cur_r3[6].node != 0)
						{
							// Row+3 and Row+4 are still tested only on the nodes in columns 3 to
							// 6.
							startRow = 2;
							if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r4[3].type != 0 || Cur_r4[4].type != 0 || Cur_r4[5].type != 0 || Cur_r4[6].type != 0 || Cur_r4[0].type > 12 || Cur_r4[3].node != 0 || Cur_r4[4].node != 0 || Cur_r4[5].node != 0 || Cur_r4[6].node != 0)
						{
							startRow = 1;
							tempRow = 0;
						}
						else
						{
							startRow = 0;
							tempRow = 0;
						}

						// With startRow 5 the shift is 0, and insert_Click1 runs five times at the
						// cursor row itself.
						Row = Row + (5 - startRow);
						for (int i = 0; i < startRow; i++) insert_Click1(sender, e);
						Row = Row - (5 - startRow);
						for (int i = 0; i < tempRow; i++)
						{
							myList.RemoveAt(myList.Count - 1);
							RowCount -= 1;
						}


						for (int i = 0; i < myList.Count; i++)
						{
							if (i == Row)
							{
								// funRange gets code 29, columns 3 to 6 and a height of 4.
								funRange(29, 3, 6, 4);
								myData[] cur_r0 = (myData[])(myList[i]);
								myData[] cur_r1 = (myData[])(myList[i + (5 - startRow)]);
								myData[] cur_r2 = (myData[])(myList[i + (5)]);
								for (int j = 3; j <= 6; j++)
								{
									cur_r0[4].type = 29;
									// The address is built as in DSCH: the zero-padded first box
									// followed by the other three.
									cur_r0[4].addr = dlg.textBox1.Text.PadLeft(4, '0') + dlg.textBox2.Text + dlg.textBox3.Text + dlg.textBox4.Text;
									this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //置空元件框
									cur_r0[Col].color = 0;
								}

								for (int j = Col; j < 3; j++)
								{
									if (cur_r0[j].type < 2) cur_r0[j].type = 1;
								}
								// Column 3 gets type 1 on four rows, Row to Row+3.
								for (int j = Row; j < Row + 4; j++)
								{
									myData[] tn = (myData[])(myList[j]);
									tn[3].type = 1;
								}
								cur_r1[Col].color = 0;

								// When the row under the block has type 13 or 14 in column 0, it
								// and myList[i+6] are colored across columns 0 to 7.
								if (cur_r2[0].type == 13 || cur_r2[0].type == 14)
								{
									myData[] nt = (myData[])(myList[i + 6]);
									for (int j = 0; j < 8; j++)
									{
										cur_r2[j].color = 1;
										nt[j].color = 1;
									}
								}
								else
								{
									cur_r2[0].color = 1;
								}
							}
						}
						// The cursor row is taken from the tempRow field, not from the local count
						// used above.
						Row = this.tempRow;
						Col = 0;
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("78"));
					}
					else
					{
						MessageBox.Show("不能在此处编辑！");
					}
				}
				// This also runs after a cancel or a refused column.
				textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
				this.Change[0] = true;
			}
		}

		//ADD;
		void menuadd_Click(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Handles the ADD item: a type 30 element using the XMOV scan and the four-row link.
			// Its address joins three text boxes without padding.
			Retractcopy();
			if (block == true && block1 == true)
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				if (funlimit() == 1 || funlimit1() == 1) return;
				if (Col < 4)
				{

					// AddComponentDialogBox is built with pctype, and its three text boxes make up
					// the address.
					AddComponentDialogBox dlg = new AddComponentDialogBox(pctype);
					dlg.ShowDialog();
					if (dlg.DialogResult == DialogResult.OK)
					{
						int startRow;
						int tempRow;
						//---------------------------------------
						int EmptyRow = myList.Count - Row;//当前行往下到底的空白行数
						// The five-row variant: funNewRow gets 5, and rows Row to Row+4 are read.
						funNewRow(5, RowCount);
						//---------------------------------------
						myData[] Cur_r0 = (myData[])(myList[Row]);
						myData[] Cur_r1 = (myData[])(myList[Row + 1]);
						myData[] Cur_r2 = (myData[])(myList[Row + 2]);
						myData[] Cur_r3 = (myData[])(myList[Row + 3]);
						myData[] Cur_r4 = (myData[])(myList[Row + 4]);

						if (Cur_r0[3].type != 0 || Cur_r0[4].type != 0 || Cur_r0[5].type != 0 || Cur_r0[6].type != 0 || Cur_r0[0].node != 0 || Cur_r0[1].node != 0 || Cur_r0[2].node != 0 || Cur_r0[3].node != 0 || Cur_r0[4].node != 0 || Cur_r0[5].node != 0 || Cur_r0[6].node != 0)
						{
							// Five rows are inserted when the cursor row itself is occupied.
							startRow = 5;
							if (EmptyRow == 2 && Cur_r1[0].type == 0 && Cur_r1[1].type == 0 && Cur_r1[2].type == 0 && Cur_r1[3].type == 0 && Cur_r1[4].type == 0 && Cur_r1[5].type == 0 && Cur_r1[6].type == 0)
							{
								tempRow = 4;
							}
							else if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 3;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r1[3].type != 0 || Cur_r1[4].type != 0 || Cur_r1[5].type != 0 || Cur_r1[6].type != 0 || (Cur_r1[0].type > 12) || Cur_r1[0].node != 0 || Cur_r1[1].node != 0 || Cur_r1[2].node != 0 || Cur_r1[3].node != 0 || Cur_r1[4].node != 0 || Cur_r1[5].node != 0 || Cur_r1[6].node != 0)
						{
							startRow = 4;
							if (EmptyRow == 3 && Cur_r2[0].type == 0 && Cur_r2[1].type == 0 && Cur_r2[2].type == 0 && Cur_r2[3].type == 0 && Cur_r2[4].type == 0 && Cur_r2[5].type == 0 && Cur_r2[6].type == 0)
							{
								tempRow = 3;
							}
							else if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r2[3].type != 0 || Cur_r2[4].type != 0 || Cur_r2[5].type != 0 || Cur_r2[6].type != 0 || Cur_r2[0].type > 12 || Cur_r2[0].node != 0 || Cur_r2[1].node != 0 || Cur_r2[2].node != 0 || Cur_r2[3].node != 0 || Cur_r2[4].node != 0 || Cur_r2[5].node != 0 || Cur_r2[6].node != 0)
						{
							// As in XMOV, Row+2 is tested on the nodes in columns 0 to 6.
							startRow = 3;
							if (EmptyRow == 4 && Cur_r3[0].type == 0 && Cur_r3[1].type == 0 && Cur_r3[2].type == 0 && Cur_r3[3].type == 0 && Cur_r3[4].type == 0 && Cur_r3[5].type == 0 && Cur_r3[6].type == 0)
							{
								tempRow = 2;
							}
							else if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r3[3].type != 0 || Cur_r3[4].type != 0 || Cur_r3[5].type != 0 || Cur_r3[6].type != 0 || Cur_r3[0].type > 12 || Cur_r3[3].node != 0 || Cur_r3[4].node != 0 || Cur_r3[5].node != 0 || Cur_r3[6].node != 0)
						{
							startRow = 2;
							if (EmptyRow == 5 && Cur_r4[0].type == 0 && Cur_r4[1].type == 0 && Cur_r4[2].type == 0 && Cur_r4[3].type == 0 && Cur_r4[4].type == 0 && Cur_r4[5].type == 0 && Cur_r4[6].type == 0)
							{
								tempRow = 1;
							}
							else
							{
								tempRow = 0;
							}
						}
						else if (Cur_r4[3].type != 0 || Cur_r4[4].type != 0 || Cur_r4[5].type != 0 || Cur_r4[6].type != 0 || Cur_r4[0].type > 12 || Cur_r4[3].node != 0 || Cur_r4[4].node != 0 || Cur_r4[5].node != 0 || Cur_r4[6].node != 0)
						{
							startRow = 1;
							tempRow = 0;
						}
						else
						{
							startRow = 0;
							tempRow = 0;
						}

						// Row is shifted past the free top rows for the inserts and then restored.
						Row = Row + (5 - startRow);
						for (int i = 0; i < startRow; i++) insert_Click1(sender, e);
						Row = Row - (5 - startRow);
						// Each removal takes the last row of myList and lowers RowCount by one.
						for (int i = 0; i < tempRow; i++)
						{
							myList.RemoveAt(myList.Count - 1);
							RowCount -= 1;
						}

						for (int i = 0; i < myList.Count; i++)
						{
							if (i == Row)
							{
								// funRange gets code 30, columns 3 to 6 and a height of 4.
								funRange(30, 3, 6, 4);
								myData[] cur_r0 = (myData[])(myList[i]);
								myData[] cur_r1 = (myData[])(myList[i + (5 - startRow)]);
								myData[] cur_r2 = (myData[])(myList[i + (5)]);
								for (int j = 3; j <= 6; j++)
								{
									cur_r0[4].type = 30;
									// The three parts are joined as typed, so an empty box adds
									// nothing to the address.
									cur_r0[4].addr = dlg.textBox1.Text + dlg.textBox2.Text + dlg.textBox3.Text;
									this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //置空元件框
									cur_r0[Col].color = 0;
								}

								for (int j = Col; j < 3; j++)
								{
									if (cur_r0[j].type < 2) cur_r0[j].type = 1;
								}
								// Column 3 gets type 1 on rows Row to Row+3.
								for (int j = Row; j < Row + 4; j++)
								{
									myData[] tn = (myData[])(myList[j]);
									tn[3].type = 1;
								}
								cur_r1[Col].color = 0;

								// The type 13/14 rule applies to the row under the five-row block,
								// reading myList[i+6].
								if (cur_r2[0].type == 13 || cur_r2[0].type == 14)
								{
									myData[] nt = (myData[])(myList[i + 6]);
									for (int j = 0; j < 8; j++)
									{
										cur_r2[j].color = 1;
										nt[j].color = 1;
									}
								}
								else
								{
									cur_r2[0].color = 1;
								}
							}
						}
						// Row is reset from the tempRow field, and Col returns to 0.
						Row = this.tempRow;
						Col = 0;
					}
				}
				else
				{
					if (ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("78"));
					}
					else
					{
						MessageBox.Show("不能在此处编辑！");
					}
				}
				// The cursor text box moves to the current row and Change[0] is set.
				textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
				this.Change[0] = true;
			}
		}
	}
}
