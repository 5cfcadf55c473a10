/*
 * Five menu handlers each place a multi-row instruction block, with type codes 22 to 26, into the
 * ladder grid held in myList, starting at the cell given by Row and Col. Each handler follows the
 * same path. It calls Retractcopy, then checks the block flags and funlimit/funlimit1, requires
 * Col below 4, and shows a modal dialog. It then calls funNewRow, inspects the rows below Row to
 * choose how many rows insert_Click1 must insert (i) and how many trailing rows to drop (k), and
 * finally writes the code and dialog text into cell 4 of Row and recolors nearby cells. All
 * handlers share Row, Col, RowCount, myList, tempRow, textBox1 and Change, and they end by
 * resetting Row from tempRow and Col to 0.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Data;
using plcprogram;


namespace plcprogram
{
	public partial class MainForm : Form
	{
		/*------------------------触发函数区-------------------------*/




		private void menujmp_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Retractcopy runs before any guard, so it also takes effect when the guards below
			// stop the edit.
			Retractcopy();

			// With both block flags set, editing is refused. The non-Chinese culture gets resource
			// string "76", and zh-CN gets the inline message.
			if(block && block1)
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}

			// A result of 1 from either funlimit or funlimit1 aborts without a message here and
			// without setting Change[0].
			if(funlimit()==1)
			{
				return;
			}

			if(funlimit1()==1)
			{
				return;
			}

			// Only Col values 0 to 3 are accepted, because the block is always written into cell 4
			// and cells Col..2 are filled as wire.
			if(Col < 4)
			{
				JmpComponentDialogBox jmpDialogBox = new JmpComponentDialogBox();
				jmpDialogBox.ShowDialog();
				// Cancelling the dialog skips the grid edit, but the code after this block still
				// moves textBox1 and sets Change[0].
				if(jmpDialogBox.DialogResult == DialogResult.OK)
				{

					int i;

					int k;   //删除的多余行

					// tmp counts the rows from Row to the end of myList before funNewRow runs, and
					// the k choices below compare against this earlier count.
					int tmp = myList.Count - Row ;

					this.funNewRow (2, RowCount);

					myData[] p2 = (myData[])myList[Row];
					myData[] p3 = (myData[])myList[Row+1];

					// This block spans two rows. If the current row already has any type or node
					// in cells 3 to 7, both rows must be inserted fresh, so i=2.
					if (p2[3].type!=0 ||p2[4].type!=0 ||p2[5].type!=0 ||p2[6].type!=0 ||p2[7].type!=0 ||
						p2[3].node!=0||p2[4].node!=0||p2[5].node!=0||p2[6].node!=0||p2[7].node!=0)
					{
						i=2;

						// k=1 applies only when exactly two rows existed from Row onward and the
						// next row's cells 0 to 7 are all type 0. One trailing row is then removed
						// after the inserts.
						if ((tmp == 2) && (p3[0].type == 0 && p3[1].type == 0 && p3[2].type == 0 && p3[3].type == 0 &&
							p3[4].type == 0 && p3[5].type == 0 && p3[6].type == 0 && p3[7].type == 0))
						{
							k = 1;
						}
						else
						{
							k = 0;
						}
					}
					else
					{
						// If the current row is free, the next row decides the count. When the
						// next row has content in cells 3 to 7, or a cell 0 type above 12, one row
						// is inserted; otherwise the block reuses both existing rows.
						if (p3[3].type!=0 ||p3[4].type!=0 ||p3[5].type!=0 ||p3[6].type!=0 ||
							p3[0].type > 12 || p3[7].type!=0 || p3[3].node!=0 || p3[4].node!=0 ||
							p3[5].node!=0||p3[6].node!=0||p3[7].node!=0

							)
						{

							i=1;		/////make some change of the arrangement, insert a new line

							k = 0;
						}
						else
						{
							i=0;
							k = 0;

						}

					}

					// Row is moved temporarily to Row+2-i so insert_Click1 inserts at that
					// position. For example, i=1 makes Row point to the next row and inserts one
					// row there, and Row is then put back.
					Row = Row+2-i;
					for(int ii=0;ii<i;ii++)
					{
						this.insert_Click1 ( sender, e);
					}
					Row = Row-2+i;

					// Each removal drops the last row of myList and keeps RowCount in step with
					// it.
					for(int ii =0 ; ii < k; ii++ )
					{
						myList.RemoveAt (myList.Count - 1);
						RowCount--;
					}


					// The body acts only for t equal to Row, so the block is written once and only
					// if Row is still inside myList.
					for(int t = 0 ;t < myList.Count;t++)    /////make real change in the data structure
					{
						if(t == Row)
						{
							// funRange gets the type code 22 and the values 3, 7, 1. The other
							// handlers pass their own code with 3, 6 and height minus one.
							funRange (22, 3, 7, 1);


							myData[] d3 = (myData[])myList[t];
							// d4 is 2-i rows below Row: Row itself when i=2, the next row when
							// i=1, and the row two below when i=0. d5 is always the first row
							// below the two-row block.
							myData[] d4 = (myData[])myList[t+(2-i)];
							myData[] d5 = (myData[])myList[t+2];


							// The body does not depend on j2. It stores code 22 in cell 4 of Row,
							// with the dialog text zero-padded on the left to four characters (for
							// example "7" becomes "0007").
							for(int j2 = 3;j2 <=6;j2++)
							{
								d3[4].type = 22;
								d3[4].addr = jmpDialogBox.textBox1.Text.PadLeft (4,'0');
								// Cells are 60 px wide and rows 40 px high, offset by 100 and 30
								// and shifted by the scroll position. For example, Col 2, Row 3
								// and no scroll repaint the 60x40 area at (220,150).
								this.Invalidate (new System.Drawing.Rectangle (Col*60+100+this.AutoScrollPosition.X,
									Row*40+30+this.AutoScrollPosition.Y,60,40));
								d3[Col].color = 0;
							}

							// Cells from Col up to 2 with a type below 2 become type 1, which
							// links the chosen column to the block in cell 4 while leaving larger
							// types untouched.
							for(int j = Col ; j <3 ; j++)
							{
								if(d3[j].type < 2)
								{
									d3[j].type = 1;
								}
							}

							// Cell 3 is set to type 1 on each row of the block except the last;
							// for this two-row block that means only Row.
							for(int j = Row ; j < Row+1 ;j++)
							{
								myData[] l = (myData[])myList[j];
								l[3].type = 1;
							}

							d4[Col].color = 0;

							// If the row below the block starts with type 13 or 14, all eight
							// cells of it and of the row after it get color 1. Otherwise only its
							// first cell does.
							if(d5[0].type == 13 || d5[0].type == 14)
							{
								myData[] d6 = (myData[])myList[t+3];
								for(int j = 0; j < 8; j++)
								{
									d5[j].color = 1;
									d6[j].color = 1;
								}
							}
							else
							{
								d5[0].color = 1;
							}

						}
					}

					// After the edit Row returns to tempRow and Col to 0, whatever cell was
					// selected before.
					Row = tempRow;
					Col = 0;

				}
			}
			else
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能在此处编辑！");
				}
			}
			// textBox1 is placed 70 px below the top of row Row, corrected for vertical scroll.
			// This also runs when the edit was refused for Col.
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// Change[0] is set on every path that reaches here, including a cancelled dialog or a
			// refused column.
			Change[0] = true;

			return;




		}


		private void menupari_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();

			if(block && block1)
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			
			if(funlimit()==1)
			{
				return;
			}
			
			if(funlimit1()==1)
			{
				return;
			}
			
			if(Col < 4)
			{
				ParComponentDialogBox parDialogBox = new ParComponentDialogBox(this.pctype);
				parDialogBox.ShowDialog();
				if(parDialogBox.DialogResult == DialogResult.OK)
				{
					int i;

					int k;   //删除的多余行

					// The same scheme is used for a four-row block. tmp again holds the row count
					// from Row to the end before funNewRow(4, RowCount).
					int tmp = myList.Count - Row;
					
					this.funNewRow(4, RowCount);
					
					myData[] p2 = (myData[])myList[Row];
					myData[] p3 = (myData[])myList[Row+1];
					myData[] p4 = (myData[])myList[Row+2];
					myData[] p5 = (myData[])myList[Row+3];

					// Here the current row counts as occupied if cells 3 to 6 have a type, or if
					// any of cells 0 to 6 has a node. Only cells 3 to 6 are tested on the later
					// rows.
					if (p2[3].type!=0 ||p2[4].type!=0 ||p2[5].type!=0 ||p2[6].type!=0 ||
						p2[0].node!=0 ||p2[1].node!=0 ||p2[2].node!=0||p2[3].node!=0||p2[4].node!=0
						||p2[5].node!=0||p2[6].node!=0)
					{
						i=4;
						// When all four rows are inserted, k trims 3, 2 or 1 trailing rows. The
						// choice depends on whether tmp is 2, 3 or 4 and whether the row at
						// Row+tmp-1 is empty in cells 0 to 6.
						if ((tmp == 2) && (p3[0].type == 0 && p3[1].type == 0 && p3[2].type == 0 && p3[3].type == 0 &&
							p3[4].type == 0 && p3[5].type == 0 && p3[6].type == 0))
						{
							k = 3;
						}
						else if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
							p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
						{
							k = 2;
						}
						else if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
							p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0 ))
						{
							k = 1;
						}
						else
						{
							k = 0;
						}

					}
					else
					{


						// This checks whether the second row is occupied. If so, it and the rows
						// after it are pushed down by three inserted rows, keeping only the
						// current row.
						if (p3[3].type!=0 ||p3[4].type!=0 ||p3[5].type!=0 ||p3[6].type!=0 ||
							p3[0].type > 12 ||  p3[0].node!=0 || p3[1].node!=0 || p3[2].node!=0||p3[3].node!=0||
							p3[4].node!=0||p3[5].node!=0||p3[6].node!=0

							)
						{
							i=3;		/////make some change of the arrangement, insert a new line
							if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
								p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
							{
								k = 2;
							}
							else if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
								p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}

						}
						else if (p4[3].type!=0 ||p4[4].type!=0 ||p4[5].type!=0 ||p4[6].type!=0 ||p4[0].type > 12 || p4[3].node!=0 ||
							p4[4].node!=0 || p4[5].node!=0 || p4[6].node!=0)
						{
							// The first two rows are free but the third is occupied, so two rows
							// are inserted; k can be 1 only when tmp is 4 and the fourth row is
							// empty.
							i=2;
							if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
								p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}

						}


						else if (p5[3].type!=0 ||p5[4].type!=0 ||p5[5].type!=0 ||p5[6].type!=0 ||p5[0].type > 12 || p5[3].node!=0
							||p5[4].node!=0 ||p5[5].node!=0 ||p5[6].node!=0
							)
						{
							i=1;

							k = 0;
						}
						else
						{
							i=0;
							k = 0;
						}
					}

					// For i=3 this sets Row to Row+1, so the three new rows are inserted after the
					// current row.
					Row = Row+4-i;
					for(int ii=0;ii<i;ii++)
					{
						this.insert_Click1 ( sender, e);
					}
					Row = Row-4+i;

					for(int ii =0 ; ii < k; ii++ )
					{
						myList.RemoveAt (myList.Count - 1);
						RowCount--;
					}



					for(int t = 0 ;t < myList.Count;t++)    /////make real change in the data structure
					{
						if(t == Row)
						{
							// funRange gets code 23 with 3, 6 and 3.
							funRange (23, 3, 6, 3);


							myData[] d3 = (myData[])myList[t];
							myData[] d4 = (myData[])myList[t+(4-i)];
							myData[] d5 = (myData[])myList[t+4];


							for(int j2 = 3;j2 <=6;j2++)
							{
								d3[4].type = 23;
								d3[4].addr = parDialogBox.textBox1.Text ;
								this.Invalidate (new System.Drawing.Rectangle (Col*60+100+this.AutoScrollPosition.X,
									Row*40+30+this.AutoScrollPosition.Y,60,40));
								d3[Col].color = 0;
							}

							for(int j = Col ; j <3 ; j++)
							{
								if(d3[j].type < 2)
								{
									d3[j].type = 1;
								}
							}

							// Cell 3 becomes type 1 on the first three of the four rows, so the
							// last row of the block is left as it is.
							for(int j = Row ; j < Row+3 ;j++)
							{
								myData[] l = (myData[])myList[j];
								l[3].type = 1;
							}

							d4[Col].color = 0;

							if(d5[0].type == 13 || d5[0].type == 14)
							{
								myData[] d6 = (myData[])myList[t+5];
								for(int j = 0; j < 8; j++)
								{
									d5[j].color = 1;
									d6[j].color = 1;
								}
							}
							else
							{
								d5[0].color = 1;
							}
						}

					}

					// tempRow is read here but is not set in this method.
					Row = tempRow;
					Col = 0;

				}
			}
			else
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能在此处编辑！");
				}
			}
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;

			return;

		}

		private void menumwrt_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();

			if(block && block1)
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			
			if(funlimit()==1)
			{
				return;
			}
			
			if(funlimit1()==1)
			{
				return;
			}
			
			if(Col < 4)
			{

				MwrtComponentDialogBox mwrtDialogBox = new MwrtComponentDialogBox(this.pctype);

				mwrtDialogBox.ShowDialog();
				if(mwrtDialogBox.DialogResult == DialogResult.OK)
				{

					int i;

					int k;   //删除的多余行

					// Three-row variant: the same steps as above, with funNewRow(3, RowCount) and
					// up to three inserted rows.
					int tmp = myList.Count - Row;

					this.funNewRow(3, RowCount);


					myData[] p2 = (myData[])myList[Row];
					myData[] p3 = (myData[])myList[Row+1];
					myData[] p4 = (myData[])myList[Row+2];

					// This test on the current row checks types in cells 3 to 6 and nodes in cells
					// 0 to 6, the same as in the four-row handler.
					if (p2[3].type!=0 ||p2[4].type!=0 ||p2[5].type!=0 ||p2[6].type!=0 ||
						p2[0].node!=0 ||p2[1].node!=0 ||p2[2].node!=0||p2[3].node!=0 ||p2[4].node!=0 ||
						p2[5].node!=0||p2[6].node!=0)
					{
						i=3;
						if ((tmp == 2) && (p3[0].type == 0 && p3[1].type == 0 && p3[2].type == 0 && p3[3].type == 0 &&
							p3[4].type == 0 && p3[5].type == 0 && p3[6].type == 0))
						{
							k = 2;
						}
						else if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
							p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
						{
							k = 1;
						}
						else
						{
							k = 0;
						}

					}
					else
					{


						if (p3[3].type!=0 ||p3[4].type!=0 ||p3[5].type!=0 ||p3[6].type!=0 ||
							p3[0].type > 12|| p3[3].node!=0 ||
							p3[4].node!=0||p3[5].node!=0||p3[6].node!=0

							)
						{
							// The second row is occupied, so two rows are inserted after the
							// current row. k=1 only when tmp is 3 and the third row is empty in
							// cells 0 to 6.
							i=2;		/////make some change of the arrangement, insert a new line
							if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
								p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}
						}
						else if (p4[3].type!=0 ||p4[4].type!=0 ||p4[5].type!=0 ||p4[6].type!=0 ||p4[0].type > 12 ||p4[3].node!=0
							||p4[4].node!=0 ||p4[5].node!=0 ||p4[6].node!=0
							)
						{
							i=1;
							k = 0;
						}
						else
						{
							i=0;
							k = 0;
						}

					}

					// Worked case: Row 5 and i=2 give Row 6 during the inserts, then Row returns
					// to 5.
					Row = Row+3-i;
					for(int ii=0;ii<i;ii++)
					{
						this.insert_Click1 ( sender, e);
					}
					Row = Row-3+i;

					for(int ii =0 ; ii < k; ii++ )
					{
						myList.RemoveAt (myList.Count - 1);
						RowCount--;
					}


					for(int t = 0 ;t < myList.Count;t++)    /////make real change in the data structure
					{
						if(t == Row)
						{
							// funRange gets code 24 with 3, 6 and 2, and d5 is the row just below
							// the three-row block at t+3.
							funRange (24, 3, 6, 2);


							myData[] d3 = (myData[])myList[t];
							myData[] d4 = (myData[])myList[t+(3-i)];
							myData[] d5 = (myData[])myList[t+3];


							for(int j2 = 3;j2 <=6;j2++)
							{
								d3[4].type = 24;
								d3[4].addr = mwrtDialogBox.textBox1.Text ;
								this.Invalidate (new System.Drawing.Rectangle (Col*60+100+this.AutoScrollPosition.X,
									Row*40+30+this.AutoScrollPosition.Y,60,40));
								d3[Col].color = 0;
							}


							for(int j = Col ; j <3 ; j++)
							{
								if(d3[j].type < 2)
								{
									d3[j].type = 1;
								}
							}

							// Cell 3 is set on Row and Row+1, the first two of the three rows.
							for(int j = Row ; j < Row+2 ;j++)
							{
								myData[] l = (myData[])myList[j];
								l[3].type = 1;
							}

							d4[Col].color = 0;

							if(d5[0].type == 13 || d5[0].type == 14)
							{
								myData[] d6 = (myData[])myList[t+4];
								for(int j = 0; j < 8; j++)
								{
									d5[j].color = 1;
									d6[j].color = 1;
								}
							}
							else
							{
								d5[0].color = 1;
							}
						}
					}

					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能在此处编辑！");
				}
			}
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;


			return;

		}


		private void menudcnv_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();

			if(block && block1)
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			
			if(funlimit()==1)
			{
				return;
			}
			
			if(funlimit1()==1)
			{
				return;
			}
			
			if(Col < 4)
			{
				DcnvComponentDialogBox DcnvDialogBox = new DcnvComponentDialogBox(pctype);

				DcnvDialogBox.ShowDialog();
				if(DcnvDialogBox.DialogResult == DialogResult.OK)
				{

					int i;

					int k;   //删除的多余行

					int tmp = myList.Count - Row;

					// Five-row variant: funNewRow(5, RowCount), and up to four trailing rows can
					// be trimmed.
					this.funNewRow(5, RowCount);


					myData[] p2 = (myData[])myList[Row];
					myData[] p3 = (myData[])myList[Row+1];
					myData[] p4 = (myData[])myList[Row+2];
					myData[] p5 = (myData[])myList[Row+3];
					myData[] p6 = (myData[])myList[Row+4];

					// If the current row is occupied, all five rows are inserted. k becomes 4, 3,
					// 2 or 1 for tmp values 2 to 5 when the row at Row+tmp-1 is empty in cells 0
					// to 6.
					if (p2[3].type!=0 ||p2[4].type!=0 ||p2[5].type!=0 ||p2[6].type!=0 ||p2[0].node!=0 ||p2[1].node!=0 ||
						p2[2].node!=0||p2[3].node!=0||p2[4].node!=0 ||p2[5].node!=0||p2[6].node!=0)
					{
						i=5;
						if ((tmp == 2) && (p3[0].type == 0 && p3[1].type == 0 && p3[2].type == 0 && p3[3].type == 0 &&
							p3[4].type == 0 && p3[5].type == 0 && p3[6].type == 0))
						{
							k = 4;
						}
						else if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
							p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
						{
							k = 3;
						}
						else if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
							p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
						{
							k = 2;
						}
						else if ((tmp == 5) && (p6[0].type == 0 && p6[1].type == 0 && p6[2].type == 0 && p6[3].type == 0 &&
							p6[4].type == 0 && p6[5].type == 0 && p6[6].type == 0))
						{
							k = 1;
						}
						else
						{
							k = 0;
						}
					}
					else
					{


						// In this handler the checks on the second and third rows also count nodes
						// in cells 0 to 2. The checks on the fourth and fifth rows look only at
						// cells 3 to 6.
						if (p3[3].type!=0 ||p3[4].type!=0 ||p3[5].type!=0 ||p3[6].type!=0 ||p3[0].type > 12 ||p3[0].node!=0 ||
							p3[1].node!=0 || p3[2].node!=0||p3[3].node!=0||p3[4].node!=0 ||p3[5].node!=0
							||p3[6].node!=0

							)
						{
							i=4;		/////make some change of the arrangement, insert a new line
							if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
								p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
							{
								k = 3;
							}
							else if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
								p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
							{
								k = 2;
							}
							else if ((tmp == 5) && (p6[0].type == 0 && p6[1].type == 0 && p6[2].type == 0 && p6[3].type == 0 &&
								p6[4].type == 0 && p6[5].type == 0 && p6[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}

						}
						else if (p4[3].type!=0 ||p4[4].type!=0 ||p4[5].type!=0 ||p4[6].type!=0 ||p4[0].type > 12||p4[0].node!=0
							||p4[1].node!=0||p4[2].node!=0||p4[3].node!=0||p4[4].node!=0||p4[5].node!=0||p4[6].node!=0
							)
						{
							i=3;
							if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
								p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
							{
								k = 2;
							}
							else if ((tmp == 5) && (p6[0].type == 0 && p6[1].type == 0 && p6[2].type == 0 && p6[3].type == 0 &&
								p6[4].type == 0 && p6[5].type == 0 && p6[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}
						}
						else if (p5[3].type!=0 ||p5[4].type!=0 ||p5[5].type!=0 ||p5[6].type!=0 ||p5[0].type > 12  ||p5[3].node!=0
							||p5[4].node!=0 ||p5[5].node!=0 ||p5[6].node!=0
							)
						{
							i=2;

							if ((tmp == 5) && (p6[0].type == 0 && p6[1].type == 0 && p6[2].type == 0 && p6[3].type == 0 &&
								p6[4].type == 0 && p6[5].type == 0 && p6[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}
						}

						else if (p6[3].type!=0 ||p6[4].type!=0 ||p6[5].type!=0 ||p6[6].type!=0 ||p6[0].type > 12 ||
							p6[3].node!=0||p6[4].node!=0||p6[5].node!=0||p6[6].node!=0
							)
						{
							i=1;
							k = 0;
						}
						else
						{
							i=0;
							k = 0;
						}

					}

					// With i=4, Row+1 is where the four new rows go. With i=0, Row+5 is used but
					// nothing is inserted.
					Row = Row+5-i;
					for(int ii=0;ii<i;ii++)
					{
						this.insert_Click1 ( sender, e);
					}
					Row = Row-5+i;

					for(int ii =0 ; ii < k; ii++ )
					{
						myList.RemoveAt (myList.Count - 1);
						RowCount--;
					}


					for(int t = 0 ;t < myList.Count;t++)    /////make real change in the data structure
					{
						if(t == Row)
						{
							// funRange gets code 25 with 3, 6 and 4.
							funRange (25, 3, 6, 4);


							myData[] d3 = (myData[])myList[t];
							myData[] d4 = (myData[])myList[t+(5-i)];
							myData[] d5 = (myData[])myList[t+5];


							for(int j2 = 3;j2 <=6;j2++)
							{
								d3[4].type = 25;
								// The stored address joins the two dialog text boxes with no
								// separator; for example "D1" and "00" give "D100".
								d3[4].addr = DcnvDialogBox.textBox1.Text + DcnvDialogBox.textBox2.Text ;
								this.Invalidate (new System.Drawing.Rectangle (Col*60+100+this.AutoScrollPosition.X,
									Row*40+30+this.AutoScrollPosition.Y,60,40));
								d3[Col].color = 0;
							}

							// This handler sets cell 3 on the first four rows before filling
							// Col..2, the reverse of the other handlers; the two steps touch
							// different cells.
							for(int j = Row ; j < Row+4 ;j++)
							{
								myData[] l = (myData[])myList[j];
								l[3].type = 1;
							}

							for(int j = Col ; j <3 ; j++)
							{
								if(d3[j].type < 2)
								{
									d3[j].type = 1;
								}
							}

							d4[Col].color = 0;

							if(d5[0].type == 13 || d5[0].type == 14)
							{
								myData[] d6 = (myData[])myList[t+6];
								for(int j = 0; j < 8; j++)
								{
									d5[j].color = 1;
									d6[j].color = 1;
								}
							}
							else
							{
								d5[0].color = 1;
							}
						}
					}


					Row = tempRow;
					Col = 0;

				}
			}
			else
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能在此处编辑！");
				}
			}
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;
			return;

		}

		private void menucomp_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();

			if(block && block1)
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("76"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			
			if(funlimit()==1)
			{
				return;
			}
			
			if(funlimit1()==1)
			{
				return;
			}
			
			if(Col < 4)
			{
				CompComponentDialogBox CompDialogBox = new CompComponentDialogBox(pctype);
				CompDialogBox.ShowDialog();
				if(CompDialogBox.DialogResult == DialogResult.OK)
				{

					int i;

					int k;   //删除的多余行

					int tmp = myList.Count - Row;

					// Second four-row variant, with the same row counts as the handler above but a
					// different dialog and code 26.
					this.funNewRow(4, RowCount);


					myData[] p2 = (myData[])myList[Row];
					myData[] p3 = (myData[])myList[Row+1];
					myData[] p4 = (myData[])myList[Row+2];
					myData[] p5 = (myData[])myList[Row+3];


					// If the current row is occupied, four rows are inserted. The trailing-row
					// trim again depends on tmp and on whether the last existing row is empty in
					// cells 0 to 6.
					if (p2[3].type!=0 ||p2[4].type!=0 ||p2[5].type!=0 ||p2[6].type!=0 ||p2[0].node!=0 ||p2[1].node!=0 ||
						p2[2].node!=0||p2[3].node!=0||p2[4].node!=0 ||p2[5].node!=0||p2[6].node!=0)
					{
						i=4;
						if ((tmp == 2) && (p3[0].type == 0 && p3[1].type == 0 && p3[2].type == 0 && p3[3].type == 0 &&
							p3[4].type == 0 && p3[5].type == 0 && p3[6].type == 0))
						{
							k = 3;
						}
						else if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
							p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
						{
							k = 2;
						}
						else if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
							p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
						{
							k = 1;
						}
						else
						{
							k = 0;
						}
					}
					else
					{


						if (p3[3].type!=0 ||p3[4].type!=0 ||p3[5].type!=0 ||p3[6].type!=0 ||p3[0].type > 12||p3[0].node!=0  ||
							p3[1].node!=0||p3[2].node!=0||p3[3].node!=0 ||p3[4].node!=0 ||p3[5].node!=0||p3[6].node!=0

							)
						{
							i=3;		/////make some change of the arrangement, insert a new line
							if ((tmp == 3) && (p4[0].type == 0 && p4[1].type == 0 && p4[2].type == 0 && p4[3].type == 0 &&
								p4[4].type == 0 && p4[5].type == 0 && p4[6].type == 0))
							{
								k = 2;
							}
							else if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
								p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}

						}
						else if (p4[3].type!=0 ||p4[4].type!=0 ||p4[5].type!=0 ||p4[6].type!=0 ||p4[0].type > 12||
							p4[3].node!=0||p4[4].node!=0||p4[5].node!=0||p4[6].node!=0)
						{
							i=2;
							if ((tmp == 4) && (p5[0].type == 0 && p5[1].type == 0 && p5[2].type == 0 && p5[3].type == 0 &&
								p5[4].type == 0 && p5[5].type == 0 && p5[6].type == 0))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}
						}


						else if (p5[3].type!=0 ||p5[4].type!=0 ||p5[5].type!=0 ||p5[6].type!=0 ||p5[0].type > 12||p5[3].node!=0||
							p5[4].node!=0||p5[5].node!=0||p5[6].node!=0

							)
						{
							i=1;
							k = 0;
						}
						else
						{
							i=0;
							k = 0;
						}
					}

					// Row is shifted by 4-i for insert_Click1 and then restored.
					Row = Row+4-i;
					for(int ii=0;ii<i;ii++)
					{
						this.insert_Click1 ( sender, e);
					}
					Row = Row-4+i;

					for(int ii =0 ; ii < k; ii++ )
					{
						myList.RemoveAt (myList.Count - 1);
						RowCount--;
					}


					for(int t = 0 ;t < myList.Count;t++)    /////make real change in the data structure
					{
						if(t == Row)
						{
							// funRange gets code 26 with 3, 6 and 3.
							funRange (26, 3, 6, 3);


							myData[] d3 = (myData[])myList[t];
							myData[] d4 = (myData[])myList[t+(4-i)];
							myData[] d5 = (myData[])myList[t+4];


							for(int j2 = 3;j2 <=6;j2++)
							{
								d3[4].type = 26;
								// The address concatenates textBox1 and textBox2 from the dialog,
								// as in the five-row handler.
								d3[4].addr = CompDialogBox.textBox1.Text + CompDialogBox.textBox2.Text;
								this.Invalidate (new System.Drawing.Rectangle (Col*60+100+this.AutoScrollPosition.X,
									Row*40+30+this.AutoScrollPosition.Y,60,40));

								d3[Col].color = 0;
							}


							for(int j = Col ; j <3 ; j++)
							{
								if(d3[j].type < 2)
								{
									d3[j].type = 1;
								}
							}

							// Cell 3 is set to type 1 on the first three rows of the four-row
							// block.
							for(int j = Row ; j < Row+3 ;j++)
							{
								myData[] l = (myData[])myList[j];
								l[3].type = 1;
							}

							d4[Col].color = 0;

							if(d5[0].type == 13 || d5[0].type == 14)
							{
								myData[] d6 = (myData[])myList[t+5];
								for(int j = 0; j < 8; j++)
								{
									d5[j].color = 1;
									d6[j].color = 1;
								}
							}
							else
							{
								d5[0].color = 1;
							}
						}

					}

					Row = tempRow;
					Col = 0;

				}
			}
			else
			{
				if(ci.ToString() !="zh-CN")
				{
					System.Windows.Forms.MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("不能在此处编辑！");
				}
			}
			// As in the other handlers, textBox1 moves to the row held in Row after tempRow has
			// been restored, and Change[0] is then set.
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;

			return;

		}

	}	
}
