/*
 * Edits a grid held in myList, where each entry is an eight-cell myData[] row, and keeps funList,
 * a list of DetectRegion row and column spans that mark multi-row instructions, in step with it.
 * Menu handlers for types 13 and 14 (END), 15 (TMR) and 16 (DEC) first check the block flags, the
 * regions and which rows are occupied. They then grow the grid with funNewRow, insert extra rows
 * through insert_Click1 when neighbouring rows are occupied, write the instruction cell, record
 * its region with funRange and recolour nearby cells. They share the cursor fields Row and Col,
 * tempRow and RowCount, and on success move Row to tempRow, set Col to 0, reposition textBox1 and
 * set Change[0]. Internal Click wrappers let other code run these handlers, and small regex
 * helpers test address text.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;
using DevExpress.XtraBars;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		protected override void OnPaint(PaintEventArgs pea)
		{
			// All painting is handed to circledata. base.OnPaint is not called, so WinForms does
			// not raise the Paint event from this override.
			circledata(pea);
		}

		/// <summary>
		/// This and the following wrappers run a menu or toolbar handler from other code by passing
		/// null for both sender and event args. Any handler reached this way gets null arguments,
		/// including where it forwards them, as the END handlers do to insert_Click1.
		/// </summary>
		internal void ClickOnComponentMenu()
		{
			OnComponent_Click(null,null);
		}

		internal void ClickOffComponentMenu()
		{
			OffComponent_Click(null,null);
		}

		internal void ClickVline()
		{
			Vline_Click(null,null);
		}

		internal void Clicknode()
		{
			node_Click(null,null);
		}

		internal void Clickelement()
		{
			element_Click(null,null);
		}

		internal void ClickHline()
		{
			Hline_Click(null,null);
		}

		internal void Clicktranslate()
		{
			translate_Click(null,null);
		}

		internal void ClickAlarmessage()
		{
			AlarmessItem_ItemClick(null,null);
		}

		internal void Clickldouttabel()
		{

		}

		internal void ClickOut()
		{
			Out_Click(null,null);
		}
		internal void ClickOut1()
		{
			Out1_Click(null,null);
		}
		////////////////////////////////////////////  菜单调用
		internal void Clickmenucod()
		{
			menucod_Click(null,null);
		}

		internal void Clickmenuend1()
		{
			menuend1_Click(null,null);
		}

		internal void Clickmenuend2()
		{
			menuend2_Click(null,null);
		}

		internal void Clickmenutmr()
		{
			menutmr_Click(null,null);
		}

		internal void Clickmenudec()
		{
			menudec_Click(null,null);
		}

		internal void Clickmenuctr()
		{
			menuctr_Click(null,null);
		}

		internal void Clickmenurot()
		{
			menurot_Click(null,null);
		}
		internal void Clickmenumove()
		{
			menumove_Click(null,null);
		}

		internal void Clickmenucom()
		{
			menucom_Click(null,null);
		}

		internal void Clickmenujmp()
		{
			menujmp_Click(null,null);
		}

		internal void Clickmenupari()
		{
			menupari_Click(null,null);
		}

		internal void Clickmenumwrt()
		{
			menumwrt_Click(null,null);
		}

		internal void Clickmenudcnv()
		{
			menudcnv_Click(null,null);
		}

		internal void Clickmenucomp()
		{
			menucomp_Click(null,null);
		}

		internal void Clickmenucoin()
		{
			menucoin_Click(null,null);
		}

		internal void Clickmenudsch()
		{
			menudsch_Click(null,null);
		}

		internal void Clickmenuxmov()
		{
			menuxmov_Click(null,null);
		}

		internal void Clickmenuadd()
		{
			menuadd_Click(null,null);
		}

		internal void Clickmenusub()
		{
			menusub_Click(null,null);
		}

		internal void Clickmenumul()
		{
			menumul_Click(null,null);
		}

		internal void Clickmenudiv()
		{
			menudiv_Click(null,null);
		}

		internal void Clickmenunume()
		{
			menunume_Click(null,null);
		}

		internal void Clickmenudisp()
		{
			menudisp_Click(null,null);
		}

		internal void Clickmenudispb()
		{
			menudispb_Click(null,null);
		}

		internal void ClickBarCopy()
		{
			copy_Click(null,null);
		}

		internal void ClickBarPaste()
		{
			paste_Click(null,null);
		}

		internal void ClickBarCut()
		{
			cut_Click(null,null);
		}

		/// <summary>
		/// Some wrapper names differ from their handlers: ClickBarSave runs menuItem3save_Click,
		/// ClickBarDef runs menuAddressTable_Click, ClickBarfine runs menuItem2_Click and
		/// Clickreundo runs retract_Click.
		/// </summary>
		internal void ClickBarSave()
		{
			menuItem3save_Click(null,null);
		}

		internal void ClickBarDef()
		{
			menuAddressTable_Click(null,null);
		}

		internal void ClickBarfine()
		{
			menuItem2_Click(null,null);
		}

		internal void Clickreundo()
		{
			retract_Click(null,null);
		}

		internal void Clickrefresh()
		{
			refresh_ItemClick(null,null);
		}

		/// <summary>
		/// The whole string must be one letter, up to four digits, a dot and a single digit 0–7.
		/// "X12.3" passes, and so does "X.3" because the digit run may be empty; "X12.8" and
		/// "X12345.1" fail.
		/// </summary>
		private bool IsValidAdress( string strIn )
		{
			return Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}

		/// <summary>
		/// True for one or more digits and nothing else, so an empty string fails; in .NET, \d also
		/// matches non-ASCII decimal digits.
		/// </summary>
		private bool IsValidNumAdress( string strIn )
		{
			return Regex.IsMatch(strIn, @"^\d+$");
		}

		/// <summary>
		/// A letter followed by one to four digits: "Y7" and "Y1234" pass, while "Y" and "Y12345"
		/// fail. IsValidOutAdress applies the same pattern.
		/// </summary>
		private bool IsValidOnAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$");
		}

		private bool IsValidOutAdress(string strIn)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$");
		}

	/// <summary>
	/// Makes sure the grid has rows for an instruction of funRowCount rows starting at Row; callers
	/// in this file pass RowCount as tempRowCount. Example: Row=5, RowCount=7, funRowCount=2 gives
	/// 2-(7-5)+1=1, so one row is appended with NewAddRow, RowCount becomes 8 and tempRow becomes
	/// 7.
	/// </summary>
	public void funNewRow(int funRowCount , int tempRowCount)//此函数在功能指令起始行为插入，添加新行，并更改region位置函数
		{   //funRowCount =要加的行数     tempRowCount = 功能指令实际占用行数
			// A negative count means enough rows already exist, so nothing is appended. On either
			// branch tempRow ends at Row+funRowCount, the row just past the instruction.
			if(funRowCount-(tempRowCount-Row)+1>=0) 
			{
				for(int i=0;i<funRowCount-(tempRowCount-Row)+1;i++)
				{
					NewAddRow();
					RowCount++;
				}

				tempRow = Row+funRowCount;

			}
			else
			{
				tempRow=Row+funRowCount;
			}
			// Resets the scrollable area to 800 pixels wide and InitialSize high after the row
			// count changes.
			this.AutoScrollMinSize=new System.Drawing.Size(800,InitialSize);
		}
		/// <summary>
		/// Opens funRowCount-(tempRowCount-Row) blank rows at index tempRowCount, renumbers the
		/// stored Row of later cells and shifts every region that starts at or below Row down by
		/// addRowCount. Example: Row=3, tempRowCount=5, funRowCount=4 inserts two rows, at indices
		/// 5 and 6.
		/// </summary>
		public void funNewRow1(int funRowCount , int tempRowCount,int addRowCount)//此函数在功能指令起始行为插入，添加新行，并更改region位置函数
		{   
			//funRowCount =要加的行数     
			//tempRowCount :功能指令实际占用行数
			//addRowCount : 增加的行数
			int i = tempRowCount;
			// The guard lets a count of -1 through, but the loop below then runs zero times, as it
			// also does for 0.
			if(funRowCount-(tempRowCount-Row)+1>=0) 
			{
				for(int j=0; j<(funRowCount-(tempRowCount-Row)); j++)
				{
					// Each new row has eight cells, with Row set to its list index, Col 0–7, type,
					// node and color zero, and an empty addr.
					myData[] myData =new myData[8]; 
					for(int n=0;n<8;n++)                        //改第m行
					{     
						myData[n].Row=i;
						myData[n].Col=n;
						myData[n].color=0;
						myData[n].type=0;
						myData[n].node=0;
						myData[n].addr="";
					}
					// Inserting at i and then advancing i keeps the new rows consecutive and in
					// order.
					myList.Insert(i,myData);
					i++;
					RowCount++;
				}

				// Cells from index tempRowCount+funRowCount onward get funRowCount added to their
				// stored Row and their color cleared to 0. The arrays are held by reference, so
				// these edits land in myList directly.
				for(int j = tempRowCount+funRowCount ; j < myList.Count ; j++)
				{
					myData[] myData = (myData[])myList[j];
					for(int m=0;m<myData.Length;m++)                        //改第m行
					{     
						myData[m].Row      = myData[m].Row + funRowCount;
						myData[m].color    = 0;
					}
				}
				// Each shifted region is written back at the same index: inserting temp at j and
				// removing the displaced entry, now at j+1, leaves the list's count and order
				// unchanged.
				if(funList.Count > 0)                                        //改region start和end
				{
					for(int j=0;j<funList.Count;j++)
					{
						DetectRegion temp    = (DetectRegion)funList[j];
						DetectRegion tempfun = (DetectRegion)funList[j];
						if(temp.Start.RowRegion >= Row )
						{						
							temp.type = tempfun.type;
							temp.Start.ColRegion = tempfun.Start.ColRegion;
							temp.End.ColRegion   = tempfun.End.ColRegion;
							temp.Start.RowRegion = temp.Start.RowRegion + addRowCount;
							temp.End.RowRegion   = temp.End.RowRegion + addRowCount;
							funList.Insert(j , temp);
							funList.RemoveAt( j+1 );
						}
					}
				}
			}
			// Invalidate with no rectangle repaints the whole form, so the shifted rows are
			// redrawn.
			this.AutoScrollMinSize=new System.Drawing.Size(800,InitialSize);
			this.Invalidate();
		}

      //本方法加功能指令时画region
		private void funRange2(int type,int staR)
		{
			// Picks the column span and extra row count of the region for an instruction of this
			// type starting at row staR, then records it through funRange1. Type 16 covers columns
			// 3–6 over rows staR to staR+2; types 13 and 14 cover the full width 0–7 over staR and
			// staR+1; any unlisted type gets columns 3–6 and four extra rows. These spans match
			// what menutmr_Click, menudec_Click and the END handlers record with funRange.
			switch (type)
			{
				case 13:   //END
					funRange1(13,0,7,staR,1);break;
				case 14:  //END
					funRange1(14,0,7,staR,1);break;
				case 15: //TMR
					funRange1(15,3,6,staR,1);break;
				case 16:  //DEC
					funRange1(16,3,6,staR,2);break;
				case 18:
					funRange1(18,3,6,staR,6);break;
				case 19:
					funRange1(19,3,6,staR,3);break;
				case 20:
					funRange1(20,3,7,staR,4);break;
				case 21:
					funRange1(21,3,7,staR,1);break;
				case 22:
					funRange1(22,3,7,staR,1);break;
				case 23:
					funRange1(23,3,6,staR,3);break;
				case 24:
					funRange1(24,3,6,staR,2);break;
				case 26:
					funRange1(26,3,6,staR,3);break;
				case 27:
					funRange1(27,3,6,staR,3);break;
				case 34:
					funRange1(34,3,7,staR,2);break;
				case 35:
					funRange1(35,3,6,staR,3);break;
				case 36:
					funRange1(36,3,6,staR,3);break;
				default :
					funRange1(type,3,6,staR,4);break;
			}
		}


      //generation for instruction
		private void funRange(int type,int statCol,int endCol,int rowCount)
		{
			// Records a region anchored at the cursor: rows Row through Row+rowCount and columns
			// statCol through endCol, appended to funList. With Row=4 and rowCount=2 the region
			// covers rows 4–6.
			DetectRegion drRegion=new DetectRegion();
			drRegion.type=type;                          //h获得类型
			drRegion.Start.RowRegion=Row;                //start row
			drRegion.Start.ColRegion=statCol;            //start col
			drRegion.End.RowRegion=Row+rowCount;            //end row  
			drRegion.End.ColRegion=endCol;                //end col

			funList.Add(drRegion);
		}

		/// <summary>
		/// Same as funRange, but anchored at statRow instead of Row; funRange2 supplies that row as
		/// staR.
		/// </summary>
		private void funRange1(int type,int statCol,int endCol,int statRow,int rowCount)
		{
			DetectRegion drRegion=new DetectRegion();
			drRegion.type=type;                        
			drRegion.Start.RowRegion=statRow;	 
			drRegion.Start.ColRegion=statCol;         
			drRegion.End.RowRegion=statRow+rowCount;         
			drRegion.End.ColRegion=endCol;              

			funList.Add(drRegion);
		}

		/// <summary>
		/// Returns 1 after showing a message when an instruction may not start at Row, and 0
		/// otherwise. A region blocks the rows after its start through its end, but not the start
		/// row itself: with Start.RowRegion=4 and End.RowRegion=6, Row 4 passes while Rows 5 and 6
		/// are refused. A row whose cell 0 has type 13 or 14 is also refused, but that test runs
		/// only when funList is non-empty.
		/// </summary>
		private int funlimit()
		{
			if(funList.Count>0)
			{
				int i;
				DetectRegion temp;
				for(i=0;i<funList.Count;i++)
				{
					temp=(DetectRegion)funList[i];
					if((Row>temp.Start.RowRegion)&&(Row<=temp.End.RowRegion))
					{
						// When ci's string form is not "zh-CN", the text comes from manager's
						// resource "75"; otherwise a fixed Chinese string is shown. Every message
						// in this file follows this pattern.
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("75"));
						}
						else
						{
							MessageBox.Show("不能在此添加功能指令");
						}
						return 1;
					}
					
				}
				// Reads myList[Row], so Row must be a valid index when any region exists.
				myData[] myData=(myData[])myList[Row];
				if((myData[0].type==13)||(myData[0].type==14))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("75"));
					}
					else
					{
						MessageBox.Show("不能在此添加功能指令");
					}
					return 1;
				}
				else
					return 0;
				
			}
			else
				return 0;
		}

		/// <summary>
		/// Returns 1 with a message when any of the eight cells in the row above Row has a nonzero
		/// node. At Row 0 there is no row above, so it returns 0.
		/// </summary>
		private int funlimit1()
		{
			if(Row > 0)
			{
				myData[] myData=(myData[])myList[Row-1];
				//End不能跟在END跳转指令后面   090309
				if((myData[0].node!=0)||(myData[1].node!=0)||(myData[2].node!=0)||(myData[3].node!=0)
					||(myData[4].node!=0)||(myData[5].node!=0)||(myData[6].node!=0)||(myData[7].node!=0))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("75"));
					}
					else
					{
						MessageBox.Show("不能在此添加功能指令");
					}
					return 1;
				}
				else
					return 0;
			}
			else
				return 0;
		}
		

		/// <summary>
		/// Places a type-13 instruction on an empty row. It refuses when both block flags are set,
		/// when Row lies inside a region after its start, when any cell of Row has a type or node,
		/// or when the row above has any node. Otherwise it reserves two rows, writes type 13 into
		/// cell 0 of Row, records a full-width region over Row and Row+1, and moves the cursor past
		/// it.
		/// </summary>
		private void menuend1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)//End1
		{
			// Retractcopy runs before any check, so it happens even when the edit is then refused.
			Retractcopy();
			if(block == true && block1 == true)
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}

			//先判断能否插入功能指令：如果不能则提示并退出函数否则往下运行
			if(funList.Count>0)
			{
				int i;
				DetectRegion temp;
				for(i=0;i<funList.Count;i++)
				{
					temp=(DetectRegion)funList[i];
					if((Row>temp.Start.RowRegion)&&(Row<=temp.End.RowRegion))
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("77"));
							return;
						}
						MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
						return;
					}
				}
			}

			int mCount=myList.Count;
			int a,b;
			myData[] myData=(myData[])myList[Row];
			//End不能跟在END跳转指令后面   090309
			if((myData[0].type!=0)||(myData[1].type!=0)||(myData[2].type!=0)||(myData[3].type!=0)||(myData[4].type!=0)||(myData[5].type!=0)||(myData[6].type!=0)||(myData[7].type!=0)
				||(myData[0].node!=0)||(myData[1].node!=0)||(myData[2].node!=0)||(myData[3].node!=0)
				||(myData[4].node!=0)||(myData[5].node!=0)||(myData[6].node!=0)||(myData[7].node!=0))
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("77"));
					return;
				}
				MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
				return;
			}
			myData[] myData1;
			if((myList.Count>1)&&(Row>0))
			{
				myData1=(myData[])myList[Row-1];
				if((myData1[0].node!=0)||(myData1[1].node!=0)||(myData1[2].node!=0)||(myData1[3].node!=0)
					||(myData1[4].node!=0)||(myData1[5].node!=0)||(myData1[6].node!=0)||(myData1[7].node!=0))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("77"));
						return;
					}
					MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
					return;
				}
			}

			// Leaves RowCount at least Row+3, so rows Row+1 and Row+2 read below exist whenever
			// RowCount matches myList.Count; tempRow becomes Row+2.
			funNewRow(2,RowCount);//在y坐标轴插入一个功能指令
			myData[] myData2=(myData[])myList[Row+1];
			// If the row below is occupied (a=1), insert_Click1 runs once with Row moved to Row+1,
			// and Row is then restored; with a=0 nothing is inserted. The value a also chooses the
			// row whose cursor-column color is cleared below: Row+2-a.
			if((myData2[0].type!=0)||(myData2[1].type!=0)||(myData2[2].type!=0)||(myData2[3].type!=0)||(myData2[4].type!=0)||(myData2[5].type!=0)||(myData2[6].type!=0)||(myData2[7].type!=0)||(myData2[0].node!=0)||(myData2[1].node!=0)||(myData2[2].node!=0)||(myData2[3].node!=0)||(myData2[4].node!=0)||(myData2[5].node!=0)||(myData2[6].node!=0)||(myData2[7].node!=0))
			{
				a=1;
				b=0;
			}
			else
			{
				a=0;
				b=0;
			}

			Row+=2-a;
			for(int i=0;i<a;i++)
				insert_Click1(sender,e);
			Row-=2-a;

			for(int i=0;i<b;i++)
			{
				myList.RemoveAt(myList.Count-1);//删除多加的
				RowCount--;
			}


			// Only the pass with j equal to Row does anything, so this loop acts once, on
			// myList[Row].
			for(int j=0;j<myList.Count;j++)              //risk
			{
				if(j==Row)
				{
					//write data
					funRange(13,0,7,1);
					myData[] curData =(myData[])myList[j];
					//改动地方
					myData[] nextData =(myData[])myList[j+(2-a)];
					myData[] belowData =(myData[])myList[j+2];
					int m;
					//给第一行赋值
					for(m=0;m<=7;m++)
					{
						curData[0].type=13;
						// Cells are 60 by 40 pixels, offset by (100,30) and by the scroll
						// position. Col 2, Row 3 with no scrolling repaints the rectangle at
						// (220,150).
						this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
						curData[Col].color=0;
					}
					//给第二行赋值
					nextData[Col].color=0;

					//给END下面一行赋值

					//改动地方
					if((belowData[0].type==13)||(belowData[0].type==14))//判断是否连续跳转指令
					{
						// When Row+2 holds another type 13 or 14 instruction, every cell of Row+2
						// and Row+3 gets color 1, so Row+3 must exist. Otherwise only cell 0 of
						// Row+2 gets color 1.
						myData[] myData3=(myData[])myList[j+3];
						for(int k=0;k<8;k++)
						{
							belowData[k].color=1;
							myData3[k].color=1;
						}
					}
					else
						belowData[0].color=1;//正常情况
				}
			}


			//////////////////////改动地方
			Row=tempRow;
			// Row now equals tempRow, the row after the two-row instruction. textBox1 is placed at
			// y = Row*40+70 plus the scroll offset; Row 5 with no scrolling gives 270.
			Col=0;
		    textBox1.Location=new System.Drawing.Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// Change[0] is set only when the handler gets this far; every refusal above returns
			// before it.
			Change[0]=true;
		}

		/// <summary>
		/// Follows menuend1_Click step for step, but writes and records type 14 instead of 13.
		/// </summary>
		private void menuend2_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)//End2
		{
			Retractcopy();
			if(block == true && block1 == true)
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}

			//先判断能否插入功能指令：如果不能则提示并退出函数否则往下运行
			if(funList.Count>0)
			{
				int i;
				DetectRegion temp;
				for(i=0;i<funList.Count;i++)
				{
					temp=(DetectRegion)funList[i];
					if((Row>temp.Start.RowRegion)&&(Row<=temp.End.RowRegion))
					{
						if(ci.ToString()!="zh-CN")
						{
							MessageBox.Show(manager.GetString("77"));
							return;
						}
						MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
						return;
					}
				}
			}

			int mCount=myList.Count;
			int a,b;
			myData[] myData=(myData[])myList[Row];
			//连续跳转指令End不能插入在跳转指令后面   090309
			if((myData[0].type!=0)||(myData[1].type!=0)||(myData[2].type!=0)||(myData[3].type!=0)||(myData[4].type!=0)||(myData[5].type!=0)||(myData[6].type!=0)||(myData[7].type!=0)
				||(myData[0].node!=0)||(myData[1].node!=0)||(myData[2].node!=0)||(myData[3].node!=0)
				||(myData[4].node!=0)||(myData[5].node!=0)||(myData[6].node!=0)||(myData[7].node!=0))
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("77"));
					return;
				}
				MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
				return;
			}
			myData[] myData1;
			if((myList.Count>1)&&(Row>0))
			{
				myData1=(myData[])myList[Row-1];
				if((myData1[0].node!=0)||(myData1[1].node!=0)||(myData1[2].node!=0)||(myData1[3].node!=0)
					||(myData1[4].node!=0)||(myData1[5].node!=0)||(myData1[6].node!=0)||(myData1[7].node!=0))
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(manager.GetString("77"));
						return;
					}
					MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
					return;
				}
			}

			funNewRow(2,RowCount);//在y坐标轴插入一个功能指令
			myData[] myData2=(myData[])myList[Row+1];
			if((myData2[0].type!=0)||(myData2[1].type!=0)||(myData2[2].type!=0)||(myData2[3].type!=0)||(myData2[4].type!=0)||(myData2[5].type!=0)||(myData2[6].type!=0)||(myData2[7].type!=0)||(myData2[0].node!=0)||(myData2[1].node!=0)||(myData2[2].node!=0)||(myData2[3].node!=0)||(myData2[4].node!=0)||(myData2[5].node!=0)||(myData2[6].node!=0)||(myData2[7].node!=0))
			{
				a=1;
				b=0;
			}
			else
			{
				a=0;
				b=0;
			}

			// As in menuend1_Click, Row is moved to Row+2-a only while insert_Click1 runs a times,
			// then restored before cells are written.
			Row+=2-a;
			for(int i=0;i<a;i++)
			insert_Click1(sender,e);
			Row-=2-a;

			for(int i=0;i<b;i++)
			{

				myList.RemoveAt(myList.Count-1);//删除多加的
				RowCount--;
			}


			for(int j=0;j<myList.Count;j++)              //risk
			{
				if(j==Row)
				{
					//write data
					funRange(14,0,7,1);
					myData[] curData =(myData[])myList[j];
					//改动地方
					myData[] nextData =(myData[])myList[j+(2-a)];
					myData[] belowData =(myData[])myList[j+2];
					int m;
					//给第一行赋值
					for(m=0;m<=7;m++)
					{
						curData[0].type=14;
						this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
						curData[Col].color=0;
					}
					//给第二行赋值
					nextData[Col].color=0;

					//给END下面一行赋值

					//改动地方
					if((belowData[0].type==13)||(belowData[0].type==14))
					{
						myData[] myData3=(myData[])myList[j+3];
						for(int k=0;k<8;k++)
						{
							belowData[k].color=1;
							myData3[k].color=1;
						}
					}
					else
						belowData[0].color=1;
				}
			}


			//////////////////////改动地方
			Row=tempRow;
			Col=0;
		    textBox1.Location=new System.Drawing.Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0]=true;
		}

		/// <summary>
		/// Places a type-15 instruction, with a four-character address, in column 4 of Row, and
		/// records a region over columns 3–6 of Row and Row+1. Because || short-circuits, funlimit1
		/// runs only if funlimit returns 0, so at most one refusal message appears.
		/// </summary>
		private void menutmr_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();
			if(block == true && block1 == true)
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			if(funlimit()==1||funlimit1()==1)
				return;
			// Only cursor columns 0–3 are accepted. From column 4 on, message "78" is shown and
			// nothing changes except the textBox1 move and Change[0] at the end.
			if(Col<4)  
			{
              	TmrComponentDialogBox dlg=new TmrComponentDialogBox(pctype);
				dlg.ShowDialog();
				if(dlg.DialogResult==DialogResult.OK)
				{
					// Input longer than four characters keeps only its last four, so "123456"
					// becomes "3456"; shorter input is zero-padded when stored.
					if(dlg.textBox1.Text.Length>4)
						dlg.textBox1.Text=dlg.textBox1.Text.Substring(dlg.textBox1.Text.Length-4,4);
					int a,b;
					// c is the number of rows from Row to the end of myList, taken before
					// funNewRow can add rows.
					int c=myList.Count-Row;
					funNewRow(2,RowCount);//在y坐标轴插入两个功能指令
					myData[] myData=(myData[])myList[Row];
					myData[] myData1=(myData[])myList[Row+1];
					// a is the number of rows to insert. It is 2 when columns 3–7 of Row hold a
					// type or node, 1 when Row+1 does in those columns or has a type above 12 in
					// cell 0, and 0 otherwise. b is 1 only when a is 2, c was 2 and Row+1 has no
					// types; in that case the last row of myList is removed afterwards and
					// RowCount drops by one.
					if((myData[3].type!=0)||(myData[4].type!=0)||(myData[5].type!=0)||(myData[6].type!=0)
						||(myData[7].type!=0)||(myData[3].node!=0)||(myData[4].node!=0)||(myData[5].node!=0)
						||(myData[6].node!=0)||(myData[7].node!=0))
					{
						a=2;
						if((c==2)&&(myData1[0].type==0)&&(myData1[1].type==0)&&(myData1[2].type==0)
							&&(myData1[3].type==0)&&(myData1[4].type==0)&&(myData1[5].type==0)&&(myData1[6].type==0)&&(myData1[7].type==0))
							b=1;
						else
							b=0;
					}
					else
						if((myData1[3].type!=0)||(myData1[4].type!=0)||(myData1[5].type!=0)||(myData1[6].type!=0)
							||(myData1[7].type!=0)||(myData1[0].type>12)||(myData1[4].node!=0)||(myData1[5].node!=0)
							||(myData1[6].node!=0)||(myData1[3].node!=0)||(myData1[7].node!=0))
					{
						a=1;
						b=0;
					}
					else
					{
						a=0;
						b=0;
					}

					// Row is advanced by 2-a while insert_Click1 runs a times, then restored; with
					// a=2, for example, it inserts twice with Row unchanged.
					Row+=2-a;
					for(int i=0;i<a;i++)
						insert_Click1(sender,e);
					Row-=2-a;

					for(int i=0;i<b;i++)
					{

						myList.RemoveAt(myList.Count-1);//删除多加的
						RowCount--;
					}


					for(int j=0;j<myList.Count;j++)              //risk
					{
						if(j==Row)
						{
							//write data
							funRange(15,3,6,1);
							myData[] myData2 =(myData[])myList[j];
							//改动地方
							myData[] myData3 =(myData[])myList[j+(2-a)];
							myData[] myData4 =(myData[])myList[j+2];
							// The instruction cell is column 4 of Row, and its address is
							// zero-padded to four characters, so "7" is stored as "0007".
							myData2[4].type=15;
							myData2[4].addr=dlg.textBox1.Text.PadLeft(4,'0');
							this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
							myData2[Col].color=0;
							int m;
							// Cells from the cursor column up to column 2 whose type is below 2
							// become type 1. The next loop runs only for n=Row and sets column 3
							// of Row to type 1.
							for(m=Col;m<3;m++)
							{
								if(myData2[m].type<2)
									myData2[m].type=1;
							}
							int n;
							myData[] zMyData;
							for(n=Row;n<Row+1;n++)
							{
								zMyData=(myData[])myList[n];
								zMyData[3].type=1;
							}

							//给END下面一行赋值
							myData3[Col].color=0;
							// myData3 is row Row+2-a and myData4 is row Row+2. As in the END
							// handlers, a type 13 or 14 at Row+2 gives all of Row+2 and Row+3
							// color 1; otherwise only cell 0 of Row+2 gets it.
							if((myData4[0].type==13)||(myData4[0].type==14))
							{
								myData[] myData5=(myData[])myList[j+3];
								for(int k=0;k<8;k++)
								{
									myData4[k].color=1;
									myData5[k].color=1;
								}									
							}
							else
								myData4[0].color=1;
						}
					}
					// tempRow is Row+2 from funNewRow, so the cursor moves to the first row after
					// the instruction.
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
			
			//改动地方
			textBox1.Location=new System.Drawing.Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// This last step runs on every path past the early checks, including a cancelled
			// dialog and the column refusal.
			Change[0]=true;
		}
		
		/// <summary>
		/// Places a type-16 instruction in column 4 of Row, with a region over columns 3–6 from Row
		/// to Row+2. It follows menutmr_Click but reserves three rows instead of two.
		/// </summary>
		private void menudec_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();
			if(block == true && block1 == true)
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}
				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			if(funlimit()==1||funlimit1()==1)
				return;
			if(Col<4)  
			{
				DecComponentDialogBox dlg=new DecComponentDialogBox(pctype);
				dlg.ShowDialog();
				if(dlg.DialogResult==DialogResult.OK)
				{
					int a,b;
					int c=myList.Count-Row;
					// Reserves room for three rows; tempRow becomes Row+3.
					funNewRow(3,RowCount);//在y坐标轴插入三个功能指令
					myData[] myData=(myData[])myList[Row];
					myData[] myData1=(myData[])myList[Row+1];
					myData[] myData2=(myData[])myList[Row+2];
					// a is 3, 2, 1 or 0, depending on whether Row, Row+1 or Row+2 is the first of
					// the three with a type or node in columns 3–7; for Row+1 and Row+2, types are
					// checked only up to column 6, and a type above 12 in cell 0 also counts. With
					// a=3, b is 2 when c was 2 and Row+1 is empty in columns 0–6, or 1 when c was
					// 3 and Row+2 is empty. With a=2, b is 1 when c was 3 and Row+2 is empty in
					// columns 0–6.
					if((myData[3].type!=0)||(myData[4].type!=0)||(myData[5].type!=0)||(myData[6].type!=0)
						||(myData[7].type!=0)||(myData[3].node!=0)||(myData[4].node!=0)||(myData[5].node!=0)
						||(myData[6].node!=0)||(myData[7].node!=0))
					{
						a=3;
						if((c==2)&&(myData1[0].type==0)&&(myData1[1].type==0)&&(myData1[2].type==0)
							&&(myData1[3].type==0)&&(myData1[4].type==0)&&(myData1[5].type==0)&&(myData1[6].type==0))
							b=2;
						else
							if((c==3)&&(myData2[0].type==0)&&(myData2[1].type==0)&&(myData2[2].type==0)
							&&(myData2[3].type==0)&&(myData2[4].type==0)&&(myData2[5].type==0)&&(myData2[6].type==0)&&(myData2[7].type==0))
							b=1;
						else
							b=0;
					}
					else
						if((myData1[3].type!=0)||(myData1[4].type!=0)||(myData1[5].type!=0)||(myData1[6].type!=0)
							||(myData1[0].type>12)||(myData1[3].node!=0)||(myData1[4].node!=0)||(myData1[5].node!=0)
							||(myData1[6].node!=0)||(myData1[7].node!=0))
					{
						a=2;
						if((c==3)&&(myData2[0].type==0)&&(myData2[1].type==0)&&(myData2[2].type==0)
							&&(myData2[3].type==0)&&(myData2[4].type==0)&&(myData2[5].type==0)&&(myData2[6].type==0))
							b=1;
						else
							b=0;
					}
					else
						if((myData2[3].type!=0)||(myData2[4].type!=0)||(myData2[5].type!=0)||(myData2[6].type!=0)
							||(myData2[0].type>12)||(myData2[3].node!=0)||(myData2[4].node!=0)||(myData2[5].node!=0)
							||(myData2[6].node!=0)||(myData2[7].node!=0))
					{
						a=1;
						b=0;
					}
					else
					{
						a=0;
						b=0;
					}

					// Row moves by 3-a while insert_Click1 runs a times, then is restored.
					Row+=3-a;
					for(int i=0;i<a;i++)
						insert_Click1(sender,e);
					Row-=3-a;

					for(int i=0;i<b;i++)
					{

						myList.RemoveAt(myList.Count-1);//删除多加的
						RowCount--;
					}


					for(int j=0;j<myList.Count;j++)              //risk
					{
						if(j==Row)
						{
							//write data
							funRange(16,3,6,2);
							myData[] myData3 =(myData[])myList[j];
							//改动地方
							myData[] myData4 =(myData[])myList[j+(3-a)];
							myData[] myData5 =(myData[])myList[j+3];
							int m;
							for(m=3;m<=6;m++)
							{
								// The address is textBox1's text followed by textBox2's text
								// zero-padded to four characters, so "A" and "25" give "A0025";
								// only textBox2's part is padded.
								myData3[4].type=16;
								myData3[4].addr=dlg.textBox1.Text+dlg.textBox2.Text.PadLeft(4,'0');
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
								myData3[Col].color=0;
							}
							int n;
							// As for TMR, cells from the cursor column up to column 2 with a type
							// below 2 become type 1, and column 3 of Row becomes type 1.
							for(n=Col;n<3;n++)
							{
								if(myData3[n].type<2)
									myData3[n].type=1;
							}
							int o;
							myData[] zMyData;
							for(o=Row;o<Row+1;o++)
							{
								zMyData=(myData[])myList[o];
								zMyData[3].type=1;
							}

							//给END下面一行赋值
							myData4[Col].color=0;
							// Here myData4 is row Row+3-a and myData5 is row Row+3, so a type 13
							// or 14 there colours both Row+3 and Row+4, which must exist.
							if((myData5[0].type==13)||(myData5[0].type==14))
							{
								myData[] myData6=(myData[])myList[j+4];
								for(int k=0;k<8;k++)
								{
									myData5[k].color=1;
									myData6[k].color=1;
								}									
							}
							else
								myData5[0].color=1;
							
						}
					}
					// tempRow is Row+3, the first row after the three-row instruction.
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
			
			//改动地方
			textBox1.Location=new System.Drawing.Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// As in menutmr_Click, textBox1 moves and Change[0] is set even when the dialog is
			// cancelled or the column is refused.
			Change[0]=true;
		}
	}
}
