/*
 * Places elements on a ladder editing grid at the cursor cell (Row, Col). myList holds one myData
 * array per row: cells 0 to 6 take elements, and cell 7 takes the type-4 and type-5 entries. Each
 * click handler first calls Retractcopy and refuses when block and block1 are both set. It then
 * rejects cells covered by a region in funList (filled by refunlist) or otherwise not allowed, and
 * only after that calls the matching *Data method. Those methods write type, addr and node into
 * the cell, move the color 1 mark along with the cursor, append a row through NewAddRow when the
 * last row stops being empty, and invalidate only the changed rectangles; check_pc_type sets
 * pctype from NcVer.INI, and every element dialog receives that value.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraBars;


#endregion

namespace plcprogram
{
	#region MainForm Class
	 public partial class MainForm : System.Windows.Forms.Form {

		/// <summary>
		/// Places a type-2 element; the region and column checks return before OnComponentData
		/// runs, so a refused cell never opens its dialog.
		/// </summary>
		private void OnComponent_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) 
		{
			// Retractcopy runs before any check, so it takes effect even when the placement is
			// then refused.
			Retractcopy();
			// Messages use the resource manager with key "53" or "54" unless the culture is zh-CN,
			// when a Chinese literal is shown instead; every handler repeats this pattern.
			if(block && block1)
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("53"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				// A cell is refused when Row lies within a region's start and end rows inclusive
				// and Col is at or right of its start column; a region on rows 3 to 4 from column
				// 2 blocks Row 4 Col 5 but not Row 4 Col 1.
				if (funList.Count > 0)
				{
					for(int a = 0;a < funList.Count;a++)
					{
						DetectRegion detectRegion = (DetectRegion)funList[a];
						if((Row <= detectRegion.End.RowRegion) && (Row >= detectRegion.Start.RowRegion) && (Col >= detectRegion.Start.ColRegion))
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("54"));
							}
							else
							{
								MessageBox.Show("不能在此位置编辑器件！");
							}
							return;

						}
					}
				}
				// Column 7 is left to the type-4 and type-5 entries, so this element can go only
				// in columns 0 to 6.
				if(Col >= 7)
				{
				
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("54"));
					}
					else
					{
						MessageBox.Show("不能在此位置编辑器件！");
					}
					return;
				}
				else
				{
					OnComponentData(sender,e);
				}
				// Uses Row after the Data method has moved the cursor; for Row 2 with no scroll, y
				// = 2*40 + 70 = 150, the 30-pixel top margin plus three 40-pixel rows.
				textBox1.Location = new Point(0,Row*40 + 70+this.AutoScrollPosition.Y);
				// Set once the checks pass, even if the dialog was then cancelled.
				Change[0] = true;

			}
			
		}

		
		/// <summary>
		/// Same guard chain as OnComponent_Click, ending in OffComponentData, which writes type 3.
		/// </summary>
		private void OffComponent_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) 
		{
			Retractcopy();
		
			if(block && block1)
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("53"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				if (funList.Count > 0)
				{
					for(int a = 0;a < funList.Count;a++)
					{
						DetectRegion detectRegion = (DetectRegion)funList[a];
						if((Row <= detectRegion.End.RowRegion) && (Row >= detectRegion.Start.RowRegion) && (Col >= detectRegion.Start.ColRegion))
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("54"));
							}
							else
							{
								MessageBox.Show("不能在此位置编辑器件！");
							}
							return;

						}
					}
				}
				if(Col >= 7)
				{
				
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("54"));
					}
					else
					{
						MessageBox.Show("不能在此位置编辑器件！");
					}
					return;
				}
				else
				{
					OffComponentData(sender,e);
				}
				textBox1.Location = new Point(0,Row*40 + 70+this.AutoScrollPosition.Y);
				Change[0] = true;
			}
		}
		
		/// <summary>
		/// Same guard chain; HlineData shows no dialog, so a click that passes always writes a
		/// type-1 cell.
		/// </summary>
		private void Hline_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) 
		{
			Retractcopy();

			if(block && block1)
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("53"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{

				if (funList.Count > 0)
				{
					for(int a = 0;a < funList.Count;a++)
					{
						DetectRegion detectRegion = (DetectRegion)funList[a];
						if((Row <= detectRegion.End.RowRegion) && (Row >= detectRegion.Start.RowRegion) && (Col >= detectRegion.Start.ColRegion))
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("54"));
							}
							else
							{
								MessageBox.Show("不能在此位置编辑器件！");
							}
							return;

						}
					}
				}
				if(Col >= 7)
				{
				
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("54"));
					}
					else
					{
						MessageBox.Show("不能在此位置编辑器件！");
					}
					return;
				}
				else
				{
					HlineData(sender,e);

				}

				textBox1.Location = new Point(0,Row*40 + 70+this.AutoScrollPosition.Y);
				Change[0] = true;

			}
		}

		
		/// <summary>
		/// The vertical link joins Row to Row+1, so the region tests here cover the row below as
		/// well as the region's columns.
		/// </summary>
		private void Vline_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		
		{
			Retractcopy();
			if(block && block1)
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("53"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				// Column 0 is refused because the link is stored as node on cell Col-1.
				if(Col == 0)
				{
					if(ci.ToString() != "zh-CN")
					{
						MessageBox.Show(manager.GetString("54"));
					}
					else
					{
						MessageBox.Show("不能在此位置编辑器件！");
					}
					return;
				}
				else
				{

					if (funList.Count > 0)
					{
						for(int a = 0;a < funList.Count;a++)
						{
							DetectRegion detectRegion = (DetectRegion)funList[a];
							// Regions of type above 12 also refuse the row directly above their
							// first row.
							if(detectRegion.type > 12)
							{
							
								if(Row == detectRegion.Start.RowRegion-1)
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("54"));
									}
									else
									{
										MessageBox.Show("不能在此位置编辑器件！");
									}
									return;
								}
							}
							// Types 16, 20, 35 and 36 get only the interior test in the next
							// branch; type 28 falls through to the last branch.
							if(detectRegion.type != 16 && detectRegion.type != 28 && detectRegion.type != 20 && detectRegion.type != 35 && detectRegion.type != 36)
							{
							
								// Two-row region: refused when Row or Row+1 falls in its rows and
								// Col runs from one past its start column to its end column; for
								// rows 3-4 and columns 2-5, Row 2 Col 3 is refused and Row 2 Col 2
								// is allowed.
								if(detectRegion.End.RowRegion - detectRegion.Start.RowRegion == 1)
								{
									
									if((Row <= detectRegion.End.RowRegion) && ((Row+1) >= detectRegion.Start.RowRegion) &&  (Col >= detectRegion.Start.ColRegion+1) && (Col <= detectRegion.End.ColRegion))
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("54"));
										}
										else
										{
											MessageBox.Show("不能在此位置编辑器件！");
										}
										return;

									}
								}
								else
								{
									// Taller region: besides the interior test, any column up to
									// the end column is refused while Row is at most End-2; for
									// rows 3-6 and columns 2-5, Row 4 Col 1 is refused and Row 5
									// Col 1 is allowed.
									if((((Row <= detectRegion.End.RowRegion-2) && ((Row+1) >= detectRegion.Start.RowRegion) &&  (Col <= detectRegion.End.ColRegion))) || ((Row <= detectRegion.End.RowRegion) && ((Row+1) >= detectRegion.Start.RowRegion) &&  (Col >= detectRegion.Start.ColRegion+1) && (Col <= detectRegion.End.ColRegion)))
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("54"));
										}
										else
										{
											MessageBox.Show("不能在此位置编辑器件！");
										}
										return;

									}
								}
							}
							else if(detectRegion.type == 16 || detectRegion.type == 20 || detectRegion.type == 35 || detectRegion.type == 36)
							{
								if((Row <= detectRegion.End.RowRegion) && ((Row+1) >= detectRegion.Start.RowRegion) &&  (Col >= detectRegion.Start.ColRegion+1) && (Col <= detectRegion.End.ColRegion))
								{
									if(ci.ToString() != "zh-CN")
									{
										MessageBox.Show(manager.GetString("54"));
									}
									else
									{
										MessageBox.Show("不能在此位置编辑器件！");
									}
									return;

								}
							
								
							}
							else
							{
								if(detectRegion.End.RowRegion - detectRegion.Start.RowRegion == 1)
								{
									
									if((Row <= detectRegion.End.RowRegion) && ((Row+1) >= detectRegion.Start.RowRegion) &&  (Col >= detectRegion.Start.ColRegion+1) && (Col <= detectRegion.End.ColRegion))
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("54"));
										}
										else
										{
											MessageBox.Show("不能在此位置编辑器件！");
										}
										return;

									}
								}
								else
								{
									// Same as the taller-region rule but with End-3; for type 28
									// on rows 3-7 and columns 2-5, Row 4 Col 1 is refused and Row
									// 5 Col 1 is allowed.
									if((((Row <= detectRegion.End.RowRegion-3) && ((Row+1) >= detectRegion.Start.RowRegion) &&  (Col <= detectRegion.End.ColRegion))) || ((Row <= detectRegion.End.RowRegion) && ((Row+1) >= detectRegion.Start.RowRegion) &&  (Col >= detectRegion.Start.ColRegion+1) && (Col <= detectRegion.End.ColRegion)))
									{
										if(ci.ToString() != "zh-CN")
										{
											MessageBox.Show(manager.GetString("54"));
										}
										else
										{
											MessageBox.Show("不能在此位置编辑器件！");
										}
										return;

									}
								}
							}

						}
					}
					// Reached only when no region refused the cell.
					VlineData(sender,e);
					textBox1.Location = new Point(0,Row*40 + 70+this.AutoScrollPosition.Y);
					Change[0] = true;
				}
			}
		}
		/// <summary>
		/// Unlike the other handlers, the region test here refuses when Col is at or left of a
		/// region's end column, and Col 7 itself is not refused.
		/// </summary>
		private void Out_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) 
		{
			Retractcopy();
			if(block && block1)
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("53"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				if (funList.Count > 0)
				{
					for(int a = 0;a < funList.Count;a++)
					{
						DetectRegion detectRegion = (DetectRegion)funList[a];
						if((Row <= detectRegion.End.RowRegion) && (Row >= detectRegion.Start.RowRegion) && (Col <= detectRegion.End.ColRegion))
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("54"));
							}
							else
							{
								MessageBox.Show("不能在此位置编辑器件！");
							}
							return;

						}
					}
				}
				// Only myList[Row] is inspected. Cells from Col to 6 must be empty or type 1,
				// because OutCircleData overwrites them with type-1 links, and any other element
				// there refuses the placement.
				for(int a = 0;a < myList.Count;a++)
				{
					if(a == Row)
					{
						myData[] array = (myData[])myList[a];
						for(int j = Col;j < 7;j++)
						{
						
							if(array[j].type > 1)
							{
								if(ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("54"));
								}
								else
								{
									MessageBox.Show("不能在此位置编辑器件！");
								}
								return;
							}
						}
	
					}
				}

				OutCircleData(sender,e);

				textBox1.Location = new Point(0,Row*40 + 70+this.AutoScrollPosition.Y);
				Change[0] = true;
			}
			
		}

		/// <summary>
		/// Same checks as Out_Click, ending in Out1CircleData, which writes type 5.
		/// </summary>
		private void Out1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) 
		{
			Retractcopy();

			if(block && block1)
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("53"));
				}
				else
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
			}
			else
			{
				if (funList.Count > 0)
				{
					for(int a = 0;a < funList.Count;a++)
					{
						DetectRegion detectRegion = (DetectRegion)funList[a];
						if((Row <= detectRegion.End.RowRegion) && (Row >= detectRegion.Start.RowRegion) && (Col <= detectRegion.End.ColRegion))
						{
							if(ci.ToString() != "zh-CN")
							{
								MessageBox.Show(manager.GetString("54"));
							}
							else
							{
								MessageBox.Show("不能在此位置编辑器件！");
							}
							return;

						}
					}
				}
				for(int a = 0;a < myList.Count;a++)
				{
					if(a == Row)
					{
						myData[] array = (myData[])myList[a];
						for(int j = Col;j < 7;j++)
						{
						
							if(array[j].type > 1)
							{
								if(ci.ToString() != "zh-CN")
								{
									MessageBox.Show(manager.GetString("54"));
								}
								else
								{
									MessageBox.Show("不能在此位置编辑器件！");
								}
								return;
							}
						}
	
					}
				}
				Out1CircleData(sender,e);
				textBox1.Location = new Point(0,Row*40 + 70+this.AutoScrollPosition.Y);
				Change[0] = true;

			}
		}
		
		/// <summary>
		/// On OK it writes the cell, keeps an empty row after the last used one and advances the
		/// cursor; on cancel it only invalidates the cursor cell.
		/// </summary>
		public void OnComponentData(object sender, System.EventArgs e)
		{
			OnComponentDialogBox onDialogBox = new OnComponentDialogBox(pctype);
			onDialogBox.ShowDialog();
			if (onDialogBox.DialogResult == DialogResult.OK)
			{
				for(int row = 0;row < myList.Count;row++)
				{
					if(row == Row)
					{
						myData[] array = (myData[])myList[row];
						for(int col = 0;col < array.Length;col++)
						{
							if(col == Col)
							{
								// The old cursor cell is invalidated so it repaints without the
								// mark; Row 2 Col 3 with no scroll gives the rectangle (280, 110,
								// 60, 40).
								Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
								array[col].type = 2;
								array[col].addr = onDialogBox.textBox1.Text;
								if(array[col].node != 0)
								{
									array[col].node = array[col].node;
								}
								else
								{
									array[col].node = 0;
								}
								// color 0 clears the mark here and color 1 sets it on the next
								// cell; the col+1 < 8 guard keeps the index within the eight
								// cells.
								array[col].color = 0;
								if((col+1) < 8)
								{
									array[col+1].color = 1;
								}
							}
						}
	
					}
				}
				// If any of the last row's eight cells is non-empty, NewAddRow appends a row and
				// RowCount grows, so myList[Row+1] used below exists.
				myData[] array1 = (myData[])myList[myList.Count - 1];
				if(array1[0].type != 0 || array1[1].type != 0 || array1[2].type != 0 || array1[3].type != 0 ||array1[4].type != 0 || array1[5].type != 0 || array1[6].type != 0 || array1[7].type != 0)
				{
					NewAddRow();			
					RowCount++;
				}
				// At column 7 the cursor wraps to column 0 of the next row and marks that cell.
				if(Col == 7)
				{
					myData[] array3 = (myData[])myList[Row+1];
					array3[0].color = 1;
					Col = 0;
					Row++;
				}
				else
				{
					Col++;
				}
				
			}
			// Repaints the cell now under the cursor, which is still the old cell when the dialog
			// was cancelled.
			Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
			
		}

		/// <summary>
		/// Mirrors OnComponentData with OffComponentDialogBox and type 3.
		/// </summary>
		public void OffComponentData(object sender, System.EventArgs e)
		{
			OffComponentDialogBox offDialogBox = new OffComponentDialogBox(pctype);
			offDialogBox.ShowDialog();
			if (offDialogBox.DialogResult == DialogResult.OK)
			{
				for(int row = 0;row < myList.Count;row++)
				{
					if(row == Row)
					{
						myData[] array = (myData[])myList[row];
						for(int col = 0;col < array.Length;col++)
						{
							if(col == Col)
							{
								Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
								array[col].type = 3;
								array[col].addr = offDialogBox.textBox1.Text;
								if(array[col].node != 0)
								{
									array[col].node = array[col].node;
								}
								else
								{
									array[col].node = 0;
								}
								array[col].color = 0;
								if((col+1) < 8)
								{
									array[col+1].color = 1;
								}
							}
						}
	
					}
				}
				myData[] array1 = (myData[])myList[myList.Count - 1];
				if(array1[0].type != 0 || array1[1].type != 0 || array1[2].type != 0 || array1[3].type != 0 ||array1[4].type != 0 || array1[5].type != 0 || array1[6].type != 0 || array1[7].type != 0)
				{
					NewAddRow();			
					RowCount++;
				}
				myData[] array3;
				if(Col == 7)
				{
					array3 = (myData[])myList[Row+1];
					array3[0].color = 1;
					Col = 0;
					Row++;
				}
				else
				{
					Col++;
				}
			}
			Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));			
		}

		/// <summary>
		/// Works like OnComponentData without a dialog, writing type 1 and leaving addr as it was.
		/// </summary>
		public void HlineData(object sender, System.EventArgs e)
		{
			for(int row = 0;row < myList.Count;row++)
			{
				if(row == Row)
				{
					myData[] array = (myData[])myList[row];
					for(int col = 0;col < array.Length;col++)
					{
						if(col == Col)
						{
							Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
							array[col].type = 1;
							if(array[col].node != 0)
							{
								array[col].node = array[col].node;
							}
							else
							{
								array[col].node = 0;
							}
							array[col].color = 0;
							if((col+1) < 8)
							{
								array[col+1].color = 1;
							}
						}
					}
	
				}
			}
			myData[] array1 = (myData[])myList[myList.Count - 1];
			if(array1[0].type != 0 || array1[1].type != 0 || array1[2].type != 0 || array1[3].type != 0 ||array1[4].type != 0 || array1[5].type != 0 || array1[6].type != 0 || array1[7].type != 0)
			{
				NewAddRow();			
				RowCount++;
			}
			myData[] array3;
			if(Col == 7)
			{
				array3 = (myData[])myList[Row+1];
				array3[0].color = 1;
				Col = 0;
				Row++;
			}
			else
			{
				Col++;
			}
			Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
		}

		/// <summary>
		/// Sets node 1 on cell Col-1 of Row, keeping any non-zero node, and moves the cursor
		/// straight down to the same column on Row+1.
		/// </summary>
		public void VlineData(object sender, System.EventArgs e)
		{
			myData[] array2;
			myData[] array3;
			// On the last row, with no nodes on it and Col not 0, a row is appended first so
			// myList[Row+1] can be indexed.
			if(Row == myList.Count - 1)
			{
				array2 = (myData[])myList[Row];
				if(array2[0].node == 0 && array2[1].node == 0 && array2[2].node == 0 && array2[3].node == 0 &&array2[4].node == 0 && array2[5].node == 0 && array2[6].node == 0 && array2[7].node == 0 && Col != 0)
				{
					NewAddRow();			
					RowCount++;
				}
			}
			for(int row = 0;row < myList.Count;row++)
			{
				if(row == Row)
				{
					myData[] array = (myData[])myList[row];
					for(int col = 0;col < array.Length;col++)
					{
						// Matches only when Col is at least 1; for Col 0 nothing is written and
						// Row is not advanced.
						if(col == (Col-1) && (Col-1) >= 0)
						{
							Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
							array[Col].color = 0;
							if(array[Col-1].node != 0)
							{
								array[Col-1].node = array[Col-1].node;
							}
							else
							{
								array[Col-1].node = 1;
							}
							// The mark moves one row down in the same column, where Row++ below
							// puts the cursor.
							array3 = (myData[])myList[Row+1];
							array3[Col].color = 1;
						}
					}
	
				}
			}
			if(Col != 0)
			{
				Row++;
				// If the second-to-last row now holds a node of 1, another row is appended.
				array3 = (myData[])myList[myList.Count - 2];
				if(array3[0].node == 1 || array3[1].node == 1 || array3[2].node == 1 || array3[3].node == 1 ||array3[4].node == 1 || array3[5].node == 1 || array3[6].node == 1 || array3[7].node == 1)
				{
					NewAddRow();			
					RowCount++;
				}
			}
			Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
		}

		/// <summary>
		/// On OK it fills columns Col to 6 with type-1 links, writes type 4 with the dialog's
		/// address and node 0 in column 7, and moves the cursor to column 0 of the next row.
		/// </summary>
		public void OutCircleData(object sender, System.EventArgs e)
		{
			Graphics g = CreateGraphics();
			OutComponentDialogBox outDialogBox = new OutComponentDialogBox(textBox1,pctype);
			// The dialog opens prefilled with "0000.0" and also receives textBox1 and pctype.
			outDialogBox.textBox1.Text = "0000.0";
			outDialogBox.ShowDialog();
			if (outDialogBox.DialogResult == DialogResult.OK)
			{
				for(int row = 0;row < myList.Count;row++)
				{
					if(row == Row)
					{
						myData[] array = (myData[])myList[row];
						if(Col == 7)
						{
							Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,600,40));
							array[7].type = 4;
							array[7].addr = outDialogBox.textBox1.Text;
							array[7].node = 0;
							array[7].color = 0;
						}
						else
						{
							for(int col = Col;col < 7;col++)
							{
								// Each filled cell is erased at once by painting BackColor over a
								// cxCol by cySpace block at the same 100/30 origin, using a new
								// brush per cell.
								g.FillRectangle(new SolidBrush(BackColor), this.AutoScrollPosition.X + 100+ col*cxCol,this.AutoScrollPosition.Y + 30 + row*cySpace,cxCol,cySpace);
								array[col].type = 1;
								if(array[col].node != 0)
								{
									array[col].node = array[col].node;
								}
								else
								{
									array[col].node = 0;
								}
								array[col].color = 0;
								if((col+1) < 8)
								{
									array[col+1].color = 1;
								}
							}
							array[7].type = 4;
							array[7].addr = outDialogBox.textBox1.Text;
							array[7].node = 0;
							array[7].color = 0;
						}
					}
				}
				// Keeps an empty row after the last used one, as in OnComponentData.
				myData[] array1 = (myData[])myList[myList.Count - 1];
				if(array1[0].type != 0 || array1[1].type != 0 || array1[2].type != 0 || array1[3].type != 0 ||array1[4].type != 0 || array1[5].type != 0 || array1[6].type != 0 || array1[7].type != 0)
				{
					NewAddRow();			
					RowCount++;
				}
				myData[] array2 = (myData[])myList[Row];
				// If the next row starts with type 13 or 14, every cell of the next two rows gets
				// color 1, and myList[Row+2] is read for that; otherwise only column 0 of the next
				// row is marked.
				if(array2[7].type != 0)
				{
					myData[] array3 = (myData[])myList[Row+1];
					if(array3[0].type == 13 || array3[0].type == 14)
					{
						myData[] array4 = (myData[])myList[Row+2];
						for(int j = 0;j < 8;j++)
						{
							array3[j].color = 1;
							array4[j].color = 1;
						}
					}
					else
					{
						array3[0].color = 1;
					}

				}
				
				Row++;
				Col = 0;
			}
			// x = 520 is the left edge of column 7 (7*60+100). After OK, Row-1 is the row just
			// completed; after a cancel it is the row above the cursor.
			Invalidate(new Rectangle(520+this.AutoScrollPosition.X,(Row-1)*40+30+this.AutoScrollPosition.Y,360,40));
			// The Graphics object is created at the start even when the dialog is cancelled, and
			// is released here.
			g.Dispose();
		}

		/// <summary>
		/// Mirrors OutCircleData with Out1ComponentDialogBox and type 5.
		/// </summary>
		public void Out1CircleData(object sender, System.EventArgs e)
		{
			Graphics g = CreateGraphics();
			Out1ComponentDialogBox out1DialogBox = new Out1ComponentDialogBox(textBox1,pctype);
			out1DialogBox.textBox1.Text = "0000.0";
			out1DialogBox.ShowDialog();
			if (out1DialogBox.DialogResult == DialogResult.OK)
			{
				for(int row = 0;row < myList.Count;row++)
				{
					if(row == Row)
					{
						myData[] array = (myData[])myList[row];
						if(Col == 7)
						{
							Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
							array[7].type = 5;
							array[7].addr = out1DialogBox.textBox1.Text;
							array[7].node = 0;
							array[7].color = 0;
						}
						else
						{
							for(int col = Col;col < 7;col++)
							{
								g.FillRectangle(new SolidBrush(BackColor), this.AutoScrollPosition.X + 100+ col*cxCol,this.AutoScrollPosition.Y + 30 + row*cySpace,cxCol,cySpace);
								array[col].type = 1;
								if(array[col].node != 0)
								{
									array[col].node = array[col].node;
								}
								else
								{
									array[col].node = 0;
								}
								array[col].color = 0;
								if((col+1) < 8)
								{
									array[col+1].color = 1;
								}
							}
							array[7].type = 5;
							array[7].addr = out1DialogBox.textBox1.Text;
							array[7].node = 0;
							array[7].color = 0;
						}
					}
				}
				myData[] array1 = (myData[])myList[myList.Count - 1];
				if(array1[0].type != 0 || array1[1].type != 0 || array1[2].type != 0 || array1[3].type != 0 ||array1[4].type != 0 || array1[5].type != 0 || array1[6].type != 0 || array1[7].type != 0)
				{
					NewAddRow();			
					RowCount++;
				}
				myData[] array2 = (myData[])myList[Row];
				if(array2[7].type != 0)
				{
					myData[] array3 = (myData[])myList[Row+1];
					if(array3[0].type == 13 || array3[0].type == 14)
					{
						myData[] array4 = (myData[])myList[Row+2];
						for(int j = 0;j < 8;j++)
						{
							array3[j].color = 1;
							array4[j].color = 1;
						}
					}
					else
					{
						array3[0].color = 1;
					}

				}
				Row++;
				Col = 0;
			}
			Invalidate(new Rectangle(520+this.AutoScrollPosition.X,(Row-1)*40+30+this.AutoScrollPosition.Y,360,40));
			g.Dispose();
		}

		/// <summary>
		/// Appends a region to funList as given, with no merge or duplicate check; if sRow exceeds
		/// eRow, the handlers' row tests never match it.
		/// </summary>
		public void refunlist(int type,int sRow,int sCol,int eRow,int eCol)
		{
			DetectRegion detectRegion;
			detectRegion = new DetectRegion();
			detectRegion.type = type;
			detectRegion.Start.RowRegion = sRow;
			detectRegion.Start.ColRegion = sCol;
			detectRegion.End.RowRegion = eRow;
			detectRegion.End.ColRegion = eCol;
			funList.Add(detectRegion);
		}
		/// <summary>
		/// Sets pctype to 'A' or 'B' by looking up ctype_M in the pcaType and pcbType lists of
		/// NcVer.INI in the application directory.
		/// </summary>
		public void check_pc_type()
		{
			int c_pc_num,c_pc_num_1;

			// Int32.Parse throws a FormatException when TypeCount is not an integer.
			c_pc_num = Int32.Parse(IniReadValue("pcaType", "TypeCount", AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
			c_pc_num_1 = Int32.Parse(IniReadValue("pcbType", "TypeCount", AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
			// The bound is inclusive, so a TypeCount of 3 reads the keys "0" through "3", four
			// entries.
			for(int i = 0;i <= c_pc_num;i++)
			{
				if(ctype_M == IniReadValue("pcaType", i.ToString(), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
				{
					pctype = 'A';
					// SysSelect becomes 0 only when the cncTypeT entry at the same index also
					// equals ctype_M; otherwise it is left unchanged.
					if(ctype_M == IniReadValue("cncTypeT", i.ToString(), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
					{
						SysSelect = 0;
					}
				}

			}
			// pcbType is scanned second, so a model listed in both sections ends with 'B', and a
			// model in neither leaves pctype unchanged.
			for(int i = 0;i <= c_pc_num_1;i++)
			{
				if(ctype_M == IniReadValue("pcbType", i.ToString(), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
				{
					pctype = 'B';						
				}

			} 

		}

	}
	#endregion
}
