/*
 * Keeps the ladder grid as rows of eight cells: myList holds myData rows, copyList holds a
 * matching copyData row for each, and funList holds the regions that Retractcopy copies.
 * InitializeFirstRow and NewAddRow append a blank row to both lists, and NewAddRow also grows the
 * scrollable area by 40 pixels. Retractcopy copies the grid, funList and the cursor and layout
 * fields into up to five numbered undo slots, shifting the older slots down once more than five
 * have been taken. FunRegion writes a color value into a range of cells chosen by region type,
 * then invalidates the matching part of the form so it is repainted. Cells map to pixels as
 * column*60+100 and row*40+30, shifted by AutoScrollPosition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace plcprogram {
///<summary>
///Main form
///</summary>
public partial class MainForm : Form {

///<summary>
///timer控制
///</summary>
private void TimerOnTick(Object obj,EventArgs ea)
{
 
 // When the window is minimized the handler returns without doing any work.
 if(WindowState==FormWindowState.Minimized)
 {
  
  return;
 }
 
 
}
///<summary>
///First line setting
///</summary>
 public void InitializeFirstRow()
 {
  // Builds row 0 with all eight cells zeroed and given empty addresses; Col is set to the index so
  // each cell knows its own column.
  myData [] a= new myData [8];
  for(int i=0;i<8;i++)
  {
   a[i].Row=0;
   a[i].Col=i;
   a[i].color=0;
   a[i].type=0;
   a[i].node=0;
   a[i].addr="";
  }
  // The first cell of the first row alone gets color 1, while every other cell starts at 0.
  a[0].color=1;
  myList.Add(a);
  // RowCount counts rows added to myList, and here it goes up together with the first row.
  RowCount++;//增加行数
  // copyList gets a blank row at the same time, so after this call copyList and myList have the
  // same number of rows.
  copyData [] b= new copyData [8];
  for(int i=0;i<8;i++)
  {
   b[i].addr="";
   b[i].node=0;
   
   b[i].type=0;
  }
  copyList.Add(b);
 }
 ///<summary>
 ///撤销复制记录
 ///</summary>
 public void Retractcopy()
 {
  // retractNum counts snapshots taken so far. The first five calls fill slots 1 to 5 in order.
  // From the sixth call on no case matches, and the shift below runs instead.
  retractNum++;
  switch(retractNum)
  {
   case 1:
    // The slot's lists are cleared before refilling, so a slot holds exactly one snapshot and
    // never mixes rows from two calls.
    retractList1.Clear();
    retractfunList1.Clear();
    for(int i=0;i<myList.Count;i++)
    {
     // Each row is copied field by field into a new myData1 array. The snapshot therefore keeps no
     // array in common with myList, and later edits to the grid leave it unchanged.
     myData1 [] a=new myData1 [8];
     myData [] b=(myData [])myList[i];
     for(int j=0;j<8;j++)
     {
      a[j].addr=b[j].addr;
      a[j].Col=b[j].Col;
      a[j].color=b[j].color;
      a[j].node=b[j].node;
      
      a[j].Row=b[j].Row;
      a[j].type=b[j].type;
     
     }
     retractList1.Add(a);
    }
    for(int i=0;i<funList.Count;i++)
    {
     // Regions from funList are copied into new DetectRegion1 objects, one per entry, keeping
     // Start, End and type.
     DetectRegion1 a=new DetectRegion1 ();
     DetectRegion b=(DetectRegion)funList[i];
     a.End.ColRegion=b.End.ColRegion;
     a.End.RowRegion=b.End.RowRegion;
     a.Start.ColRegion=b.Start.ColRegion;
     a.Start.RowRegion=b.Start.RowRegion;
     a.type=b.type;
     retractfunList1.Add(a);
    }
    // Along with the cells, the cursor position, row count, block values, row range and scroll
    // height are saved, so restoring a slot can bring back the whole view state.
    retractRow1=Row;
    retractCol1=Col;
    retractRowCount1=RowCount;
    retractblock_1=block;
    retractblock1_1=block1;
    retractendRow1=endRow;
    retractbegRow1=begRow;
    retractInitialSize1=InitialSize;
    break;
   case 2:
    // Slot 2 is filled the same way as slot 1, from the state at the second call.
    retractList2.Clear();
    retractfunList2.Clear();
    for(int i=0;i<myList.Count;i++)
    {
     myData1 [] a=new myData1 [8];
     myData [] b=(myData [])myList[i];
     for(int j=0;j<8;j++)
     {
      a[j].addr=b[j].addr;
      a[j].Col=b[j].Col;
      a[j].color=b[j].color;
      a[j].node=b[j].node;
      
      a[j].Row=b[j].Row;
      a[j].type=b[j].type;
     
     } 
    
     retractList2.Add(a);
    }
    for(int i=0;i<funList.Count;i++)
    {
     DetectRegion1 a=new DetectRegion1 ();
     DetectRegion b=(DetectRegion)funList[i];
     a.End.ColRegion=b.End.ColRegion;
     a.End.RowRegion=b.End.RowRegion;
     a.Start.ColRegion=b.Start.ColRegion;
     a.Start.RowRegion=b.Start.RowRegion;
     a.type=b.type;
     retractfunList2.Add(a);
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
   case 3:
    // Slot 3 holds the state at the third call.
    retractList3.Clear();
    retractfunList3.Clear();
    for(int i=0;i<myList.Count;i++)
    {
     myData1 [] a=new myData1 [8];
     myData [] b=(myData [])myList[i];
     for(int j=0;j<8;j++)
     {
      a[j].addr=b[j].addr;
      a[j].Col=b[j].Col;
      a[j].color=b[j].color;
      a[j].node=b[j].node;
      
      a[j].Row=b[j].Row;
      a[j].type=b[j].type;
     
     } 
     
     retractList3.Add(a);
    }
    for(int i=0;i<funList.Count;i++)
    {
     DetectRegion1 a=new DetectRegion1 ();
     DetectRegion b=(DetectRegion)funList[i];
     a.End.ColRegion=b.End.ColRegion;
     a.End.RowRegion=b.End.RowRegion;
     a.Start.ColRegion=b.Start.ColRegion;
     a.Start.RowRegion=b.Start.RowRegion;
     a.type=b.type;
     retractfunList3.Add(a);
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
   case 4:
    // Slot 4 holds the state at the fourth call.
    retractList4.Clear();
    retractfunList4.Clear();
    for(int i=0;i<myList.Count;i++)
    {
     myData1 [] a=new myData1 [8];
     myData [] b=(myData [])myList[i];
     for(int j=0;j<8;j++)
     {
      a[j].addr=b[j].addr;
      a[j].Col=b[j].Col;
      a[j].color=b[j].color;
      a[j].node=b[j].node;
      
      a[j].Row=b[j].Row;
      a[j].type=b[j].type;
     
     }
     retractList4.Add(a);
    }
    for(int i=0;i<funList.Count;i++)
    {
     DetectRegion1 a=new DetectRegion1 ();
     DetectRegion b=(DetectRegion)funList[i];
     a.End.ColRegion=b.End.ColRegion;
     a.End.RowRegion=b.End.RowRegion;
     a.Start.ColRegion=b.Start.ColRegion;
     a.Start.RowRegion=b.Start.RowRegion;
     a.type=b.type;
     retractfunList4.Add(a);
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
   case 5:
    // Slot 5 holds the state at the fifth call. Once all five are full, the newest snapshot always
    // lands in this slot.
    retractList5.Clear();
    retractfunList5.Clear();
    for(int i=0;i<myList.Count;i++)
    {
     myData1 [] a=new myData1 [8];
     myData [] b=(myData [])myList[i];
     for(int j=0;j<8;j++)
     {
      a[j].addr=b[j].addr;
      a[j].Col=b[j].Col;
      a[j].color=b[j].color;
      a[j].node=b[j].node;
      
      a[j].Row=b[j].Row;
      a[j].type=b[j].type;
     
     } 
    
     retractList5.Add(a);
    }
    for(int i=0;i<funList.Count;i++)
    {
     DetectRegion1 a=new DetectRegion1 ();
     DetectRegion b=(DetectRegion)funList[i];
     a.End.ColRegion=b.End.ColRegion;
     a.End.RowRegion=b.End.RowRegion;
     a.Start.ColRegion=b.Start.ColRegion;
     a.Start.RowRegion=b.Start.RowRegion;
     a.type=b.type;
     retractfunList5.Add(a);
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
  // Rolling window: on the sixth call (retractNum 6) slot 2 moves into slot 1, 3 into 2, 4 into 3
  // and 5 into 4. The current state then goes into slot 5, and the oldest snapshot is dropped.
  // Each later call repeats this, so at most five states are kept.
  if(retractNum>5)
  {
   // Slot 1 is cleared and refilled from slot 2 before slot 2 is itself cleared; reversing that
   // order would copy an empty list.
   retractList1.Clear();
   retractfunList1.Clear();
   for(int i=0;i<retractList2.Count;i++)
   {
    myData1 [] a=new myData1 [8];
    // Snapshot rows are already myData1, so the cast here differs from the myData cast used when
    // copying from myList.
    myData1 [] b=(myData1 [])retractList2[i];
    for(int j=0;j<8;j++)
    {
     a[j].addr=b[j].addr;
     a[j].Col=b[j].Col;
     a[j].color=b[j].color;
     a[j].node=b[j].node;
      
     a[j].Row=b[j].Row;
     a[j].type=b[j].type;
    }
    retractList1.Add(a);
   }
   for(int i=0;i<retractfunList2.Count;i++)
   {
    DetectRegion1 a=new DetectRegion1 ();
    DetectRegion1 b=(DetectRegion1)retractfunList2[i];
    a.End.ColRegion=b.End.ColRegion;
    a.End.RowRegion=b.End.RowRegion;
    a.Start.ColRegion=b.Start.ColRegion;
    a.Start.RowRegion=b.Start.RowRegion;
    a.type=b.type;
    retractfunList1.Add(a);
   }
   // The saved scalar fields move down one slot together with their lists, so each slot's cells
   // and view state stay paired.
   retractRow1=retractRow2;
   retractCol1=retractCol2;
   retractRowCount1=retractRowCount2;
   retractblock_1=retractblock_2;
   retractblock1_1=retractblock1_2;
   retractendRow1=retractendRow2;
   retractbegRow1=retractbegRow2;
   retractInitialSize1=retractInitialSize2;
   
   // Slot 2 is emptied only after slot 1 has taken its contents, and is then refilled from slot 3.
   retractList2.Clear();
   retractfunList2.Clear();
   for(int i=0;i<retractList3.Count;i++)
   {
    myData1 [] a=new myData1 [8];
    myData1 [] b=(myData1 [])retractList3[i];
    for(int j=0;j<8;j++)
    {
     a[j].addr=b[j].addr;
     a[j].Col=b[j].Col;
     a[j].color=b[j].color;
     a[j].node=b[j].node;
      
     a[j].Row=b[j].Row;
     a[j].type=b[j].type;
    }
    retractList2.Add(a);
   }
   for(int i=0;i<retractfunList3.Count;i++)
   {
    DetectRegion1 a=new DetectRegion1 ();
    DetectRegion1 b=(DetectRegion1)retractfunList3[i];
    a.End.ColRegion=b.End.ColRegion;
    a.End.RowRegion=b.End.RowRegion;
    a.Start.ColRegion=b.Start.ColRegion;
    a.Start.RowRegion=b.Start.RowRegion;
    a.type=b.type;
    retractfunList2.Add(a);
   }
   retractRow2=retractRow3;
   retractCol2=retractCol3;
   retractRowCount2=retractRowCount3;
   retractblock_2=retractblock_3;
   retractblock1_2=retractblock1_3;
   retractendRow2=retractendRow3;
   retractbegRow2=retractbegRow3;
   retractInitialSize2=retractInitialSize3;
   // The same step repeats one slot further: slot 3 takes slot 4's contents.
   retractList3.Clear();
   retractfunList3.Clear();
   for(int i=0;i<retractList4.Count;i++)
   {
    myData1 [] a=new myData1 [8];
    myData1 [] b=(myData1 [])retractList4[i];
    for(int j=0;j<8;j++)
    {
     a[j].addr=b[j].addr;
     a[j].Col=b[j].Col;
     a[j].color=b[j].color;
     a[j].node=b[j].node;
      
     a[j].Row=b[j].Row;
     a[j].type=b[j].type;
    }
    retractList3.Add(a);
   }
   for(int i=0;i<retractfunList4.Count;i++)
   {
    DetectRegion1 a=new DetectRegion1 ();
    DetectRegion1 b=(DetectRegion1)retractfunList4[i];
    a.End.ColRegion=b.End.ColRegion;
    a.End.RowRegion=b.End.RowRegion;
    a.Start.ColRegion=b.Start.ColRegion;
    a.Start.RowRegion=b.Start.RowRegion;
    a.type=b.type;
    retractfunList3.Add(a);
   }
   retractRow3=retractRow4;
   retractCol3=retractCol4;
   retractRowCount3=retractRowCount4;
   retractblock_3=retractblock_4;
   retractblock1_3=retractblock1_4;
   retractendRow3=retractendRow4;
   retractbegRow3=retractbegRow4;
   retractInitialSize3=retractInitialSize4;
   // Slot 4 takes slot 5's contents, which leaves slot 5 free for the current state.
   retractList4.Clear();
   retractfunList4.Clear();
   for(int i=0;i<retractList5.Count;i++)
   {
    myData1 [] a=new myData1 [8];
    myData1 [] b=(myData1 [])retractList5[i];
    for(int j=0;j<8;j++)
    {
     a[j].addr=b[j].addr;
     a[j].Col=b[j].Col;
     a[j].color=b[j].color;
     a[j].node=b[j].node;
      
     a[j].Row=b[j].Row;
     a[j].type=b[j].type;
    }
    retractList4.Add(a);
   }
   for(int i=0;i<retractfunList5.Count;i++)
   {
    DetectRegion1 a=new DetectRegion1 ();
    DetectRegion1 b=(DetectRegion1)retractfunList5[i];
    a.End.ColRegion=b.End.ColRegion;
    a.End.RowRegion=b.End.RowRegion;
    a.Start.ColRegion=b.Start.ColRegion;
    a.Start.RowRegion=b.Start.RowRegion;
    a.type=b.type;
    retractfunList4.Add(a);
   }
   retractRow4=retractRow5;
   retractCol4=retractCol5;
   retractRowCount4=retractRowCount5;
   retractblock_4=retractblock_5;
   retractblock1_4=retractblock1_5;
   retractendRow4=retractendRow5;
   retractbegRow4=retractbegRow5;
   retractInitialSize4=retractInitialSize5;
   retractList5.Clear();
   retractfunList5.Clear();
   
   // The current grid and regions are copied into slot 5 exactly as in case 5 above.
   for(int i=0;i<myList.Count;i++)
   {
    myData1 [] a=new myData1 [8];
    myData [] b=(myData [])myList[i];
    for(int j=0;j<8;j++)
    {
     a[j].addr=b[j].addr;
     a[j].Col=b[j].Col;
     a[j].color=b[j].color;
     a[j].node=b[j].node;
      
     a[j].Row=b[j].Row;
     a[j].type=b[j].type;
    }
    retractList5.Add(a);
   }
   for(int i=0;i<funList.Count;i++)
   {
    DetectRegion1 a=new DetectRegion1 ();
    DetectRegion b=(DetectRegion)funList[i];
    a.End.ColRegion=b.End.ColRegion;
    a.End.RowRegion=b.End.RowRegion;
    a.Start.ColRegion=b.Start.ColRegion;
    a.Start.RowRegion=b.Start.RowRegion;
    a.type=b.type;
    retractfunList5.Add(a);
   }
   retractRow5=Row;
   retractCol5=Col;
   retractRowCount5=RowCount;
   retractblock_5=block;
   retractblock1_5=block1;
   retractendRow5=endRow;
   retractbegRow5=begRow;
   retractInitialSize5=InitialSize;
  }
   
  // After any snapshot the undo controls are enabled and retractaction is set, whether the switch
  // or the shift stored it.
  retract.Enabled=true;
  popundo.Enabled = true; text.Text="3";
  retractaction=true;
 }
 ///<summary>
 ///添加一行
 ///</summary>
public void NewAddRow()
{
  // The new row's cells are stamped with the current RowCount as their Row. RowCount itself is not
  // changed in this method.
  myData [] a= new myData [8];
  for(int i=0;i<8;i++)
  {
   a[i].Row=RowCount;
   a[i].Col=i;
   a[i].color=0;
   a[i].type=0;
   a[i].node=0;
   a[i].addr="";
  }
  myList.Add(a);
  // Each row is 40 pixels high, so the virtual height grows by 40. AutoScrollMinSize then lets the
  // form scroll to the new row at a fixed width of 800.
  InitialSize=InitialSize+40;
  this.AutoScrollMinSize=new Size (800,InitialSize);
  // Moves textBox1 back to the current Row after the scroll area changes. Example: Row 3 with
  // AutoScrollPosition.Y of -100 gives 3*40+70-100 = 90.
  textBox1.Location=new Point (0,Row*40+70+this.AutoScrollPosition.Y);
   // A blank copyData row is added with every grid row, so copyList keeps one entry per row of
   // myList.
   copyData [] b= new copyData [8];
  for(int i=0;i<8;i++)
  {
   b[i].addr="";
   b[i].node=0;
   
   b[i].type=0;
  }
  copyList.Add(b);
 }
 ///<summary>
 ///着色功能
 ///</summary>
 public void FunRegion(myData [] d,int type,int tempRow,int tempCol,int StartRow,int StartCol,int EndRow,int EndCol,int ColorValue)
 {
  // Rows StartRow to EndRow are read from myList by index, so EndRow must be below myList.Count.
  // Column indexes must stay within the eight cells, 0 to 7. The parameter d is only touched when
  // tempCol is 3, and then it needs at least four cells.
  int i,j;
  switch(type)
  {
   // Types 13 and 14 color the full rectangle, columns StartCol through EndCol inclusive, on every
   // row in range.
   case 13:
    for(i=StartRow;i<=EndRow;i++)
    {
     myData [] x=(myData [])myList[i];
     for(j=StartCol;j<=EndCol;j++)
     {
      x[j].color=ColorValue;
     }
    }
    
    // Repaints a strip 480 pixels wide (eight 60-pixel columns) and 80 high (two 40-pixel rows),
    // starting at StartCol's left edge. Example: StartCol 0, StartRow 2, no scroll gives x=100,
    // y=110.
    this.Invalidate(new Rectangle(StartCol*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,480, 80));
    break;
   case 14:
    for(i=StartRow;i<=EndRow;i++)
    {
     myData [] x=(myData [])myList[i];
     for(j=StartCol;j<=EndCol;j++)
     {
      x[j].color=ColorValue;
     }
    }
    
    this.Invalidate(new Rectangle(StartCol*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,480, 80));
    break;
   case 15:
    // For the remaining types, when tempCol is 3 only that cell of row d is recolored and a single
    // 60x40 cell is repainted. No other cell is touched.
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     // Otherwise the column just after StartCol is the first to be colored, so the StartCol column
     // itself keeps its color.
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     // The repaint starts one column right of StartCol and is 180 pixels wide, three columns.
     // Example: StartCol 2, StartRow 5, scroll Y -40 gives x=(3)*60+100=280, y=5*40+30-40=190.
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 80));
    }
    break;
   case 16:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     // The repaint height differs by type: here 120 pixels, three rows.
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 120));
    }
    break;
   case 18:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     // Type 18 repaints 280 pixels, seven rows, the tallest area in this method.
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 280));
    }
    break;
   case 19:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 160));
    }
    break;
   case 20:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      // For type 20 the column loop stops before EndCol, so EndCol itself is left uncolored. Types
      // 21, 22 and 34 use the same exclusive bound.
      for(j=StartCol+1;j<EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     // Type 20 repaints 200 pixels, five rows.
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 200));
    }
    break;
   case 21:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      // Exclusive end column again. Example: StartCol 3 and EndCol 6 color columns 4 and 5 only.
      for(j=StartCol+1;j<EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     // Types 21 and 22 repaint only 80 pixels, two rows.
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 80));
    }
    break;
   case 22:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 80));
    }
    break;
   case 23:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 160));
    }
    break;
   case 24:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 120));
    }
    break;
   case 26:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 160));
    }
    break;
   case 27:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 160));
    }
   
    break;
   case 34:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      // Type 34 also stops before EndCol, and it repaints 120 pixels, three rows.
      for(j=StartCol+1;j<EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 120));
    }
    break;
   case 35:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 160));
    }
    break;
   case 36:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 160));
    }
    break;
   // Any type without its own case colors columns StartCol+1 through EndCol inclusive and repaints
   // 200 pixels, five rows.
   default:
    if(tempCol==3)
    {
     d[tempCol].color=ColorValue;
     this.Invalidate(new Rectangle(tempCol*60+100+this.AutoScrollPosition.X,tempRow*40+30+this.AutoScrollPosition.Y, 60, 40)); 
    }
    else
    {
     for(i=StartRow;i<=EndRow;i++)
     {
      myData [] x=(myData [])myList[i];
      for(j=StartCol+1;j<=EndCol;j++)
      {
       x[j].color=ColorValue;
      }
     }
     this.Invalidate(new Rectangle((StartCol+1)*60+100+this.AutoScrollPosition.X,StartRow*40+30+this.AutoScrollPosition.Y,180, 200));
    }
    break;
  }
 }
}
}
