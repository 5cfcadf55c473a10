/*
 * Moves a cell cursor over a grid of eight-column rows held in myList when Delete, the arrow keys,
 * PageDown or PageUp are pressed. It recolors cells and repaints only the rectangles that changed.
 * Each navigation branch runs the same steps in order: drop any block selection, and paint the old
 * cursor cell back to MAINCOLOR, together with any funList region that contains it, while snapping
 * Row and Col to that region's edge. It then steps the cursor, paints the new cell ACTIVECOLOR and
 * paints SING over regions the cursor landed in. Row and Col are shared state that both region
 * passes read and write, so a snap in the first pass changes where the step lands. Each branch
 * ends by moving textBox1 beside the new row and disabling both delete-row commands.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;


namespace plcprogram{
//********************************************************窗体类**************************************************
public partial class MainForm:Form
{ 
//*****************************************************OnKeyDown*********************************************
protected override void OnKeyDown(KeyEventArgs kea)
{
	// Delete hands off to element_Click with a null sender and null arguments; like every other
	// key here, it does nothing unless enter is set.
	if(kea.KeyData==Keys.Delete&&enter)
		element_Click(null,null);
		
	// Each key test also requires Row below RowCount and enter to be set, and KeyData can equal
	// only one of these keys, so at most one branch runs per key press.
	if(kea.KeyData==Keys.Right&&Row<RowCount&&enter)//方向键"→"
	{
		// When both block flags are set, the rows begRow..endRow are selected; that selection is
		// cleared first and the cursor restarts at the last cell of endRow, column 7, so Right
		// continues after the selection.
		if(block&&block1)
		{
			for(int i=begRow;i<=endRow;i++)
	            	{
			 	myData[] k=(myData[])myList[i]; 
			 	for(int j=0;j<8;j++)
			    			k[j].color=MAINCOLOR;
			}
			// Grid cells sit at BEGHORIZONTAL/BEGVERTICAL plus column and row steps, and adding
			// AutoScrollPosition, which WinForms reports as negative once scrolled, turns them
			// into client coordinates for Invalidate. This rectangle spans all 8 columns starting
			// at begRow.
			this.Invalidate(new Rectangle(BEGHORIZONTAL+this.AutoScrollPosition.X,begRow*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,8*NEXTHORIZONTAL,(endRow+1)*NEXTVERTICAL));

			block=false;
			block1=false;
			// Disabling PopDeleteRow and DeleteRow keeps the row-deletion commands in step with
			// block now being false.
			PopDeleteRow.Enabled=false;
			DeleteRow.Enabled=false;
			Row=endRow;
			Col=7;
		}
		// Unpaint the current cursor cell before it moves; the region pass below may restore more
		// cells and move Row or Col.
		myData[] ff=(myData[])myList[Row];
		ff[Col].color=MAINCOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));
		
		// First region pass: every DetectRegion that contains the old cursor is restored to
		// MAINCOLOR, and the cursor is pushed to that region's right or bottom edge so the step
		// below leaves the region instead of stopping inside it.
		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				// hightlight is the region's row count, e.g. Start 3 and End 4 give 2; it sets the
				// height of the repaint rectangle.
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				// Columns 4 to 6 of a region are handled as one unit; setting Col to 6 makes the
				// Col++ below land on column 7, just past them.
				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=MAINCOLOR;
						}
			 				Col=6;

						// The repaint begins one column right of Start.ColRegion and spans three
						// columns and every row of the region.
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

		   		// Type 13 and 14 regions cover whole rows. Trace: cursor at row 3, column 2 in
		   		// such a region spanning rows 3..4 becomes row 4, column 7, and the wrap below
		   		// moves it to row 5, column 0, so the whole region is crossed in one press.
		   		if((detect.type==13||detect.type==14)&&Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] s=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				s[j].color=MAINCOLOR;
						}
       						this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
						Row=detect.End.RowRegion;Col=7;
				}

				// For types 20, 21, 22 and 34 this test accepts columns 4 to 7; cells 4..6 are
				// restored and Col is forced to 7, so the step wraps to the next row unless this
				// is the last one.
				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3)&&Col<8) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] s=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		s[j].color=MAINCOLOR;
					}
					this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
					detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
					NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
					Col=7;
				}
			}
		}
		// Row<=RowCount-1 always holds under the branch guard, so any column below 7 simply
		// advances; column 7 wraps to column 0 of the next row, and the last row's column 7 stays
		// put.
		if(Col<7&&Row<=RowCount-1)//单元格右移动
			Col++;
		else if(Col==7&&Row<RowCount-1)
		{
			Col=0;Row=Row+1;
		}
		// Paint the new cursor cell; the second region pass may recolor it or its neighbours.
		myData[] ss=(myData[])myList[Row];
		
		ss[Col].color=ACTIVECOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		// Second region pass: regions that now hold the cursor are highlighted with SING.
		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				// A whole-row region is painted SING only when the cursor arrives on its first
				// row, which is where a wrap from the row above lands.
				if((detect.type==13||detect.type==14)&&Row==detect.Start.RowRegion)//线元件、注释
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] s=(myData[])myList[a]; 
					 	for(int j=0;j<8;j++)
					    		s[j].color=SING;
					}
				}
				// Cells 4..6 of every region row take SING together, repainted with the same
				// three-column rectangle used to clear them.
				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] xx=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				xx[j].color=SING;
						}
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

				// For types 20, 21, 22 and 34 the three cells take SING, but only the cursor
				// cell's rectangle is invalidated here.
				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3)&&Col<8) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] ss1=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		ss1[j].color=SING;
					}
					this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));
				}
			}
		}
		// textBox1 is placed at the cursor row's vertical step plus 70, adjusted by the scroll
		// offset; Right, Down and PageDown use +70 while Left, Up and PageUp use -30.
		textBox1.Location = new Point(0,Row*NEXTVERTICAL+70+this.AutoScrollPosition.Y);

		// The block flags and delete commands are cleared again even when no selection existed, so
		// the next key press starts without one.
		block=false;
		block1=false;
		PopDeleteRow.Enabled=false;
		DeleteRow.Enabled=false;
	
	}
	// Left mirrors Right: a selection restarts the cursor at begRow, column 0, regions pull it to
	// their left or top edge, and the step wraps to column 7 of the row above.
	if(kea.KeyData==Keys.Left&&Row<RowCount&&enter)//方向键"←"
	{
		if(block&&block1)
		{
			for(int i=begRow;i<=endRow;i++)
	            	{
			 	myData[] k=(myData[])myList[i]; 
			 	for(int j=0;j<8;j++)
			    			k[j].color=MAINCOLOR;
			}
			this.Invalidate(new Rectangle(BEGHORIZONTAL+this.AutoScrollPosition.X,begRow*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,8*NEXTHORIZONTAL,(endRow+1)*NEXTVERTICAL));
			block=false;
			block1=false;
			PopDeleteRow.Enabled=false;
			DeleteRow.Enabled=false;
			Row=begRow;
			Col=0;
		}
		myData[] kk=(myData[])myList[Row];
		kk[Col].color=MAINCOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=MAINCOLOR;
						}
			 				// Setting Col to 4 makes the Col-- below land on column 3, just left
			 				// of cells 4..6.
			 				Col=4;
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

            			// Whole-row regions starting at row 0 are skipped; for others the cursor
            			// moves to column 0 of the first region row, so the step wraps to column 7
            			// of the row above.
            			if((detect.type==13||detect.type==14)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)&&detect.Start.RowRegion!=0)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] s=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				s[j].color=MAINCOLOR;
						}
       						this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
						Row=detect.Start.RowRegion;Col=0;
				}

				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3)&&Col<8) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] s=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		s[j].color=MAINCOLOR;
					}
					this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
					detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
					NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
					Col=4;
				}
			}
		}

		// Row>=0 holds for any valid row, so columns above 0 just decrement; column 0 wraps to
		// column 7 of the previous row, and row 0, column 0 stays put.
		if(Col>0&&Row>=0)
			Col--;
		else if(Col==0&&Row>0)
		{
			Col=7;
			Row=Row-1;
		}
		myData[] ii=(myData[])myList[Row];
		ii[Col].color=ACTIVECOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				// Entering a whole-row region from below by wrapping lands on its last row at
				// column 7, which triggers its SING highlight.
				if((detect.type==13||detect.type==14)&&Row==detect.End.RowRegion&&Col==7)
            			{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            				{
			 			myData[] s=(myData[])myList[a]; 
					 	for(int j=0;j<8;j++)
					    		s[j].color=SING;
					}
				}

		   		// Only column 6 counts here, the first of cells 4..6 reached when moving left from
		   		// column 7.
		   		if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col==6)//区域保持和右边相连
            			{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            				{
			 			myData[] xx=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				xx[j].color=SING;
					}
					this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

		   		// negative stays true except for a type 13 or 14 region ending at row 1; then it
		   		// is false while the cursor is on row 0 or 1, and that region's rows are painted
		   		// SING. Other region types never change it.
		   		bool negative=true;
		   		if((detect.type==13||detect.type==14)&&detect.End.RowRegion==1)
		   			negative=Row!=1&&Row!=0;
		   		
       				if(!negative)
        				{	
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
        					{
			 				myData[] s=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				s[j].color=SING;
					}
				}

				// A whole-row region with the cursor on its last row at column 6 is restored to
				// MAINCOLOR, and the cursor jumps to column 7 of the row just above the region;
				// the inner Start.RowRegion>0 check keeps that jump inside the grid.
				if((detect.type==13||detect.type==14)&&(Col==6&&Row==detect.End.RowRegion)&&detect.Start.RowRegion!=0)
				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            				{
			 			myData[] s=(myData[])myList[a]; 
				 		for(int j=0;j<8;j++)
				    			s[j].color=MAINCOLOR;
					}
					if(detect.Start.RowRegion>0)
					{
						Row=detect.Start.RowRegion-1;
						Col=7;
					}
					// The cell jumped to takes ACTIVECOLOR, while the repaint rectangle spans the
					// region's own rows across 8 columns.
					myData[] ss=(myData[])myList[Row];
					ss[Col].color=ACTIVECOLOR;
					this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
					detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
					NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
				}

				// For types 20, 21, 22 and 34 reached at column 7, cells 4..6 take SING and column
				// 7 of the cursor row goes back to MAINCOLOR, undoing the ACTIVECOLOR set after
				// the step.
				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)&&Col==7) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] s=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		s[j].color=SING;
					}
					myData[] s1=(myData[])myList[Row];
					s1[7].color=MAINCOLOR;
					this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));
				}
			}
		}
		// This textBox1 offset is -30, matching Up and PageUp.
		textBox1.Location = new Point(0,Row*NEXTVERTICAL+this.AutoScrollPosition.Y-30);
		
		block=false;
		block1=false;
		PopDeleteRow.Enabled=false;
		DeleteRow.Enabled=false;
	}
 	
	// Down changes only Row and keeps Col; a selection restarts the cursor at endRow, column 0.
	if(kea.KeyData==Keys.Down&&Row<RowCount&&enter)//方向键"↓"
	{
		if(block&&block1)
		{
			for(int i=begRow;i<=endRow;i++)
	            	{
			 	myData[] k=(myData[])myList[i]; 
			 	for(int j=0;j<8;j++)
			    			k[j].color=MAINCOLOR;
			}
			this.Invalidate(new Rectangle(BEGHORIZONTAL+this.AutoScrollPosition.X,begRow*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,8*NEXTHORIZONTAL,(endRow+1)*NEXTVERTICAL));
			block=false;
			block1=false;
			PopDeleteRow.Enabled=false;
			DeleteRow.Enabled=false;
			Row=endRow;
			Col=0;
		}
		myData[] kk=(myData[])myList[Row];
		kk[Col].color=MAINCOLOR;    
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=MAINCOLOR;
						}
						// A region containing the cursor sets Row to its last row, so the step
						// below lands just past it. Trace: row 2, column 5 in a region spanning
						// rows 2..3 becomes row 3, then row 4.
						Row=detect.End.RowRegion;
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

			    	if((detect.type==13||detect.type==14)&&Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] s=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				s[j].color=MAINCOLOR;
						}
       						this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
						Row=detect.End.RowRegion;
					}

				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3)&&Col<8) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] s=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		s[j].color=MAINCOLOR;
					}
					this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
					detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
					NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
					Row=detect.End.RowRegion;
				}
			}
		}

		// On the last row Row is left unchanged, so the same cell is simply repainted as the
		// cursor.
		if(Row<RowCount-1)//单元格下移动
			Row=Row+1;

		myData[] ss=(myData[])myList[Row];
		
		ss[Col].color=ACTIVECOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=SING;
						}
						// Landing inside a region also sets Row to its End row, so the cursor
						// rests on the region's bottom row and the next Down leaves it.
						Row=detect.End.RowRegion;
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

			    	// Whole-row regions are painted SING across all 8 columns; this block requests
			    	// no repaint.
			    	if((detect.type==13||detect.type==14)&&Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				x[j].color=SING;
						}
						Row=detect.End.RowRegion;
					}

				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3)&&Col<8) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] x=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		x[j].color=SING;
					}
					Row=detect.End.RowRegion;
					// Column 7 of the region's first row is set back to MAINCOLOR.
					myData[] s1=(myData[])myList[detect.Start.RowRegion];
					s1[7].color=MAINCOLOR;
				}
			}
		}
		textBox1.Location = new Point(0,Row*NEXTVERTICAL+70+this.AutoScrollPosition.Y);
		block=false;
		block1=false;
		PopDeleteRow.Enabled=false;
		DeleteRow.Enabled=false;
	}	
	// Up mirrors Down: a selection restarts the cursor at begRow, column 0, regions containing the
	// cursor first pull Row to their Start row, and then Row drops by one unless it is already 0.
	if(kea.KeyData==Keys.Up&&Row<RowCount&&enter)//方向键"↑"
	{
		if(block&&block1)
		{
			for(int i=begRow;i<=endRow;i++)
	            	{
			 	myData[] k=(myData[])myList[i]; 
			 	for(int j=0;j<8;j++)
			    			k[j].color=MAINCOLOR;
			}
			this.Invalidate(new Rectangle(BEGHORIZONTAL+this.AutoScrollPosition.X,begRow*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,8*NEXTHORIZONTAL,(endRow+1)*NEXTVERTICAL));
			block=false;
			block1=false;
			PopDeleteRow.Enabled=false;
			DeleteRow.Enabled=false;
			Row=begRow;
			Col=0;
		}
		myData[] kk=(myData[])myList[Row];
		kk[Col].color=MAINCOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=MAINCOLOR;
						}
						// Pulling Row to the region's first row makes the step below land on the
						// row just above it.
						Row=detect.Start.RowRegion;
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

			    	if((detect.type==13||detect.type==14)&&Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] s=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				s[j].color=MAINCOLOR;
						}
						this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
						Row=detect.Start.RowRegion;
					}

				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3)&&Col<8) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] x=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		x[j].color=MAINCOLOR;
					}
					this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
					detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
					NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
					Row=detect.Start.RowRegion;
				}
			}
		}

		// Row 0 stays, so the top cell is repainted in place.
		if(Row>0)
			Row=Row-1;
		myData[] ss=(myData[])myList[Row];
		
		ss[Col].color=ACTIVECOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=SING;
						}
						// Moving up into a region sets Row to its End row, so the cursor rests on
						// the bottom row. Trace: region rows 5..6, cursor at row 7 steps to 6 and
						// stays there; the next Up snaps to 5 and steps to 4.
						Row=detect.End.RowRegion;
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

			    	if((detect.type==13||detect.type==14)&&Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				x[j].color=SING;
						}
						Row=detect.End.RowRegion;
					}

				if((detect.type==20||detect.type==21||detect.type==22||detect.type==34)&&(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3)&&Col<8) //OR,AND,OUT,NOP元件
				{
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] x=(myData[])myList[a]; 
					 	for(int j=4;j<7;j++)
					    		x[j].color=SING;
					}
					Row=detect.End.RowRegion;
					// Column 7 of every row in the region goes back to MAINCOLOR.
					for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
					{
				 		myData[] s1=(myData[])myList[a]; 
					 	s1[7].color=MAINCOLOR;
					}
				}
			}
		}
		textBox1.Location = new Point(0,Row*NEXTVERTICAL-30+this.AutoScrollPosition.Y);
		block=false;
		block1=false;
		PopDeleteRow.Enabled=false;
		DeleteRow.Enabled=false;
	}
	// PageDown jumps 11 rows down, clamped to the last row, always to column 0; a selection
	// restarts the cursor at endRow.
	if(kea.KeyData==Keys.Next&&Row<RowCount&&enter)//翻页键"PageDown"
	{
		if(block&&block1)
		{
			for(int i=begRow;i<=endRow;i++)
	            	{
			 	myData[] k=(myData[])myList[i]; 
			 	for(int j=0;j<8;j++)
			    			k[j].color=MAINCOLOR;
			}
			this.Invalidate(new Rectangle(BEGHORIZONTAL+this.AutoScrollPosition.X,begRow*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,8*NEXTHORIZONTAL,(endRow+1)*NEXTVERTICAL));
			block=false;
			block1=false;
			PopDeleteRow.Enabled=false;
			DeleteRow.Enabled=false;
			Row=endRow;
			Col=0;
		}
		myData[] kk=(myData[])myList[Row];
		kk[Col].color=MAINCOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.
			
				// Regions holding the old cursor are unpainted, but unlike the arrow keys the
				// cursor is not snapped to their edges.
				if((Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=MAINCOLOR;
				    		}

   						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}
		   		
		   		if((detect.type==13||detect.type==14)&&Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] s=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				s[j].color=MAINCOLOR;
						}
       						this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
						
				}
			}
		}

		// Example: with RowCount 40, Row 5 goes to 16 because 5 < 29, while Row 35 goes to 39, the
		// last row.
		if(Row<RowCount-11)
			Row=Row+11;
		else
			Row=RowCount-1;
		Col=0;

		// On the last row, column 0 simply takes ACTIVECOLOR.
		if(Row==RowCount-1)
		{
			myData[] s=(myData[])myList[Row];
			s[Col].color=ACTIVECOLOR;
		}
    		else
    		{	myData[] s=(myData[])myList[Row];
			// In this branch Row is at least 11 and below RowCount-1, so Row-1 and Row+1 both
			// index existing rows.
			myData[] ss=(myData[])myList[Row-1];
			// When column 0 of the landing row has a type above 12, that row and the next are
			// painted SING and Row advances by one.
			if(s[0].type>12)
			{	
			    	for(int i=Row;i<=Row+1;i++)
			    	{	
			     		myData[] k=(myData[])myList[i]; 
				     	for(int j=0;j<8;j++)
				    		k[j].color=SING;
				}
			    	Row++;
			}

			// ss still refers to the row above the original landing row; if its column 0 type is
			// above 12, rows Row-1..Row are painted, using Row after any increment.
			if(ss[0].type>12)
			{	
			    for(int i=Row-1;i<=Row;i++)
			    {	
			     	myData[] k=(myData[])myList[i]; 
				     	for(int j=0;j<8;j++)
				    		k[j].color=SING;
				}
			}
			// The landing cell takes ACTIVECOLOR only when both column 0 types are below 12; a
			// type of exactly 12 in either row matches none of the three tests, so nothing is
			// highlighted.
			if(s[0].type<12&&ss[0].type<12)
			s[0].color=ACTIVECOLOR;
		}	
		
		// Only the cell at the final Row, column 0, is invalidated.
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		textBox1.Location = new Point(0,Row*NEXTVERTICAL+70+this.AutoScrollPosition.Y);	
		
		block=false;
		block1=false;
		PopDeleteRow.Enabled=false;
		DeleteRow.Enabled=false;		
	}

	// PageUp jumps 11 rows up, clamped at row 0, to column 0; a selection restarts the cursor at
	// begRow.
	if(kea.KeyData==Keys.Prior&&Row<RowCount&&enter)//翻页键"PageUp"
	{
		if(block&&block1)
		{
			for(int i=begRow;i<=endRow;i++)
	            	{
			 	myData[] k=(myData[])myList[i]; 
			 	for(int j=0;j<8;j++)
			    			k[j].color=MAINCOLOR;
			}
			this.Invalidate(new Rectangle(BEGHORIZONTAL+this.AutoScrollPosition.X,begRow*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,8*NEXTHORIZONTAL,(endRow+1)*NEXTVERTICAL));
			block=false;
			block1=false;
			PopDeleteRow.Enabled=false;
			DeleteRow.Enabled=false;
			Row=begRow;
			Col=0;
		}
		myData[] kk=(myData[])myList[Row];
		kk[Col].color=MAINCOLOR;
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		if(funList.Count>0)
		{
			for(int i=0;i<funList.Count;i++)
			{
				DetectRegion detect=(DetectRegion)funList[i];
				int hightlight=detect.End.RowRegion-detect.Start.RowRegion+1;//高亮区域的行数.

				if(Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion&&Col>3&&Col<7)//区域保持和右边相连
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] x=(myData[])myList[a]; 
				 			for(int j=4;j<7;j++)
				    				x[j].color=MAINCOLOR;
						}
						this.Invalidate(new Rectangle((detect.Start.ColRegion+1)*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*3,NEXTVERTICAL*hightlight));
		   		}

			    	if((detect.type==13||detect.type==14)&&Row>=detect.Start.RowRegion&&Row<=detect.End.RowRegion)
            				{	for(int a=detect.Start.RowRegion;a<=detect.End.RowRegion;a++)
            					{
			 				myData[] s=(myData[])myList[a]; 
				 			for(int j=0;j<8;j++)
				    				s[j].color=MAINCOLOR;
						}
						this.Invalidate(new Rectangle(detect.Start.ColRegion*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,
						detect.Start.RowRegion*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,
						NEXTHORIZONTAL*8,NEXTVERTICAL*hightlight));
					}
			}
		}

		// Example: Row 20 becomes 9, while Row 11 is not above 11 and becomes 0.
		if(Row>11)
			Row=Row-11;
		else
			Row=0;
		Col=0;
		
		if(Row==0)
		{
			myData[] ss=(myData[])myList[Row];
			// At row 0 a column 0 type below 12 makes that cell the cursor; any other type,
			// including exactly 12, paints rows 0 and 1 SING and moves the cursor to row 1, column
			// 7.
			if(ss[0].type<12)
			{	myData[] s=(myData[])myList[Row];
				s[Col].color=ACTIVECOLOR;
			}
			else
			{	
			    	for(int i=Row;i<=Row+1;i++)
			    	{	
			     		myData[] k=(myData[])myList[i]; 
				     	for(int j=0;j<8;j++)
				    		k[j].color=SING;
				}
			    	Row++;
			    	Col=7;
			}
		}
		else
		{	myData[] s=(myData[])myList[Row];
			// Row here is at least 1 and at most RowCount-12, so Row-1 and Row+1 both index
			// existing rows.
			myData[] ss=(myData[])myList[Row-1];
			// Same test as PageDown, except the cursor also moves to column 7 of the advanced row.
			if(s[0].type>12)
			{	
			    	for(int i=Row;i<=Row+1;i++)
			    	{	
			     		myData[] k=(myData[])myList[i]; 
				     	for(int j=0;j<8;j++)
				    		k[j].color=SING;
				}
			    	Row++;
			    	Col=7;
			}

			// A row above with column 0 type over 12 paints Row-1..Row and puts the cursor at
			// column 7.
			if(ss[0].type>12)
			{	
			    for(int i=Row-1;i<=Row;i++)
			    {	
			     	myData[] k=(myData[])myList[i]; 
				     	for(int j=0;j<8;j++)
				    		k[j].color=SING;
				}
				Col=7;
			}
			// As in PageDown, a column 0 type of exactly 12 leaves no cell highlighted.
			if(s[0].type<12&&ss[0].type<12)
				s[0].color=ACTIVECOLOR;
		}	

		// The repaint uses the final Col, which is 7 after either block jump.
		this.Invalidate(new Rectangle(Col*NEXTHORIZONTAL+BEGHORIZONTAL+this.AutoScrollPosition.X,Row*NEXTVERTICAL+BEGVERTICAL+this.AutoScrollPosition.Y,NEXTHORIZONTAL,NEXTVERTICAL));

		// PageUp places textBox1 with the -30 offset used by Left and Up.
		textBox1.Location = new Point(0,Row*NEXTVERTICAL-30+this.AutoScrollPosition.Y);	

		block=false;
		block1=false;
		PopDeleteRow.Enabled=false;
		DeleteRow.Enabled=false;	
	}
}
//*******************************************************************************************************
}}
