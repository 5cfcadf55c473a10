/*
 * Four toolbar handlers each place a multi-row box component into the editing grid held in myList,
 * where each row is a myData array whose cells carry type, node, addr and color. Every handler
 * runs the same sequence: it calls Retractcopy, passes the block/block1 and funlimit/funlimit1
 * guards, and opens a modal dialog. After OK it calls funNewRow and scans the rows below Row to
 * get x, the number of rows to insert through insert_Click1, and m or y, the number of trailing
 * rows to drop. It then writes the component's type code and operand text into column 4 of row
 * Row. The handlers differ in the dialog class, the block height (4 rows for menucoin, 5 for the
 * others), the type code (27, 28, 29, 30), how addr is built and how many rows get a column-3
 * link. Every path past the guards ends by moving textBox1 to row Row and setting Change[0].
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;	
using DevExpress.XtraEditors;
using System.Text;

namespace plcprogram
{
	/// <summary>
	/// MainForm 的摘要说明。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Inserts the component from CoinComponentDialogBox as a four-row block whose top-left is
		/// the current cell (Row, Col).
		/// </summary>
		private void menucoin_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Retractcopy runs before any guard, so it runs even when the edit is then refused.
			Retractcopy();
			// Editing is refused only when both flags are set; the text comes from resource key 76
			// unless the culture ci is zh-CN, where the Chinese text is shown directly.
			if ((block == true) && (block1 == true)) //阻塞检查
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
					return;
				}
			}

			// A limit check returning 1 ends the handler before the dialog, and so also skips the
			// textBox1 move and Change[0] at the end.
			if (funlimit() == 1)
				return;			

			if (funlimit1() == 1)
				return;
			
			// The block may only start in columns 0 to 3; from column 4 on, the else branch shows
			// resource 78 (or its Chinese text) and the grid is left as it is.
			if ((Col<4))
			{
				CoinComponentDialogBox dlg= new CoinComponentDialogBox(this.pctype);
				dlg.ShowDialog();

				// Cancel leaves the grid untouched, but the textBox1 move and Change[0] below
				// still run.
				if (dlg.DialogResult==DialogResult.OK)
				{
					int x,m;
					
					// n is the number of rows from Row to the end, taken before funNewRow, so
					// offset n-1 from Row was the list's last row at this point.
					int n=this.myList.Count-this.Row;	
					

					// funNewRow comes first because rows Row to Row+3 are indexed directly just
					// below.
					funNewRow(4,RowCount);

					myData[] temp=(myData[])(this.myList[Row]);

					myData[] temp1=(myData[])(this.myList[Row+1]);

					myData[] temp2=(myData[])(this.myList[Row+2]);
				
					myData[] temp3=(myData[])(this.myList[Row+3]);


					// The first of the four rows found occupied fixes x as 4 minus its offset, and
					// the free rows above it are reused. The top row counts when columns 3-6 have
					// a type or columns 0-6 a node; lower rows also count a column-0 type above
					// 12. Example: rows 5 and 6 free, row 7 typed in column 4, so x = 2.
					if ((temp[3].type!=0)||(temp[4].type!=0)||(temp[5].type!=0)||(temp[6].type!=0)||(temp[0].node!=0)||(temp[1].node!=0)||(temp[2].node!=0)
						||(temp[3].node!=0)||(temp[4].node!=0)||(temp[5].node!=0)||(temp[6].node!=0))
					{
						x=4;

						// m rows are dropped from the end when the old last row (offset n-1) has
						// type 0 in columns 0-6, giving m = 5 - n; e.g. n = 2 with a blank row
						// Row+1 gives 3.
						if ((n==2)&&(temp1[0].type==0)&&(temp1[1].type==0)&&(temp1[2].type==0)&&(temp1[3].type==0)&&(temp1[4].type==0)&&(temp1[5].type==0)&&(temp1[6].type==0))
						{
							m=3;
						}
						else if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							m=2;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							m=1;
						}
						else
						{
							m=0;
						}
					}
					else if ((temp1[3].type!=0)||(temp1[4].type!=0)||(temp1[5].type!=0)||(temp1[6].type!=0)||(temp1[0].type>12)||(temp1[0].node!=0)||(temp1[1].node!=0)
						||(temp1[2].node!=0)||(temp1[3].node!=0)||(temp1[4].node!=0)||(temp1[5].node!=0)||(temp1[6].node!=0))
					{
						// The second row is occupied, so m only considers n of 3 or 4, the offsets
						// past that row.
						x=3;

						if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							m=2;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							m=1;
						}
						else
						{
							m=0;
						}
					}
					else if ((temp2[3].type!=0)||(temp2[4].type!=0)||(temp2[5].type!=0)||(temp2[6].type!=0)||(temp2[0].type>12)||(temp2[3].node!=0)||(temp2[4].node!=0)
						||(temp2[5].node!=0)||(temp2[6].node!=0))
					{
						x=2;

						if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							m=1;
						}
						else
						{
							m=0;
						}
					}
					else if ((temp3[3].type!=0)||(temp3[4].type!=0)||(temp3[5].type!=0)||(temp3[6].type!=0)||(temp3[0].type>12)||(temp3[3].node!=0)||(temp3[4].node!=0)
						||(temp3[5].node!=0)||(temp3[6].node!=0))
					{
						// Only the bottom row of the block is occupied, so one row is inserted and
						// none are removed.
						x=1;
						m=0;
					}	
						
					else
					{
						// No row in the block is occupied, so the component fits in the existing
						// rows.
						x=0;
						m=0;
					}

					// Row is moved down past the 4 - x free rows while insert_Click1 runs x times,
					// then moved back; e.g. Row 5 and x 2 gives Row 7 during the calls, then 5
					// again.
					Row=Row+4-x;
					for(int i=0;i<x;i++)
						insert_Click1(sender,e);

					Row=Row-(4-x);
					// Each pass drops the list's last row and keeps RowCount in step with myList.
					for(int i=0;i<m;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount=RowCount-1;
					}


					// Only the pass where i equals Row does anything, so the body runs once when
					// Row is inside the list.
					for (int i=0;i<myList.Count;i++)
					{
						if (i==Row)
						{
							funRange(27,3,6,3);
							// temp4 is the block's top row, temp5 the first inserted or occupied
							// row at offset 4 - x, and temp6 the row just below the block.
							myData[] temp4=(myData[])(myList[i]);

							myData[] temp5=(myData[])(myList[i+(4-x)]);
							myData[] temp6=(myData[])(myList[i+4]);
							// j is not used in the body, so each pass writes the same values: type
							// 27 in column 4 of the top row, and textBox1 followed by textBox2 as
							// its addr.
							for(int j=3;j<=6;j++)				
							{
								temp4[4].type=27;
								temp4[4].addr=dlg.textBox1.Text+dlg.textBox2.Text;
								// The repainted cell is 60 by 40 pixels at x = Col*60+100 and y =
								// Row*40+30 plus the scroll offset; e.g. Col 2 and Row 3,
								// unscrolled, gives (220, 150).
								this.Invalidate(
									new Rectangle(
									Col*60+ 100 + this.AutoScrollPosition.X,
									Row*40+ 30 + AutoScrollPosition.Y,60,40));
								temp4[Col].color=0;
							}
							// Top-row cells from Col up to column 2 with type below 2 become type
							// 1; cells with any other type keep it.
							for (int j=Col;j<3;j++)
							{
								if(temp4[j].type<2)
									temp4[j].type=1;
							}

							// Column 3 becomes type 1 in the block's top three rows.
							for (int j=Row;j<Row+3;j++)
							{
								myData[] temp7=(myData[])(myList[j]);
								temp7[3].type=1;
							}

							temp5[Col].color=0;
							
							// When the row below the block starts with type 13 or 14, columns 0-7
							// of that row and the next get color 1; otherwise only its column 0
							// does.
							if((temp6[0].type==13)||(temp6[0].type==14))
							{
								myData[] temp8=(myData[])(myList[i+5]);
								for(int j=0;j<8;j++)
								{
									temp6[j].color=1;
									temp8[j].color=1;
								}
							}
							else
								temp6[0].color=1;

						}					
					}
					// Row is reset from the tempRow field, not left at the block's top, and Col
					// returns to column 0.
					Row=tempRow;
					Col=0;
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{			
					MessageBox.Show("不能在此处编辑！");
				}
				
			}

			// textBox1 moves to y = Row*40+70 plus scroll, e.g. 190 for Row 3; Change[0] is set on
			// OK, cancel and the column refusal alike.
			this.textBox1.Location = new System.Drawing.Point(0,Row*40+ 70 + AutoScrollPosition.Y);
			Change[0]=true;
		}	

		/// <summary>
		/// Follows the same flow as menucoin_Click, with DschComponentDialogBox, a five-row block
		/// and type code 28.
		/// </summary>
		private void menudsch_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();
			if ((block == true) && (block1 == true)) //阻塞检查
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
					return;
				}
			}

			if (funlimit() == 1)
				return;			

			if (funlimit1() == 1)
				return;
			
			
			if ((this.Col<4))
			{
				DschComponentDialogBox dlg= new DschComponentDialogBox(this.pctype);
				dlg.ShowDialog();

				if (dlg.DialogResult==DialogResult.OK)
				{
					int x,m;
					
					int n=this.myList.Count-this.Row;	
					

					// Five rows, Row to Row+4, are read below, so funNewRow is asked for 5.
					funNewRow(5,RowCount);

					myData[] temp=(myData[])(this.myList[Row]);

					myData[] temp1=(myData[])(this.myList[Row+1]);

					myData[] temp2=(myData[])(this.myList[Row+2]);
				
					myData[] temp3=(myData[])(this.myList[Row+3]);
				
					myData[] temp4=(myData[])(this.myList[Row+4]);


					// x runs from 5 down to 0 by the offset of the first occupied row; here the
					// third row's test only checks nodes in columns 3-6.
					if ((temp[3].type!=0)||(temp[4].type!=0)||(temp[5].type!=0)||(temp[6].type!=0)||(temp[0].node!=0)||(temp[1].node!=0)||(temp[2].node!=0)
						||(temp[3].node!=0)||(temp[4].node!=0)||(temp[5].node!=0)||(temp[6].node!=0))
					{
						x=5;

						// With five rows m = 6 - n when the old last row is blank; e.g. n = 5 with
						// row Row+4 blank gives 1.
						if ((n==2)&&(temp1[0].type==0)&&(temp1[1].type==0)&&(temp1[2].type==0)&&(temp1[3].type==0)&&(temp1[4].type==0)&&(temp1[5].type==0)&&(temp1[6].type==0))
						{
							m=4;
						}
						else if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							m=3;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							m=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							m=1;
						}
						else
						{
							m=0;
						}
					}
					else if ((temp1[3].type!=0)||(temp1[4].type!=0)||(temp1[5].type!=0)||(temp1[6].type!=0)||(temp1[0].type>12)||(temp1[0].node!=0)||(temp1[1].node!=0)
						||(temp1[2].node!=0)||(temp1[3].node!=0)||(temp1[4].node!=0)||(temp1[5].node!=0)||(temp1[6].node!=0))
					{
						x=4;

						if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							m=3;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							m=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							m=1;
						}
						else
						{
							m=0;
						}
					}
					else if ((temp2[3].type!=0)||(temp2[4].type!=0)||(temp2[5].type!=0)||(temp2[6].type!=0)||(temp2[0].type>12)||(temp2[3].node!=0)||(temp2[4].node!=0)
						||(temp2[5].node!=0)||(temp2[6].node!=0))
					{
						x=3;

						if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							m=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							m=1;
						}
						else
						{
							m=0;
						}
					}
					else if ((temp3[3].type!=0)||(temp3[4].type!=0)||(temp3[5].type!=0)||(temp3[6].type!=0)||(temp3[0].type>12)||(temp3[3].node!=0)||(temp3[4].node!=0)
						||(temp3[5].node!=0)||(temp3[6].node!=0))
					{
						x=2;

						if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							m=1;
						}
						else
						{
							m=0;
						}
					}
					else if ((temp4[3].type!=0)||(temp4[4].type!=0)||(temp4[5].type!=0)||(temp4[6].type!=0)||(temp4[0].type>12)||(temp4[3].node!=0)||(temp4[4].node!=0)
						||(temp4[5].node!=0)||(temp4[6].node!=0))
					{
						x=1;
						m=0;
					}	
						
					else
					{
						x=0;
						m=0;
					}

					// Row is moved past the 5 - x free rows for the insert_Click1 calls and moved
					// back afterwards.
					Row=Row+5-x;
					for(int i=0;i<x;i++)
						insert_Click1(sender,e);

					Row=Row-(5-x);
					for(int i=0;i<m;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount=RowCount-1;
					}

					for (int i=0;i<myList.Count;i++)
					{
						if (i==Row)
						{
							funRange(28,3,6,4);
							myData[] temp5=(myData[])(myList[i]);

							// temp6 is the row at offset 5 - x and temp7 the row below the
							// five-row block.
							myData[] temp6=(myData[])(myList[i+(5-x)]);
							myData[] temp7=(myData[])(myList[i+5]);
							for(int j=3;j<=6;j++)				
							{
								temp5[4].type=28;						
								// textBox1 is padded on the left with '0' to four characters, then
								// textBox2 to textBox4 follow; e.g. "7" becomes "0007" plus the
								// rest, and longer text is kept whole.
								temp5[4].addr=dlg.textBox1.Text.PadLeft(4, '0')+dlg.textBox2.Text+dlg.textBox3.Text+dlg.textBox4.Text;
								this.Invalidate(
									new Rectangle(
									Col*60+ 100 + this.AutoScrollPosition.X,
									Row*40+ 30 + AutoScrollPosition.Y,60,40));
								temp5[Col].color=0;
							}
							for (int j=Col;j<3;j++)
							{
								if(temp5[j].type<2)
									temp5[j].type=1;
							}

							// As in menucoin_Click, only the top three rows get the column-3 link.
							for (int j=Row;j<Row+3;j++)
							{
								myData[] temp8=(myData[])(myList[j]);
								temp8[3].type=1;
							}

							temp6[Col].color=0;
							
							// When temp7 starts with type 13 or 14, row Row+6 is read and coloured
							// as well.
							if((temp7[0].type==13)||(temp7[0].type==14))
							{
								myData[] temp9=(myData[])(myList[i+6]);
								for(int j=0;j<8;j++)
								{
									temp7[j].color=1;
									temp9[j].color=1;
								}
							}
							else
								temp7[0].color=1;

						}					
					}
					// On OK, Row returns to tempRow and Col to 0, as in menucoin_Click.
					Row=tempRow;
					Col=0;
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{			
					MessageBox.Show("不能在此处编辑！");
				}
			}

			this.textBox1.Location = new System.Drawing.Point(0,Row*40+ 70 + AutoScrollPosition.Y);
			Change[0]=true;

		}

		/// <summary>
		/// Matches menudsch_Click with XmovComponentDialogBox and type code 29; the trailing-row
		/// count is named y, and the column-3 link covers four rows.
		/// </summary>
		private void menuxmov_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();
			if ((block == true) && (block1 == true)) //阻塞检查
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
					return;
				}
			}

			if (funlimit() == 1)
				return;			

			if (funlimit1() == 1)
				return;
			
						
			if ((this.Col<4))
			{
				XmovComponentDialogBox dlg= new XmovComponentDialogBox(this.pctype);
				dlg.ShowDialog();

				if (dlg.DialogResult==DialogResult.OK)
				{
					int x,y;
					int n=this.myList.Count-this.Row;	
					funNewRow(5,RowCount);

					myData[] temp=(myData[])(this.myList[Row]);

					myData[] temp1=(myData[])(this.myList[Row+1]);
					myData[] temp2=(myData[])(this.myList[Row+2]);
					myData[] temp3=(myData[])(this.myList[Row+3]);
					myData[] temp4=(myData[])(this.myList[Row+4]);
				

					// Unlike menudsch_Click, the third row's test here also counts nodes in
					// columns 0-2.
					if ((temp[3].type!=0)||(temp[4].type!=0)||(temp[5].type!=0)||(temp[6].type!=0)||(temp[0].node!=0)||(temp[1].node!=0)||(temp[2].node!=0)
						||(temp[3].node!=0)||(temp[4].node!=0)||(temp[5].node!=0)||(temp[6].node!=0))
					{
						x=5;

						// y = 6 - n when the old last row at offset n-1 has type 0 in columns 0-6,
						// otherwise 0.
						if ((n==2)&&(temp1[0].type==0)&&(temp1[1].type==0)&&(temp1[2].type==0)&&(temp1[3].type==0)&&(temp1[4].type==0)&&(temp1[5].type==0)&&(temp1[6].type==0))
						{
							y=4;
						}
						else if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							y=3;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							y=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp1[3].type!=0)||(temp1[4].type!=0)||(temp1[5].type!=0)||(temp1[6].type!=0)||(temp1[0].type>12)||(temp1[0].node!=0)||(temp1[1].node!=0)
						||(temp1[2].node!=0)||(temp1[3].node!=0)||(temp1[4].node!=0)||(temp1[5].node!=0)||(temp1[6].node!=0))
					{
						x=4;

						if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							y=3;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							y=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp2[3].type!=0)||(temp2[4].type!=0)||(temp2[5].type!=0)||(temp2[6].type!=0)||(temp2[0].type>12)||(temp2[0].node!=0)||(temp2[1].node!=0)
						||(temp2[2].node!=0)||(temp2[3].node!=0)||(temp2[4].node!=0)||(temp2[5].node!=0)||(temp2[6].node!=0))
					{
						x=3;

						if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							y=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp3[3].type!=0)||(temp3[4].type!=0)||(temp3[5].type!=0)||(temp3[6].type!=0)||(temp3[0].type>12)||(temp3[3].node!=0)||(temp3[4].node!=0)
						||(temp3[5].node!=0)||(temp3[6].node!=0))
					{
						x=2;

						if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp4[3].type!=0)||(temp4[4].type!=0)||(temp4[5].type!=0)||(temp4[6].type!=0)||(temp4[0].type>12)||(temp4[3].node!=0)||(temp4[4].node!=0)
						||(temp4[5].node!=0)||(temp4[6].node!=0))
					{
						x=1;
						y=0;
					}	
						
					else
					{
						x=0;
						y=0;
					}

					// The same shift of Row around the insert_Click1 calls as in the other
					// handlers, with 5 - x free rows.
					Row=Row+5-x;
					for(int i=0;i<x;i++)
						insert_Click1(sender,e);

					Row=Row-(5-x);
					for(int i=0;i<y;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount=RowCount-1;
					}

					for (int i=0;i<myList.Count;i++)
					{
						if (i==Row)
						{
							funRange(29,3,6,4);
							myData[] temp5=(myData[])(myList[i]);

							myData[] temp6=(myData[])(myList[i+(5-x)]);
							myData[] temp7=(myData[])(myList[i+5]);
							for(int j=3;j<=6;j++)				
							{
								temp5[4].type=29;
								// addr is built as in menudsch_Click: textBox1 padded to four
								// characters with '0', then textBox2, textBox3 and textBox4.
								temp5[4].addr=dlg.textBox1.Text.PadLeft(4, '0')+dlg.textBox2.Text+dlg.textBox3.Text+dlg.textBox4.Text;
								this.Invalidate(
									new Rectangle(
									Col*60+ 100 + this.AutoScrollPosition.X,
									Row*40+ 30 + AutoScrollPosition.Y,60,40));
								temp5[Col].color=0;
							}
							for (int j=Col;j<3;j++)
							{
								if(temp5[j].type<2)
									temp5[j].type=1;
							}

							// Column 3 becomes type 1 in four rows, Row to Row+3.
							for (int j=Row;j<Row+4;j++)
							{
								myData[] temp8=(myData[])(myList[j]);
								temp8[3].type=1;
							}

							temp6[Col].color=0;
							
							if((temp7[0].type==13)||(temp7[0].type==14))
							{
								myData[] temp9=(myData[])(myList[i+6]);
								for(int j=0;j<8;j++)
								{
									temp7[j].color=1;
									temp9[j].color=1;
								}
							}
							else
								temp7[0].color=1;

						}					
					}
					// On OK, Row is restored from tempRow and Col reset to 0.
					Row=tempRow;
					Col=0;
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{			
					MessageBox.Show("不能在此处编辑！");
				}
			}

			this.textBox1.Location = new System.Drawing.Point(0,Row*40+ 70 + AutoScrollPosition.Y);
			Change[0]=true;
		}

		/// <summary>
		/// Uses the five-row flow with AddComponentDialogBox and type code 30.
		/// </summary>
		private void menuadd_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();
			if ((block == true) && (block1 == true)) //阻塞检查
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
					return;
				}
			}

			if (funlimit() == 1)
				return;			

			if (funlimit1() == 1)
				return;
			
						
			if ((this.Col<4))
			{
				AddComponentDialogBox dlg= new AddComponentDialogBox(this.pctype);
				dlg.ShowDialog();

				if (dlg.DialogResult==DialogResult.OK)					
				{
					int x,y;
					
					int n=this.myList.Count-this.Row;	
					

					funNewRow(5,RowCount);

					myData[] temp=(myData[])(this.myList[Row]);

					myData[] temp1=(myData[])(this.myList[Row+1]);
					myData[] temp2=(myData[])(this.myList[Row+2]);
					myData[] temp3=(myData[])(this.myList[Row+3]);
					myData[] temp4=(myData[])(this.myList[Row+4]);

					// The occupied-row tests match menuxmov_Click, including nodes in columns 0-2
					// for the third row.
					if ((temp[3].type!=0)||(temp[4].type!=0)||(temp[5].type!=0)||(temp[6].type!=0)||(temp[0].node!=0)||(temp[1].node!=0)||(temp[2].node!=0)
						||(temp[3].node!=0)||(temp[4].node!=0)||(temp[5].node!=0)||(temp[6].node!=0))
					{
						x=5;

						if ((n==2)&&(temp1[0].type==0)&&(temp1[1].type==0)&&(temp1[2].type==0)&&(temp1[3].type==0)&&(temp1[4].type==0)&&(temp1[5].type==0)&&(temp1[6].type==0))
						{
							y=4;
						}
						else if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							y=3;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							y=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp1[3].type!=0)||(temp1[4].type!=0)||(temp1[5].type!=0)||(temp1[6].type!=0)||(temp1[0].type>12)||(temp1[0].node!=0)||(temp1[1].node!=0)
						||(temp1[2].node!=0)||(temp1[3].node!=0)||(temp1[4].node!=0)||(temp1[5].node!=0)||(temp1[6].node!=0))
					{
						x=4;

						if ((n==3)&&(temp2[0].type==0)&&(temp2[1].type==0)&&(temp2[2].type==0)&&(temp2[3].type==0)&&(temp2[4].type==0)&&(temp2[5].type==0)&&(temp2[6].type==0))
						{
							y=3;
						}
						else if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							y=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp2[3].type!=0)||(temp2[4].type!=0)||(temp2[5].type!=0)||(temp2[6].type!=0)||(temp2[0].type>12)||(temp2[0].node!=0)||(temp2[1].node!=0)
						||(temp2[2].node!=0)||(temp2[3].node!=0)||(temp2[4].node!=0)||(temp2[5].node!=0)||(temp2[6].node!=0))
					{
						x=3;

						if ((n==4)&&(temp3[0].type==0)&&(temp3[1].type==0)&&(temp3[2].type==0)&&(temp3[3].type==0)&&(temp3[4].type==0)&&(temp3[5].type==0)&&(temp3[6].type==0))
						{
							y=2;
						}
						else if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp3[3].type!=0)||(temp3[4].type!=0)||(temp3[5].type!=0)||(temp3[6].type!=0)||(temp3[0].type>12)||(temp3[3].node!=0)||(temp3[4].node!=0)
						||(temp3[5].node!=0)||(temp3[6].node!=0))
					{
						x=2;

						if ((n==5)&&(temp4[0].type==0)&&(temp4[1].type==0)&&(temp4[2].type==0)&&(temp4[3].type==0)&&(temp4[4].type==0)&&(temp4[5].type==0)&&(temp4[6].type==0))
						{
							y=1;
						}
						else
						{
							y=0;
						}
					}
					else if ((temp4[3].type!=0)||(temp4[4].type!=0)||(temp4[5].type!=0)||(temp4[6].type!=0)||(temp4[0].type>12)||(temp4[3].node!=0)||(temp4[4].node!=0)
						||(temp4[5].node!=0)||(temp4[6].node!=0))
					{
						x=1;
						y=0;
					}	
						
					else
					{
						x=0;
						y=0;
					}

					// Row skips the 5 - x free rows so the x insert_Click1 calls happen there,
					// then moves back.
					Row=Row+5-x;

					for(int i=0;i<x;i++)
						insert_Click1(sender,e);

					Row=Row-(5-x);
					// Each of the y removals takes the list's last row and lowers RowCount by one.
					for(int i=0;i<y;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount=RowCount-1;
					}

					for (int i=0;i<myList.Count;i++)
					{
						if (i==Row)
						{
							funRange(30,3,6,4);
							myData[] temp5=(myData[])(myList[i]);

							myData[] temp6=(myData[])(myList[i+(5-x)]);
							myData[] temp7=(myData[])(myList[i+5]);
							for(int j=3;j<=6;j++)				
							{
								temp5[4].type=30;
								
								// addr joins textBox1, textBox2 and textBox3 with no padding,
								// unlike menudsch_Click and menuxmov_Click.
								temp5[4].addr=dlg.textBox1.Text+dlg.textBox2.Text+dlg.textBox3.Text;
								this.Invalidate(
									new Rectangle(
									Col*60+ 100 + this.AutoScrollPosition.X,
									Row*40+ 30 + AutoScrollPosition.Y,60,40));
								temp5[Col].color=0;
							}
							for (int j=Col;j<3;j++)
							{
								if(temp5[j].type<2)
									temp5[j].type=1;
							}

							// Column 3 becomes type 1 in four rows, as in menuxmov_Click.
							for (int j=Row;j<Row+4;j++)
							{
								myData[] temp8=(myData[])(myList[j]);
								temp8[3].type=1;
							}

							temp6[Col].color=0;
							
							// A type 13 or 14 at the start of the row below the block colours that
							// row and the next across columns 0-7.
							if((temp7[0].type==13)||(temp7[0].type==14))
							{
								myData[] temp9=(myData[])(myList[i+6]);
								for(int j=0;j<8;j++)
								{
									temp7[j].color=1;
									temp9[j].color=1;
								}
							}
							else
								temp7[0].color=1;

						}					
					}
					
					// Row returns to tempRow and Col to 0 only on the OK path.
					Row=tempRow;
					Col=0;
				}
			}
			else
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{			
					MessageBox.Show("不能在此处编辑！");
				}
				
			}
			// Runs after OK, cancel or the column refusal, so Change[0] is set even when nothing
			// was inserted.
			this.textBox1.Location = new System.Drawing.Point(0,Row*40+ 70 + AutoScrollPosition.Y);
			Change[0]=true;

		}
	}
}
