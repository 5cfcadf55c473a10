/*
 * Handles four menu commands that each place one multi-row component into the grid held in myList,
 * where each row is a myData[] and Row and Col select the target cell. Each handler first runs
 * Retractcopy and refuses to act when both block and block1 are set, when funlimit or funlimit1
 * returns 1, or when Col is 4 or more. After its dialog returns OK, it works out how many rows to
 * insert (d) so the rows under the target are clear. It moves Row while insert_Click1 runs d
 * times, then trims k rows from the end of the list. Finally it writes a type code and addr into
 * column 4 of the target row and marks the cells that connect to it. menusub_Click, menumul_Click
 * and menudiv_Click use a five-row block with codes 31, 32 and 33; menunume_Click uses a three-row
 * block with code 34.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;




namespace plcprogram
{
	public partial class MainForm: System.Windows.Forms.Form
	{

		/// <summary>
		/// Places code 31 at the current Row using SubComponentDialogBox. Everything it reads and
		/// changes is a form field (myList, Row, Col, RowCount, Change), so nothing is returned.
		/// </summary>
		private void menusub_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			
			Retractcopy();
			// With both flags set, the message comes from resource key 76 outside the zh-CN
			// culture and is fixed Chinese text under it. The return skips the textBox1 move and
			// Change[0] at the end.
			if (block&&block1)
			{
				if(ci.ToString()!="zh-CN")
				{				
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{   
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			// A result of 1 from either limit check aborts without a message, also skipping
			// textBox1 and Change[0].
			if((funlimit()==1) || (funlimit1()==1))
			{
				return;
			}
			// The component always lands in column 4 and links back through columns Col to 3, so
			// Col must lie left of column 4.
			if(Col<4)
			{
				SubComponentDialogBox MCDB = new SubComponentDialogBox(pctype);
                MCDB.ShowDialog();
				if(MCDB.DialogResult == DialogResult.OK)
				{

					int d,k;
					// dstRow is taken before funNewRow runs, so it counts the rows from Row to the
					// end of the list as it was then; only the values 2 to 5 change k below.
					int dstRow = myList.Count - Row;
                    
					// Rows Row+1 to Row+4 are read right after this; if any of those indexes is
					// missing from myList, the indexer throws.
					funNewRow(5,RowCount);

					
					myData[] bottom1 = (myData[])myList[Row];
					myData[] top2 = (myData[])myList[Row+1] ;
					myData[] top3 = (myData[])myList[Row+2] ;
					myData[] top4 = (myData[])myList[Row+3] ;
					myData[] top5 = (myData[])myList[Row+4] ;
                    

					// d becomes 5 minus the offset of the first occupied row in Row..Row+4, or 0
					// if none is occupied. Row counts as occupied on a type in columns 3–6 or a
					// node in columns 0–6. Row+1 and Row+2 also count on a column 0 type above 12.
					// Example: Row and Row+1 clear, Row+2 with a type in column 5, gives d = 3.
					if(bottom1[3].type!=0 || bottom1[4].type!=0 || bottom1[5].type!=0 || bottom1[6].type!=0 
						|| bottom1[0].node!=0||bottom1[1].node!=0||bottom1[2].node!=0||bottom1[3].node!=0
						||bottom1[4].node!=0||bottom1[5].node!=0||bottom1[6].node!=0 )
					{
						d = 5;
						// k is 6 − dstRow when the row at offset dstRow−1 has type 0 in columns
						// 0–6; that is index Count−1 as counted before funNewRow. Example: Row=10
						// in a 12-row list gives dstRow=2, and an empty row 11 gives k=4.
						if(dstRow==2&&top2[0].type==0 &&top2[1].type==0 &&top2[2].type==0 &&top2[3].type==0 &&top2[4].type==0 &&
							top2[5].type==0 &&top2[6].type==0 )
						{
							k = 4;
						}
						else if(dstRow==3&&top3[0].type==0 &&top3[1].type==0 &&top3[2].type==0 &&top3[3].type==0 &&
							top3[4].type==0 &&top3[5].type==0 &&top3[6].type==0 )
						{
							k = 3;
						}
						else if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}

					}

					else if(top2[3].type!=0 || top2[4].type!=0 || top2[5].type!=0 || top2[6].type!=0 
						||top2[0].type  >12 || top2[0].node!=0||top2[1].node!=0||top2[2].node!=0||top2[3].node!=0
						||top2[4].node!=0||top2[5].node!=0||top2[6].node!=0 )
					{
						// Row is clear, so room is needed from Row+1 only, and k can only come
						// from dstRow 3 to 5.
						d = 4;
						if(dstRow==3&&top3[0].type==0 &&top3[1].type==0 &&top3[2].type==0 &&top3[3].type==0 &&
							top3[4].type==0 &&top3[5].type==0 &&top3[6].type==0 )
						{
							k = 3;
						}
						else if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}

					}
					else if(top3[3].type!=0 || top3[4].type!=0 || top3[5].type!=0 || top3[6].type!=0 
						||top3[0].type  >12 || top3[0].node!=0||top3[1].node!=0||top3[2].node!=0||top3[3].node!=0
						||top3[4].node!=0||top3[5].node!=0||top3[6].node!=0 )
					{
						d = 3;
						if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}
					}
					else if(top4[3].type!=0 || top4[4].type!=0 || top4[5].type!=0 || top4[6].type!=0 
						||top4[0].type  >12 || top4[3].node!=0||top4[4].node!=0||top4[5].node!=0||top4[6].node!=0 )
					{
						// Only Row+3 is occupied here; its test checks column 0 type above 12,
						// types in columns 3–6 and nodes in columns 3–6, not nodes in columns 0–2.
						d = 2;
						if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}
					}
					else if(top5[3].type!=0 || top5[4].type!=0 || top5[5].type!=0 || top5[6].type!=0 
						||top5[0].type  >12 || top5[3].node!=0||top5[4].node!=0||top5[5].node!=0||top5[6].node!=0 )
					{
						d = 1;
						k = 0;
					}
					else
					{
						// No row in the block is occupied, so nothing is inserted and nothing is
						// trimmed.
						d = 0;
						k = 0;
					}

					// Row moves to offset 5−d, the first occupied row, for the d calls to
					// insert_Click1, and is moved back afterwards. Example: d=3 places Row at
					// Row+2 for three calls.
					Row = Row +5-d;
					for (int j=0;j<d;j++)
					{
						insert_Click1(sender,e);
					}
					Row = Row -(5-d);
					// Each pass drops the last list row and decrements RowCount so the two stay in
					// step.
					for (int i=0;i<k;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount -- ;
					}
                    
					
					
					// The body runs only when rowc equals Row, so it acts on that one row; if Row
					// is not below myList.Count, nothing is written.
					for (int rowc = 0;rowc<myList.Count;rowc++)
					{
						if(rowc == Row)
						{		
						
						
							// The arguments match what follows: code 31, the column span 3 to 6,
							// and four rows whose column 3 is set below.
							funRange(31,3,6,4);							
							
							
					
							myData[] bottom11 = (myData[])myList[rowc];
							// insert1 is the row at offset 5−d, and insert2 is the row at offset
							// 5, directly below the block; reading it needs Row+5 to exist.
							myData[] insert1 = (myData[])myList[rowc + (5-d)] ;
							myData[] insert2 = (myData[])myList[rowc + 5] ;
							// The body does not use colc, so all four passes write the same
							// values. Column 4 gets code 31 and an addr made by joining textBox1,
							// textBox2 and textBox3 with no separator.
							for (int colc = 3 ; colc<=6 ;colc++)
							{									

								bottom11[4].type = 31;
								bottom11[4].addr=MCDB.textBox1.Text+MCDB.textBox2.Text+MCDB.textBox3.Text;
								// Each cell is 60 by 40 pixels, offset 100 across and 30 down and
								// shifted by the scroll position. Example: Col=2, Row=3 with no
								// scroll repaints (220, 150, 60, 40).
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
								bottom11[Col].color = 0;

							}
							
							// Cells from Col up to column 2 whose type is 0 or 1 become 1, and
							// higher types are kept; with Col at 3 this loop does nothing.
							for (int c = Col ; c<3 ;c++)
							{									
								if(bottom11[c].type<2)
								{
									bottom11[c].type = 1;
								}
																	
							}
							

							// Column 3 is set to type 1 on Row through Row+3, the four rows named
							// in the funRange call.
							for(int r = Row ; r< Row+4;r++)
							{
								myData[] right = (myData[])myList[r] ; 
								right[3].type = 1;
							}
							insert1[Col].color=0;

							
							// A code of 13 or 14 in column 0 of the row below the block sets color
							// 1 on columns 0–7 of that row and the next. Reading rowc+6 requires
							// that row to exist.
							if(insert2[0].type==13|| insert2[0].type ==14)
							{
								myData[] botton2 = (myData[])myList[rowc+6] ;
								for (int cc = 0 ; cc<8 ;cc++)
								{	
									insert2[cc].color=1;
									botton2[cc].color=1;
								}
					
							}
							else
							{
								insert2[0].color=1;
							}


						}
					}

					// tempRow is assigned outside this method; Row is reloaded from it and Col
					// goes back to 0 before textBox1 is placed.
					Row = tempRow;
					Col = 0;
					
				} 
			}
			else
			{
				// Col is 4 or more, so the grid is left untouched and only a message is shown:
				// resource key 78, or fixed Chinese text under zh-CN.
				if(ci.ToString()!="zh-CN")
				{				
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{   
                    MessageBox.Show("不能在此处编辑！");
				}
			}
			// This runs after a cancelled dialog or a refused column too. The y position is
			// Row*40+70 plus the scroll offset, so Row=3 with no scroll gives 190.
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// Change[0] is set even when nothing was placed, but not after the two early returns.
			Change[0] = true;
		}

		/// <summary>
		/// Follows the same steps as menusub_Click, with MulComponentDialogBox and code 32 in place
		/// of 31.
		/// </summary>
		private void menumul_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			
			Retractcopy();
			if (block&&block1)
			{
				if(ci.ToString()!="zh-CN")
				{				
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{   
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			if((funlimit()==1) || (funlimit1()==1))
			{
				return;
			}
			if(Col<4)
			{
				MulComponentDialogBox MCDB = new MulComponentDialogBox(pctype);
				MCDB.ShowDialog();
				if(MCDB.DialogResult == DialogResult.OK)
				{

					int d,k;
					// dstRow is read before funNewRow so that it still reflects the old list
					// length used for k.
					int dstRow = myList.Count - Row;
                    funNewRow(5,RowCount);
					
					myData[] bottom1 = (myData[])myList[Row];
					myData[] top2 = (myData[])myList[Row+1] ;
					myData[] top3 = (myData[])myList[Row+2] ;
					myData[] top4 = (myData[])myList[Row+3] ;
					myData[] top5 = (myData[])myList[Row+4] ;
                    
					// d is chosen the same way as in menusub_Click: 5 minus the offset of the
					// first occupied row in Row..Row+4, or 0 if the block is clear.
					if(bottom1[3].type!=0 || bottom1[4].type!=0 || bottom1[5].type!=0 || bottom1[6].type!=0 
						|| bottom1[0].node!=0||bottom1[1].node!=0||bottom1[2].node!=0||bottom1[3].node!=0
						||bottom1[4].node!=0||bottom1[5].node!=0||bottom1[6].node!=0 )
					{
						d = 5;
						if(dstRow==2&&top2[0].type==0 &&top2[1].type==0 &&top2[2].type==0 &&top2[3].type==0 &&top2[4].type==0 &&
							top2[5].type==0 &&top2[6].type==0 )
						{
							k = 4;
						}
						else if(dstRow==3&&top3[0].type==0 &&top3[1].type==0 &&top3[2].type==0 &&top3[3].type==0 &&
							top3[4].type==0 &&top3[5].type==0 &&top3[6].type==0 )
						{
							k = 3;
						}
						else if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}

					}

					else if(top2[3].type!=0 || top2[4].type!=0 || top2[5].type!=0 || top2[6].type!=0 
						||top2[0].type  >12 || top2[0].node!=0||top2[1].node!=0||top2[2].node!=0||top2[3].node!=0
						||top2[4].node!=0||top2[5].node!=0||top2[6].node!=0 )
					{
						d = 4;
						if(dstRow==3&&top3[0].type==0 &&top3[1].type==0 &&top3[2].type==0 &&top3[3].type==0 &&
							top3[4].type==0 &&top3[5].type==0 &&top3[6].type==0 )
						{
							k = 3;
						}
						else if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}

					}
					else if(top3[3].type!=0 || top3[4].type!=0 || top3[5].type!=0 || top3[6].type!=0 
						||top3[0].type  >12 || top3[0].node!=0||top3[1].node!=0||top3[2].node!=0||top3[3].node!=0
						||top3[4].node!=0||top3[5].node!=0||top3[6].node!=0 )
					{
						d = 3;
						if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}
					}
					else if(top4[3].type!=0 || top4[4].type!=0 || top4[5].type!=0 || top4[6].type!=0 
						||top4[0].type  >12 || top4[3].node!=0||top4[4].node!=0||top4[5].node!=0||top4[6].node!=0 )
					{
						d = 2;
						if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}
					}
					else if(top5[3].type!=0 || top5[4].type!=0 || top5[5].type!=0 || top5[6].type!=0 
						||top5[0].type  >12 || top5[3].node!=0||top5[4].node!=0||top5[5].node!=0||top5[6].node!=0 )
					{
						d = 1;
						k = 0;
					}
					else
					{
						d = 0;
						k = 0;
					}

					// The inserts run from offset 5−d, and Row is restored before any trimming and
					// before the cell writes.
					Row = Row+5-d;
					for (int j=0;j<d;j++)
					{
						insert_Click1(sender,e);
					}
					Row = Row -(5-d);
					for (int i=0;i<k;i++)
					{
						myList.RemoveAt(myList.Count-1);
                        RowCount -- ;
					}
					

					
					for (int rowc = 0;rowc<myList.Count;rowc++)
					{
						if(rowc == Row)
						{		
						
							// The code passed here must match the 32 written into column 4 just
							// below.
							funRange(32,3,6,4);													
							
					
							myData[] bottom11 = (myData[])myList[rowc];
							myData[] insert1 = (myData[])myList[rowc + (5-d)] ;
							myData[] insert2 = (myData[])myList[rowc + 5] ;
							for (int colc = 3 ; colc<=6 ;colc++)
							{									

								// addr joins the three dialog text boxes in order, exactly as
								// menusub_Click does.
								bottom11[4].type = 32;
								bottom11[4].addr=MCDB.textBox1.Text+MCDB.textBox2.Text+MCDB.textBox3.Text;
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
								bottom11[Col].color = 0;

							}
							
							for (int c = Col ; c<3 ;c++)
							{									
							if(bottom11[c].type<2)
							{
									bottom11[c].type = 1;
							}
																	
							}
							

							for(int r = Row ; r< Row+4;r++)
							{
								myData[] right = (myData[])myList[r] ; 
								right[3].type = 1;
							}

							insert1[Col].color=0;
							
							// Rows rowc+5 and rowc+6 must exist when column 0 of the row below
							// holds 13 or 14.
							if(insert2[0].type==13|| insert2[0].type ==14)
							{
								myData[] botton2 = (myData[])myList[rowc+6] ;
								for (int cc = 0 ; cc<8 ;cc++)
								{	
									insert2[cc].color=1;
									botton2[cc].color=1;
								}
					
							}
							else
							{
								insert2[0].color=1;
							}


						}
					
					}

					// Row is reloaded from tempRow, so the textBox1 position below follows that
					// value, not the row just edited.
					Row = tempRow;
					Col = 0;
					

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
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;
		}

		/// <summary>
		/// Follows the same steps as menusub_Click, with DivComponentDialogBox and code 33.
		/// </summary>
		private void menudiv_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			
			Retractcopy();
			if (block&&block1)
			{
				if(ci.ToString()!="zh-CN")
				{				
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{   
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			if((funlimit()==1) || (funlimit1()==1))
			{
				return;
			}
			if(Col<4)
			{
				DivComponentDialogBox MCDB = new DivComponentDialogBox(pctype);
				MCDB.ShowDialog();
				if(MCDB.DialogResult == DialogResult.OK)
				{

					int d,k;
					// The old row count from Row to the end decides whether trailing rows are
					// trimmed after the inserts.
					int dstRow = myList.Count - Row;
					funNewRow(5,RowCount);
					
					myData[] bottom1 = (myData[])myList[Row];
					myData[] top2 = (myData[])myList[Row+1] ;
					myData[] top3 = (myData[])myList[Row+2] ;
					myData[] top4 = (myData[])myList[Row+3] ;
					myData[] top5 = (myData[])myList[Row+4] ;

					// d counts the rows to insert so that Row through Row+4 are free before code
					// 33 is written.
					if(bottom1[3].type!=0 || bottom1[4].type!=0 || bottom1[5].type!=0 || bottom1[6].type!=0 
						|| bottom1[0].node!=0||bottom1[1].node!=0||bottom1[2].node!=0||bottom1[3].node!=0
						||bottom1[4].node!=0||bottom1[5].node!=0||bottom1[6].node!=0 )
					{
						d = 5;
						if(dstRow==2&&top2[0].type==0 &&top2[1].type==0 &&top2[2].type==0 &&top2[3].type==0 &&top2[4].type==0 &&
							top2[5].type==0 &&top2[6].type==0 )
						{
							k = 4;
						}
						else if(dstRow==3&&top3[0].type==0 &&top3[1].type==0 &&top3[2].type==0 &&top3[3].type==0 &&
							top3[4].type==0 &&top3[5].type==0 &&top3[6].type==0 )
						{
							k = 3;
						}
						else if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}

					}

					else if(top2[3].type!=0 || top2[4].type!=0 || top2[5].type!=0 || top2[6].type!=0 
						||top2[0].type  >12 || top2[0].node!=0||top2[1].node!=0||top2[2].node!=0||top2[3].node!=0
						||top2[4].node!=0||top2[5].node!=0||top2[6].node!=0 )
					{
						d = 4;
						if(dstRow==3&&top3[0].type==0 &&top3[1].type==0 &&top3[2].type==0 &&top3[3].type==0 &&
							top3[4].type==0 &&top3[5].type==0 &&top3[6].type==0 )
						{
							k = 3;
						}
						else if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}

					}
					else if(top3[3].type!=0 || top3[4].type!=0 || top3[5].type!=0 || top3[6].type!=0 
						||top3[0].type  >12 || top3[0].node!=0||top3[1].node!=0||top3[2].node!=0||top3[3].node!=0
						||top3[4].node!=0||top3[5].node!=0||top3[6].node!=0 )
					{
						d = 3;
						if(dstRow==4 &&top4[0].type==0 &&top4[1].type==0 &&top4[2].type==0 &&top4[3].type==0 &&
							top4[4].type==0 &&top4[5].type==0 &&top4[6].type==0 )
						{
							k = 2;
						}
						else if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}
					}
					else if(top4[3].type!=0 || top4[4].type!=0 || top4[5].type!=0 || top4[6].type!=0 
						||top4[0].type  >12 || top4[3].node!=0||top4[4].node!=0||top4[5].node!=0||top4[6].node!=0 )
					{
						d = 2;
						if(dstRow==5 &&top5[0].type==0 &&top5[1].type==0 &&top5[2].type==0 &&top5[3].type==0 &&
							top5[4].type==0 &&top5[5].type==0 &&top5[6].type==0 )
						{
							k = 1;
						}
						else 
						{
							k = 0;
						}
					}
					else if(top5[3].type!=0 || top5[4].type!=0 || top5[5].type!=0 || top5[6].type!=0 
						||top5[0].type  >12 || top5[3].node!=0||top5[4].node!=0||top5[5].node!=0||top5[6].node!=0 )
					{
						d = 1;
						k = 0;
					}
					else
					{
						d = 0;
						k = 0;
					}

					// Row is shifted to the first occupied offset for the insert_Click1 calls and
					// then shifted back by the same 5−d.
					Row = Row+5-d;
					for (int j=0;j<d;j++)
					{
						insert_Click1(sender,e);
					}
					Row = Row -(5-d);
					for (int i=0;i<k;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount -- ;
					}
					

					
					for (int rowc = 0;rowc<myList.Count;rowc++)
					{
						if(rowc == Row)
						{		
						
							// funRange gets code 33, column span 3 to 6 and the four-row height,
							// in step with the writes below.
							funRange(33,3,6,4);
							
					
							myData[] bottom11 = (myData[])myList[rowc];
							myData[] insert1 = (myData[])myList[rowc + (5-d)] ;
							myData[] insert2 = (myData[])myList[rowc + 5] ;
							for (int colc = 3 ; colc<=6 ;colc++)
							{									

								// Only column 4 of the first row carries the type code and addr;
								// columns 3, 5 and 6 are not written here.
								bottom11[4].type =33;
								bottom11[4].addr=MCDB.textBox1.Text+MCDB.textBox2.Text+MCDB.textBox3.Text;
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
								bottom11[Col].color = 0;

							}
							
							for (int c = Col ; c<3 ;c++)
							{									
								if(bottom11[c].type<2)
								{
									bottom11[c].type = 1;
								}
																	
							}
							

							for(int r = Row ; r< Row+4;r++)
							{
								myData[] right = (myData[])myList[r] ; 
								right[3].type = 1;
							}

							insert1[Col].color=0;

							// The color change spreads to two full rows only for column 0 codes 13
							// and 14; otherwise only column 0 of the row below is recolored.
							if(insert2[0].type==13|| insert2[0].type ==14)
							{
								myData[] botton2 = (myData[])myList[rowc+6] ;
								for (int cc = 0 ; cc<8 ;cc++)
								{	
									insert2[cc].color=1;
									botton2[cc].color=1;
								}
					
							}
							else
							{
								insert2[0].color=1;
							}

						}
					
					}

					Row = tempRow;
					Col = 0;
					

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
			// Runs on every path except the two early returns, including when the dialog is
			// cancelled.
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;
		}
		/// <summary>
		/// Places code 34 in a three-row block using NumeComponentDialogBox. The column span
		/// reaches 7 and only two rows get the column 3 link.
		/// </summary>
		private void menunume_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			
			Retractcopy();
			if (block&&block1)
			{
				if(ci.ToString()!="zh-CN")
				{				
					MessageBox.Show(manager.GetString("76"));
				}
				else
				{   
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				return;
			}
			if((funlimit()==1) || (funlimit1()==1))
			{
				return;
			}
			if(Col<4)
			{
				NumeComponentDialogBox MCDB = new NumeComponentDialogBox(pctype);
				MCDB.ShowDialog();
                if (MCDB.DialogResult == DialogResult.OK)
                {

                    int d, k;
                    // As in the other handlers, dstRow is measured before funNewRow and is
                    // compared only with 2 and 3.
                    int dstRow = myList.Count - Row;
                    // Three rows are requested here because only Row, Row+1 and Row+2 are read
                    // below.
                    funNewRow(3, RowCount);
                    
                    myData[] bottom1 = (myData[])myList[Row];
                    myData[] top2 = (myData[])myList[Row + 1];
                    myData[] top3 = (myData[])myList[Row + 2];

                    // d is 3 minus the offset of the first occupied row in Row..Row+2. Row counts
                    // as occupied on a type in columns 3–7 or a node in columns 0–6. Example: Row
                    // clear and Row+1 with a type in column 7 gives d = 2.
                    if (bottom1[3].type != 0 || bottom1[4].type != 0 || bottom1[5].type != 0 || bottom1[6].type != 0
						|| bottom1[7].type != 0 || bottom1[0].node != 0 ||bottom1[1].node != 0 ||bottom1[2].node != 0
						||bottom1[3].node != 0||bottom1[4].node != 0 ||bottom1[5].node != 0 ||bottom1[6].node != 0 )
                    {
                        d = 3;
                        // Here k is 4 − dstRow when the row at offset dstRow−1 has type 0 in
                        // columns 0–7. Example: dstRow=2 with an empty Row+1 gives k=2.
                        if (dstRow == 2 && top2[0].type == 0 && top2[1].type == 0 &&top2[2].type == 0 && top2[3].type == 0 &&
							top2[4].type == 0 && top2[5].type == 0 && top2[6].type == 0 && top2[7].type == 0 )
                        {
                            k = 2;
                        }
                        else if (dstRow == 3 && top3[0].type == 0 && top3[1].type == 0 && top3[2].type == 0 && top3[3].type == 0 &&
							top3[4].type == 0 && top3[5].type == 0 && top3[6].type == 0 && top3[7].type == 0 )
                        {
                            k = 1;
                        }
                        else
                        {
                            k = 0;
                        }

                    }

                    else if (top2[3].type != 0 || top2[4].type != 0 || top2[5].type != 0 || top2[6].type != 0
						|| top2[7].type != 0 || top2[0].type > 12 || top2[3].node != 0||top2[4].node != 0 ||top2[5].node != 0 ||top2[6].node != 0)
                    {
                        d = 2;
                        if (dstRow == 3 && top3[0].type == 0 && top3[1].type == 0 && top3[2].type == 0 && top3[3].type == 0 &&
							top3[4].type == 0 && top3[5].type == 0 && top3[6].type == 0 && top3[7].type == 0 )
                        {
                            k = 1;
                        }
                        else
                        {
                            k = 0;
                        }

                    }
                    else if (top3[3].type != 0 || top3[4].type != 0 || top3[5].type != 0 || top3[6].type != 0
						|| top3[0].type > 12 || top3[3].node != 0 || top3[4].node != 0 ||top3[5].node != 0 || top3[6].node != 0)
                    {
                        d = 1;
                        k = 0;
                    }
                    else
                    {
                        d = 0;
                        k = 0;
                    }

                    // Row moves to offset 3−d while insert_Click1 runs d times, then returns to
                    // where it was.
                    Row = Row + 3 - d;
                    for (int j = 0; j < d; j++)
                    {
                        insert_Click1(sender, e);
                    }
                    Row = Row - (3 - d);
                    for (int i = 0; i < k; i++)
                    {
                        myList.RemoveAt(myList.Count - 1);
                        RowCount--;
                    }
                    

                    for (int rowc = 0; rowc < myList.Count; rowc++)
                    {
                        if (rowc == Row)
                        {

                            // The arguments are code 34, column span 3 to 7 and a height of 2,
                            // matching the two rows linked in column 3 below.
                            funRange(34, 3, 7, 2);

                            myData[] bottom11 = (myData[])myList[rowc];
                            myData[] insert1 = (myData[])myList[rowc + (3 - d)];
                            myData[] insert2 = (myData[])myList[rowc + 3];
                            for (int colc = 3; colc <= 7; colc++)
                            {

                                bottom11[4].type = 34;
                                // textBox1 is left-padded with '0' to four characters before
                                // textBox2 is appended, so "12" becomes "0012". Text already four
                                // or more characters long is kept as it is.
                                bottom11[4].addr = MCDB.textBox1.Text.PadLeft(4, '0') + MCDB.textBox2.Text;
                                this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                bottom11[Col].color = 0;

                            }

                            for (int c = Col; c < 3; c++)
                            {
                                if (bottom11[c].type < 2)
                                {
                                    bottom11[c].type = 1;
                                }

                            }


                            
                            // Only Row and Row+1 get type 1 in column 3, against four rows in the
                            // five-row handlers.
                            for (int r = Row; r < Row + 2; r++)
                            {
                                myData[] right = (myData[])myList[r];
                                right[3].type = 1;
                            }
						
							insert1[Col].color=0;

                           
                            // The row below the block is at rowc+3 here, so the extra recolored
                            // row is rowc+4, which must exist when column 0 holds 13 or 14.
                            if(insert2[0].type==13|| insert2[0].type ==14)
							{
								myData[] botton2 = (myData[])myList[rowc+4] ;
								for (int cc = 0 ; cc<8 ;cc++)
								{	
									insert2[cc].color=1;
									botton2[cc].color=1;
								}
					
							}
							else
							{
								insert2[0].color=1;
							}

                        }
                    
                    }

                    // Row comes back from tempRow and Col is reset, as in the other three
                    // handlers.
                    Row = tempRow;
                    Col = 0;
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
			// The textBox1 position uses the reloaded Row, and Change[0] is set whether or not a
			// component was placed.
			textBox1.Location = new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0] = true;
		}

    }
}
