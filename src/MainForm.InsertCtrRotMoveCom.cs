/*
 * Four menu handlers each insert a multi-row component into the grid held in myList, where every
 * row is a myData array whose cells carry type, node, addr and color. They share one order of
 * steps: call Retractcopy, refuse when block and block1 are both set or when funlimit or funlimit1
 * returns 1, require Col below 4, then show a modal dialog and act only on OK. On OK a handler
 * scans the rows from the cursor down for the first occupied one, calls insert_Click1 enough times
 * to clear a block of the component's height, drops trailing rows, and writes the instruction code
 * and the dialog text into column 4 of the cursor row. The heights and codes are 5 rows with 17, 7
 * with 18, 5 with 20, and 2 with 21. After that, Row is restored from tempRow and Col is reset.
 * Every path past the early returns then moves textBox1 and sets Change[0].
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;
using System.Resources;
using Microsoft.Win32;
using DevExpress.XtraBars;
 
namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		// 控制元件
		private void menuctr_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Retractcopy runs before any check, so it takes effect even when the handler then
			// refuses to edit.
			this.Retractcopy();
			if(this.block && this.block1)
			{
				// Outside the zh-CN culture the text comes from the resource manager under key
				// "76". Under zh-CN the Chinese message, asking for the edit position to be fixed
				// first, is shown directly.
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("76"));
				else
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			// 该指令的行
			if((funlimit()==1||funlimit1()==1))
				return;
			// Only columns 0 to 3 can take the component; a cursor in column 4 or beyond falls
			// through to the "cannot edit here" message.
			if(Col<4)
			{
				CtrComponentDialogBox dlg = new CtrComponentDialogBox(pctype);
				dlg.ShowDialog();
				// The dialog is modal, and nothing in the grid changes unless it closes with OK.
				if(dlg.DialogResult==DialogResult.OK)
				{
					// Only the last four characters are kept, e.g. "123456" becomes "3456";
					// shorter text is zero-padded below, so this address is always exactly four
					// characters.
					if(dlg.textBox1.Text.Length>4)
					{
						dlg.textBox1.Text = dlg.textBox1.Text.Substring(dlg.textBox1.Text.Length-4,4);
					}
					int i;
					int ii;
					// CC is the number of rows from the cursor row to the end of the list, taken
					// before funNewRow, and it decides how many trailing rows may be removed
					// later.
					int CC=myList.Count-Row;
					// The reads below index Row through Row+4, so they rely on the list holding at
					// least that many rows after this call.
					funNewRow(5,RowCount);
					myData[] myRow1 = (myData[])(myList[Row]);
					myData[] myRow2 = (myData[])(myList[Row+1]);
					myData[] myRow3 = (myData[])(myList[Row+2]);
					myData[] myRow4 = (myData[])(myList[Row+3]);
					myData[] myRow5 = (myData[])(myList[Row+4]);
					// The chain finds the first occupied row of the five, from the top, and sets i
					// to 5 minus its offset: offset 0 gives 5, offset 4 gives 1, and none gives 0.
					// The first row counts as occupied by any type in columns 3 to 6 or any node
					// in columns 0 to 6. Later rows also count a column 0 type above 12, and rows
					// 4 and 5 check nodes only in columns 3 to 6.
					if(myRow1[3].type!=0 || myRow1[4].type!=0 || myRow1[5].type!=0 
						|| myRow1[6].type!=0 || myRow1[0].node!=0 || myRow1[1].node!=0 
						|| myRow1[2].node!=0 || myRow1[3].node!=0 || myRow1[4].node!=0 
						|| myRow1[5].node!=0 || myRow1[6].node!=0)
					{
						i=5;
						// ii is the number of trailing rows to drop. It equals 6 minus CC when the
						// last original row, at offset CC-1, has type 0 in all of columns 0 to 6.
						// For example, CC 3 with myRow3 empty gives ii 3, and any other case
						// leaves ii at 0.
						if(CC==2 && myRow2[0].type==0 && myRow2[1].type==0 && myRow2[2].type==0 
							&& myRow2[3].type==0 && myRow2[4].type==0 && myRow2[5].type==0 
							&& myRow2[6].type==0)
						{
							ii=4;
						}
						else
						{
							if(CC==3 && myRow3[0].type==0 && myRow3[1].type==0 
								&& myRow3[2].type==0 && myRow3[3].type==0 && myRow3[4].type==0 
								&& myRow3[5].type==0 && myRow3[6].type==0)
							{
								ii=3;
							}
							else
							{
								if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
									&& myRow4[2].type==0 && myRow4[3].type==0 
									&& myRow4[4].type==0 && myRow4[5].type==0 
									&& myRow4[6].type==0)
								{
									ii=2;
								}
								else
								{
									if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
										&& myRow5[2].type==0 && myRow5[3].type==0 
										&& myRow5[4].type==0 && myRow5[5].type==0 
										&& myRow5[6].type==0)
									{
										ii=1;
									}
									else
									{
										ii=0;
									}
								}
							}
						}
					}
					else if(myRow2[3].type!=0 || myRow2[4].type!=0 || myRow2[5].type!=0 
						|| myRow2[6].type!=0 || myRow2[0].type>12 || myRow2[0].node!=0 || myRow2[1].node!=0 
						|| myRow2[2].node!=0 || myRow2[3].node!=0 || myRow2[4].node!=0 
						|| myRow2[5].node!=0 || myRow2[6].node!=0)
					{
						// With the second row first occupied, four rows are inserted, and ii takes
						// 3, 2 or 1 for CC 3, 4 or 5 under the same empty-row test.
						i=4;
						if(CC==3 && myRow3[0].type==0 && myRow3[1].type==0 
							&& myRow3[2].type==0 && myRow3[3].type==0 && myRow3[4].type==0 
							&& myRow3[5].type==0 && myRow3[6].type==0)
						{
							ii=3;
						}
						else
						{
							if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
								&& myRow4[2].type==0 && myRow4[3].type==0 
								&& myRow4[4].type==0 && myRow4[5].type==0 
								&& myRow4[6].type==0)
							{
								ii=2;
							}
							else
							{
								if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
									&& myRow5[2].type==0 && myRow5[3].type==0 
									&& myRow5[4].type==0 && myRow5[5].type==0 
									&& myRow5[6].type==0)
								{
									ii=1;
								}
								else
								{
									ii=0;
								}
							}
						}
					}
					else if(myRow3[3].type!=0 || myRow3[4].type!=0 || myRow3[5].type!=0 
						|| myRow3[6].type!=0 || myRow3[0].type>12 || myRow3[0].node!=0 || myRow3[1].node!=0 
						|| myRow3[2].node!=0 || myRow3[3].node!=0 || myRow3[4].node!=0 
						|| myRow3[5].node!=0 || myRow3[6].node!=0)
					{
						i=3;
						if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
							&& myRow4[2].type==0 && myRow4[3].type==0 && myRow4[4].type==0 
							&& myRow4[5].type==0 && myRow4[6].type==0)
						{
							ii=2;
						}
						else
						{
							if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
								&& myRow5[2].type==0 && myRow5[3].type==0 
								&& myRow5[4].type==0 && myRow5[5].type==0 
								&& myRow5[6].type==0)
							{
								ii=1;
							}
							else
							{
								ii=0;
							}
						}
					}
					else if(myRow4[3].type!=0 || myRow4[4].type!=0 || myRow4[5].type!=0 
						|| myRow4[6].type!=0 || myRow4[0].type>12 || myRow4[3].node!=0 || myRow4[4].node!=0 
						|| myRow4[5].node!=0 || myRow4[6].node!=0)
					{
						// The fourth row is the first occupied one, so two rows are inserted, and
						// only CC 5 with an empty fifth row drops a trailing row.
						i=2;
						if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
							&& myRow5[2].type==0 && myRow5[3].type==0 
							&& myRow5[4].type==0 && myRow5[5].type==0 
							&& myRow5[6].type==0)
						{
							ii=1;
						}
						else
						{
							ii=0;
						}
					}
					else if(myRow5[3].type!=0 || myRow5[4].type!=0 || myRow5[5].type!=0 
						|| myRow5[6].type!=0 || myRow5[0].type>12 || myRow5[3].node!=0 || myRow5[4].node!=0 
						|| myRow5[5].node!=0 || myRow5[6].node!=0)
					{
						i=1;
						ii=0;
					}
					else
					{
						// No occupied row in the block means nothing is inserted and nothing is
						// removed.
						i=0;
						ii=0;
					}

					// 5-i is the offset of the first occupied row, so insert_Click1 runs i times
					// with Row pointing there, and Row is moved back right after. For example,
					// occupied offset 2 gives i 3 and three calls with Row at Row+2.
					Row += 5-i;
					for(int j=0;j<i;j++)
						this.insert_Click1(sender,e);
					Row -= 5-i;
					// Rows are removed from the end of the list, and RowCount is lowered in step
					// with each removal.
					for(int j=0;j<ii;j++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}

					// The body acts only when j equals Row, so it runs at most once, and not at
					// all if Row is not below myList.Count.
					for(int j=0;j<myList.Count;j++)
					{
						if(j==Row)
						{
							this.funRange(17,3,6,4);
							myData[] myRowA=(myData[])(myList[j]);
							// myRowB is the row Row pointed to during the insertions, at offset
							// 5-i. myRowC is the row just below the five-row block.
							myData[] myRowB=(myData[])(myList[j+5-i]);
							myData[] myRowC=(myData[])(myList[j+5]);
							// 装入匹配置程序
							for(int k=3;k<=6;k++)
							{
								// The loop body does not use k, so each pass writes the same
								// values: type 17 in column 4 and the address padded to four
								// digits, e.g. "7" becomes "0007".
								myRowA[4].type=17;	// 指令
								myRowA[4].addr=dlg.textBox1.Text.PadLeft(4,'0');
								// This is the 60 by 40 cell at Col and Row, offset by 100 and 30
								// and by the scroll position; e.g. Col 2, Row 3 with no scroll
								// gives x 220, y 150.
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X, Row*40+30+this.AutoScrollPosition.Y, 60, 40));	// 重绘 view 区域
								myRowA[Col].color = 0;
							}
							// Cells from Col up to column 2 with type 0 or 1 become type 1, and
							// any higher type is kept.
							for(int k=Col;k<3;k++)
							{
								if(myRowA[k].type<2)
									myRowA[k].type=1;
							}
							// Column 3 becomes type 1 in the first four rows of the block, Row to
							// Row+3, but not in the fifth.
							for(int k=Row;k<Row+4;k++)
							{
								myData[] myRowD=(myData[])(myList[k]);
								myRowD[3].type=1;
							}
							myRowB[Col].color = 0;
							// When the row below the block has type 13 or 14 in column 0, all
							// eight cells of that row and of the next one get color 1; otherwise
							// only its column 0 does.
							if(myRowC[0].type == 13 || myRowC[0].type == 14 )	//缺页检查
							{
								myData[] myRowE=(myData[])(myList[j+6]);

								for(int k=0;k<8;k++)
								{
									myRowC[k].color = 1;
									myRowE[k].color = 1;

								}
							}
								
							else
								myRowC[0].color = 1;  
						}
					}
					// The cursor row ends at tempRow rather than at the row just edited, and the
					// column returns to 0.
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				// Key "78" holds the non-Chinese form of the "cannot edit here" message.
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("78"));
				else
					MessageBox.Show("不能在此处编辑！");
			}
			// textBox1 goes to x 0, 70 pixels below the top of row Row, shifted by the scroll.
			// This runs, along with setting Change[0], even after a cancelled dialog or the column
			// refusal.
			textBox1.Location = new Point(0, Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;	
		}

		// 转移元件
		private void menurot_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Retractcopy();
			if(this.block && this.block1)
			{
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("76"));
				else
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			// 该指令的行
			if((funlimit()==1||funlimit1()==1))
				return;
			if(Col<4)
			{
				// This dialog supplies four text boxes, all used in the address below.
				RotComponentDialogBox dlg = new RotComponentDialogBox(pctype);
				dlg.ShowDialog();
				if(dlg.DialogResult==DialogResult.OK)
				{
					int i;
					int ii;
					// As in the other handlers, CC is measured before funNewRow grows the list for
					// the seven-row block.
					int CC=myList.Count-Row;
					// Seven rows are read below, Row through Row+6, so the list must be at least
					// that long after this call.
					funNewRow(7,RowCount);
					myData[] myRow1 = (myData[])(myList[Row]);
					myData[] myRow2 = (myData[])(myList[Row+1]);
					myData[] myRow3 = (myData[])(myList[Row+2]);
					myData[] myRow4 = (myData[])(myList[Row+3]);
					myData[] myRow5 = (myData[])(myList[Row+4]);
					myData[] myRow6 = (myData[])(myList[Row+5]);
					myData[] myRow7 = (myData[])(myList[Row+6]);
					// This is the same scan over seven rows, with i equal to 7 minus the offset of
					// the first occupied row. Rows 2 to 5 check nodes in all of columns 0 to 6,
					// while rows 6 and 7 check nodes only in columns 3 to 6.
					if(myRow1[3].type!=0 || myRow1[4].type!=0 || myRow1[5].type!=0 
						|| myRow1[6].type!=0 || myRow1[0].node!=0 || myRow1[1].node!=0 
						|| myRow1[2].node!=0 || myRow1[3].node!=0 || myRow1[4].node!=0 
						|| myRow1[5].node!=0 || myRow1[6].node!=0)
					{
						i=7;
						// Here ii equals 8 minus CC when the row at offset CC-1 is empty in
						// columns 0 to 6; e.g. CC 4 with myRow4 empty gives ii 4.
						if(CC==2 && myRow2[0].type==0 && myRow2[1].type==0 
							&& myRow2[2].type==0 && myRow2[3].type==0 && myRow2[4].type==0 
							&& myRow2[5].type==0 && myRow2[6].type==0)
						{
							ii=6;
						}
						else
						{
							if(CC==3 && myRow3[0].type==0 && myRow3[1].type==0 
								&& myRow3[2].type==0 && myRow3[3].type==0 && myRow3[4].type==0 
								&& myRow3[5].type==0 && myRow3[6].type==0)
							{
								ii=5;
							}
							else
							{
								if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
									&& myRow4[2].type==0 && myRow4[3].type==0 
									&& myRow4[4].type==0 && myRow4[5].type==0 
									&& myRow4[6].type==0)
								{
									ii=4;
								}
								else
								{
									if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
										&& myRow5[2].type==0 && myRow5[3].type==0 
										&& myRow5[4].type==0 && myRow5[5].type==0 
										&& myRow5[6].type==0)
									{
										ii=3;
									}
									else
									{
										if(CC==6 && myRow6[0].type==0 && myRow6[1].type==0 
											&& myRow6[2].type==0 && myRow6[3].type==0 
											&& myRow6[4].type==0 && myRow6[5].type==0 
											&& myRow6[6].type==0)
										{
											ii=2;
										}
										else
										{
											if(CC==7 && myRow7[0].type==0 && myRow7[1].type==0 
												&& myRow7[2].type==0 && myRow7[3].type==0 
												&& myRow7[4].type==0 && myRow7[5].type==0 
												&& myRow7[6].type==0)
											{
												ii=1;
											}
											else
											{
												ii=0;
											}
										}
									}
								}
							}
						}
					}
					else if(myRow2[3].type!=0 || myRow2[4].type!=0 || myRow2[5].type!=0 
						|| myRow2[6].type!=0 || myRow2[0].type>12 || myRow2[0].node!=0 || myRow2[1].node!=0 
						|| myRow2[2].node!=0 || myRow2[3].node!=0 || myRow2[4].node!=0 
						|| myRow2[5].node!=0 || myRow2[6].node!=0)
					{
						i=6;
						if(CC==3 && myRow3[0].type==0 && myRow3[1].type==0 
							&& myRow3[2].type==0 && myRow3[3].type==0 && myRow3[4].type==0 
							&& myRow3[5].type==0 && myRow3[6].type==0)
						{
							ii=5;
						}
						else
						{
							if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
								&& myRow4[2].type==0 && myRow4[3].type==0 
								&& myRow4[4].type==0 && myRow4[5].type==0 
								&& myRow4[6].type==0)
							{
								ii=4;
							}
							else
							{
								if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
									&& myRow5[2].type==0 && myRow5[3].type==0 
									&& myRow5[4].type==0 && myRow5[5].type==0 
									&& myRow5[6].type==0)
								{
									ii=3;
								}
								else
								{
									if(CC==6 && myRow6[0].type==0 && myRow6[1].type==0 
										&& myRow6[2].type==0 && myRow6[3].type==0 
										&& myRow6[4].type==0 && myRow6[5].type==0 
										&& myRow6[6].type==0)
									{
										ii=2;
									}
									else
									{
										if(CC==7 && myRow7[0].type==0 && myRow7[1].type==0 
											&& myRow7[2].type==0 && myRow7[3].type==0 
											&& myRow7[4].type==0 && myRow7[5].type==0 
											&& myRow7[6].type==0)
										{
											ii=1;
										}
										else
										{
											ii=0;
										}
									}
								}
							}
						}
					}
					else if(myRow3[3].type!=0 || myRow3[4].type!=0 || myRow3[5].type!=0 
						|| myRow3[6].type!=0 || myRow3[0].type>12 || myRow3[0].node!=0 || myRow3[1].node!=0 
						|| myRow3[2].node!=0 || myRow3[3].node!=0 || myRow3[4].node!=0 
						|| myRow3[5].node!=0 || myRow3[6].node!=0)
					{
						i=5;
						if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
							&& myRow4[2].type==0 && myRow4[3].type==0 && myRow4[4].type==0 
							&& myRow4[5].type==0 && myRow4[6].type==0)
						{
							ii=4;
						}
						else
						{
							if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
								&& myRow5[2].type==0 && myRow5[3].type==0 
								&& myRow5[4].type==0 && myRow5[5].type==0 
								&& myRow5[6].type==0)
							{
								ii=3;
							}
							else
							{
								if(CC==6 && myRow6[0].type==0 && myRow6[1].type==0 
									&& myRow6[2].type==0 && myRow6[3].type==0 
									&& myRow6[4].type==0 && myRow6[5].type==0 
									&& myRow6[6].type==0)
								{
									ii=2;
								}
								else
								{
									if(CC==7 && myRow7[0].type==0 && myRow7[1].type==0 
										&& myRow7[2].type==0 && myRow7[3].type==0 
										&& myRow7[4].type==0 && myRow7[5].type==0 
										&& myRow7[6].type==0)
									{
										ii=1;
									}
									else
									{
										ii=0;
									}
								}
							}
						}
					}
					else if(myRow4[3].type!=0 || myRow4[4].type!=0 || myRow4[5].type!=0 
						|| myRow4[6].type!=0 || myRow4[0].type>12 || myRow4[0].node!=0 || myRow4[1].node!=0 
						|| myRow4[2].node!=0 || myRow4[3].node!=0 || myRow4[4].node!=0 
						|| myRow4[5].node!=0 || myRow4[6].node!=0)
					{
						i=4;
						if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
							&& myRow5[2].type==0 && myRow5[3].type==0 
							&& myRow5[4].type==0 && myRow5[5].type==0 
							&& myRow5[6].type==0)
						{
							ii=3;
						}
						else
						{
							if(CC==6 && myRow6[0].type==0 && myRow6[1].type==0 
								&& myRow6[2].type==0 && myRow6[3].type==0 
								&& myRow6[4].type==0 && myRow6[5].type==0 
								&& myRow6[6].type==0)
							{
								ii=2;
							}
							else
							{
								if(CC==7 && myRow7[0].type==0 && myRow7[1].type==0 
									&& myRow7[2].type==0 && myRow7[3].type==0 
									&& myRow7[4].type==0 && myRow7[5].type==0 && myRow7[6].type==0)
								{
									ii=1;
								}
								else
								{
									ii=0;
								}
							}
						}
					}
					else if(myRow5[3].type!=0 || myRow5[4].type!=0 || myRow5[5].type!=0 
						|| myRow5[6].type!=0 || myRow5[0].type>12 || myRow5[0].node!=0 || myRow5[1].node!=0  
						|| myRow5[2].node!=0 || myRow5[3].node!=0 || myRow5[4].node!=0 
						|| myRow5[5].node!=0 || myRow5[6].node!=0)
					{
						i=3;
						if(CC==6 && myRow6[0].type==0 && myRow6[1].type==0 
							&& myRow6[2].type==0 && myRow6[3].type==0 && myRow6[4].type==0 
							&& myRow6[5].type==0 && myRow6[6].type==0)
						{
							ii=2;
						}
						else
						{
							if(CC==7 && myRow7[0].type==0 && myRow7[1].type==0 
								&& myRow7[2].type==0 && myRow7[3].type==0 && myRow7[4].type==0 
								&& myRow7[5].type==0 && myRow7[6].type==0)
							{
								ii=1;
							}
							else
							{
								ii=0;
							}
						}
					}
					else if(myRow6[3].type!=0 || myRow6[4].type!=0 || myRow6[5].type!=0 
						|| myRow6[6].type!=0 || myRow6[0].type>12 || myRow6[3].node!=0 
						|| myRow6[4].node!=0 || myRow6[5].node!=0 || myRow6[6].node!=0)
					{
						i=2;
						if(CC==7 && myRow7[0].type==0 && myRow7[1].type==0 
							&& myRow7[2].type==0 && myRow7[3].type==0 && myRow7[4].type==0 
							&& myRow7[5].type==0 && myRow7[6].type==0)
						{
							ii=1;
						}
						else
						{
							ii=0;
						}
					}
					else if(myRow7[3].type!=0 || myRow7[4].type!=0 || myRow7[5].type!=0 
						|| myRow7[6].type!=0 || myRow7[0].type>12 || myRow7[3].node!=0 || myRow7[4].node!=0 
						|| myRow7[5].node!=0 || myRow7[6].node!=0)
					{
						i=1;
						ii=0;
					}
					else
					{
						i=0;
						ii=0;
					}

					// The same offset shift as the five-row handlers, with 7-i as the first
					// occupied offset.
					Row += 7-i;
					for(int j=0;j<i;j++)
						this.insert_Click1(sender,e);
					Row -= 7-i;
					for(int j=0;j<ii;j++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}

					for(int j=0;j<myList.Count;j++)
					{
						if(j==Row)
						{
							this.funRange(18,3,6,6);
							myData[] myRowA=(myData[])(myList[j]);
							// myRowC is the row just below the seven-row block, at j+7.
							myData[] myRowB=(myData[])(myList[j+7-i]);
							myData[] myRowC=(myData[])(myList[j+7]);
							for(int k=3;k<=6;k++)
							{
								myRowA[4].type=18;	// 指令
								// The address is textBox1 zero-padded to at least four characters,
								// followed by textBox2, textBox3 and textBox4 unchanged. textBox1
								// is not cut here, so a longer entry lengthens the address.
								myRowA[4].addr=dlg.textBox1.Text.PadLeft(4,'0')+dlg.textBox2.Text+dlg.textBox3.Text+dlg.textBox4.Text;
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X, Row*40+30+this.AutoScrollPosition.Y, 60, 40));	// 重绘 view 区域
								myRowA[Col].color = 0;
							}
							for(int k=Col;k<3;k++)
							{
								if(myRowA[k].type<2)
									myRowA[k].type=1;
							}
							// Column 3 becomes type 1 in six rows, Row to Row+5.
							for(int k=Row;k<Row+6;k++)
							{
								myData[] myRowD=(myData[])(myList[k]);
								myRowD[3].type=1;
							}
							myRowB[Col].color = 0;
							if(myRowC[0].type == 13 || myRowC[0].type == 14 )	//缺页检查
							{
								// The row after myRowC, at j+8, gets the same coloring when the
								// page check matches.
								myData[] myRowE=(myData[])(myList[j+8]);

								for(int k=0;k<8;k++)
								{
									myRowC[k].color = 1;
									myRowE[k].color = 1;

								}
							}
								
							else
								myRowC[0].color = 1; 

						}
					}
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("78"));
				else
					MessageBox.Show("不能在此处编辑！");
			}
			textBox1.Location = new Point(0, Row*40+70+this.AutoScrollPosition.Y);
			// As in the other handlers, the change flag is set whether or not the dialog was
			// confirmed.
			Change[0] = true;	
		}

		// 移动元件
		private void menumove_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Unlike the other handlers, this one calls Retractcopy before the block test, in the
			// same order.
			this.Retractcopy();		//清空剪贴板	
			if(this.block && this.block1)
			{
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("76"));
				else
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			// 该指令的行
			if((funlimit()==1||funlimit1()==1))
				return;
			if(Col<4)
			{
				MovComponentDialogBox dlg = new MovComponentDialogBox(pctype);
				dlg.ShowDialog();
				if(dlg.DialogResult==DialogResult.OK)
				{
					int i;
					int ii;
					int CC=myList.Count-Row;
					funNewRow(5,RowCount);
					myData[] myRow1 = (myData[])(myList[Row]);
					myData[] myRow2 = (myData[])(myList[Row+1]);
					myData[] myRow3 = (myData[])(myList[Row+2]);
					myData[] myRow4 = (myData[])(myList[Row+3]);
					myData[] myRow5 = (myData[])(myList[Row+4]);
					// Here the first row counts as occupied only through types or nodes in columns
					// 3 to 6, so nodes in columns 0 to 2 are ignored. Every later row also ignores
					// them.
					if(myRow1[3].type!=0 || myRow1[4].type!=0 || myRow1[5].type!=0 
						|| myRow1[6].type!=0 || myRow1[3].node!=0 || myRow1[4].node!=0 
						|| myRow1[5].node!=0 || myRow1[6].node!=0)
					{
						i=5;
						if(CC==2 && myRow2[0].type==0 && myRow2[1].type==0 
							&& myRow2[2].type==0 && myRow2[3].type==0 && myRow2[4].type==0 
							&& myRow2[5].type==0 && myRow2[6].type==0)
						{
							ii=4;
						}
						else
						{
							if(CC==3 && myRow3[0].type==0 && myRow3[1].type==0 
								&& myRow3[2].type==0 && myRow3[3].type==0 && myRow3[4].type==0 
								&& myRow3[5].type==0 && myRow3[6].type==0)
							{
								ii=3;
							}
							else
							{
								if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
									&& myRow4[2].type==0 && myRow4[3].type==0 
									&& myRow4[4].type==0 && myRow4[5].type==0 
									&& myRow4[6].type==0)
								{
									ii=2;
								}
								else
								{
									if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
										&& myRow5[2].type==0 && myRow5[3].type==0 
										&& myRow5[4].type==0 && myRow5[5].type==0 
										&& myRow5[6].type==0)
									{
										ii=1;
									}
									else
									{
										ii=0;
									}
								}
							}
						}
					}
					else if(myRow2[3].type!=0 || myRow2[4].type!=0 || myRow2[5].type!=0 
						|| myRow2[6].type!=0 || myRow2[0].type>12 || myRow2[3].node!=0 || myRow2[4].node!=0 
						|| myRow2[5].node!=0 || myRow2[6].node!=0)
					{
						i=4;
						if(CC==3 && myRow3[0].type==0 && myRow3[1].type==0 
							&& myRow3[2].type==0 && myRow3[3].type==0 && myRow3[4].type==0 
							&& myRow3[5].type==0 && myRow3[6].type==0)
						{
							ii=3;
						}
						else
						{
							if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
								&& myRow4[2].type==0 && myRow4[3].type==0 
								&& myRow4[4].type==0 && myRow4[5].type==0 
								&& myRow4[6].type==0)
							{
								ii=2;
							}
							else
							{
								if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
									&& myRow5[2].type==0 && myRow5[3].type==0 
									&& myRow5[4].type==0 && myRow5[5].type==0 
									&& myRow5[6].type==0)
								{
									ii=1;
								}
								else
								{
									ii=0;
								}
							}
						}
					}
					else if(myRow3[3].type!=0 || myRow3[4].type!=0 || myRow3[5].type!=0 
						|| myRow3[6].type!=0 || myRow3[0].type>12 || myRow3[3].node!=0 || myRow3[4].node!=0 
						|| myRow3[5].node!=0 || myRow3[6].node!=0)
					{
						i=3;
						if(CC==4 && myRow4[0].type==0 && myRow4[1].type==0 
							&& myRow4[2].type==0 && myRow4[3].type==0 && myRow4[4].type==0 
							&& myRow4[5].type==0 && myRow4[6].type==0)
						{
							ii=2;
						}
						else
						{
							if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
								&& myRow5[2].type==0 && myRow5[3].type==0 
								&& myRow5[4].type==0 && myRow5[5].type==0 
								&& myRow5[6].type==0)
							{
								ii=1;
							}
							else
							{
								ii=0;
							}
						}
					}
					else if(myRow4[3].type!=0 || myRow4[4].type!=0 || myRow4[5].type!=0 
						|| myRow4[6].type!=0 || myRow4[0].type>12 || myRow4[3].node!=0 || myRow4[4].node!=0 
						|| myRow4[5].node!=0 || myRow4[6].node!=0)
					{
						i=2;
						if(CC==5 && myRow5[0].type==0 && myRow5[1].type==0 
							&& myRow5[2].type==0 && myRow5[3].type==0 
							&& myRow5[4].type==0 && myRow5[5].type==0 && myRow5[6].type==0)
						{
							ii=1;
						}
						else
						{
							ii=0;
						}
					}
					else if(myRow5[3].type!=0 || myRow5[4].type!=0 || myRow5[5].type!=0 
						|| myRow5[6].type!=0 || myRow5[0].type>12 || myRow5[3].node!=0 || myRow5[4].node!=0 
						|| myRow5[5].node!=0 || myRow5[6].node!=0)
					{
						i=1;
						ii=0;
					}
					else
					{
						i=0;
						ii=0;
					}

					// Row is shifted to the first occupied offset for the i calls, then restored
					// before the component is written.
					Row += 5-i;
					for(int j=0;j<i;j++)
						this.insert_Click1(sender,e);
					Row -= 5-i;
					for(int j=0;j<ii;j++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}
					for(int j=0;j<myList.Count;j++)
					{
						if(j==Row)
						{
							// funRange receives code 20 with 3, 7 and 4, unlike the 3, 6 and 4
							// used by the five-row control handler.
							this.funRange(20,3,7,4);
							myData[] myRowA=(myData[])(myList[j]);
							myData[] myRowB=(myData[])(myList[j+5-i]);
							myData[] myRowC=(myData[])(myList[j+5]);
							// 装入匹配置程序
							for(int k=3;k<=6;k++)
							{
								myRowA[4].type=20;	// 指令
								// Both textBox1 and textBox2 are zero-padded to four characters
								// before textBox3 and textBox4 are appended; e.g. "5", "12", "A",
								// "B" gives "00050012AB".
								myRowA[4].addr=dlg.textBox1.Text.PadLeft(4,'0')+dlg.textBox2.Text.PadLeft(4,'0')+dlg.textBox3.Text+dlg.textBox4.Text;
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X, Row*40+30+this.AutoScrollPosition.Y, 60, 40));	// 重绘 view 区域
								myRowA[Col].color = 0;
							}
							for(int k=Col;k<3;k++)
							{
								if(myRowA[k].type<2)
									myRowA[k].type=1;
							}
							// The loop covers only the cursor row, so only that row gets type 1 in
							// column 3.
							for(int k=Row;k<Row+1;k++)
							{
								myData[] myRowD=(myData[])(myList[k]);
								myRowD[3].type=1;
							}
							myRowB[Col].color = 0;
							if(myRowC[0].type == 13 || myRowC[0].type == 14 )	//缺页检查
							{
								// myRowE is the row after the block's lower neighbour, matching
								// the five-row layout of the control handler.
								myData[] myRowE=(myData[])(myList[j+6]);

								for(int k=0;k<8;k++)
								{
									myRowC[k].color = 1;
									myRowE[k].color = 1;

								}
							}
								
							else
								myRowC[0].color = 1;  
						}
					}
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("78"));
				else
					MessageBox.Show("不能在此处编辑！");
			}
			textBox1.Location = new Point(0, Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;	
		}

		// 通讯元件
		private void menucom_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Retractcopy();
			if(this.block && this.block1)
			{
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("76"));
				else
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			// 该指令的行
			if((funlimit()==1||funlimit1()==1))
				return;
			if(Col<4)
			{
				// This dialog is built without pctype, and only its textBox1 is read.
				ComComponentDialogBox dlg = new ComComponentDialogBox();
				dlg.ShowDialog();
				if(dlg.DialogResult==DialogResult.OK)
				{
					int i;
					int ii;
					int CC=myList.Count-Row;
					// Only two rows are needed, so the scan below reads just Row and Row+1.
					funNewRow(2,RowCount);
					myData[] myRow1 = (myData[])(myList[Row]);
					myData[] myRow2 = (myData[])(myList[Row+1]);

					// The two-row scan also looks at column 7 in both rows. With the first row
					// occupied, two rows are inserted, and one trailing row is dropped only when
					// CC is 2 and the second row has type 0 in columns 0 to 7.
					if(myRow1[3].type!=0 || myRow1[4].type!=0 || myRow1[5].type!=0 
						|| myRow1[6].type!=0 || myRow1[7].type!=0 || myRow1[3].node!=0 
						|| myRow1[4].node!=0 || myRow1[5].node!=0 || myRow1[6].node!=0 
						|| myRow1[7].node!=0)
					{
						i=2;
						if(CC==2 && myRow2[0].type==0 && myRow2[1].type==0 
							&& myRow2[2].type==0 && myRow2[3].type==0 && myRow2[4].type==0 
							&& myRow2[5].type==0 && myRow2[6].type==0 && myRow2[7].type==0)
						{
							ii=1;
						}
						else
						{
							ii=0;
						}
					}
					else if(myRow2[3].type!=0 || myRow2[4].type!=0 || myRow2[5].type!=0 
						|| myRow2[6].type!=0 || myRow2[0].type>12 || myRow2[7].type!=0 
						|| myRow2[3].node!=0 || myRow2[4].node!=0 || myRow2[5].node!=0 
						|| myRow2[6].node!=0 || myRow2[7].node!=0)
					{
						i=1;
						ii=0;
					}
					else
					{
						i=0;
						ii=0;
					}

					// 2-i is the offset of the first occupied row: 0 when i is 2, 1 when i is 1.
					Row += 2-i;
					for(int j=0;j<i;j++)
						this.insert_Click1(sender,e);
					Row -= 2-i;
					for(int j=0;j<ii;j++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}

					for(int j=0;j<myList.Count;j++)
					{
						if(j==Row)
						{
							// funRange receives code 21 with 3, 7 and 1 for the one-row marking
							// below.
							this.funRange(21,3,7,1);
							myData[] myRowA=(myData[])(myList[j]);
							myData[] myRowB=(myData[])(myList[j+2-i]);
							myData[] myRowC=(myData[])(myList[j+2]);
							for(int k=3;k<=6;k++)
							{
								myRowA[4].type=21;	// 指令
								// Only textBox1 is used, zero-padded to at least four characters,
								// e.g. "42" becomes "0042".
								myRowA[4].addr=dlg.textBox1.Text.PadLeft(4,'0');
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X, Row*40+30+this.AutoScrollPosition.Y, 60, 40));	// 重绘 view 区域
								myRowA[Col].color = 0;
							}
							for(int k=Col;k<3;k++)
							{
								if(myRowA[k].type<2)
									myRowA[k].type=1;
							}
							// As in the move handler, column 3 is set only in the cursor row.
							for(int k=Row;k<Row+1;k++)
							{
								myData[] myRowD=(myData[])(myList[k]);
								myRowD[3].type=1;
							}
							myRowB[Col].color = 0;
							if(myRowC[0].type == 13 || myRowC[0].type == 14 )	//缺页检查
							{
								// Row j+2 lies just below the two-row block, so the row after it
								// is j+3.
								myData[] myRowE=(myData[])(myList[j+3]);

								for(int k=0;k<8;k++)
								{
									myRowC[k].color = 1;
									myRowE[k].color = 1;

								}
							}
								
							else
								myRowC[0].color = 1; 
						}
					}
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
					MessageBox.Show(manager.GetString("78"));
				else
					MessageBox.Show("不能在此处编辑！");
			}
			// The edit box follows the restored cursor row, whatever value tempRow gave it.
			textBox1.Location = new Point(0, Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;	
		}
	}
}
