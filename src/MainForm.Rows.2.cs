/*
 * Rows of eight myData cells are built and appended to myList by InitializeFirstRow and NewAddRow,
 * each paired with a blank copyData row in copyList so both lists stay the same length, and
 * NewAddRow also grows the scroll area by one 40-pixel row. Retractcopy saves the grid, the
 * regions in funList and eight scalar layout fields into one of five numbered snapshot slots
 * chosen by the counter retractNum, shifting older slots down once all five are full, and then
 * enables the retract controls. FunRegion writes a color value into the cells covered by a
 * function block's region and invalidates the matching screen area, using cells of 60 by 40 pixels
 * offset by 100 and 30 and shifted by the scroll position. All methods share myList and the form's
 * scroll state, and every loop assumes each row array holds exactly eight cells.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace plcprogram
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Timer tick handler; the only step it takes is the minimized-window check below, so a
		/// tick changes no state.
		/// </summary>
		private void TimerOnTick(object obj, EventArgs ea) 
		{
           
			// While the form is minimized the handler leaves at once.
			if (WindowState == FormWindowState.Minimized) 
			{
				return;
			}
		}

		/// <summary>
		/// Creates row 0 of the grid and its copy row; it appends rather than replaces, so it
		/// expects myList and copyList to be empty when called.
		/// </summary>
		public void InitializeFirstRow()
		{
			// myData must be a value type, since fields of a freshly allocated array element are
			// assigned without constructing each element; the eight cells are columns 0 to 7.
			myData[] myItemOne=new myData[8];
			for (int i=0;i<8;i++)
			{
				myItemOne[i].Row=0;
				myItemOne[i].Col=i;
				myItemOne[i].color=0;
				myItemOne[i].type=0;
				myItemOne[i].node=0;
				myItemOne[i].addr="";
			}
			// Only the first cell of the first row starts with color 1; every other cell starts at
			// 0.
			myItemOne[0].color=1;
			myList.Add(myItemOne);
			// RowCount is raised here to count row 0; NewAddRow reads RowCount but does not change
			// it.
			RowCount++;
			// A blank copyData row is appended for each grid row, keeping index i of copyList
			// aligned with index i of myList.
			copyData[] copyItemOne=new copyData[8];
			for (int j=0;j<8;j++)
			{    copyItemOne[j].addr="";
				copyItemOne[j].node=0;
				copyItemOne[j].type=0;
			}
			copyList.Add(copyItemOne);
		}
		/// <summary>
		/// 每按一次撤销键，把该时刻的数据复制到对应的撤销容器
		/// </summary>
		public void Retractcopy()
		{
		   // Counts calls; the value picks which of the five snapshot slots receives the current
		   // state, and because nothing here resets it, every call after the fifth takes the
		   // shifting branch below.
		   retractNum++;
			// Values 1 to 5 fill slots 1 to 5 in turn; any larger value matches no case and falls
			// through to the shift after the switch.
			switch(retractNum)
			{
				// First call: slot 1 is emptied first so it holds only the current grid, not rows
				// left from an earlier fill.
				case 1:
                    retractList1.Clear();
                    retractfunList1.Clear();
				    // Each row is deep-copied into a new myData1 array, so later edits to myList
				    // cells do not reach the snapshot; the cast throws if a myList entry is not a
				    // myData array.
				    for(int i=0;i<myList.Count;i++)
                    {
                        // Exactly eight cells are copied per row, matching the width used by
                        // InitializeFirstRow and NewAddRow.
                        myData1[] itemOne1=new myData1[8];
                        myData[] itemOne=(myData[])myList[i];
                        for(int n=0;n<8;n++)
                        {
                            itemOne1[n].addr=itemOne[n].addr;
                            itemOne1[n].Col=itemOne[n].Col;
                            itemOne1[n].color=itemOne[n].color;
                            itemOne1[n].node=itemOne[n].node;
                            itemOne1[n].Row=itemOne[n].Row;
                            itemOne1[n].type=itemOne[n].type;
                        }
                        retractList1.Add(itemOne1);
                    }
                    // Each function-block region is copied corner by corner, start and end row and
                    // column plus its type, into a new DetectRegion1 for the slot's region list.
                    for(int j=0;j<funList.Count;j++)
                    {
                        DetectRegion1 d;
                        d=new DetectRegion1();
                        DetectRegion temp=(DetectRegion)funList[j];
                        d.End.ColRegion=temp.End.ColRegion;
                        d.End.RowRegion=temp.End.RowRegion;
                        d.Start.ColRegion=temp.Start.ColRegion;
                        d.Start.RowRegion=temp.Start.RowRegion;
                        d.type=temp.type;
                        retractfunList1.Add(d);
                    }
                    // The cursor position, row count, block markers, row range and scroll height
                    // are saved with the grid so that a restore can bring back the layout as well
                    // as the cells.
                    retractRow1=Row;
                    retractCol1=Col;
                    retractRowCount1=RowCount;
                    retractblock_1=block;
                    retractblock1_1=block1;
                    retractendRow1=endRow;
                    retractbegRow1=begRow;
                    retractInitialSize1=InitialSize;
					break;
				// Second call: same capture as slot 1, written to the slot 2 lists and fields.
				case 2:
                    retractList2.Clear();
                    retractfunList2.Clear();
                    for(int i=0;i<myList.Count;i++)
                    {
                        myData1[] itemOne1=new myData1[8];
                        myData[] itemOne=(myData[])myList[i];
                        for(int n=0;n<8;n++)
                        {
                            itemOne1[n].addr=itemOne[n].addr;
                            itemOne1[n].Col=itemOne[n].Col;
                            itemOne1[n].color=itemOne[n].color;
                            itemOne1[n].node=itemOne[n].node;
                            itemOne1[n].Row=itemOne[n].Row;
                            itemOne1[n].type=itemOne[n].type;
                        }
                        retractList2.Add(itemOne1);
                    }
                    for(int j=0;j<funList.Count;j++)
                    {
                        DetectRegion1 d;
                        d=new DetectRegion1();
                        DetectRegion temp=(DetectRegion)funList[j];
                        d.End.ColRegion=temp.End.ColRegion;
                        d.End.RowRegion=temp.End.RowRegion;
                        d.Start.ColRegion=temp.Start.ColRegion;
                        d.Start.RowRegion=temp.Start.RowRegion;
                        d.type=temp.type;
                        retractfunList2.Add(d);
                    }
                    retractRow2=Row;
                    retractCol2=Col;
                    retractRowCount2=RowCount;
                    retractblock_2=block;
                    retractblock1_2=block1;
                    retractendRow2=endRow;
                    retractbegRow2=begRow;
                    retractInitialSize2=InitialSize;
					break;
				// Third call: same capture, written to slot 3.
				case 3:
                    retractList3.Clear();
                    retractfunList3.Clear();
                    for(int i=0;i<myList.Count;i++)
                    {
                        myData1[] itemOne1=new myData1[8];
                        myData[] itemOne=(myData[])myList[i];
                        for(int n=0;n<8;n++)
                        {
                            itemOne1[n].addr=itemOne[n].addr;
                            itemOne1[n].Col=itemOne[n].Col;
                            itemOne1[n].color=itemOne[n].color;
                            itemOne1[n].node=itemOne[n].node;
                            itemOne1[n].Row=itemOne[n].Row;
                            itemOne1[n].type=itemOne[n].type;
                        }
                        retractList3.Add(itemOne1);
                    }
                    for(int j=0;j<funList.Count;j++)
                    {
                        DetectRegion1 d;
                        d=new DetectRegion1();
                        DetectRegion temp=(DetectRegion)funList[j];
                        d.End.ColRegion=temp.End.ColRegion;
                        d.End.RowRegion=temp.End.RowRegion;
                        d.Start.ColRegion=temp.Start.ColRegion;
                        d.Start.RowRegion=temp.Start.RowRegion;
                        d.type=temp.type;
                        retractfunList3.Add(d);
                    }
                    retractRow3=Row;
                    retractCol3=Col;
                    retractRowCount3=RowCount;
                    retractblock_3=block;
                    retractblock1_3=block1;
                    retractendRow3=endRow;
                    retractbegRow3=begRow;
                    retractInitialSize3=InitialSize;
					break;
				// Fourth call: same capture, written to slot 4.
				case 4:
                    retractList4.Clear();
                    retractfunList4.Clear();
                    for(int i=0;i<myList.Count;i++)
                    {
                        myData1[] itemOne1=new myData1[8];
                        myData[] itemOne=(myData[])myList[i];
                        for(int n=0;n<8;n++)
                        {
                            itemOne1[n].addr=itemOne[n].addr;
                            itemOne1[n].Col=itemOne[n].Col;
                            itemOne1[n].color=itemOne[n].color;
                            itemOne1[n].node=itemOne[n].node;
                            itemOne1[n].Row=itemOne[n].Row;
                            itemOne1[n].type=itemOne[n].type;
                        }
                        retractList4.Add(itemOne1);
                    }
                    for(int j=0;j<funList.Count;j++)
                    {
                        DetectRegion1 d;
                        d=new DetectRegion1();
                        DetectRegion temp=(DetectRegion)funList[j];
                        d.End.ColRegion=temp.End.ColRegion;
                        d.End.RowRegion=temp.End.RowRegion;
                        d.Start.ColRegion=temp.Start.ColRegion;
                        d.Start.RowRegion=temp.Start.RowRegion;
                        d.type=temp.type;
                        retractfunList4.Add(d);
                    }
                    retractRow4=Row;
                    retractCol4=Col;
                    retractRowCount4=RowCount;
                    retractblock_4=block;
                    retractblock1_4=block1;
                    retractendRow4=endRow;
                    retractbegRow4=begRow;
                    retractInitialSize4=InitialSize;
					break;
				// Fifth call: same capture, written to slot 5; after this all five slots are full.
				case 5:
                    retractList5.Clear();
                    retractfunList5.Clear();
                    for(int i=0;i<myList.Count;i++)
                    {
                        myData1[] itemOne1=new myData1[8];
                        myData[] itemOne=(myData[])myList[i];
                        for(int n=0;n<8;n++)
                        {
                            itemOne1[n].addr=itemOne[n].addr;
                            itemOne1[n].Col=itemOne[n].Col;
                            itemOne1[n].color=itemOne[n].color;
                            itemOne1[n].node=itemOne[n].node;
                            itemOne1[n].Row=itemOne[n].Row;
                            itemOne1[n].type=itemOne[n].type;
                        }
                        retractList5.Add(itemOne1);
                    }
                    for(int j=0;j<funList.Count;j++)
                    {
                        DetectRegion1 d;
                        d=new DetectRegion1();
                        DetectRegion temp=(DetectRegion)funList[j];
                        d.End.ColRegion=temp.End.ColRegion;
                        d.End.RowRegion=temp.End.RowRegion;
                        d.Start.ColRegion=temp.Start.ColRegion;
                        d.Start.RowRegion=temp.Start.RowRegion;
                        d.type=temp.type;
                        retractfunList5.Add(d);
                    }
                    retractRow5=Row;
                    retractCol5=Col;
                    retractRowCount5=RowCount;
                    retractblock_5=block;
                    retractblock1_5=block1;
                    retractendRow5=endRow;
                    retractbegRow5=begRow;
                    retractInitialSize5=InitialSize;
					break;
				 
			}
            // Once all five slots are full, the oldest snapshot is dropped by moving slots 2
            // through 5 down one place and writing the current state into slot 5. For example, on
            // the seventh call slot 1 ends up holding the third call's state and slot 5 the
            // seventh's.
            if(retractNum>5)
            {
                // Slots are refilled in ascending order so each slot is read before it is
                // overwritten; slot 1 is cleared and rebuilt from slot 2 while slot 2 still holds
                // its old contents.
                retractList1.Clear();
                retractfunList1.Clear();
                // The rows are copied into new arrays instead of moving the list references, so
                // each slot keeps its own arrays after the source slot is cleared.
                for(int i=0;i<retractList2.Count;i++)
                {
                    myData1[] itemOne1=new myData1[8];
                    myData1[] itemOne=(myData1[])retractList2[i];
                    for(int n=0;n<8;n++)
                    {
                        itemOne1[n].addr=itemOne[n].addr;
                        itemOne1[n].Col=itemOne[n].Col;
                        itemOne1[n].color=itemOne[n].color;
                        itemOne1[n].node=itemOne[n].node;
                        itemOne1[n].Row=itemOne[n].Row;
                        itemOne1[n].type=itemOne[n].type;
                    }
                    retractList1.Add(itemOne1);
                }
                // Slot 2's saved regions are already DetectRegion1 values, so the cast here
                // differs from the one used when reading funList.
                for(int j=0;j<retractfunList2.Count;j++)
                {
                    DetectRegion1 d;
                    d=new DetectRegion1();
                    DetectRegion1 temp=(DetectRegion1)retractfunList2[j];
                    d.End.ColRegion=temp.End.ColRegion;
                    d.End.RowRegion=temp.End.RowRegion;
                    d.Start.ColRegion=temp.Start.ColRegion;
                    d.Start.RowRegion=temp.Start.RowRegion;
                    d.type=temp.type;
                    retractfunList1.Add(d);
                }
                // The scalar fields move with their grid so each slot stays self-consistent.
                retractRow1=retractRow2;
                retractCol1=retractCol2;
                retractRowCount1=retractRowCount2;
                retractblock_1=retractblock_2;
                retractblock1_1=retractblock1_2;
                retractendRow1=retractendRow2;
                retractbegRow1=retractbegRow2;
                retractInitialSize1=retractInitialSize2;

                // Slot 2 now takes slot 3, which is only cleared afterwards.
                retractList2.Clear();
                retractfunList2.Clear();
                for(int i=0;i<retractList3.Count;i++)
                {
                    myData1[] itemOne1=new myData1[8];
                    myData1[] itemOne=(myData1[])retractList3[i];
                    for(int n=0;n<8;n++)
                    {
                        itemOne1[n].addr=itemOne[n].addr;
                        itemOne1[n].Col=itemOne[n].Col;
                        itemOne1[n].color=itemOne[n].color;
                        itemOne1[n].node=itemOne[n].node;
                        itemOne1[n].Row=itemOne[n].Row;
                        itemOne1[n].type=itemOne[n].type;
                    }
                    retractList2.Add(itemOne1);
                }
                for(int j=0;j<retractfunList3.Count;j++)
                {
                    DetectRegion1 d;
                    d=new DetectRegion1();
                    DetectRegion1 temp=(DetectRegion1)retractfunList3[j];
                    d.End.ColRegion=temp.End.ColRegion;
                    d.End.RowRegion=temp.End.RowRegion;
                    d.Start.ColRegion=temp.Start.ColRegion;
                    d.Start.RowRegion=temp.Start.RowRegion;
                    d.type=temp.type;
                    retractfunList2.Add(d);
                }
                retractRow2=retractRow3;
                retractCol2=retractCol3;
                retractRowCount2=retractRowCount3;
                retractblock_2=retractblock_3;
                retractblock1_2=retractblock1_3;
                retractendRow2=retractendRow3;
                retractbegRow2=retractbegRow3;
                retractInitialSize2=retractInitialSize3;

                // Slot 3 takes slot 4.
                retractList3.Clear();
                retractfunList3.Clear();
                for(int i=0;i<retractList4.Count;i++)
                {
                    myData1[] itemOne1=new myData1[8];
                    myData1[] itemOne=(myData1[])retractList4[i];
                    for(int n=0;n<8;n++)
                    {
                        itemOne1[n].addr=itemOne[n].addr;
                        itemOne1[n].Col=itemOne[n].Col;
                        itemOne1[n].color=itemOne[n].color;
                        itemOne1[n].node=itemOne[n].node;
                        itemOne1[n].Row=itemOne[n].Row;
                        itemOne1[n].type=itemOne[n].type;
                    }
                    retractList3.Add(itemOne1);
                }
                for(int j=0;j<retractfunList4.Count;j++)
                {
                    DetectRegion1 d;
                    d=new DetectRegion1();
                    DetectRegion1 temp=(DetectRegion1)retractfunList4[j];
                    d.End.ColRegion=temp.End.ColRegion;
                    d.End.RowRegion=temp.End.RowRegion;
                    d.Start.ColRegion=temp.Start.ColRegion;
                    d.Start.RowRegion=temp.Start.RowRegion;
                    d.type=temp.type;
                    retractfunList3.Add(d);
                }
                retractRow3=retractRow4;
                retractCol3=retractCol4;
                retractRowCount3=retractRowCount4;
                retractblock_3=retractblock_4;
                retractblock1_3=retractblock1_4;
                retractendRow3=retractendRow4;
                retractbegRow3=retractbegRow4;
                retractInitialSize3=retractInitialSize4;

                // Slot 4 takes slot 5, freeing slot 5 for the current state.
                retractList4.Clear();
                retractfunList4.Clear();
                for(int i=0;i<retractList5.Count;i++)
                {
                    myData1[] itemOne1=new myData1[8];
                    myData1[] itemOne=(myData1[])retractList5[i];
                    for(int n=0;n<8;n++)
                    {
                        itemOne1[n].addr=itemOne[n].addr;
                        itemOne1[n].Col=itemOne[n].Col;
                        itemOne1[n].color=itemOne[n].color;
                        itemOne1[n].node=itemOne[n].node;
                        itemOne1[n].Row=itemOne[n].Row;
                        itemOne1[n].type=itemOne[n].type;
                    }
                    retractList4.Add(itemOne1);
                }
                for(int j=0;j<retractfunList5.Count;j++)
                {
                    DetectRegion1 d;
                    d=new DetectRegion1();
                    DetectRegion1 temp=(DetectRegion1)retractfunList5[j];
                    d.End.ColRegion=temp.End.ColRegion;
                    d.End.RowRegion=temp.End.RowRegion;
                    d.Start.ColRegion=temp.Start.ColRegion;
                    d.Start.RowRegion=temp.Start.RowRegion;
                    d.type=temp.type;
                    retractfunList4.Add(d);
                }
                retractRow4=retractRow5;
                retractCol4=retractCol5;
                retractRowCount4=retractRowCount5;
                retractblock_4=retractblock_5;
                retractblock1_4=retractblock1_5;
                retractendRow4=retractendRow5;
                retractbegRow4=retractbegRow5;
                retractInitialSize4=retractInitialSize5;

                // Slot 5 is rebuilt from the live grid and funList, the same capture the switch
                // cases use.
                retractList5.Clear();
                retractfunList5.Clear();
                for(int i=0;i<myList.Count;i++)
                {
                    myData1[] itemOne1=new myData1[8];
                    myData[] itemOne=(myData[])myList[i];
                    for(int n=0;n<8;n++)
                    {
                        itemOne1[n].addr=itemOne[n].addr;
                        itemOne1[n].Col=itemOne[n].Col;
                        itemOne1[n].color=itemOne[n].color;
                        itemOne1[n].node=itemOne[n].node;
                        itemOne1[n].Row=itemOne[n].Row;
                        itemOne1[n].type=itemOne[n].type;
                    }
                    retractList5.Add(itemOne1);
                }
                for(int j=0;j<funList.Count;j++)
                {
                    DetectRegion1 d;
                    d=new DetectRegion1();
                    DetectRegion temp=(DetectRegion)funList[j];
                    d.End.ColRegion=temp.End.ColRegion;
                    d.End.RowRegion=temp.End.RowRegion;
                    d.Start.ColRegion=temp.Start.ColRegion;
                    d.Start.RowRegion=temp.Start.RowRegion;
                    d.type=temp.type;
                    retractfunList5.Add(d);
                }
                // The current layout fields become the newest saved layout.
                retractRow5=Row;
                retractCol5=Col;
                retractRowCount5=RowCount;
                retractblock_5=block;
                retractblock1_5=block1;
                retractendRow5=endRow;
                retractbegRow5=begRow;
                retractInitialSize5=InitialSize;
            }
            // With at least one snapshot stored, the retract button and the undo popup item are
            // enabled.
            retract.Enabled=true;
            popundo.Enabled=true;
            text.Text="3";
            // Flag raised after every capture so that other code can tell a snapshot has been
            // taken.
            retractaction=true;
		}
		/// <summary>
		/// Insert一个电操作符时，程序自动判断安排区域，新添加一行
		/// </summary>
		public void NewAddRow()
		{
			// Appends one blank eight-cell row to the bottom of the grid and enlarges the
			// scrollable area to fit it.
			myData[] myItemOne=new myData[8];
			for(int i=0;i<8;i++)
			{
				// Each cell's Row takes the current RowCount value, and Col is its index 0 to 7.
				myItemOne[i].Row=RowCount;
				myItemOne[i].Col=i;
				myItemOne[i].color=0;
				myItemOne[i].type=0;
				myItemOne[i].node=0;
				myItemOne[i].addr="";
			}
			// The new row goes to the end of myList, so its index is myList.Count - 1 after this
			// call.
			myList.Add(myItemOne);
			// Each row is 40 pixels high, matching the row*40 term used in every screen coordinate
			// in this class.
			InitialSize=InitialSize+40;
			// Setting AutoScrollMinSize to 800 by InitialSize makes the form show scroll bars once
			// the rows no longer fit.
			this.AutoScrollMinSize=new Size(800,InitialSize);
			// AutoScrollPosition.Y is zero or negative while scrolled, so adding it turns the
			// row's document position into a client position; for example, Row 3 with the view
			// scrolled down 100 pixels gives 3*40+70-100 = 90.
			textBox1.Location=new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// A blank copy row keeps copyList the same length as myList.
			copyData[] copyItemOne=new copyData[8];
			for(int j=0;j<8;j++)
			{    copyItemOne[j].addr="";
				copyItemOne[j].node=0;
				copyItemOne[j].type=0;
			}
			copyList.Add(copyItemOne);
		}
		/// <summary>
		/// 当功能块输入时增加功能块的Region，以便进行运算
		/// </summary>
		public void FunRegion(myData[] d,int type,int tempRow,int tempCol,int StartRow,int StartCol,int EndRow,int EndCol,int ColorValue)
		{
			// Colors the grid cells occupied by a function block of the given type and repaints
			// only the affected area. Cell (row, col) is drawn at x = col*60+100 and y =
			// row*40+30, both shifted by the scroll position; the row and column ranges are
			// indexes into myList and into each eight-cell row.
			switch(type)
			{
					//	AND0F
				case 13:
					// Both bounds are inclusive, so StartRow = EndRow colors a single row; an
					// EndRow at or past myList.Count throws when the row is fetched.
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Repaint area is eight cells wide and two rows high from the region's
					// top-left cell, whatever the actual region size.
					Invalidate(new Rectangle(StartCol*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,60*8,40*2));
					break;
					// OR0F
				case 14:
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					Invalidate(new Rectangle(StartCol*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,60*8,40*2));
					break;
					// MPS
				case 15:
					// From here on, every type follows one pattern: a call with tempCol equal to 3
					// colors only that cell in the passed row d and repaints one 60 by 40 cell;
					// otherwise the region's columns after StartCol are colored.
					if(tempCol==3)//只是建立一个起点
					{
						// d is an array, so writing its element changes the caller's row in place;
						// if d is a myList entry the grid itself is updated.
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					// The fill starts at StartCol+1, leaving the starting column as it was.
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Repaint area starts one column right of StartCol and covers three columns;
					// its height is fixed per type, two rows here, rather than taken from EndRow.
					// For example, StartCol 3 and StartRow 2 give x = 4*60+100 = 340 and y =
					// 2*40+30 = 110 before scrolling.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*2));
					break;
					//WRD
				case 16:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Three rows of height are repainted for this type.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*3));
					break;
				
					//HS
				case 18:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Seven rows of height, the tallest repaint area of any type here.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*7));
					break;
					//EQ
				case 19:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Four rows of height for this type.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*4));
					break;
				case 20:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						// This loop uses k < EndCol, so EndCol itself is left uncolored; StartCol
						// 3 and EndCol 6 color columns 4 and 5 only.
						for(int k=StartCol+1;k<EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Five rows of height are repainted.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*5));
					break;
					//IN
				case 21:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						// Upper bound excludes EndCol, the same as case 20.
						for(int k=StartCol+1;k<EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Two rows of height are repainted.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*2));
					break;
					//NE
				case 22:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						// Upper bound excludes EndCol here as well.
						for(int k=StartCol+1;k<EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*2));
					break;
					//GT
				case 23:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						// Inclusive upper bound again: columns StartCol+1 through EndCol are
						// colored.
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*4));
					break;
					//GE
				case 24:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Three rows of height for this type.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*3));
					break;
					//STO
				case 26:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Four rows of height, the same as cases 19, 23, 27, 35 and 36.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*4));
					break;
					//A
				case 27:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*4));
					break;
					//NEW
				case 34:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						// Exclusive upper bound, as in cases 20, 21 and 22.
						for(int k=StartCol+1;k<EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// Three rows of height are repainted.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*3));
					break;
					//F&
				case 35:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*4));
					break;
					//F|
				case 36:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*4));
					break;

				// Every type without its own case, 17 and 25 among them, gets the inclusive column
				// fill and a five-row repaint area.
				default:
					if(tempCol==3)//只是建立一个起点
					{
						d[tempCol].color=ColorValue;
						Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y,1*60,40));
						break;

					}
					for(int j=StartRow;j<=EndRow;j++)
					{
						myData[] a=(myData[])myList[j];
						for(int k=StartCol+1;k<=EndCol;k++)
						{
							a[k].color=ColorValue;
						}
					}
					// The fixed five-row height means a taller region is only partly repainted by
					// this call.
					Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,3*60,40*5));
					break;
			}
		}
	}
}
