/*
 * Four toolbar handlers place a multi-row component (type codes 17, 18, 20 and 21) at the cursor
 * cell of the row grid in myList. Each handler follows the same sequence: guard checks, a dialog
 * for the operands, and a scan of the rows the component will cover to find the first one already
 * in use. It then inserts rows through insert_Click1, trims surplus rows from the end, and writes
 * the component into column 4 of the cursor row. The handlers share the form state Row, Col,
 * RowCount, myList and tempRow. They differ in block height (5, 7, 5 and 2 rows), in which cells
 * count as in use, and in how the address string is built.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Text;
using System.Security.Authentication;
using MyIniFile;
using FileCopy;
using MySql;
using ProgramData;
using KeyData;
using PCScrap;
using DevExpress.XtraBars;
namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Places a five-row component of type 17 at the cursor (Row, Col) once
		/// CtrComponentDialogBox is confirmed. Rows are inserted or removed first so that the five
		/// rows from the cursor down can hold it.
		/// </summary>
		private void menuctr_Click( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			// Retractcopy is called before any check, so it also runs when the handler later
			// refuses the edit.
			Retractcopy();
			// With both flags set there is no fixed edit position: the handler shows a message and
			// returns before touching the grid, so textBox1 is not moved and Change[0] is not set.
			if(block && block1)
			{
				// The text of ci picks the language: anything other than "zh-CN" gets resource
				// string 76 from manager, and "zh-CN" gets the inline Chinese text.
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
			// If either limit check returns 1, the handler stops here without a message of its own
			// and without setting Change[0].
			if(funlimit()==1 || funlimit1()==1)
			{
				return;
			}
				
			// Components can only start in columns 0 to 3; from column 4 on, the else branch near
			// the end shows message 78 instead.
			if(Col<4)
			{
				CtrComponentDialogBox myCtrComponent=new CtrComponentDialogBox(this.pctype);
				// ShowDialog blocks until the dialog closes; the outcome is then read back from
				// the dialog's DialogResult.
				myCtrComponent.ShowDialog();
				// Any result other than OK leaves the grid untouched, but the code after this
				// block still repositions textBox1 and sets Change[0].
				if (myCtrComponent.DialogResult==DialogResult.OK)
				{	
					// A longer entry keeps only its last four characters, and with the padding
					// further down the address is always exactly four characters: "123456" becomes
					// "3456" and "7" becomes "0007".
					if(myCtrComponent.textBox1.Text.Length > 4)
					{
						myCtrComponent.textBox1.Text=myCtrComponent.textBox1.Text.Substring(myCtrComponent.textBox1.Text.Length-4,4);
					}
					// addrow is the number of rows to insert and move is the number of trailing
					// rows to remove afterwards; every branch of the chain below assigns both.
					int addrow;
					int move;
					//显示剩余行数
					int RestRow=myList.Count - Row;
					// RestRow is taken before this call and counts the rows from the cursor to the
					// end of the original list, so block row number RestRow is the last row that
					// existed before. The five reads below index myList up to Row+4, so after
					// funNewRow the list must hold at least Row+5 entries.
					funNewRow(5,RowCount);
					// currentRow1 to currentRow5 are the five rows the component will span; each
					// is a myData array indexed by column.
					myData[] currentRow1=(myData[])myList[Row];//指向当前行第一行
					myData[] currentRow2=(myData[])myList[Row+1];//指向当前行第二行
					myData[] currentRow3=(myData[])myList[Row+2];//指向当前行第三行
					myData[] currentRow4=(myData[])myList[Row+3];//指向当前行第四行
					myData[] currentRow5=(myData[])myList[Row+4];//指向当前行第五行
					// The chain finds the first block row that is in use and sets addrow to the
					// count of block rows from it down: row 1 gives 5, row 2 gives 4, and so on to
					// 0 when all five are free. Row 1 counts as used when columns 3 to 6 hold a
					// type or columns 0 to 6 hold a node. Rows 2 and 3 also count with a type
					// above 12 in column 0. Rows 4 and 5 check nodes only in columns 3 to 6.
					if(currentRow1[3].type!=0 ||currentRow1[4].type!=0 || currentRow1[5].type!=0 || currentRow1[6].type!=0 ||
						currentRow1[0].node!=0 || currentRow1[1].node!=0 || currentRow1[2].node!=0 ||currentRow1[3].node!=0 || currentRow1[4].node!=0 || currentRow1[5].node!=0 || currentRow1[6].node!=0)//要增行
					{
						addrow=5;
						// Each move case fires when block row number RestRow, the last original
						// row, has type 0 in columns 0 to 6. It then sets move to 5 + 1 - RestRow,
						// so RestRow 2 gives 4 and RestRow 5 gives 1. If RestRow is 1 or above 5,
						// or that row holds a type, move is 0.
						if(RestRow==2 && currentRow2[0].type==0 && currentRow2[1].type==0 && currentRow2[2].type==0 && currentRow2[3].type==0 && currentRow2[4].type==0 && currentRow2[5].type==0 && currentRow2[6].type==0)//原剩余行数为2,新增行已新增1行(两条控制信号则少一行，三条控制信号则正好）
						{
							move=4;
						}
						else if(RestRow==3 && currentRow3[0].type==0 && currentRow3[1].type==0 && currentRow3[2].type==0 && currentRow3[3].type==0 && currentRow3[4].type==0 && currentRow3[5].type==0 && currentRow3[6].type==0)//原剩余行数为3，新增2行(减少2行)
						{
							move=3;
						}
						else if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增3行(减少2行)
						{
							move=2;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增3行
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow2[3].type!=0 || currentRow2[4].type!=0 || currentRow2[5].type!=0 || currentRow2[6].type!=0 || currentRow2[0].type>12 ||
						currentRow2[0].node!=0 || currentRow2[1].node!=0 || currentRow2[2].node!=0 ||currentRow2[3].node!=0 || currentRow2[4].node!=0 || currentRow2[5].node!=0 || currentRow2[6].node!=0)//第2行有设备号或线圈，第二行要增行
					{
						// Row 2 is the first row in use, so four rows are inserted; the move cases
						// start at RestRow 3 and follow the same 5 + 1 - RestRow rule.
						addrow=4;
						if(RestRow==3 && currentRow3[0].type==0 && currentRow3[1].type==0 && currentRow3[2].type==0 && currentRow3[3].type==0 && currentRow3[4].type==0 && currentRow3[5].type==0 && currentRow3[6].type==0)//原剩余行数为3，新增2行(减少2行)
						{
							move=3;
						}
						else if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增2行(减少1行)
						{
							move=2;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增2行
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow3[3].type!=0 || currentRow3[4].type!=0 || currentRow3[5].type!=0 || currentRow3[6].type!=0 || currentRow3[0].type>12 ||
						currentRow3[0].node!=0 || currentRow3[1].node!=0 || currentRow3[2].node!=0 ||currentRow3[3].node!=0 || currentRow3[4].node!=0 || currentRow3[5].node!=0 || currentRow3[6].node!=0)//第3行有号或线圈，第二行要增行
					{
						// Row 3 is the first row in use: three inserts, and move is 2 or 1 for
						// RestRow 4 or 5.
						addrow=3;
						if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增1行(增完后相当与新增了1行)
						{
							move=2;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增1行
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow4[3].type!=0 || currentRow4[4].type!=0 || currentRow4[5].type!=0 || currentRow4[6].type!=0 || currentRow4[0].type>12 ||
						currentRow4[3].node!=0 || currentRow4[4].node!=0 || currentRow4[5].node!=0 || currentRow4[6].node!=0)//第4行有号或线圈，要增行
					{
						// Row 4 is the first row in use: two inserts, and one trailing row is
						// removed only when RestRow is 5 and that row is empty.
						addrow=2;
						if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增1行(增完后相当与新增了1行)
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow5[3].type!=0 || currentRow5[4].type!=0 || currentRow5[5].type!=0 || currentRow5[6].type!=0 || currentRow5[0].type>12||
						currentRow5[3].node!=0 || currentRow5[4].node!=0 || currentRow5[5].node!=0 || currentRow5[6].node!=0)//第5行有号或线圈，要增行
					{
						// Only the last block row is in use, so exactly one row is inserted and
						// none is removed.
						addrow=1;
						move=0;
					}
					else
					{
						// The whole block is free, so nothing is inserted and the component is
						// written over the existing rows.
						addrow=0;
						move=0;
					}
					// Row is temporarily moved to the first used block row (Row + 5 - addrow), so
					// every insert_Click1 call runs with Row at that position. For example, cursor
					// row 10 with addrow 3 makes the three calls run with Row 12.
					Row=Row+5-addrow;
					for (int i=0;i<addrow;i++)
					{
						insert_Click1(sender,e);
					}
					// Row is set back to the cursor before trimming, so the writes below target
					// the cursor row again.
					Row=Row-(5-addrow);
					// Surplus rows are taken off the end of myList one at a time, and RowCount is
					// decremented once per removed row.
					for (int i=0;i<move;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}
					
					// The body acts only when i equals Row, so it runs once, or not at all if Row
					// is past the end of myList.
					for(int i=0;i<myList.Count;i++)
					{
						if(i==Row)
						{
							// The first argument is the same code, 17, that is written into column
							// 4 just below.
							funRange(17,3,6,4);
							// currentRow12 is the row 5 - addrow below the cursor, the offset Row
							// had during the inserts; currentRow13 is the first row after the
							// five-row block.
							myData[] currentRow11=(myData[])myList[i];//指向当前行第一行
							myData[] currentRow12=(myData[])myList[i+(5-addrow)];
							myData[] currentRow13=(myData[])myList[i+5];//指向器件区域的下一行
							// Column 4 of the cursor row receives the component type and its
							// address. The invalidated rectangle is the cursor cell, 60 by 40
							// pixels at x = Col*60+100 and y = Row*40+30 plus the scroll offset;
							// Col 2 and Row 3 with no scroll give (220, 150).
							for(int j=3;j<=6;j++)
							{
								currentRow11[4].type=17;
								currentRow11[4].addr=myCtrComponent.textBox1.Text.PadLeft(4,'0');
								this.Invalidate(new Rectangle(Col*60+100 +AutoScrollPosition.X,Row*40+30+ AutoScrollPosition.Y,60,40));//刷新指定范围，只在此处刷新触点数值
								currentRow11[Col].color=0;
							}
							// Cells from the cursor column up to column 2 that hold type 0 or 1
							// become type 1; a type of 2 or more is kept.
							for(int j=Col;j<3;j++)
							{
								if(currentRow11[j].type<2)
								{
									currentRow11[j].type=1;
								}
							}
							// Column 3 is set to type 1 on the first four block rows, Row to
							// Row+3.
							for(int j=Row;j<(Row+4);j++)
							{
								myData[] currentRow=(myData[])myList[j];
								currentRow[3].type=1;
							}
							// Cell Col of currentRow12 gets colour 0, as the cursor cell did
							// above; the row after the block gets colour 1 below.
							currentRow12[Col].color=0;
							// When the row after the block has type 13 or 14 in column 0, all
							// eight columns of it and of the next row get colour 1, so myList must
							// reach index Row+6 in that case. Otherwise only its column 0 is
							// marked.
							if(currentRow13[0].type==13 || currentRow13[0].type==14)
							{
								myData[] currentRow14=(myData[])myList[i+6];//指向当前行下一行
								for(int j=0;j<8;j++)
								{
									currentRow13[j].color=1;
									currentRow14[j].color=1;
								}
							}
							else
							{
								currentRow13[0].color=1;
							}
						}
					}
					// Row is set to tempRow and Col to 0 instead of staying on the placed
					// component; textBox1 is positioned from this restored Row.
					this.Row=tempRow;
					this.Col=0;
				}
			}
			else
			{
				// Refusal for a cursor in column 4 or beyond: resource string 78 or the Chinese
				// text, chosen by ci as in the first guard.
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					MessageBox.Show("不能在此处编辑！");
				}
			}			
			// Reached on every path that passes the first two guards. textBox1 goes to the left
			// edge at y = Row*40+70 plus the scroll offset, so Row 3 with no scroll gives 190.
			// Change[0] is set even when the dialog was cancelled or the column was refused.
			textBox1.Location=new System.Drawing.Point(0,Row*40+70+AutoScrollPosition.Y);
			Change[0]=true;
		}
		/// <summary>
		/// Same flow as menuctr_Click, for a seven-row component of type 18 taken from
		/// RotComponentDialogBox. Only the block height, the in-use tests and the address format
		/// differ.
		/// </summary>
		private void menurot_Click( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			Retractcopy();
			if(block && block1)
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
			if(funlimit()==1 || funlimit1()==1)
			{
				return;
			}
				
			if(Col<4)
			{
				RotComponentDialogBox myRotComponent=new RotComponentDialogBox(this.pctype);
				myRotComponent.ShowDialog();
				if (myRotComponent.DialogResult==DialogResult.OK)
				{	
					int addrow;
					int move;
					//显示剩余行数
					int RestRow=myList.Count - Row;
					// Seven rows, Row to Row+6, are read next, so after funNewRow myList must hold
					// at least Row+7 entries.
					funNewRow(7,RowCount);
					myData[] currentRow1=(myData[])myList[Row];//指向当前行第一行
					myData[] currentRow2=(myData[])myList[Row+1];//指向当前行第二行
					myData[] currentRow3=(myData[])myList[Row+2];//指向当前行第三行
					myData[] currentRow4=(myData[])myList[Row+3];//指向当前行第四行
					myData[] currentRow5=(myData[])myList[Row+4];//指向当前行第五行
					myData[] currentRow6=(myData[])myList[Row+5];//指向当前行第六行
					myData[] currentRow7=(myData[])myList[Row+6];//指向当前行第七行
					// addrow counts down from 7 for row 1 to 1 for row 7. Rows 1 to 5 count as
					// used with a node in any of columns 0 to 6; rows 6 and 7 only with a node in
					// columns 3 to 6. Rows 2 to 7 also count with a type above 12 in column 0, and
					// every row counts with a type in columns 3 to 6.
					if(currentRow1[3].type!=0 ||currentRow1[4].type!=0 || currentRow1[5].type!=0 || currentRow1[6].type!=0 ||
						currentRow1[0].node!=0 || currentRow1[1].node!=0 || currentRow1[2].node!=0 ||currentRow1[3].node!=0 || currentRow1[4].node!=0 || currentRow1[5].node!=0 || currentRow1[6].node!=0)//要增行
					{
						addrow=7;
						// When the last original row is empty, move is 7 + 1 - RestRow: RestRow 2
						// gives 6, RestRow 4 gives 4 and RestRow 7 gives 1. In every other case it
						// is 0.
						if(RestRow==2 && currentRow2[0].type==0 && currentRow2[1].type==0 && currentRow2[2].type==0 && currentRow2[3].type==0 && currentRow2[4].type==0 && currentRow2[5].type==0 && currentRow2[6].type==0)//原剩余行数为2,新增行已新增1行(两条控制信号则少一行，三条控制信号则正好）
						{
							move=6;
						}
						else if(RestRow==3 && currentRow3[0].type==0 && currentRow3[1].type==0 && currentRow3[2].type==0 && currentRow3[3].type==0 && currentRow3[4].type==0 && currentRow3[5].type==0 && currentRow3[6].type==0)//原剩余行数为3，新增2行(减少2行)
						{
							move=5;
						}
						else if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增3行(减少2行)
						{
							move=4;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为3,已增5行(减少2行)
						{
							move=3;
						}
						else if(RestRow==6 && currentRow6[0].type==0 && currentRow6[1].type==0 && currentRow6[2].type==0 && currentRow6[3].type==0 && currentRow6[4].type==0 && currentRow6[5].type==0 && currentRow6[6].type==0)//原剩余行数为6,已增6行(减少2行）
						{
							move=2;
						}
						else if(RestRow==7 && currentRow7[0].type==0 && currentRow7[1].type==0 && currentRow7[2].type==0 && currentRow7[3].type==0 && currentRow7[4].type==0 && currentRow7[5].type==0 && currentRow7[6].type==0)//原剩余行数为7,已增7行(减少2行）
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow2[3].type!=0 || currentRow2[4].type!=0 || currentRow2[5].type!=0 || currentRow2[6].type!=0 || currentRow2[0].type>12 ||
						currentRow2[0].node!=0 || currentRow2[1].node!=0 || currentRow2[2].node!=0 ||currentRow2[3].node!=0 || currentRow2[4].node!=0 || currentRow2[5].node!=0 || currentRow2[6].node!=0)//第2行有设备号或线圈，第二行要增行
					{
						addrow=6;
						if(RestRow==3 && currentRow3[0].type==0 && currentRow3[1].type==0 && currentRow3[2].type==0 && currentRow3[3].type==0 && currentRow3[4].type==0 && currentRow3[5].type==0 && currentRow3[6].type==0)//原剩余行数为3，新增2行(减少2行)
						{
							move=5;
						}
						else if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增3行(减少2行)
						{
							move=4;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增2行
						{
							move=3;
						}
						else if(RestRow==6 && currentRow6[0].type==0 && currentRow6[1].type==0 && currentRow6[2].type==0 && currentRow6[3].type==0 && currentRow6[4].type==0 && currentRow6[5].type==0 && currentRow6[6].type==0)//原剩余行数为6,已增减2行（减少2行）
						{
							move=2;
						}
						else if(RestRow==7 && currentRow7[0].type==0 && currentRow7[1].type==0 && currentRow7[2].type==0 && currentRow7[3].type==0 && currentRow7[4].type==0 && currentRow7[5].type==0 && currentRow7[6].type==0)//原剩余行数为7,减少1行
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow3[3].type!=0 || currentRow3[4].type!=0 || currentRow3[5].type!=0 || currentRow3[6].type!=0 || currentRow3[0].type>12 ||
						currentRow3[0].node!=0 || currentRow3[1].node!=0 || currentRow3[2].node!=0 ||currentRow3[3].node!=0 || currentRow3[4].node!=0 || currentRow3[5].node!=0 || currentRow3[6].node!=0)//第3行有号或线圈，第二行要增行
					{
						addrow=5;
						if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增1行(增完后相当与新增了1行)
						{
							move=4;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增2行(相当于新增1行)
						{
							move=3;
						}
						else if(RestRow==6 && currentRow6[0].type==0 && currentRow6[1].type==0 && currentRow6[2].type==0 && currentRow6[3].type==0 && currentRow6[4].type==0 && currentRow6[5].type==0 && currentRow6[6].type==0)//原剩余行数为6,已增3行(相当于新增1行)
						{
							move=2;
						}
						else if(RestRow==7 && currentRow7[0].type==0 && currentRow7[1].type==0 && currentRow7[2].type==0 && currentRow7[3].type==0 && currentRow7[4].type==0 && currentRow7[5].type==0 && currentRow7[6].type==0)//原剩余行数为7,减少1行
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow4[3].type!=0 || currentRow4[4].type!=0 || currentRow4[5].type!=0 || currentRow4[6].type!=0 || currentRow4[0].type>12 ||
						currentRow4[0].node!=0 || currentRow4[1].node!=0 || currentRow4[2].node!=0 ||currentRow4[3].node!=0 || currentRow4[4].node!=0 || currentRow4[5].node!=0 || currentRow4[6].node!=0)//第4行有号或线圈，要增行
					{
						addrow=4;
						if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增1行(增完后相当与新增了1行)
						{
							move=3;
						}
						else if(RestRow==6 && currentRow6[0].type==0 && currentRow6[1].type==0 && currentRow6[2].type==0 && currentRow6[3].type==0 && currentRow6[4].type==0 && currentRow6[5].type==0 && currentRow6[6].type==0)//原剩余行数为6,已增2行(相当于减少1行)
						{
							move=2;
						}
						else if(RestRow==7 && currentRow7[0].type==0 && currentRow7[1].type==0 && currentRow7[2].type==0 && currentRow7[3].type==0 && currentRow7[4].type==0 && currentRow7[5].type==0 && currentRow7[6].type==0)//原剩余行数为7,减少1行
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow5[3].type!=0 || currentRow5[4].type!=0 || currentRow5[5].type!=0 || currentRow5[6].type!=0 || currentRow5[0].type>12 ||
						currentRow5[0].node!=0 || currentRow5[1].node!=0 || currentRow5[2].node!=0 ||currentRow5[3].node!=0 || currentRow5[4].node!=0 || currentRow5[5].node!=0 || currentRow5[6].node!=0)//第5行有号或线圈，要增行
					{
						addrow=3;
						if(RestRow==6 && currentRow6[0].type==0 && currentRow6[1].type==0 && currentRow6[2].type==0 && currentRow6[3].type==0 && currentRow6[4].type==0 && currentRow6[5].type==0 && currentRow6[6].type==0)//原剩余行数为6,已增1行(增完后相当与新增了1行)
						{
							move=2;
						}
						else if(RestRow==7 && currentRow7[0].type==0 && currentRow7[1].type==0 && currentRow7[2].type==0 && currentRow7[3].type==0 && currentRow7[4].type==0 && currentRow7[5].type==0 && currentRow7[6].type==0)//原剩余行数为7,增1行
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow6[3].type!=0 || currentRow6[4].type!=0 || currentRow6[5].type!=0 || currentRow6[6].type!=0 || currentRow6[0].type>12 ||
						currentRow6[3].node!=0 || currentRow6[4].node!=0 || currentRow6[5].node!=0 || currentRow6[6].node!=0)//第6行有号或线圈，要增行
					{
						addrow=2;
						if(RestRow==7 && currentRow7[0].type==0 && currentRow7[1].type==0 && currentRow7[2].type==0 && currentRow7[3].type==0 && currentRow7[4].type==0 && currentRow7[5].type==0 && currentRow7[6].type==0)//原剩余行数为7,已增1行(增完后相当与减少1行)
						{
							move=1;
						}
						else//原剩余行数少于7
						{
							move=0;
						}
					}
					else if(currentRow7[3].type!=0 || currentRow7[4].type!=0 || currentRow7[5].type!=0 || currentRow7[6].type!=0 || currentRow7[0].type>12 ||
						currentRow7[3].node!=0 || currentRow7[4].node!=0 || currentRow7[5].node!=0 || currentRow7[6].node!=0)//第7行有号或线圈，要增行
					{
						// Only row 7 is in use, so one row is inserted and none is removed.
						addrow=1;
						move=0;
					}
					else
					{
						addrow=0;
						move=0;
					}
					// Row is shifted by 7 - addrow for the inserts and shifted back afterwards, in
					// the same way as the five-row handlers.
					Row+=7-addrow;
					for (int i=0;i<addrow;i++)
					{
						insert_Click1(sender,e);
					}
					Row-=(7-addrow);
					for (int i=0;i<move;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}
					for(int i=0;i<myList.Count;i++)
					{
						if(i==Row)
						{
							// The first argument is 18, matching the type written below; the last
							// argument is 6 here where the type 17 handler passes 4.
							funRange(18,3,6,6);
							myData[] currentRow11=(myData[])myList[i];//指向当前行第一行
							// currentRow12 is 7 - addrow rows below the cursor, and currentRow13
							// is the first row after the seven-row block.
							myData[] currentRow12=(myData[])myList[i+(7-addrow)];
							myData[] currentRow13=(myData[])myList[i+7];//指向器件区域的下一行
							for(int j=3;j<=6;j++)
							{
								currentRow11[4].type=18;
								// The address is the first field padded to four characters,
								// followed by the other three fields as typed. Unlike the type 17
								// handler, a first field longer than four characters is kept
								// whole.
								currentRow11[4].addr=myRotComponent.textBox1.Text.PadLeft(4,'0') + myRotComponent.textBox2.Text + myRotComponent.textBox3.Text + myRotComponent.textBox4.Text;
								this.Invalidate(new Rectangle(Col*60+100 +AutoScrollPosition.X,Row*40+30+ AutoScrollPosition.Y,60,40));//刷新指定范围，只在此处刷新触点数值
								currentRow11[Col].color=0;
							}
							for(int j=Col;j<3;j++)
							{
								if(currentRow11[j].type<2)
								{
									currentRow11[j].type=1;
								}
							}
							// Column 3 is set to type 1 on six rows, Row to Row+5.
							for(int j=Row;j<(Row+6);j++)
							{
								myData[] currentRow=(myData[])myList[j];
								currentRow[3].type=1;
							}
							currentRow12[Col].color=0;
							// The row after the block is Row+7; with type 13 or 14 in its column
							// 0, row Row+8 is recoloured too and must exist.
							if(currentRow13[0].type==13 || currentRow13[0].type==14)
							{
								myData[] currentRow14=(myData[])myList[i+8];//指向当前行下一行
								for(int j=0;j<8;j++)
								{
									currentRow13[j].color=1;
									currentRow14[j].color=1;
								}
							}
							else
							{
								currentRow13[0].color=1;
							}
						}
					}
					this.Row=tempRow;
					this.Col=0;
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
			textBox1.Location=new System.Drawing.Point(0,Row*40+70+AutoScrollPosition.Y);
			Change[0]=true;
		}
		/// <summary>
		/// Places a five-row component of type 20 from MovComponentDialogBox, following the same
		/// flow and row arithmetic as menuctr_Click.
		/// </summary>
		private void menumove_Click( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			Retractcopy();
			if(block && block1)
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
			if(funlimit()==1 || funlimit1()==1)
			{
				return;
			}
				
			if(Col<4)
			{
				MovComponentDialogBox myMovComponent=new MovComponentDialogBox(this.pctype);
				myMovComponent.ShowDialog();
				if (myMovComponent.DialogResult==DialogResult.OK)
				{	
					int addrow;
					int move;
					//显示剩余行数
					int RestRow=myList.Count - Row;
					funNewRow(5,RowCount);
					myData[] currentRow1=(myData[])myList[Row];//指向当前行第一行
					myData[] currentRow2=(myData[])myList[Row+1];//指向当前行第二行
					myData[] currentRow3=(myData[])myList[Row+2];//指向当前行第三行
					myData[] currentRow4=(myData[])myList[Row+3];//指向当前行第四行
					myData[] currentRow5=(myData[])myList[Row+4];//指向当前行第五行
					// The in-use tests here are narrower: each row, the first included, checks
					// only columns 3 to 6 for types and nodes. Rows 2 to 5 also count with a type
					// above 12 in column 0. addrow runs from 5 down to 0 as before.
					if(currentRow1[3].type!=0 ||currentRow1[4].type!=0 || currentRow1[5].type!=0 || currentRow1[6].type!=0 ||
						currentRow1[3].node!=0 || currentRow1[4].node!=0 || currentRow1[5].node!=0 || currentRow1[6].node!=0)//要增行
					{
						addrow=5;
						// move follows the same rule, 5 + 1 - RestRow, when the last original row
						// has type 0 in columns 0 to 6.
						if(RestRow==2 && currentRow2[0].type==0 && currentRow2[1].type==0 && currentRow2[2].type==0 && currentRow2[3].type==0 && currentRow2[4].type==0 && currentRow2[5].type==0 && currentRow2[6].type==0)//原剩余行数为2,新增行已新增1行(两条控制信号则少一行，三条控制信号则正好）
						{
							move=4;
						}
						else if(RestRow==3 && currentRow3[0].type==0 && currentRow3[1].type==0 && currentRow3[2].type==0 && currentRow3[3].type==0 && currentRow3[4].type==0 && currentRow3[5].type==0 && currentRow3[6].type==0)//原剩余行数为3，新增2行(减少2行)
						{
							move=3;
						}
						else if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增3行(减少2行)
						{
							move=2;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为3,已增5行(减少2行)
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow2[3].type!=0 || currentRow2[4].type!=0 || currentRow2[5].type!=0 || currentRow2[6].type!=0 || currentRow2[0].type>12 ||
						currentRow2[3].node!=0 || currentRow2[4].node!=0 || currentRow2[5].node!=0 || currentRow2[6].node!=0)//第2行有设备号或线圈，第二行要增行
					{
						addrow=4;
						if(RestRow==3 && currentRow3[0].type==0 && currentRow3[1].type==0 && currentRow3[2].type==0 && currentRow3[3].type==0 && currentRow3[4].type==0 && currentRow3[5].type==0 && currentRow3[6].type==0)//原剩余行数为3，新增2行(减少2行)
						{
							move=3;
						}
						else if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增3行(减少2行)
						{
							move=2;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增2行
						{
							move=1;
						}
						else//原剩余行数少于
						{
							move=0;
						}
					}
					else if(currentRow3[3].type!=0 || currentRow3[4].type!=0 || currentRow3[5].type!=0 || currentRow3[6].type!=0 || currentRow3[0].type>12 ||
						currentRow3[3].node!=0 || currentRow3[4].node!=0 || currentRow3[5].node!=0 || currentRow3[6].node!=0)//第3行有号或线圈，第二行要增行
					{
						addrow=3;
						if(RestRow==4 && currentRow4[0].type==0 && currentRow4[1].type==0 && currentRow4[2].type==0 && currentRow4[3].type==0 && currentRow4[4].type==0 && currentRow4[5].type==0 && currentRow4[6].type==0)//原剩余行数为4,已增1行(增完后相当与新增了1行)
						{
							move=2;
						}
						else if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增2行
						{
							move=1;
						}
						else//原剩余行数少于
						{
							move=0;
						}
					}
					else if(currentRow4[3].type!=0 || currentRow4[4].type!=0 || currentRow4[5].type!=0 || currentRow4[6].type!=0 || currentRow4[0].type>12 ||
						currentRow4[3].node!=0 || currentRow4[4].node!=0 || currentRow4[5].node!=0 || currentRow4[6].node!=0)//第4行有号或线圈，要增行
					{
						addrow=2;
						if(RestRow==5 && currentRow5[0].type==0 && currentRow5[1].type==0 && currentRow5[2].type==0 && currentRow5[3].type==0 && currentRow5[4].type==0 && currentRow5[5].type==0 && currentRow5[6].type==0)//原剩余行数为5,已增1行(增完后相当与新增了1行)
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow5[3].type!=0 || currentRow5[4].type!=0 || currentRow5[5].type!=0 || currentRow5[6].type!=0 || currentRow5[0].type>12 ||
						currentRow5[3].node!=0 || currentRow5[4].node!=0 || currentRow5[5].node!=0 || currentRow5[6].node!=0)//第5行有号或线圈，要增行
					{
						addrow=1;
						move=0;
					}
					else
					{
						addrow=0;
						move=0;
					}
					// Same bracket as the other handlers: Row sits at the first used block row
					// during the inserts and returns to the cursor before the trim.
					Row=Row+5-addrow;
					for (int i=0;i<addrow;i++)
					{
						insert_Click1(sender,e);
					}
					Row=Row-(5-addrow);
					for (int i=0;i<move;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}
					for(int i=0;i<myList.Count;i++)
					{
						if(i==Row)
						{
							// The first argument is 20, matching the type written below; the third
							// is 7 here where the types 17 and 18 pass 6.
							funRange(20,3,7,4);
							myData[] currentRow11=(myData[])myList[i];//指向当前行第一行
							myData[] currentRow12=(myData[])myList[i+(5-addrow)];
							myData[] currentRow13=(myData[])myList[i+5];//指向器件区域的下一行
							for(int j=3;j<=6;j++)
							{
								currentRow11[4].type=20;
								// The first and second fields are each padded to four characters,
								// then the third and fourth follow as typed; fields 12, 5, A and B
								// give "00120005AB".
								currentRow11[4].addr=myMovComponent.textBox1.Text.PadLeft(4,'0') + myMovComponent.textBox2.Text.PadLeft(4,'0') + myMovComponent.textBox3.Text + myMovComponent.textBox4.Text;
								this.Invalidate(new Rectangle(Col*60+100 +AutoScrollPosition.X,Row*40+30+ AutoScrollPosition.Y,60,40));//刷新指定范围，只在此处刷新触点数值
								currentRow11[Col].color=0;
							}
							for(int j=Col;j<3;j++)
							{
								if(currentRow11[j].type<2)
								{
									currentRow11[j].type=1;
								}
							}
							// This loop covers only the cursor row, so column 3 gets type 1 on
							// that single row.
							for(int j=Row;j<(Row+1);j++)
							{
								myData[] currentRow=(myData[])myList[j];
								currentRow[3].type=1;
							}
							currentRow12[Col].color=0;
							// The row after the block is Row+5; with type 13 or 14 in its column
							// 0, row Row+6 is recoloured as well.
							if(currentRow13[0].type==13 || currentRow13[0].type==14)
							{
								myData[] currentRow14=(myData[])myList[i+6];//指向当前行下一行
								for(int j=0;j<8;j++)
								{
									currentRow13[j].color=1;
									currentRow14[j].color=1;
								}
							}
							else
							{
								currentRow13[0].color=1;
							}
						}
					}
					this.Row=tempRow;
					this.Col=0;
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
			textBox1.Location=new System.Drawing.Point(0,Row*40+70+AutoScrollPosition.Y);
			Change[0]=true;
		}
		/// <summary>
		/// Places a two-row component of type 21 from ComComponentDialogBox, which, unlike the
		/// other three dialogs, is built without pctype.
		/// </summary>
		private void menucom_Click( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			Retractcopy();
			if(block && block1)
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
			if(funlimit()==1 || funlimit1()==1)
			{
				return;
			}
				
			if(Col<4)
			{
				ComComponentDialogBox myComComponent=new ComComponentDialogBox();
				myComComponent.ShowDialog();
				if (myComComponent.DialogResult==DialogResult.OK)
				{	
					int addrow;
					int move;
					//显示剩余行数
					int RestRow=myList.Count - Row;
					// Only Row and Row+1 are read afterwards, so myList must hold Row+2 entries
					// after this call.
					funNewRow(2,RowCount);
					myData[] currentRow1=(myData[])myList[Row];//指向当前行第一行
					myData[] currentRow2=(myData[])myList[Row+1];//指向当前行第二行
					// This handler also checks column 7. Row 1 is in use when any of columns 3 to
					// 7 holds a type or node; row 2 likewise, or with a type above 12 in column 0.
					// addrow is 2, 1 or 0.
					if(currentRow1[3].type!=0 ||currentRow1[4].type!=0 || currentRow1[5].type!=0 || currentRow1[6].type!=0 || currentRow1[7].type!=0 ||
						currentRow1[3].node!=0 || currentRow1[4].node!=0 || currentRow1[5].node!=0 || currentRow1[6].node!=0 || currentRow1[7].node!=0)//要增行
					{
						addrow=2;
						// move is 1 only when RestRow is 2, meaning the cursor row is second to
						// last, and the last row has type 0 in all eight columns 0 to 7.
						if(RestRow==2 && currentRow2[0].type==0 && currentRow2[1].type==0 && currentRow2[2].type==0 && currentRow2[3].type==0 && currentRow2[4].type==0 && currentRow2[5].type==0 && currentRow2[6].type==0 && currentRow2[7].type==0)//原剩余行数为2,新增行已新增1行(两条控制信号则少一行，三条控制信号则正好）
						{
							move=1;
						}
						else//原剩余行数少于4
						{
							move=0;
						}
					}
					else if(currentRow2[3].type!=0 || currentRow2[4].type!=0 || currentRow2[5].type!=0 || currentRow2[6].type!=0 || currentRow2[0].type>12 || currentRow2[7].type!=0 ||
						currentRow2[3].node!=0 || currentRow2[4].node!=0 || currentRow2[5].node!=0 || currentRow2[6].node!=0 || currentRow2[7].node!=0)//第2行有设备号或线圈，第二行要增行
					{
						addrow=1;
						move=0;
					}
					else
					{
						addrow=0;
						move=0;
					}
					// Row is shifted by 2 - addrow for the inserts and restored before the trim,
					// as in the taller handlers.
					Row=Row+2-addrow;
					for (int i=0;i<addrow;i++)
					{
						insert_Click1(sender,e);
					}
					Row=Row-(2-addrow);
					for (int i=0;i<move;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}
					for(int i=0;i<myList.Count;i++)
					{
						if(i==Row)
						{
							// The first argument is 21, matching the type written below, with 7
							// and 1 as the last two arguments.
							funRange(21,3,7,1);
							myData[] currentRow11=(myData[])myList[i];//指向当前行第一行
							myData[] currentRow12=(myData[])myList[i+(2-addrow)];
							myData[] currentRow13=(myData[])myList[i+2];//指向器件区域的下一行
							// The cursor row's column 4 gets type 21 and the four-character padded
							// first field as its address.
							for(int j=3;j<=6;j++)
							{
								currentRow11[4].type=21;
								currentRow11[4].addr=myComComponent.textBox1.Text.PadLeft(4,'0');
								this.Invalidate(new Rectangle(Col*60+100 +AutoScrollPosition.X,Row*40+30+ AutoScrollPosition.Y,60,40));//刷新指定范围，只在此处刷新触点数值
								currentRow11[Col].color=0;
							}
							for(int j=Col;j<3;j++)
							{
								if(currentRow11[j].type<2)
								{
									currentRow11[j].type=1;
								}
							}
							// As with type 20, only the cursor row gets type 1 in column 3.
							for(int j=Row;j<(Row+1);j++)
							{
								myData[] currentRow=(myData[])myList[j];
								currentRow[3].type=1;
							}
							currentRow12[Col].color=0;
							// The row after the block is Row+2; when its column 0 holds type 13 or
							// 14, row Row+3 is recoloured too.
							if(currentRow13[0].type==13 || currentRow13[0].type==14)
							{
								myData[] currentRow14=(myData[])myList[i+3];//指向当前行下一行
								for(int j=0;j<8;j++)
								{
									currentRow13[j].color=1;
									currentRow14[j].color=1;
								}
							}
							else
							{
								currentRow13[0].color=1;
							}
							
						}
					}
					// As in the other handlers, Row returns to tempRow and Col to 0 before
					// textBox1 is placed.
					this.Row=tempRow;
					this.Col=0;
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
			textBox1.Location=new System.Drawing.Point(0,Row*40+70+AutoScrollPosition.Y);
			Change[0]=true;
		}
	}

}
