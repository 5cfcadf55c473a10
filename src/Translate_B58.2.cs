using System;
using System.Collections;
using System.IO;

namespace plcprogram
{
	/// <summary>
	/// Cell types in lad, as the conversion and listing code treat them: 0 empty, 1 horizontal
	/// line, 2 and 3 contacts read plain or negated, 4 and 5 coils written plain or negated, 13
	/// END1, 14 END2, 15 and above function boxes. A link of 1 marks a vertical wire from the right
	/// edge of that cell down to the row below. Command types in comm1 are 1/2 RD, 3/4 WRITE, 5/6
	/// AND, 7/8 OR, 9/10 stack reads, 11 AND.STK, 12 OR.STK, 13/14 END, then function commands.
	/// </summary>
	public class Translate_B58
	{
		private const int LAD_COL_MAX = 8 ;			// 한 라인에 8단
		/// <summary>
		/// plctest rejects a diagram whose last row index reaches this, since lad has exactly this
		/// many rows.
		/// </summary>
		private const int LAD_ROW_MAX = 2000 ;		// 최대 라인수
		/// <summary>
		/// Every append to comm1 is followed by comparing num with this limit, which turns into
		/// error -15.
		/// </summary>
		private const int COMM_NUM_MAX = 300000 ;		// 최대 명령수
		/// <summary>
		/// Function rungs put their input conditions in columns 0 to func_left - 1 (0 to 2), the
		/// box in column func_left + 1 (4), and coils in column func_right + 1, which is column 7,
		/// the last of LAD_COL_MAX.
		/// </summary>
		private const int func_left = 3 ;				
		private const int func_right = 6 ;

		/// <summary>
		/// Index of the current nesting level in p_array while redrawing; each stack read opens a
		/// level and each AND.STK or OR.STK closes one.
		/// </summary>
		private int rd_count ;
		/// <summary>
		/// Next free row of lad while Code_To_Ladder redraws; each rung advances it past the rows
		/// it used.
		/// </summary>
		private int start_row ;
		/// <summary>
		/// Last row the redraw has used; plctest copies rows 0 through end_row back to the caller,
		/// and funNewRowCount raises it as it appends rows.
		/// </summary>
		private int end_row ;
		/// <summary>
		/// Open stack reads in the rung being converted; reset per rung, raised by each RD.STK,
		/// lowered after each emitted AND.STK or OR.STK, and limited to 9 (error -6).
		/// </summary>
		private int stackcount ;
		/// <summary>
		/// Count of comm1 after the latest append; plctest takes it as the index of a rung's first
		/// command, so every Array_Comm call is followed by refreshing it.
		/// </summary>
		private int num ;
		/// <summary>
		/// Last row index of the input diagram; Judge_SinLadder scans no further than this.
		/// </summary>
		private int total ;
		/// <summary>
		/// Row where plctest's next rung starts; Func_Lad advances it itself for function rungs.
		/// </summary>
		private int line ;
		/// <summary>
		/// Output name; Build_Code and Build_Pmc cut off its last four characters and add .txt or
		/// .PMC, so it needs at least four characters.
		/// </summary>
		private string TfileName ;

		#region 변수선언

		/// <summary>
		/// Six ints per nesting level used by Comm_To_Sinlad: [0] top row, [1] bottom row, [2] left
		/// column, [3] right column, [4] cursor row and [5] cursor column of the block drawn so
		/// far; level n starts at index n * 6.
		/// </summary>
		private int[] p_array = new int[54] ;
		/// <summary>
		/// [0] error code, [1] 1-based row, [2] 1-based column, [3] a code naming the check that
		/// failed; nothing resets it, so entries a check does not set keep earlier values.
		/// </summary>
		private int[] err_data = new int[4] ;

		/// <summary>
		/// Working grid: first the input diagram, then cleared and redrawn from comm1 before being
		/// copied back.
		/// </summary>
		private ladder[,] lad = new ladder[LAD_ROW_MAX,LAD_COL_MAX] ;
		/// <summary>
		/// Instruction list of command structs, built in rung order and later edited in place by
		/// plctest, Func_Lad and Check.
		/// </summary>
		private ArrayList comm1 = new ArrayList() ;

		#endregion

		//================================================================
		//메소드 : Plc_Error()
		//설  명 : 변환 중에러가 나타났을 경우에러에대한 정보를 반환
		//인  수 : disp_err[4]:에러정보를 출력하기 위한 배열
		//================================================================
		#region

		//
		//============================================
		//메소드:Translate_B58()
		//설  명:변환 클래스의 생성자
		//인  수:CfileName:출력 된 코드파일의 첨자를 제외한파일이름
		//============================================
		//
		#region
		public Translate_B58( string CfileName )
			{
	
				 // Only the name is stored here; no file is opened until Build_Code and Build_Pmc
				 // run.
				 TfileName = CfileName ;
			}
		#endregion

		/// <summary>
		/// Copies all four err_data entries, so disp_err needs at least four elements.
		/// </summary>
		public void Plc_Error( int[] disp_err )
		{
			int i ;

			for ( i = 0 ; i <= 3 ; i++ )
			{
				disp_err[i] = err_data[i] ;
			}


		} // plc_error
		#endregion

		//============================================================
		//메소드 : Array_Comm(int, int, int)
		//설   명 : 출력 되는 명령어를 ArrayList comm1(명령구조체의 ArrayList)에
		//          순차적으로 저장
		//인   수 : int type - 명령어타입
		//          int row - 변환될 행번호
		//          int col - 변환될 열번호
		//============================================================
		private void Array_Comm( int type, int row, int col )
		{
			// A col of LAD_COL_MAX or more marks a command with no operand (END, AND.STK, OR.STK):
			// it gets an empty str and row is ignored; otherwise the operand string is copied from
			// the cell.
			command comm;
			comm.type = type;
			if ( col >= LAD_COL_MAX )
				comm.str = "";
			
			else
				comm.str = lad[row,col].str ;
        
			comm1.Add( comm ) ;
		}

		//============================================================
		//메소드 : plctest()
		//설   명 : 명령어를 PMC코드로 변환 및 출력
		//인   수 : 사다리도 2차배열 구조체
		//          사다리도의 최종행
		//리턴값 : 명령어의 첨자
		//============================================================
		#region plctest

		public int plctest( ArrayList ladder, int row_num )
		{
			int i, j, k, err, s, flag, col, x, y, z, aa;
			// left and right bound the logic columns 0 to 6; column right + 1 is the coil column.
			int left = 0, right = 6 ;
			int ff1 ;

			// row_num is the last row index, not a count, so 2000 or more could not fit in lad.
			if ( row_num >= LAD_ROW_MAX )
			{
				err_data[0] = -15 ;				
				err_data[3] = -990 ;
				return ( err_data[0] ) ;
			}
          
			// Each ladder entry must be a myData[] of at least eight cells; node becomes the link
			// flag and addr the operand string.
			for ( i = 0 ; i <= row_num ; i++ )
			{
				myData[] data1 = (myData[])ladder[i] ;
				for ( j = 0 ; j < LAD_COL_MAX ; j++ )
				{
					lad[i, j].type = data1[j].type ;
					lad[i, j].link = data1[j].node ;
					lad[i, j].str = data1[j].addr ;				
				}
			}

			// END rows are validated before any conversion, so an END2 in column 0 is known to
			// exist and stops the rung loop below.
			if ( Check_End( row_num ) < 0 )       // END문에 대한 check
				return ( err_data[0] ) ;

			total = row_num ;                    // 총 라인수 저장
			line = 0 ;
			while ( line <= total )              // line : 사다리도 첨자
			{
				// The nine-level stack limit applies per rung.
				stackcount = 0;

				// y remembers where this rung's commands begin in comm1 so its first command can
				// be rewritten further down.
				y = num ;
				s = line ;
				// Looks for an END or function cell (type above 12) in columns 0 to 6 of the
				// rung's first row; i ends at right + 1 when there is none.
				for ( i = left ; i <= right ; i++ )
				{
					if ( lad[s, i].type > 12 ) 
						break;
				}

				// A rung with such a cell is an END row or goes to Func_Lad, which emits its
				// commands and moves line past the rung itself.
				if ( i <= right )     // 기능요소가 사용되었을 경우
				{
					// END1 emits command 13 and the scan resumes two rows down, skipping the row
					// after it.
					if ( lad[s, 0].type == 13 )
					{
						Array_Comm( 13, 0, LAD_COL_MAX ) ;
						num = comm1.Count ;
						if ( num >= COMM_NUM_MAX )
						{
							err_data[0] = -15 ;
							err_data[3] = -991 ;
							return ( err_data[0] ) ;
						}              // if ( num>=COMM_NUM_MAX)
						line = s + 2 ;
					}                    // if ( lad[s,0].type==13 )

					else if ( lad[s, 0].type == 14 )
					{
						// END2 ends conversion; Check_End has already ensured nothing follows it.
						Array_Comm( 14, 0, LAD_COL_MAX ) ;
						num = comm1.Count ;
						if ( num >= COMM_NUM_MAX )
						{
							err_data[0] = -15 ;
							err_data[3] = -992 ;
							return ( err_data[0] ) ;
						}              // if ( num>=COMM_NUM_MAX)
						break ;
					}                    // if ( lad[s,0].type==14 )

					else if ( Func_Lad( s ) < 0 )
						return ( err_data[0] ) ;
				}                    // if ( i<=6 )

				else                           // 기능요소가 사용되지 않았을 경우
				{
					// The rung ends at the first row from s down whose columns 0 to 7 carry no
					// link; flag receives that row, or -100 when every remaining row has a link.
					if ( ( flag = Judge_SinLadder( s, right + 1 ) ) < 0 )
					{
						err_data[0] = flag ;
						err_data[3] = -1000 ;							
						return ( err_data[0] ) ;
					}

					// check error
					if ( s == flag )                         // a line data is only jumper
					{
						// A one-row rung with every cell empty is a blank row and is skipped
						// without emitting anything.
						for ( i = 0 ; i < LAD_COL_MAX ; i++ )
						{
							if ( lad[s, i].type != 0 ) 
								break;
						}

						if ( i == LAD_COL_MAX )
						{
							line = flag + 1 ;
							continue ;
						}
					}

					// Structural checks run before any command is emitted for the rung.
					if ( ( err = Check_Error( left, right, s,
						flag ) ) < 0 )
						return ( err_data[0] ) ;

					// col is where parallel coil branches fan out: 20 means a single coil, so
					// inputs take columns 0 to 6; otherwise inputs take columns 0 to col - 1 and
					// Out_Divide checks the rest. Example: coils on two rows joined by a link in
					// column 4 give col 5, so k is 4.
					if ( ( col = Check_Out( s, flag ) ) < 0 )
						return ( err_data[0] ) ;

					if ( col == 20 )
						k = right ;
					else if ( col == 0 )
					{
						// 0 means no column joins the several coil branches into one node,
						// reported as -7 at column 1.
						err_data[0] = -7 ;
						err_data[1] = s + 1 ;			
						err_data[2] = left + 1 ;		
						err_data[3] = -1001 ;			
						return ( err_data[0] ) ;
					}
					else
						k = col - 1 ;

					// The input logic becomes commands here, before the rung's first command is
					// inspected at index y.
					if ( ( x = SinLadder_To_Command( left, k, s, flag ) ) < 0 )
						return ( err_data[0] ) ;         

					command h ;
					command y1 ;

					// Every block starts with a stack read, but at the start of a rung nothing
					// needs saving, so RD.STK becomes RD and RD.NOT.STK becomes RD.NOT; Insert
					// followed by RemoveAt(y + 1) replaces the entry in place.
					h = (command)comm1[y] ;

					if ( h.type == 9 )
					{
						y1.type = 1 ;
						y1.str = h.str ;
						comm1.Insert( y, y1 ) ;
						comm1.RemoveAt( y + 1 ) ;
					}
					else if ( h.type == 10 )
					{
						y1.type = 2 ;
						y1.str = h.str ;
						comm1.Insert( y, y1 ) ;
						comm1.RemoveAt( y + 1 ) ;
					}

					// Out_Divide only validates the branch region from col to the coils; it emits
					// nothing.
					if ( col != 20 )
					{
						if ( ( z = Out_Divide( col, right + 1, s, flag ) ) < 0 )
							return ( err_data[0] ) ;
					}

					// Coils are emitted last, one WRITE per coil in column 7 of rows s to flag,
					// top to bottom.
					if ( ( aa = Out_To_Command( s, flag ) ) < 0 )
						return ( err_data[0] ) ;

					line = flag + 1 ;
				}

			}                     // while( line<=total )

			// Merges stack reads that are only ORed back before the list is redrawn and written.
			Check() ;                                  //for check

			int PmcCodeNum = 0 ;
			// Index of the last command, taken as an inclusive bound by Code_To_Ladder, Build_Code
			// and Build_Pmc.
			PmcCodeNum = comm1.Count - 1 ;

			// The whole grid is cleared because Code_To_Ladder redraws into it from row 0 and
			// writes only the cells it needs.
			for ( i = 0 ; i < LAD_ROW_MAX ; i++ )
			{
				for ( j = 0 ; j < LAD_COL_MAX ; j++ )
				{
					lad[i, j].type = 0 ;
					lad[i, j].link = 0 ;
					lad[i, j].str = "" ;
				}
			}
			if ( Code_To_Ladder( PmcCodeNum ) < 0 )
				return ( err_data[0] ) ;

            // Listing and binary are written from the same comm1, so both reflect Check's merging.
            Build_Code(PmcCodeNum);                 // for print list
			Build_Pmc(PmcCodeNum);                      // for print binary
			
            
			// When ladder has rows, they are replaced by rows 0 to end_row of the redrawn grid,
			// with Row and Col set to each cell's position and color cleared.
			if( ladder.Count > 0)
			{
				ladder.RemoveRange(0,ladder.Count);

			for (i = 0; i <= end_row; i++)
			{
				myData[] mydata1 = new myData[8];	
				for ( j = 0 ; j < LAD_COL_MAX ; j++ )
				{
					mydata1[j].Row	   = i ;
					mydata1[j].Col	   = j ;
					mydata1[j].color   = 0 ;
					mydata1[j].type	   = lad[i,j].type ;
					mydata1[j].node	   = lad[i,j].link ;
					mydata1[j].addr	   = lad[i,j].str ;
				}
				ladder.Add(mydata1);
			}

			// Second pass over the rebuilt rows: for each function or END cell, blank rows are
			// appended when the list ends too soon for the block's height, and retypevalue draws a
			// line in the column left of a function box on rows it covers. The loop bound is
			// re-read each pass, so appended rows are visited too.
			for (i = 0; i < ladder.Count; i++)
			{
				myData[] mydata3 = (myData[])ladder[i];
				for (j = 0; j < mydata3.Length; j++)
				{
					#region 기능사다리도일때
					if (mydata3[j].type > 12)                       
					{
						switch (mydata3[j].type)
						{
							// END1 and END2 always call funNewRowCount with two rows; it appends
							// only when too few rows remain from the END row on.
							case 13:
							{
								funNewRowCount(ladder, 2, mydata3[j].Row, end_row);
								break;
							}
							case 14:
							{
								funNewRowCount(ladder, 2, mydata3[j].Row, end_row);
								break;
							}
							// Type 15 spans two rows, so a second row must exist; the line is
							// drawn on its top row only (count 0).
							case 15:
							{
								if( (mydata3[j].Row+1) > (end_row))
								{		
									funNewRowCount(ladder, 2, mydata3[j].Row, end_row);
									
								}
								retypevalue(ladder, mydata3[j].Row, j, 0);
								break;
							}
							case 16:
							{
								if( (mydata3[j].Row+2) > (end_row))
								{		
									funNewRowCount(ladder, 3, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 0);
								break;
							}
							// Type 18 spans seven rows and gets lines on rows Row to Row + 5.
							case 18:
							{
								if( (mydata3[j].Row+6) > (end_row))
								{		
									funNewRowCount(ladder, 7, mydata3[j].Row, end_row);									
								}
								retypevalue(ladder, mydata3[j].Row, j, 5);
								break;
							}
							case 19:
							{
								if( (mydata3[j].Row+3) > (end_row))
								{		
									funNewRowCount(ladder, 4, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 2);
								break;
							}
							case 20:
							{
								if( (mydata3[j].Row+4) > (end_row))
								{		
									funNewRowCount(ladder, 5, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 0);
								break;
							}
							case 21:
							{
								if( (mydata3[j].Row+1) > (end_row))
								{		
									funNewRowCount(ladder, 2, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 0);
								break;
							}
							case 22:
							{
								if( (mydata3[j].Row+1) > (end_row))
								{		
									funNewRowCount(ladder, 2, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 0);
								break;
							}
							case 23:
							{
								if( (mydata3[j].Row+3) > (end_row))
								{		
									funNewRowCount(ladder, 4, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 2);
								break;
							}
							case 24:
							{
								if( (mydata3[j].Row+2) > (end_row))
								{		
									funNewRowCount(ladder, 3, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 1);
								break;
							}
							case 26:
							{
								if( (mydata3[j].Row+3) > (end_row))
								{
									funNewRowCount(ladder, 4, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 2);
								break;
							}
							case 27:
							{
								if( (mydata3[j].Row+3) > (end_row))
								{		
									funNewRowCount(ladder, 4, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 2);
								break;
							}
							case 28:
							{
								if( (mydata3[j].Row+4) > (end_row))
								{		
									funNewRowCount(ladder, 5, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 2);
								break;
							}
							case 34:
							{
								if( (mydata3[j].Row+2) > (end_row))
								{		
									funNewRowCount(ladder, 3, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 1);
								break;
							}
							case 35:
							{
								if( (mydata3[j].Row+4) > (end_row))
								{		
									funNewRowCount(ladder, 5, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 0);
								break;
							}
                            case 36:
							{
								if( (mydata3[j].Row+4) > (end_row))
								{		
									funNewRowCount(ladder, 5, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 0);
								break;
							}
							// The remaining types, among them 17, 25 and 29 to 33, span five rows
							// with lines on Row to Row + 3; the heights in this switch match
							// row_num in Func_Lad and the start_row spacing in Func_To_Sinlad.
							default:
							{
								if( (mydata3[j].Row+4) > (end_row))
								{		
									funNewRowCount(ladder, 5, mydata3[j].Row, end_row);
								}
								retypevalue(ladder, mydata3[j].Row, j, 3);
								break;
							}
						}
					}
					#endregion
				}				
			}
			// A final blank row numbered end_row + 1 is appended, with color 1 on its first cell
			// and 0 elsewhere.
			myData[] mydata2 = new myData[8];

			for(int add_i = 0; add_i < LAD_COL_MAX; add_i++)
			{
				mydata2[add_i].Row	   = end_row + 1;
				mydata2[add_i].Col	   = add_i;
				mydata2[add_i].color   = 0 ;
				mydata2[add_i].type	   = 0 ;
				mydata2[add_i].node	   = 0 ;
				mydata2[add_i].addr	   = "" ;
			}
			mydata2[0].color = 1;
			ladder.Add( mydata2 );
			}

		
			// 100 signals success; every failure path returns the negative err_data[0] instead.
			return ( 100 ) ;
		} // plctest
		#endregion

		public void Translate_BNewAddRow(ArrayList ladder1 , int tempRow)
		{
			// Appends one blank row of eight cells numbered tempRow + 1; it does not change
			// end_row.
			myData[] mydata2 = new myData[8];

			for(int add_i = 0; add_i < LAD_COL_MAX; add_i++)
			{
				mydata2[add_i].Row	   = tempRow + 1;
				mydata2[add_i].Col	   = add_i;
				mydata2[add_i].color   = 0 ;
				mydata2[add_i].type	   = 0 ;
				mydata2[add_i].node	   = 0 ;
				mydata2[add_i].addr	   = "" ;
			}
			ladder1.Add( mydata2 );
		}

		public void funNewRowCount(ArrayList ladder2 , int funRowcount, int funcurrRow, int endrowcount)
		{
			// ladder2.Count - funcurrRow rows exist from funcurrRow on; the loop appends
			// funRowcount minus that plus 1 of them, none when that is zero. Example: 10 rows, row
			// 8, funRowcount 3: two exist, so 2 are added and rows 8 to 11 follow. New rows are
			// numbered from endrowcount + 1.
			if ( funRowcount - (ladder2.Count - funcurrRow) + 1 >= 0 )
			{
				for(int j = 0; j <= (funRowcount-(ladder2.Count - funcurrRow)); j++)		//사다리도의 행계산
				{
					Translate_BNewAddRow( ladder2, endrowcount ) ;
					endrowcount++;
				}
				// end_row ends at the last row number used, or at the endrowcount passed in when
				// nothing was appended.
				end_row = endrowcount;
			}
		}

		public void retypevalue(ArrayList ladder2 , int funcurrRow, int funcurrCol, int Rowcountvalue)
		{
			// Rows funcurrRow to funcurrRow + Rowcountvalue get a horizontal line (type 1) in the
			// column left of funcurrCol, so funcurrCol must be at least 1 and those rows must
			// already be in the list.
			for(int j = funcurrRow;j <= (funcurrRow + Rowcountvalue); j++)
			{
				myData[] mydata3 = (myData[])ladder2[j];
				mydata3[funcurrCol - 1].type = 1;				
			}
		}

		//================================================================
		//메소드 : Check_End( int )
		//설   명 : ENDn문에 대한 에러check
		//         1.ENDn문이 없을 경우
		//         2.ENDn문이 한개이상일 경우
		//         3.ENDn문 이후에 데이타가 기입되었을경우
		//인   수 : 사다리 총라인수
		//리턴값 : err_data[0] 
		//         -10 - ENDn문이 없을 경우
		//         -14 - ENDn문이 한개이상일 경우
		//         -11 - ENDn 문 이후에 데이타가 기입되었을경우
		//         -x  - ENDn문 이전의 기능요소에 에러가 있음
		//         -----------------------------------
		//         err_data[2]:행번호
		//         err_data[0]:종료코드
		//================================================================
		#region Check_End

		private int Check_End( int end_line )
		{
			int i, j, k ;
			int flag1 = 0 ;
			int flag2 = 0 ;
			int flag3 = 0 ;
			int flag4 = 0 ;

			// Only column 0 is examined for END rows: flag1 counts END1 rows, flag2 marks that an
			// END2 was seen, flag3 that an END2 came before any END1, and flag4 that some cell
			// after an END2 is not empty.
			for ( i = 0 ; i <= end_line ; i++ )
			{
				if ( lad[i, 0].type == 13 ) 
					flag1 ++ ;

				else if ( lad[i, 0].type == 14 ) 
				{
					flag2 = 1 ;
					if ( flag1 == 0 ) 
						flag3 = 1 ;

					// Every row after this END2 is scanned in full; only the type decides, so a
					// link without a cell does not count.
					for ( j = i + 1 ; j <= end_line ; j++ )
					{
						for ( k = 0 ; k <= LAD_COL_MAX - 1 ; k++ )
						{
							if ( lad[j, k].type != 0 ) 
								flag4 = 1 ;
						}
					}
				}
			}

			// The rules are tested in a fixed order and only the first failing one is reported: no
			// END1 (-10), several END1 (-14), no END2 (-11), END2 before END1 (-12), data after
			// END2 (-13).
			if ( flag1 == 0 ) 
			{
				err_data[0] = -10 ;
				err_data[3] = -1050 ;
				return ( err_data[0] ) ;
			}

			// More than one END1 row is an error, and the check returns it at once.
			if ( flag1 > 1 ) 
			{
				err_data[0] = -14 ;
				err_data[1] =  i + 1 ;		
				err_data[3] = -1054 ;		
				return ( err_data[0] ) ;
			}

			if ( flag2 == 0 ) 
			{
				err_data[0] = -11 ;
				err_data[3] = -1051 ;
				return ( err_data[0] ) ;
			}

			if ( flag3 == 1 )
			{
				err_data[0] = -12 ;
				err_data[3] = -1052 ;
				return ( err_data[0] ) ;
			}

			if ( flag4 == 1 ) 
			{
				err_data[0] = -13 ;
				err_data[3] = -1053 ;
				return ( err_data[0] ) ;
			}

			return ( 100 ) ;
		}                  // check_end
		#endregion

		//================================================================
		//메소드 : Check()
		//설  명 : plctest( )에 의해 변환된 명령어를 검토. 변환시 잘못된 명령어 조합
		//번  환 : void
		//인  수 : void
		//================================================================
		#region Check
		private void Check()                // check comm1 -> ( RD.NOT.STK, END.STK )
		{
			int i, j, k ;
			
			command h, h1 ;

			i = 0;
			// Scans for a stack read (9 or 10) followed by zero or more OR/OR.NOT and then an
			// OR.STK. Such a group computes acc OR (a OR b ...), which equals acc OR a OR b, so
			// the OR.STK is removed and the stack read becomes OR or OR.NOT.
			while ( i < comm1.Count ) 
			{
				h = (command)comm1[i] ;	
				if ( h.type == 9 || h.type == 10 ) 
				{
					for ( j = i + 1 ; j < comm1.Count ; j++ )
					{
						h1 = (command)comm1[j] ;
						if ( h1.type == 12 )
						{
							// Removing at j first leaves index i valid, since j lies after i.
							comm1.RemoveAt( j ) ;

							command cmd1 ;

							if ( h.type == 9 ) 
								cmd1.type = 7 ;

							else 
								cmd1.type = 8 ;

							cmd1.str = h.str ;
							// Insert plus RemoveAt replaces the entry at i.
							comm1.Insert( i, cmd1 ) ;
							comm1.RemoveAt( i + 1 ) ;
							// After the removal j points at the command that followed the OR.STK,
							// so scanning resumes there.
							i = j ;
							break ;
						}
						else if ( h1.type != 7 && h1.type != 8 ) 
						{
							// Any other command ends the group unchanged; scanning resumes at that
							// command so a stack read there is examined as well.
							i = j ;
							break ;
						}
					}

					// A stack read followed only by ORs up to the end of the list stops the scan.
					if ( j == comm1.Count ) 
						break;
					continue ;
				}	
				i ++ ;
			}

			// num is resynchronised because the list may have shrunk.
			num = comm1.Count ;
		}
		#endregion

		private void Max()
		{
			// Widens the current level's bounding box so its bottom row and right column include
			// the cursor.
			if ( p_array[rd_count * 6 + 4] > p_array[rd_count * 6 + 1] )
				p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] ;

			if ( p_array[rd_count * 6 + 5] > p_array[rd_count * 6 + 3] ) 
				p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] ;
		}

		//================================================================
		//메소드 : Trans( int , int , int , int )
		//설  명 : PLC 명령을 사다리도 형태의 배열로 저장하기 위한 함수
		//번  환 : void
		//인  수 : lad_type , comm_num , lad_row , lad_col
		//================================================================
		#region Trans
		private void Trans( int lad_type, int comm_num, int lad_row, int lad_col )
		{
			// Draws one cell: the type from lad_type and the operand from command comm_num; the
			// cell's link flag is left as it is.
			lad[lad_row, lad_col].type = lad_type ;
			command cmd1 ;
			cmd1 = (command)comm1[comm_num] ;

			lad[lad_row, lad_col].str = cmd1.str ;
		}
		#endregion

		//================================================================
		//메소드 : Comm_To_Sinlad( int , int , int )
		//설  명 : ArrayList(명령구조체)에 저장된 명령을 sinladder로 변환
		//================================================================
		#region Comm_To_Sinlad

		private int Comm_To_Sinlad( int num_start, int num_max, int flag )
		{
			int i, j, k ;

			// Redraws one rung from comm1[num_start], drawing from start_row, and returns the
			// index of the first command after the rung, -102 for a stack read with no matching
			// AND.STK/OR.STK, or -100 when num_max is passed without an output. Drawing always
			// restarts at level 0.
			rd_count = 0;

			// flag 1 keeps p_array as Func_To_Sinlad prepared it for a function's last input; flag
			// 0 clears all nine levels.
			if ( flag == 0 )
			{
				for ( i = 0 ; i < 9 * 6 ; i++ ) 
					p_array[i] = 0 ;
			}

			for ( i = num_start ; i <= num_max ; i++ )
			{
				command cmd, cmd2 ;
				cmd = (command)comm1[i] ;
				// cmd2 is the rung's first command, which plctest and Func_Lad leave as RD or
				// RD.NOT.
				cmd2 = (command)comm1[num_start] ;

				// Types below 15 are bit, stack, output and END commands; anything else is drawn
				// as a function box.
				if ( cmd.type < 15 )
				{
					command cmd1 ;

					switch ( cmd.type )
					{
						// RD opens level 0 as a one-cell block at column 0 of start_row with the
						// cursor on it.
						case 1 :
						case 2 :
							if ( cmd2.type == 1 ) 
								lad[start_row, 0].type = 2 ;
							else
								lad[start_row, 0].type = 3 ;

							lad[start_row, 0].str = cmd2.str ;

							p_array[rd_count * 6] = p_array[rd_count * 6 + 1] =
								p_array[rd_count * 6 + 4] = start_row ;
							p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] =
								p_array[rd_count * 6 + 5] = 0 ;
							break ;

						// WRITE: the coil goes in column 7 of start_row, and lines fill the
						// columns from just right of the block to column 6.
						case 3 :
						case 4 :
							if ( cmd.type == 3 )
								Trans( 4, i, start_row, func_right + 1 ) ;
							else Trans( 5, i, start_row, func_right + 1 ) ;

							for ( j = p_array[rd_count * 6 + 3] + 1 ; j <
								func_right + 1 ; j++)
								lad[start_row, j].type = 1 ;

							// WRITE commands that follow directly go in the rows below in column
							// 7, each joined to the row above by a link on column 6. The loop
							// reads the command after the last WRITE, so one must exist.
							j = i + 1 ;
							cmd1 = (command)comm1[j] ;

							for ( j = i + 1 ; cmd1.type == 3 || cmd1.type == 4 ; )
							{
								cmd1 = (command)comm1[j] ;
								if ( cmd1.type == 3 )
									Trans( 4, j, start_row + j - i, func_right + 1 ) ;
								else
									Trans( 5, j, start_row + j - i, func_right + 1 ) ;

								lad[start_row + j - i - 1, func_right].link = 1 ;
								cmd1 = (command)comm1[j + 1] ;
								j ++ ;
							}

							// start_row moves past whichever is taller, the logic block or the
							// coil column. Example: block rows 0 to 2 with two coils moves it to
							// 3; a one-row block at row 0 with three coils also moves it to 3.
							if ( p_array[rd_count * 6 + 1] - start_row >= j - i - 1 )
								start_row = p_array[rd_count * 6 + 1] + 1 ;

							else start_row = start_row + j - i ;

							// Writes end the rung, so the index after the last WRITE is returned.
							end_row = start_row - 1 ;
							k = j ;
							return ( k ) ;

						// AND: when the previous command was OR, OR.NOT, AND.STK or OR.STK, the
						// block so far is a closed parallel group, so the contact goes on its top
						// row just right of its right column; otherwise it continues the series at
						// the cursor.
						case 5 :
						case 6 :
							cmd1 = (command)comm1[i - 1] ;
							if ( cmd1.type == 7 || cmd1.type == 8 || cmd1.type == 11 ||
								cmd1.type == 12 )
							{
								if ( cmd.type == 5 )
									Trans( 2, i, p_array[rd_count * 6],
										p_array[rd_count * 6 + 3] + 1 ) ;
								else
									Trans( 3, i,
										p_array[rd_count * 6],
										p_array[rd_count * 6 + 3] + 1 ) ;

								p_array[rd_count * 6 + 4] =
									p_array[rd_count * 6] ;
								p_array[rd_count * 6 + 5] =
									p_array[rd_count * 6 + 3] + 1 ;
							}
							else
							{
								if ( cmd.type == 5 )
									Trans( 2, i,
										p_array[rd_count * 6 + 4],
										p_array[rd_count * 6 + 5] + 1 ) ;
								else
									Trans( 3, i, p_array[rd_count * 6 + 4],
										p_array[rd_count * 6 + 5] + 1 ) ;

								p_array[rd_count * 6 + 5] ++ ;
							}

							Max() ;
							break ;

						// OR after a command that widened the block: the contact goes on a new row
						// under the block at its left column, a line runs across to the block's
						// right column, and links on every block row down its left side (unless
						// that is column 0) and right side join the new row in. After a lone
						// contact it goes straight below the cursor instead.
						case 7 :
						case 8 :
							cmd1 = (command)comm1[i - 1] ;

							if ( cmd1.type == 5 || cmd1.type == 6 ||
								cmd1.type == 7 || cmd1.type == 8 ||
								cmd1.type == 11 || cmd1.type == 12 )
							{
								if ( cmd.type == 7 )
									Trans( 2, i,
										p_array[rd_count * 6 + 1] + 1,
										p_array[rd_count * 6 + 2] ) ;
								else
									Trans( 3, i,
										p_array[rd_count * 6 + 1] + 1, 
										p_array[rd_count * 6 + 2] ) ;

								for ( j = p_array[rd_count * 6 + 2] + 1 ;
									j <= p_array[rd_count * 6 + 3] ;
									j ++ )
									lad[p_array[rd_count * 6 + 1] + 1, j].type = 1 ;

								for ( j = p_array[rd_count * 6] ;
									j <= p_array[rd_count * 6 + 1] ; j ++ )
								{
									if ( p_array[rd_count * 6 + 2] != 0 ) 
										lad[j,p_array[rd_count * 6 + 2] - 1].link = 1 ;

									lad[j, p_array[rd_count * 6 + 3]].link = 1 ;
								}

								p_array[rd_count * 6 + 4] =
									p_array[rd_count * 6 + 1] + 1 ;
								
								p_array[rd_count * 6 + 5] =
									p_array[rd_count * 6 + 2] ;
							}
							else
							{
								if ( cmd.type == 7 )
									Trans( 2, i, p_array[rd_count * 6 + 4] + 1,
										p_array[rd_count * 6 + 5] ) ;
								else
									Trans( 3, i, p_array[rd_count * 6 + 4] + 1,
										p_array[rd_count * 6 + 5] ) ;

								if ( p_array[rd_count * 6 + 5] != 0 ) 
									lad[p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] - 1].link = 1 ;

								lad[p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5]].link = 1 ;

								// The cursor moves down so a further OR lands below this one.
								p_array[rd_count * 6 + 4] ++ ;
							}

							Max() ;
							break ;

						// RD.STK: the matching AND.STK or OR.STK is found by counting nesting from
						// here (flag is reused as the depth), because the contact is drawn where
						// that merge will attach the new block.
						case 9 :
						case 10 :
							flag = 0 ;
							for ( j = i ; j <= num_max ; j ++ ) 
							{
								cmd1 = (command)comm1[j] ;

								if ( cmd1.type == 9 || cmd1.type == 10 ) 
									flag ++ ;
						
								else if ( cmd1.type == 11 || cmd1.type == 12 ) 
								{
									flag -- ;

									if ( flag == 0 ) 
									{
										// Closed by AND.STK: the contact goes right of the parent
										// block on its top row, and the new level starts there,
										// one column wide.
										if ( cmd1.type == 11 )           // case 1
										{
											if ( cmd.type == 9 )
												Trans( 2, i,
													p_array[rd_count * 6],
													p_array[rd_count * 6 + 3] + 1 ) ;
											else
												Trans( 3, i,
													p_array[rd_count * 6],
													p_array[rd_count * 6 + 3] + 1 ) ;

											rd_count ++ ;

											// New level: top, bottom and cursor row are the
											// parent's top row; left, right and cursor column are
											// the column just right of the parent.
											p_array[rd_count * 6] =
												p_array[rd_count * 6 + 1] =
												p_array[rd_count * 6 + 4] =
												p_array[( rd_count - 1 ) * 6] ;
											p_array[rd_count * 6 + 2] =
												p_array[rd_count * 6 + 3] =
												p_array[rd_count * 6 + 5] =
												p_array[( rd_count - 1 ) * 6 + 3] + 1;
										}

										else                            // case 2
										{
											// Closed by OR.STK: the contact goes on the row below
											// the parent block at its left column, and the new
											// level starts on that row.
											if ( cmd.type == 9 )
												Trans( 2, i,
													p_array[rd_count * 6 + 1] + 1,
													p_array[rd_count * 6 + 2] ) ;
											else
												Trans( 3, i,
													p_array[rd_count * 6 + 1] + 1,
													p_array[rd_count * 6 + 2] ) ;

											rd_count ++ ;

											p_array[rd_count * 6] =
												p_array[rd_count * 6 + 1] =
												p_array[rd_count * 6 + 4] =
												p_array[( rd_count - 1 ) * 6 + 1] + 1 ;
											p_array[rd_count * 6 + 2] =
												p_array[rd_count * 6 + 3] =
												p_array[rd_count * 6 + 5] =
												p_array[( rd_count - 1 ) * 6 + 2] ;
										}               // else
										break ;
									}             // if ( flag==0 )
								}             // else if 
							}            // for

							// The inner loop ran off the end without finding a match.
							if ( j == num_max + 1 ) 
								return ( -102 ) ;
							break ;

						// AND.STK folds the inner level into its parent: the parent's right column
						// becomes the child's, and its bottom row the lower of the two.
						case 11 :
							rd_count -- ;
							p_array[rd_count * 6 + 3] =
								p_array[( rd_count + 1 ) * 6 + 3] ;

							if ( p_array[rd_count * 6 + 1] <
								p_array[( rd_count + 1 ) * 6 + 1] ) 
								p_array[rd_count * 6 + 1] =
									p_array[( rd_count + 1 ) * 6 + 1] ;
							break ;

						case 12 :                               // Or.STK 일때
							// OR.STK folds the inner level below its parent: the narrower top row
							// is padded with lines to the wider right column, and links down both
							// sides join parent and child. A link on row r joins r to r + 1, so
							// linking the parent's rows down to its bottom reaches the child's
							// first row.
							rd_count -- ;

							if ( p_array[rd_count * 6 + 3] >=
								p_array[( rd_count + 1 ) * 6 + 3] ) 
							{
								for ( j = p_array[( rd_count + 1 ) * 6 + 3] + 1 ; j <=
									p_array[rd_count * 6 + 3] ; j ++ )
									lad[p_array[( rd_count + 1 ) * 6], j].type = 1 ;

								for ( j = p_array[rd_count * 6] ;
									j <= p_array[rd_count * 6 + 1] ; j ++ )
								{
									if ( p_array[rd_count * 6 + 2] != 0 ) 
										lad[j,p_array[rd_count * 6 + 2] - 1].link = 1 ;

									lad[j, p_array[rd_count * 6 + 3]].link = 1 ;
								}
							}

							else if ( p_array[rd_count * 6 + 3] <
								p_array[( rd_count + 1 ) * 6 + 3] ) 
							{
								for ( j = p_array[rd_count * 6 + 3] + 1 ; j <=
									p_array[( rd_count + 1 ) * 6 + 3] ; j ++ )
									lad[p_array[rd_count * 6], j].type = 1 ;

								for ( j = p_array[rd_count * 6] ;
									j <= p_array[rd_count * 6 + 1] ; j ++ )
								{
									if ( p_array[rd_count * 6 + 2] != 0 )
										lad[j, p_array[rd_count * 6 + 2] - 1].link = 1;

									lad[j, p_array[( rd_count + 1 ) * 6 + 3]].link = 1;
								}

								// The wider child sets the parent's right column.
								p_array[rd_count * 6 + 3] =
									p_array[( rd_count + 1 ) * 6 + 3];
							}

							// The parent now extends down to the child's bottom row.
							p_array[rd_count * 6 + 1] =
								p_array[( rd_count + 1 ) * 6 + 1];

							break ;

						default:
							break;
					}
				}
				else
				{
					// Function box: drawn at column 4 of start_row, with lines on the current row
					// from the block's right to column 2, and the block's right column set to 6 so
					// a following coil's line starts after the box.
					Trans( cmd.type, i, start_row, func_left + 1 ) ;

					for ( j = p_array[rd_count * 6 + 3] + 1 ;
						j < func_left ; j ++ )
						lad[p_array[rd_count * 6], j].type = 1 ;

					p_array[rd_count * 6 + 3] =
						func_right ;
              
					// Types 20, 21, 22 and 34 are those Func_Lad accepts without a coil, so the
					// rung ends at the box; other functions go on to their WRITE commands.
					if (( cmd.type >= 20 && cmd.type <= 22 ) || cmd.type == 34 )
					{
						start_row = p_array[rd_count * 6 + 1] + 1 ;
						end_row = start_row - 1;
						return ( i + 1 ) ;
					}
				}
			}

			return ( -100 ) ;
		}
		#endregion

		//================================================================
		//메소드 : Func_to_Sinlad( int , int , int , int )
		//
		//
		//================================================================
		#region Func_to_Sinlad
		private int Func_To_Sinlad( int num_start, int num_max, int func_type, int in_count )
		{
			int i, j, func_start ;
			
			// func_start stays 0 until the last input row is reached; code_s is the row being
			// drawn and code_e the rung's top row.
			func_start = 0 ;

			int code_s, code_e, par_count, ct = 0, par_num = 0 ;
			code_s = code_e = start_row ;

			par_count = 0 ;

			// With one input the whole rung goes to Comm_To_Sinlad; otherwise the first in_count -
			// 1 inputs, which Func_Lad emitted as plain series rows, are drawn row by row here.
			if ( in_count == 1 ) 
				par_num =
					Comm_To_Sinlad( num_start, num_max, func_start ) ;

			else 
			{
				i = num_start ;          
				while ( func_start == 0 ) 
				{
					command cmd2 ;

					cmd2 = (command)comm1[i] ;

					switch ( cmd2.type ) 
					{
						// RD or RD.NOT starts the first input row at column 0, since par_count is
						// 0 there.
						case 1 :
							Trans( 2, i, start_row , par_count ) ;			
							break ;	

						case 2 :
							Trans( 3, i, start_row , par_count ) ;		
							break ;	

						// Each AND moves one column right on the current input row.
						case 5 :
							par_count ++ ;
							Trans( 2, i, code_s , par_count ) ;			
							break ;	

						case 6 :
							par_count ++ ;
							Trans( 3, i , code_s , par_count ) ;		
							break ;		

						// A stack read starts the next input row: the row just finished is padded
						// with lines up to column 2, and the contact goes at column 0 of the next
						// row.
						case 9 :
							for ( j = par_count + 1 ; j < func_left ; j ++ )
								lad[code_s, j].type = 1 ;

							ct ++ ;

							code_s = code_s + 1 ;
							par_count = 0 ;
							Trans( 2, i , code_s , 0 ) ;		
							// On the last input row, level 0 of p_array becomes that row with the
							// cursor on column 0, and Comm_To_Sinlad draws the rest of the rung
							// from the next command without clearing it; it still draws the box on
							// start_row, the rung's top row.
							if ( ct == in_count - 1 ) 
							{	
								p_array[0] = p_array[1] = p_array[4] =
									start_row + in_count - 1 ;

								p_array[2] = p_array[3] = p_array[5] = 0;

								par_num =
									Comm_To_Sinlad( i+1, num_max, 1 ) ;

								func_start = 1 ;            
							}	
							break ;	

						case 10 :
							for ( j = par_count + 1 ; j < func_left ; j ++ )
								lad[code_s, j].type = 1 ;

							ct ++ ;
							code_s = code_s + 1 ;
							par_count = 0 ;
							Trans( 3, i , code_s , 0 ) ;		
							
							if ( ct == in_count - 1 ) 
							{
								p_array[0] = p_array[1] = p_array[4] =
									start_row + in_count - 1 ;

								p_array[2] = p_array[3] = p_array[5] = 0 ;
								
								par_num =
									Comm_To_Sinlad( i+1, num_max, 1 ) ;
                  
								func_start = 1 ;				
							}	
							break ;	

						default:
							break;
					}
					i ++ ;
				}
			}

			// start_row is pushed down to at least the box height below the rung's top row so the
			// next rung cannot overlap the box. Example: a type 15 box at row 10 whose rung ended
			// on row 10 leaves start_row 11, which becomes 12.
			switch ( func_type )
			{
				case 15 :
				case 21 :
				case 22 :
					if ( ( start_row - code_e ) < 2 ) 
						start_row = code_e +2 ;
					break ;

				case 16 :
				case 24 :
				case 34 :
					if ( ( start_row - code_e ) < 3 )
						start_row = code_e + 3 ;
					break ;

				case 19 :
				case 23 :
				case 26 :
				case 27 :
				case 35 :
					if ( ( start_row - code_e ) < 4 ) 
						start_row = code_e + 4 ;
					break ;

				case 36 :
					if ( ( start_row - code_e ) < 4 ) 
							start_row = code_e + 4 ;
					break ;

				case 17 :
				case 20 :
				case 25 :
				case 28 :
				case 29 :
				case 30 :
				case 31 :
				case 32 :
				case 33 :
					if ( ( start_row - code_e ) < 5 ) 
							start_row = code_e + 5 ;
					break ;
				case 18 :
					if ( ( start_row - code_e ) < 7 ) 
							start_row = code_e + 7 ;
					break ;
				default :
					break ;
			}

			return ( par_num ) ;
		}
		#endregion

		//================================================================
		//메소드 : Code_to_Ladder( int )
		//
		//================================================================
		#region Final_Code_To_Ladder
		private int Code_To_Ladder( int num_max )
		{
			int i, j, k, pr_count ;
			int stype = 0 ;	
			int in_count ;
			// Redraws every rung from comm1 starting at row 0; i always moves to the index the
			// rung drawer returns.
			start_row = 0 ;
			
			for ( i = 0 ; i <= num_max  ;  )
			{
				k = 0 ;

				command cmd, cmd1 ;
				cmd = (command)comm1[i] ;	

				// END2 is drawn in column 0 and stops the redraw; end_row is left on the END2 row
				// so plctest copies up to it.
				if ( cmd.type == 14 ) 
				{
					lad[start_row, 0].type = 14 ;

					start_row += 2 ;	
					end_row = start_row - 2 ;
					break ;
				}

				else if ( cmd.type == 13 ) 
				{
					// END1 takes two rows, as it does in the input diagram.
					lad[start_row, 0].type = 13 ;
					start_row += 2 ;	

					end_row = start_row - 2 ;
					i ++ ;
				}
				else 
				{
					// Looks ahead to tell a function rung from a plain one: a type above 14 before
					// the first WRITE makes it a function rung, and in_count tracks stack reads
					// not yet closed by AND.STK or OR.STK. Those open reads are the box's extra
					// inputs, so the box gets in_count + 1 inputs.
					in_count = 0 ;
					for ( j = i ; j <= num_max ; j ++ )
					{
						cmd1 = (command)comm1[j] ;
						if ( cmd1.type > 14 ) 
						{
							k = 1 ;
							stype = cmd1.type ;
							break ;
						}
						
						else if (cmd1.type == 9 || cmd1.type == 10) 
							in_count ++ ;
						
						else if ( cmd1.type == 11 || cmd1.type == 12) 
							in_count -- ;

						else if ( cmd1.type == 4 || cmd1.type == 3 )
							break ;
					}

					if ( k == 1 )
					{	
						if ( ( i = Func_To_Sinlad( i, num_max, stype,
							in_count + 1 ) ) < 0 )
						{
							err_data[0] = i ;
							err_data[3] = -1002 ;
							return ( err_data[0] ) ;
						}

					}		// if k==1
	
					else if ( ( i = pr_count = Comm_To_Sinlad( i, num_max, 0 ) ) < 0 )
					{
						// A negative return from either drawer becomes err_data[0] with location
						// -1002.
						err_data[0] = i ;
						err_data[3] = -1002 ;
						return ( err_data[0] ) ;
					}

				}			// else
			}

			return ( 100 ) ;
		}
		#endregion

		//================================================================
		//메소드 : Build_Pmc( int )
		//
		//================================================================
		#region Build_Pmc

		private void Build_Pmc( int code_num )
		{
			int i, j ;

			ushort exaddr, tempaddr ;
			uint temp;
			byte tempbyte = 0, bitaddr ;

			uint tempbyte1, tempbyte2, tempbyte3, tempbyte4 ;
			byte tempbyte5 = 0 ;

			byte tempbyte6 = 0, tempbyte7 ;
			ushort flag = 0 ;
			// The binary file replaces the last four characters of TfileName with .PMC and is
			// created or overwritten.
			string _binFile = TfileName.Remove( TfileName.Length - 4, 4 ) + ".PMC" ;
			FileStream fsBin = new FileStream(_binFile, FileMode.Create, FileAccess.ReadWrite);
			BinaryWriter bwBin = new BinaryWriter(fsBin);
			
			for ( i = 0 ; i <= code_num ; i ++ )	
			{
				command cmd ;
				
				cmd = (command)comm1[i] ;

				// For bit commands (types 1 to 10), characters 1 to 4 of the operand are parsed as
				// a decimal address and character 6 as a bit number; Parse throws on other text.
				if ( cmd.type <= 10 )
				{
					exaddr = tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;

               // After an END1 has been written, addresses in 32 to 55 and 64 to 79 are shifted by
               // fixed offsets before encoding.
               if ( flag == 1 )
                  {
                  if ( exaddr >= 32 && exaddr <= 55 )
                     exaddr += 416 ;
                  if ( exaddr >= 64 && exaddr <= 79 )
                     exaddr += 352 ;
                  }

               // The address splits into a low byte and a high byte, and the bit number goes in
               // the nibble above the high byte. Example: address 300 with bit 3 gives low byte
               // 0x2C and second byte 0x31.
               tempbyte1 = exaddr ;
					tempbyte = (byte)(tempbyte1 & 0XFF) ;

					tempbyte2 = exaddr ;
					tempbyte3 = (byte)(tempbyte2 >> 8 );

					bitaddr = byte.Parse( cmd.str.Substring( 6, 1 ) ) ;
					tempbyte4 = bitaddr ;

					tempbyte5 = (byte)(tempbyte4 << 4 | tempbyte3 ) ;
				}

				// tempbyte and tempbyte5 are recomputed only for bit commands, and only those
				// cases use them.
				switch ( cmd.type )
				{
					case 1:
						// Plain RD, WRITE, AND, OR and RD.STK set bit 7 of the second operand
						// byte; their NOT forms leave it clear.
						tempbyte5 |= 0X80 ;
						tempbyte6 = 0XA0 ;

						bwBin.Write(tempbyte6);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);

						break;

					case 2:
						tempbyte6 = 0XA0 ;

						bwBin.Write(tempbyte6);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);

						break ;

					case 3:
						tempbyte5 |= 0X80 ;
						tempbyte6 = 0XA2 ;

						bwBin.Write(tempbyte6);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);


						break ;

					case 4:
						tempbyte6 = 0XA2 ;

						bwBin.Write(tempbyte6);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);
                  
						break ;

					case 9:
						tempbyte5 |= 0X80 ;
						tempaddr = 0XE0D1 ;
						tempbyte6 = 0XA0 ;

						// Stack reads write a two-byte prefix word before the same three bytes a
						// read uses; BinaryWriter writes ushort and uint values little-endian.
						bwBin.Write(tempaddr);
						bwBin.Write(tempbyte6);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);

						break ;

					case 5:
						tempbyte5 |= 0X80;
						tempaddr = 0X0622;

						bwBin.Write(tempaddr);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);

						break ;

					case 6:
						tempaddr = 0X0622 ;
						bwBin.Write(tempaddr);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);

						break ;

					case 7:
						tempbyte5 |= 0X80 ;
						tempaddr = 0X060A ;

						bwBin.Write(tempaddr);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);

						break ;

					case 8 :
						tempaddr = 0X060A ;

						bwBin.Write(tempaddr);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);

						break ;

					case 10:
						tempaddr = 0xE0D1 ;
						tempbyte6 = 0XA0 ;

						bwBin.Write(tempaddr);
						bwBin.Write(tempbyte6);
						bwBin.Write(tempbyte);
						bwBin.Write(tempbyte5);
						break ;

					// AND.STK and OR.STK have no operand and are written as two fixed words.
					case 11:
						tempaddr = 0XCCD0 ;
						bwBin.Write(tempaddr);

						tempaddr = 0XC422 ;
						bwBin.Write(tempaddr);

						break ;

					case 12:
						tempaddr = 0XCCD0 ;
						bwBin.Write(tempaddr);

						tempaddr = 0XC40A ;
						bwBin.Write(tempaddr);

						break ;

					case 13:
						tempaddr = 0X2EFC ;
						bwBin.Write(tempaddr);

						tempaddr = 0X26FF ;
						bwBin.Write(tempaddr);

						tempaddr = 0X4 ;
						bwBin.Write(tempaddr);
						// flag switches on the address shifting for bit commands after END1.
						flag = 1 ;
                  break ;

					case 14:
						tempaddr = 0X10EA ;
						bwBin.Write(tempaddr);

						tempaddr = 0X0 ;
						bwBin.Write(tempaddr);

						tempbyte6 = 0X58 ;
						bwBin.Write(tempbyte6);
						break ;

					// Function commands write a four-byte header, a zero byte, then parameters
					// parsed as decimal from fixed character positions of the operand.
					case 15:
						temp = 0X0616FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 16:
						temp = 0X0816FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 5, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 17:
						temp = 0X0A16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 18:
						temp = 0X0C16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 5, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 10, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 15, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 19:
						temp = 0X0E16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						exaddr = ushort.Parse( cmd.str.Substring( 5, 4 ) ) ;
						bwBin.Write(exaddr);

						exaddr = ushort.Parse( cmd.str.Substring( 10, 4 ) ) ;
						bwBin.Write(exaddr);

						// For type 19 the first parameter is also the number of table entries that
						// follow, read every 8 characters from position 18.
						for ( j = 0 ; j < tempaddr ; j ++ )
						{
							exaddr = ushort.Parse( cmd.str.Substring( j * 8 + 18, 4 ) ) ;
							bwBin.Write(exaddr);
						}

						break ;

					case 20:
						temp = 0X1016FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);
	
						tempaddr = ushort.Parse( cmd.str.Substring( 4, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 9, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 14, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 21:
						temp = 0X1216FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 22:
						temp = 0X1416FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 23:
						temp = 0X1616FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 24:
						temp = 0X1816FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 25:
						temp = 0X1C16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);
	
						tempaddr = ushort.Parse( cmd.str.Substring( 6, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 26:
						temp = 0X1E16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);
	
						tempaddr = ushort.Parse( cmd.str.Substring( 6, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 27:
						temp = 0X2016FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);
	
						tempaddr = ushort.Parse( cmd.str.Substring( 6, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 28:
						temp = 0X2216FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);
	
						tempaddr = ushort.Parse( cmd.str.Substring( 5, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 10, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 15, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 29:
						temp = 0X2416FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);
	
						tempaddr = ushort.Parse( cmd.str.Substring( 5, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 10, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 15, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 30:
						temp = 0X2616FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 6, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 11, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 31:
						temp = 0X2816FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 6, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 11, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 32:
						temp = 0X2A16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 6, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 11, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 33:
						temp = 0X2C16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 1, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 6, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 11, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 34:
						temp = 0X2E16FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						tempaddr = ushort.Parse( cmd.str.Substring( 5, 4 ) ) ;
						bwBin.Write(tempaddr);

						break ;

					case 35:
						temp = 0X6216FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						exaddr = ushort.Parse( cmd.str.Substring( 4, 4 ) ) ;
						bwBin.Write(exaddr);

						exaddr = ushort.Parse( cmd.str.Substring( 9, 4 ) ) ;
						bwBin.Write(exaddr);

						// As for type 19, with entries every 8 characters from position 17.
						for ( j = 0 ; j < tempaddr ; j ++ )
						{
							exaddr = ushort.Parse( cmd.str.Substring( j * 8 + 17, 4 ) ) ;
							bwBin.Write(exaddr);
						}

						break ;

					case 36:
						temp = 0X6416FF26 ;
						bwBin.Write(temp);

						tempbyte6 = 0 ;
						bwBin.Write(tempbyte6);

						tempaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;
						bwBin.Write(tempaddr);

						exaddr = ushort.Parse( cmd.str.Substring( 4, 4 ) ) ;
						bwBin.Write(exaddr);

						exaddr = ushort.Parse( cmd.str.Substring( 8, 4 ) ) ;
						bwBin.Write(exaddr);

						// Here entries are 4 characters apart, starting at position 12.
						for ( j = 0 ; j < tempaddr ; j ++ )
						{
							exaddr = ushort.Parse( cmd.str.Substring( j * 4 + 12, 4 ) ) ;
							bwBin.Write(exaddr);
						}

						break ;

					default:
						break ;
				}
			}

			// Closing the writer also closes the underlying file stream.
			bwBin.Close();
			fsBin.Close();
		} // make code
		#endregion

		//================================================================
		//메소드 : Build_Code( int )
		//
		//================================================================
		#region Build_Code
		private void Build_Code( int code_num )
		{

			int i , j ;

			ushort exaddr ;

			command cmd ;

			// The listing goes to TfileName with its last four characters replaced by .txt; the
			// finally block disposes the writer even when a Substring or Parse call throws.
			StreamWriter sw = new StreamWriter(TfileName.Remove(TfileName.Length - 4, 4)+".txt");
			try
			{ 			
				for ( i = 0 ; i <= code_num ; i ++ )	
				{
					cmd = (command)comm1[i] ;	
	   
					// Each bit command becomes a mnemonic line with its operand; a function
					// command becomes a mnemonic line followed by one PMR line per parameter cut
					// from fixed positions of the operand.
					switch ( cmd.type ) 
					{
						case 1:
							sw.Write("RD      ");
							sw.WriteLine(cmd.str);
							break ;

						case 2:
							sw.Write("RD.NOT  ");
							sw.WriteLine(cmd.str);
							break ;

						case 3:
							sw.Write("WRITE   ");
							// Only the first seven characters of a coil's operand are listed.
							sw.WriteLine(cmd.str.Substring(0,7));
							break ;

						case 4:
							sw.Write("WRITE.NOT   ");
							sw.WriteLine(cmd.str.Substring(0,7));
							break;

						case 9:
							sw.Write("RD.STK  ");
							sw.WriteLine(cmd.str);
							break ;

						case 5:
							sw.Write("AND     ");
							sw.WriteLine(cmd.str);
							break ;

						case 6:
							sw.Write("AND.NOT ");
							sw.WriteLine(cmd.str);
							break ;

						case 7:
							sw.Write("OR      ");
							sw.WriteLine(cmd.str);
							break ;

						case 8:
							sw.Write("OR.NOT ");
							sw.WriteLine(cmd.str);
							break ;

						case 10:
							sw.Write("RD.NOT.STK ");
							sw.WriteLine(cmd.str);
							break ;

						case 11:
							sw.WriteLine( "AND.STK " ) ;
							break ;

						case 12:
							sw.WriteLine("OR.STK    ");
							break ;

						case 13:
							sw.WriteLine("END1   ");
							break ;

						case 14:
							sw.WriteLine("END2   ");
							break ;

						case 15:										// " TMR    "
							sw.Write("TMR    ");
							sw.WriteLine(cmd.str);
							break ;

						case 16:										// " DEC    "
							sw.Write("DEC    ");
							sw.WriteLine(cmd.str.Substring(0,5));

							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 4 ) ) ;
							break ;

						case 17:										// " CTR    "
							sw.WriteLine("CTR    ");
							sw.WriteLine("PMR    " + cmd.str ) ;
							break ;

						case 18:										// " ROT    "
							sw.WriteLine("ROT    ");
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 9, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 14, 5 ) ) ;						
							break ;

						case 19:										// " COD    "
							sw.WriteLine("COD    ");

							exaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;

							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 9, 5 ) ) ;
							
							// The number of table lines is the first parameter, parsed as a
							// number.
							for ( j = 0 ; j < exaddr ; j ++ )
								sw.WriteLine("PMR    " + cmd.str.Substring( j * 8 + 18, 4 ) ) ;
							break ;

						case 20:										//  " MOVE   "
							sw.WriteLine("MOVE   ");
							
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 8, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 13, 5 ) ) ;
							break ;

						case 21:						// " COM    ";
							sw.WriteLine("COM    ");

							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							break ;

						case 22:						// " JMP    ";
							sw.WriteLine("JMP    ");

							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							break ;

						case 23:						// " PARI   ";
							sw.WriteLine("PARI   " ) ;

							sw.WriteLine("PMR    " + cmd.str ) ;
							break ;

						case 24:						// " MWRT   "
							sw.WriteLine("MWRT   ") ;
							sw.WriteLine("PMR    " + cmd.str ) ;
							break ;

						case 25:						// " DCNV   "
							sw.WriteLine("DCNV   " ) ;

							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 5 ) ) ;
							break ;

						case 26:						// " COMP   "
							sw.WriteLine("COMP   ") ;

							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 5 ) ) ;
							break ;

						case 27:						// " COIN   "
							sw.WriteLine("COIN   ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 5 ) ) ;
							break ;

						case 28:						// " DSCH   "
							sw.WriteLine("DSCH   ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 9, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 14, 5 ) ) ;
							break ;

						case 29:						// " XMOV   "
							sw.WriteLine("XMOV   ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 9, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 14, 5 ) ) ;
							break ;

						case 30:						// " ADD    "
							sw.WriteLine("ADD    ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 10, 5 ) ) ;
							break ;

						case 31:						// " SUB    "
							sw.WriteLine("SUB    ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 10, 5 ) ) ;
							break ;

						case 32:						// " MUL    "
							sw.WriteLine("MUL    ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 10, 5 ) ) ;
							break ;

						case 33:						// " DIV    "
							sw.WriteLine("DIV    ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 5, 5 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 10, 5 ) ) ;
							break ;

						case 34:						// " MUME   "
							sw.WriteLine("MUME   ") ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 5 ) ) ;
                     break ;

						case 35:							// " DISP   ";
							sw.WriteLine("DISP   " ) ;

							exaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;

							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 8, 5 ) ) ;

							for ( j = 0 ; j < exaddr ; j ++ )
								sw.WriteLine("PMR    " + cmd.str.Substring( j * 8 + 17, 4 ) ) ;
							break ;

						case 36:							// " DISPB  "
							sw.WriteLine("DISPB   " ) ;

							exaddr = ushort.Parse( cmd.str.Substring( 0, 4 ) ) ;

							sw.WriteLine("PMR    " + cmd.str.Substring( 0, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 4, 4 ) ) ;
							sw.WriteLine("PMR    " + cmd.str.Substring( 8, 4 ) ) ;

							for ( j = 0 ; j < exaddr ; j ++ )
								sw.WriteLine("PMR    " + cmd.str.Substring( j * 4 + 12, 4 ) ) ;
							break ;

						default :
							break ;
					}

				}
			}
			finally
			{
				if(sw != null)
					sw.Dispose();
			}  
		} // make code
		#endregion

		//================================================================
		//메소드 : Check_Out( int )
		//
		//================================================================
		#region check_Out
		private int Check_Out( int top, int under )
		{
			int i, j, k, q ;

			k = 0;

			// 20 is the value for a single coil and is returned unchanged unless several coils are
			// found.
			int par_column = 20 ;

			int tempvalue = top ;
         
			// Row 0 is checked on its own because the loop below reads the row above each row; a
			// top-row coil needs a cell in column 6 to its left.
			if ( top == 0 )            			 // 맨 윗단에 기능요소가 있을 경우
			{
				if ( lad[top, func_right + 1].type == 4 || lad[top, func_right + 1].type == 5 )
				{
					k ++ ;
					if ( lad[top, func_right].type == 0) 
					{
						err_data[0] = -1 ;		
						err_data[1] = top + 1 ;		
						err_data[2] = func_right + 1 ;		
						err_data[3] = -1003 ;		
						return ( err_data[0] ) ;
					}      
				}
				tempvalue ++ ;
			}
         
			// A coil on another row needs a cell in column 6, or a link in column 6 on its own row
			// or the row above to carry the signal to it.
			for ( i = tempvalue ; i <= under ; i ++ )		// check right error
			{
				if ( lad[i, func_right + 1].type == 4 ||
					lad[i, func_right + 1].type == 5 )
				{
					k ++ ;
					if ( lad[i, func_right].type == 0 &&					
						lad[i, func_right].link == 0 &&
						lad[i - 1, func_right].link == 0 ) 
					{
						err_data[0] = -1 ;			
						err_data[1] = i + 1 ;			
						err_data[2] = func_right + 1 ;		
						err_data[3] = -1004 ;		
						return ( err_data[0] ) ;
					}            
				}
			}
			// A rung with no coil at all is error -4.
			if ( k == 0 )                 	// has output code?
			{
				err_data[0] = -4 ;		
				err_data[1] = top + 1 ;		
				err_data[2] = func_right + 2 ;		
				err_data[3] = -1005 ;		
				return ( err_data[0] ) ;
			}

			// The top row must have a coil, since lower coils hang off it.
			if ( lad[top, func_right + 1].type == 0 )
			{		// 게이트에 입력없이 출력부만 사용되는 에러 check
				err_data[0] = -1 ;		
				err_data[1] = top + 1 ;		
				err_data[2] = func_right + 2 ;		
				err_data[3] = -1006 ;		
				return ( err_data[0] ) ;
			} 
       
			// Several coils: columns are scanned from 6 leftward, rejecting contacts in the column
			// right of each, until one is found where the branches form one node (Judge_SinColumn
			// 1 or 2). The branch area starts right of it and may hold lines and links but no
			// contacts.
			if ( k > 1 ) 
			{
				for ( i = func_right ; i >= 0; i -- )
				{
					for ( j = top ; j <= under ; j ++ )
					{
						if ( lad[j, i + 1].type == 2 || lad[j, i + 1].type == 3 ) 
						{
							err_data[0] = -5 ;		
							err_data[1] = j + 1 ;		
							err_data[2] = i + 2 ;		
							err_data[3] = -1007 ;		
							return ( err_data[0] ) ;
						}
					}

					q = Judge_SinColumn( i, top, under) ;		// 하나의 node인가

					if ( q == 1 || q == 2 ) 
						break ;
				}

				// If no column qualifies, i ends at -1 and par_column is 0, which plctest reports
				// as -7.
				par_column = i + 1;
         
				for ( i = par_column ; i <= func_right ; i ++ )
				{
					for ( j = top ; j <= under ; j ++ )
					{
						if ( lad[j, i].type == 2 || lad[j, i].type == 3 )
						{
							err_data[0] = -5 ;		
							err_data[1] = j + 1 ;			
							err_data[2] = i + 2 ;			
							err_data[3] = -1008 ;			
							return ( err_data[0] ) ;
						}
					}
				}
			}
			return ( par_column ) ;
		}
		#endregion

		//================================================================
		//메소드 : Check_Error( int, int, int, int )
		//
		//
		//================================================================
		#region Check_Erro

		private int Check_Error( int left, int right, int top, int under )
		{
			int i, j;

         // Row 0 is checked on its own because the general loop reads row i - 1. Each cell needs a
         // right neighbour and, outside column 0, a left one; each link needs a cell in its own or
         // the next column, and a cell or link below it in row 1.
         if ( top == 0 )                // 맨윗단 체크
         {
            for ( j = left ; j <= right ; j++ )
            {
               if ( lad[0, j].type != 0 )
               {
                  if ( lad[0, j + 1].type == 0 )
                  {
                     err_data[1] = 1 ;
                     err_data[2] = j + 2 ;
                     err_data[0] = -1 ;
							err_data[3] = -1009 ;
							return ( err_data[0] ) ;
                  }
                  else if ( j > 0 )
                  {
                     if ( lad[0, j - 1].type == 0 )
                     {
                        err_data[1] = 1 ;
                        err_data[2] = j ;
                        err_data[0] = -1 ;
								err_data[3] = -1010 ;
								return ( err_data[0] ) ;
                     }
                  }
               }
               if ( lad[0, j].link == 1 )
               {
                  if ( lad[0, j].type == 0 )
                  {
                     err_data[1] = 1 ;
                     err_data[2] = j + 1 ;
                     err_data[0] = -1 ;
							err_data[3] = -1011 ;
							return ( err_data[0] ) ;
                  }
                  else if ( lad[0, j + 1].type == 0 )
                  {
                     err_data[1] = 1 ;
                     err_data[2] = j + 2 ;
                     err_data[0] = -1 ;
							err_data[3] = -1111 ;
							return ( err_data[0] ) ;
                  }
                  else if ( lad[1, j].type == 0 && lad[1, j].link == 0
                     && lad[1, j+1].type == 0 )
                  {
                     err_data[1] = 2 ;
                     err_data[2] = j + 2 ;
                     err_data[0] = -1 ;
							err_data[3] = -1012 ;
							return ( err_data[0] ) ;
                  }
               }
            }
            // The general loop then starts at row 1.
            top++ ;
         }

         // On other rows a wire may also arrive by a link from the row above: a cell needs a right
         // neighbour or a link above at column j, and a left neighbour or a link above at j - 1. A
         // link needs a cell, a right neighbour or a link above, and the row below needs a cell,
         // link or right neighbour there. Column j + 1 is read, so right must be at most 6.
         for ( j = left ; j <= right ; j++ )
         {
            for ( i = top ; i <= under ; i++ )
            {
               if ( lad[i, j].type != 0 )
               {
                  if ( lad[i - 1, j].link == 0 && lad[i, j + 1].type == 0 )
                  {
                     err_data[1] = i + 1 ;
                     err_data[2] = j + 2 ;
                     err_data[0] = -1 ;
							err_data[3] = -1013 ;
							return ( err_data[0] ) ;
                  }
                  else if ( j > 0)
                  {
                     if ( lad[i - 1, j - 1].link == 0 &&
                        lad[i, j - 1].type == 0 )
                     {
                        err_data[1] = i + 1 ;
                        err_data[2] = j ;
                        err_data[0] = -1 ;
								err_data[3] = -1014 ;
								return ( err_data[0] ) ;
                     }
                  }
               }
               if ( lad[i, j].link == 1 )
               {
                  if ( lad[i - 1, j].link == 0 && lad[i, j].type == 0 &&
                     lad[i, j + 1].type == 0 )
                  {
                     err_data[2] = j + 1 ;
                     err_data[1] = i + 1 ;
                     err_data[0] = -1 ;
							err_data[3] = -1015 ;
							return ( err_data[0] ) ;
                  }

                  if ( lad[i + 1, j].type == 0 && lad[i + 1, j].link == 0 &&
                     lad[i + 1, j + 1].type == 0 )
                  {
                     err_data[1] = i + 2 ;
                     err_data[2] = j + 1 ;
                     err_data[0] = -1 ;
							err_data[3] = -1016 ;							
							return ( err_data[0] ) ;
                  }
               }
            }
         }
		  return ( 100 ) ;
      }

		#endregion     // Check_Error

		//================================================================
		//메소드 : Judge_SinLadder( int, int )
		//리턴값 : -x
		//================================================================
		#region Judge_SinLadder

		private int Judge_SinLadder( int starow, int endcol )
		{
			int i, j, endline = -100 ;

			// Returns the first row from starow whose columns 0 to endcol all have link 0, which
			// is where a rung ends; -100 when every row up to total carries a link.
			for ( i = starow ; i <= total ; i ++ )
			{
				for ( j = 0 ; j <= endcol ; j ++ )
				{
					if ( lad[i, j].link != 0 ) 
						break;
				}

				if ( j == endcol + 1 )
				{
					endline = i ;
					break ;
				}
			}

			return ( endline ) ;
		}
		#endregion     // Judge_SinLadder

		//================================================================
		//메소드 : Easy_Row2( int, int, int )
		//
		//
		//================================================================
		#region Easy_Row2
      
		private int Easy_Row2( int left, int right, int top )
      {
			int i ;

			// Emits one row of a series segment that needs no stack read: contacts as AND/AND.NOT,
			// coils as WRITE/WRITE.NOT, lines as nothing; an empty cell is error -1017.
			for ( i = left ; i <= right ; i ++ )
			{
				switch ( lad[top, i].type ) 
				{
					case 0:
						err_data[0] = -1 ;			
						err_data[1] = top + 1 ;		
						err_data[2] = i + 1 ;		
						err_data[3] = -1017 ;		
						return ( err_data[0] ) ;

					case 2:
						Array_Comm( 5, top, i ) ;
						num = comm1.Count ;
						break ;

					case 3:
						Array_Comm( 6, top, i ) ;
						num = comm1.Count ;
						break ;

					case 4:
						Array_Comm( 3, top, i ) ;
						num = comm1.Count ;
						break ;

					case 5:
						Array_Comm( 4, top, i ) ;	
						num = comm1.Count ;
						break ;
				}

				if ( num >= COMM_NUM_MAX )
				{
					err_data[0] = -15 ;
					err_data[3] = -993 ;
					return ( err_data[0] ) ;
				}
			}

			return ( 100 ) ;	
		}		                                    // easy_row2
      
		#endregion     // Easy_Row2

		//================================================================
		//메소드 : Judge_SinNode_Row( int, int, int )
		//
		//
		//================================================================
		#region Judge_SinNode_Row
      
		private int Judge_SinNode_Row( int left, int right, int top )
      {
			int i, num = 0 ;

			// Counts contacts (types 2 and 3) in the row, skipping lines and other types; an empty
			// cell anywhere is error -1018. A count of 1 lets the row be emitted as a single OR.
			for ( i = left ; i <= right ; i ++ )
			{
				switch ( lad[top, i].type ) 
				{
					case 0:
						err_data[0] = -1 ;			
						err_data[1] = top + 1 ;		
						err_data[2] = i + 1 ;		
						err_data[3] = -1018 ;		
						return ( err_data[0] ) ;

					case 2 : 
						break ;

					case 3 :
						break ;

					default:
						continue;
				}

				num ++ ;
			}
			return ( num ) ;
		}
		#endregion     // Judge_SinNode_Row

		//================================================================
		//메소드 : Judge_SinNode_Column( )
		//
		//
		//================================================================
		#region Judge_SinNode_Column
      
		private int Judge_SinNode_Column( int left, int top, int under )
      {
			int i, num = 0 ;

			// Counts lines and contacts down the column; an empty top cell is error -1019, empty
			// cells below are skipped and other types ignored. A count of 1 means the column holds
			// a single element.
			for ( i = top ; i <= under ; i ++ )
			{
				switch ( lad[i, left].type ) 
				{
					case 0:
						if ( i == top )
						{	
							err_data[0] = -1 ;			
							err_data[1] = i+1 ;			
							err_data[2] = left+1 ;		
							err_data[3] = -1019 ;		
							return ( err_data[0] ) ;
						}
						continue ;

					case 1:
						break ;
					case 2:
						break ;

					case 3:
						break ;

					default:
						continue;
				}
				num ++ ;
			}

			return ( num ) ;
		}
		#endregion     // Judge_SinNode_Column

		//================================================================
		//메소드 : Easy_Row_SinNode( int, int, int )
		//
		//
		//================================================================
		#region Easy_Row_SinNode

		private void Easy_Row_SinNode( int left, int right, int top )
      {
			int i ;

			// Emits only the first contact of the row, as OR or OR.NOT; it is used when
			// Judge_SinNode_Row found exactly one.
			for ( i = left ; i <= right ; i ++ )
			{
				if ( lad[top, i].type == 2 )
				{
					Array_Comm( 7, top, i ) ;
					num = comm1.Count ;
					return ;
				}
				else if ( lad[top, i].type == 3 )
				{
					Array_Comm( 8, top, i ) ;
					num = comm1.Count ;
					return ;
				}         
			}

		}
		#endregion     // Easy_Row_SinNode
	
		//================================================================
		//메소드 : Easy_Column_SinNode(	int, int, int )
		//
		//
		//================================================================
		#region Easy_Column_SinNode
		
		private void Easy_Column_SinNode( int left, int top, int under )
      {
			int i ;

			// Emits only the first contact of the column, as AND or AND.NOT; when the column's
			// single element is a line nothing is emitted.
			for ( i = top ; i <= under ; i ++ )
			{
				if ( lad[i, left].type == 2 )
				{
					Array_Comm( 5, i, left ) ;
					num = comm1.Count ;
					
					return ;
				}
				else if ( lad[i, left].type == 3 )
				{
					Array_Comm( 6, i, left ) ;
					num = comm1.Count ;
					
					return ;
				}   // if else
			}   // for
		} // Easy_column_sinnode

		#endregion    

		//================================================================
		//메소드 : Easy_Row( int, int, int, int )
		//
		//
		//================================================================
		#region Easy_Row
		
		private int Easy_Row( int left, int right, int top, int under )
      {
			int i, j, flag, num2 = 0 ;

			// Leading lines are skipped up to the first other cell; a contact there opens a new
			// block with RD.STK or RD.NOT.STK, which counts toward the nine-level limit. A coil
			// there ends the scan without emitting, and an empty cell is an error.
			for ( i = left ; i <= right ; i++ )
			{
				flag = 0 ;
	
				switch ( lad[top, i].type ) 
				{
					case 0 :
						err_data[0] = -1 ;			
						err_data[1] = top + 1 ;		
						err_data[2] = left + 1 ;		
						err_data[3] = -1022 ;		
						return ( err_data[0] ) ;

					case 1 :
						num2 ++ ;
						flag = 1 ;
						break;

					case 2 :
						// RD.STK를 배열 comm1에 저장
						Array_Comm( 9, top, i ) ;
						num = comm1.Count ;

						stackcount ++ ;
						if ( stackcount > 9 ) 
						{
							err_data[0] = -6 ;		
							err_data[1] = top + 1 ;		
							err_data[2] = i + 1 ;		
							err_data[3] = -1023 ;		
							return ( err_data[0] ) ;
						}
	
						break ;

					case 3 :
						// RD.NOT.STK를 배열 comm1에 저장
						Array_Comm( 10, top, i ) ;
						num = comm1.Count ;

						stackcount ++ ;
						if ( stackcount > 9 ) 
						{
							err_data[0] = -6 ;		
							err_data[1] = top + 1 ;		
							err_data[2] = i + 1 ;		
							err_data[3] = -1024 ;		
							return ( err_data[0] ) ;
						}
						break ;
				}

				if ( num >= COMM_NUM_MAX )
				{
					err_data[0] = -15 ;
					err_data[3] = -994 ;
					return ( err_data[0] ) ;
				}

				if ( flag == 0 )                // default step loop
					break ;
			}

			// A row made only of lines has no contact to read, error -2.
			if ( num2 == right - left + 1 ) 
			{
				err_data[0] = -2 ;		
				err_data[1] = top + 1 ;		
				err_data[2] = left + 1 ;		
				err_data[3] = -1025 ;		
				return ( err_data[0] ) ;
			}

			// Cells after the first contact are emitted in series: contacts as AND, coils as
			// WRITE, lines as nothing.
			for ( j = i + 1 ; j <= right ; j ++ )
			{
				switch ( lad[top, j].type ) 
				{
					case 0:
						err_data[0] = -1 ;			
						err_data[1] = top + 1 ;		
						err_data[2] = j + 1 ;		
						err_data[3] = -1026 ;		
						return ( err_data[0] ) ;

					case 2:
						Array_Comm( 5, top, j ) ;
						num = comm1.Count ;
						break ;

					case 3:
						Array_Comm( 6, top, j ) ;
						num = comm1.Count ;
						break ;

					case 4:
						Array_Comm( 3, top, j ) ;
						num = comm1.Count ;
						break ;

					case 5:
						Array_Comm( 4, top, j ) ;		
						num = comm1.Count ;
						break ;
				}

				if ( num >= COMM_NUM_MAX )
				{
					err_data[0] = -15 ;
					err_data[3] = -995 ;
					return ( err_data[0] ) ;
				}
			}
			return ( 100 ) ;
		}             // easy_row
		#endregion    //  Easy_Row
		//================================================================
		//메소드 : Easy_Column
		//
		//
		//================================================================
		#region Easy_Column
		
		private int Easy_Column( int left, int right, int top, int under )
      {
			int i ;

			// A single column is a parallel group: its top cell must be a contact and opens the
			// block with a stack read; an empty top (-1027) and a line at the top (-1028) are
			// errors.
			switch ( lad[top, left].type ) 
			{
				case 0 :
					err_data[0] = -1 ;			
					err_data[1] = top + 1 ;		
					err_data[2] = left + 1 ;		
					err_data[3] = -1027 ;		
					return ( err_data[0] ) ;

				case 1:
					err_data[0] = -2 ;		
					err_data[1] = top + 1 ;		
					err_data[2] = left + 1 ;		
					err_data[3] = -1028 ;		
					return ( err_data[0] ) ;

				case 2 :
					// RD.STK를 배열 comm1에 저장
					Array_Comm( 9, top, left) ;
					num = comm1.Count ;

					++ stackcount ;
					if ( stackcount > 9 ) 
					{
						err_data[0] = -6 ;		
						err_data[1] = top + 1 ;		
						err_data[2] = left + 1 ;		
						err_data[3] = -1029 ;		
						return ( err_data[0] ) ;
					}
					break ;

				case 3 :
					// RD.NOT.STK를 배열 comm1에 저장
					Array_Comm( 10, top, left ) ;
					num = comm1.Count ;

					++ stackcount ;
					if ( stackcount > 9 ) 
					{
						err_data[0] = -6 ;		
						err_data[1] = top + 1 ;		
						err_data[2] = left + 1 ;		
						err_data[3] = -1030 ;		
						return ( err_data[0] ) ;
					}
					break ;
			}

			if ( num >= COMM_NUM_MAX )
			{
				err_data[0] = -15 ;
				err_data[3] = -996 ;
				return ( err_data[0] ) ;
			}
 
			// Each lower contact is ORed in; empty cells are skipped, but a line in the column is
			// error -2.
			for ( i = top + 1 ; i <= under ; i ++ )
			{
				switch ( lad[i, left].type ) 
				{
					case 1 :
						err_data[0] = -2 ;			
						err_data[1] = i + 1 ;		
						err_data[2] = left + 1 ;		
						err_data[3] = -1031 ;		
						return ( err_data[0] ) ;

					case 2:
						Array_Comm( 7, i, left ) ;
						num = comm1.Count ;
						break ;

					case 3:
						Array_Comm( 8, i, left ) ;
						num = comm1.Count ;
						break ;
				}

				if ( num >= COMM_NUM_MAX )
				{
					err_data[0] = -15 ;
					err_data[3] = -997 ;
					return ( err_data[0] ) ;
				}
			}
			return ( 100 ) ;
		}           // easy_column
		#endregion  // Easy_Column
		//===========================================================
		//메소드 : Judge_SinRow( left, right, top, under)
		//
		//
		//============================================================
		#region Judge_SinRow
		
		private int Judge_SinRow( int left, int right, int top, int under )
      {
			int i, flag1, j = top ;

			// Returns 1 when the row has no link in columns left to right - 1, so nothing inside
			// the range joins it to the row below; column right is not checked because its links
			// sit on the range's right edge.
			for ( i = left ; i < right ; i++ )
			{
				if ( lad[j, i].link != 0 ) 
					break;
			}

			if ( i == right ) 
			{
				flag1 = 1 ;
			}
			else 
			{
				flag1 = 0 ;
			}
			return ( flag1 ) ;
		}
		#endregion  // Judge_SinRow
		//===========================================================
		//메소드 : Judge_SinColumn( left, top, under)
		//
		//
		//============================================================
		#region Judge_SinColumn
		
		private int Judge_SinColumn( int left, int top, int under )
		{
			int i, flag1, j = top ;

			// Classifies column left over rows top to under: 1 when links join every row down to
			// under, or down to the last row that has a cell in the column; 2 when the top row has
			// no link and no row below has a cell there, so only the top row passes through; 0
			// when separate branches still run through it.
			for ( i = top ; i < under ; i++ )
			{
				if ( lad[i, left].link == 0 ) 
					break;
			}

			if ( i == under ) 
			{
				flag1 = 1 ;
			}
			else 
			{
				for ( j = i + 1 ; j <= under ; j ++ )
				{
					if ( lad[j, left].type != 0 ) 
						break;
				}

				if ( j == under + 1 ) 
				{
					if ( i == top ) 
						flag1 = 2 ;

					else
						flag1 = 1 ;
				}
				else 
				{
					flag1 = 0 ;
				}
			}

			return ( flag1 ) ;
		}
		#endregion  // Jude_SinColumn
		//===========================================================
		//메소드 : Divide_Row( left, right, top, under)
		//
		//
		//============================================================
		#region Divide_Row
		
		private int Divide_Row( int left, int right, int top, int under )
		{
			int i, ret_num = 0 ;

			// Returns the first row from top that no link joins to the row below, the bottom of
			// the first parallel band; under when there is none. Example: rows 3 to 6 where row 4
			// is the first unlinked row give 4, leaving bands 3 to 4 and 5 to 6.
			for ( i = top ; i <= under ; i ++ )
			{
				if ( Judge_SinRow( left, right, i, under) == 1 ) 
				{
					ret_num = i ;
					break;
				}
				ret_num = under;
			}

			return ( ret_num ) ;
		}
		#endregion  // Divide_Row
		//===========================================================
		//메소드 : Divide_Column( left, right, top, under)
		//
		//
		//============================================================
		#region Divide_Column
		
		private int Divide_Column( int left, int right, int top, int under )
		{
			int i, j, ret_num = 0, ret_num1 = 0 ;

			// Returns the first column from left where the branches merge into one node
			// (Judge_SinColumn 1), or right if none. If a column before it passed only the top row
			// (result 2), 12 is added; columns never exceed 7, so callers read any value over 11
			// as that mark and subtract 12. Example: column 0 gives 2 and column 1 gives 1, so 13
			// is returned.
			for ( i = left ; i <= right ; i++ )
			{
				j = Judge_SinColumn( i, top, under ) ;
				
				if ( j == 1 ) 
				{
					ret_num1 = i ;
					break;
				}
				else if ( j == 2 ) 
               ret_num = 1 ;

				ret_num1 = right ;
			}
         
			if ( ret_num == 1 ) 
				ret_num1 += 12 ;

			return ( ret_num1 ) ;
		}
		#endregion  // Divide_Column
		//================================================================
		//메소드 : Out_Divide( left, right, top, under)
		//
		//
		//================================================================
		#region Out_Divide
		private int Out_Divide( int left, int right, int top, int under )
		{
			int i, j, q, tempvale;
			int stemp = 0;
			int rowtemp = 0;
			int xx, yy;
			// Each call records at most 12 column cuts and 30 row bands.
			int[] T_rowtempcol = new int[12] ;
			int[] T_columntemprow = new int[30];

			int ret_val = 0 ;
			int sum_1 = 0 ;
			int sum_2 = 0 ;
			int sum_3 = 0 ;

			// Validates the coil branch region recursively with the same splitting as
			// SinLadder_To_Command but emits nothing; a single column here may not contain a line
			// (-2).
			if ( ( right - left ) == 0 )            // right-left = 0
			{
				for ( i = top ; i <= under ; i ++ )
				{
					if ( lad[i,left].type == 1 )
					{
						err_data[0] = -2 ;		
						err_data[1] = i + 1 ;		
						err_data[2] = left + 1 ;		
						err_data[3] = -1032 ;		
						return ( err_data[0] ) ;
					}
				}
				return ( 100 ) ;
			}

			// A single row made entirely of lines is error -2.
			if ( ( under - top ) == 0 )               // under-top = 0
			{
				sum_1 = 0 ;
				for ( i = left ; i <= right ; i ++ )
				{
					if ( lad[top,i].type == 1 )
						sum_1 ++ ;
				}

				if ( sum_1 == right - left + 1 ) 
				{
					err_data[0] = -2 ;		
					err_data[1] = top + 1 ;		
					err_data[2] = left + 1 ;		
					err_data[3] = -1033 ;		
					return ( err_data[0] ) ;
				}

				return ( 100 ) ;
			}

			xx = left ;
			yy = top ;

			// Cuts the region into series segments at columns where all branches merge; each cut
			// is kept, marked with + 12 when its segment uses only the top row.
			for ( i = 0 ; stemp < right ; )
			{
				stemp = Divide_Column( xx, right, top, under ) ;
				T_rowtempcol[i] = stemp ;
            
				if ( stemp > 11 ) 
					stemp -= 12 ;
            
				xx = stemp + 1 ;
				i++ ;
			}

			// A single segment is split into parallel row bands instead; a region that forms one
			// band cannot be divided, error -3.
			if ( i == 1 ) 
			{
				i = 0;
				while ( rowtemp != under ) 
				{
					rowtemp = Divide_Row( left, right, yy, under ) ;
					T_columntemprow[i] = rowtemp ;
					yy = rowtemp + 1 ;
					i++ ;
				}

				if ( i == 1 ) 
				{
					err_data[0] = -3 ;		
					err_data[1] = top + 1 ;		
					err_data[2] = left + 1 ;		
					err_data[3] = -1034 ;		
					return ( err_data[0] ) ;
				}
				

				q = Out_Divide( left, right, top, T_columntemprow[0] ) ;
				
				// A one-row first band whose cells are all empty is error -1035.
				if ( top == T_columntemprow[0] ) 
				{
					sum_1 = 0 ;
					for ( j = left ; j <= right ; j ++ )
					{
						if ( lad[top, j].type == 0 ) 
							sum_1 ++ ;
					}

					if ( sum_1 == right - left + 1 ) 
					{
						err_data[0] = -1 ;		
						err_data[1] = top + 1 ;		
						err_data[2] = j + 1 ;		
						err_data[3] = -1035 ;		
						return ( err_data[0] ) ;
					}
				}
				else 
				{
					q = Out_Divide( left, right, top, T_columntemprow[0] ) ;
					if ( q < 0 ) 
						return ( err_data[0] ) ;
				}

				tempvale = i ;
				// Each later band is checked recursively; a band of a single empty row is skipped.
				for ( i = 0 ; i < tempvale - 1 ; i ++ )
				{
					if ( T_columntemprow[i + 1] - T_columntemprow[i] - 1 == 0 ) 
					{
						sum_1 = 0 ;
						for ( j = left ; j <= right ; j ++ )
						{
							if ( lad[T_columntemprow[i + 1],j].type == 0 ) 
								sum_1 ++ ;
						}
						
						if ( sum_1 == right - left + 1) 
							continue ;
					}

					q = Out_Divide(left, right, T_columntemprow[i] + 1, T_columntemprow[i + 1] ) ;

					if ( q < 0 ) 
						return ( err_data[0] ) ;
				}
			}
			else
			{
				// Several segments: top-row-only segments are not checked further, a one-column
				// segment holding one element is accepted as is, and the rest recurse.
				tempvale = i ;
				for ( i = 0 ; i < tempvale ; i ++ )
				{
					if ( T_rowtempcol[i] > 11 ) 
					{
						T_rowtempcol[i] = T_rowtempcol[i] - 12 ;
					}
					else 
					{
						if ( i > 0 ) 
							j = T_rowtempcol[i - 1] + 1 ;

						else
							j = left ;

						if (T_rowtempcol[i]-j==0) 
						{
							sum_1 = Judge_SinNode_Column( T_rowtempcol[i], top, under ) ;
							if ( sum_1 < 0 ) 
								return ( err_data[0] ) ;

							if ( sum_1 != 1 ) 
							{
								q = Out_Divide( j, T_rowtempcol[i], top, under ) ;

								if ( q < 0 ) 
									return ( err_data[0] ) ;
							}
						}
						else 
						{
							q = Out_Divide( j, T_rowtempcol[i], top, under ) ;

							if ( q < 0 ) 
								return ( err_data[0] ) ;
						}
					}
				}
			}

			return ( 100 ) ;
		}
		#endregion  // Out_Divide

		//================================================================
		//메소드 : Out_To_Command( top, under )
		//
		//================================================================
		#region Out_To_Command

		private int Out_To_Command( int top, int under )
		{
			int i ;

			// Emits WRITE or WRITE.NOT for every coil in column 7 from top to under, in row order.
			for ( i = top ; i <= under ; i ++ )	
			{
				if ( lad[i, func_right + 1].type == 4 )
				{
					Array_Comm( 3, i, func_right + 1 ) ;
            
					num = comm1.Count ;

					if ( num >= COMM_NUM_MAX )
					{
						err_data[0] = -15 ;
						err_data[3] = -998 ;
						return ( err_data[0] ) ;
					}
				}
				else if ( lad[i, func_right + 1].type == 5 )
				{
					Array_Comm( 4, i, func_right + 1 ) ;
					
					num = comm1.Count ;

					if ( num >= COMM_NUM_MAX )
					{
						err_data[0] = -15 ;
						err_data[3] = -999 ;
						return ( err_data[0] ) ;
					}
				}
			}

			return ( 100 ) ;
		}
		#endregion  // Out_To_Command

		//================================================================
		//메소드 : SinLadder_To_Command( left, right, top, under )
		//
		//================================================================
		#region SinLadder_To_Command
		private int SinLadder_To_Command( int left, int right, int top, int under )
      {
			int i, j, q, tempvalue1;
			int stemp = 0 ;
			int rowtemp = 0 ;
			int xx, yy, bSignal;
			// Each call records at most 12 column cuts and 30 row bands.
			int[] T_rowtempcol = new int[12] ;
			int[] T_columntemprow = new int[30] ;

			int in_count = 0, sum_1 = 0 ;
			int ret_val = 0, sum_2 = 0, sum_3 = 0, tmp1 = 0, tmp2 = 0 ;

			// Converts columns left to right and rows top to under into commands; every block
			// starts with a stack read, which the caller may later turn into RD. A single column
			// becomes a stack read plus ORs, a single row a stack read plus ANDs.
			if (right-left==0 )
			{
				tmp2 = Easy_Column( left, right, top, under ) ;
				if ( tmp2 < 0 ) 
					return ( err_data[0] ) ;
			}
			else if ( under - top == 0 ) 
			{
				ret_val = Easy_Row( left, right, top, under ) ;
				if ( ret_val < 0 ) 
					return ( err_data[0] ) ;
			}
			else
			{
				// Otherwise the range is cut into series segments at merge columns. Example: A at
				// [0,0] and B at [1,0] joined by a link on [0,0], then C at [0,1] and lines to
				// column 6: the cuts are 0 and 18, so column 0 gives RD.STK A, OR B, and the
				// top-row-only rest gives AND C through Easy_Row2.
				xx = left ;
				yy = top ;
            
				for ( i = 0 ; stemp != right ; )
				{
					stemp = Divide_Column( xx, right, top, under ) ;
					T_rowtempcol[i] = stemp ;

					if ( stemp > 11 ) 
						stemp -= 12 ;
                  
					xx = stemp + 1 ;
					i ++ ;
				}

				// One segment means no merge column: the range is split into parallel row bands,
				// each converted and joined to the previous one with OR.STK.
				if ( i == 1 )
				{
					i = 0 ;
					while ( rowtemp != under ) 
					{
						rowtemp = Divide_Row( left, right, yy, under ) ;
						T_columntemprow[i] = rowtemp ;
						yy = rowtemp + 1 ;
						i ++ ;
					}

					// A range that forms a single band cannot be split either way, error -3.
					if ( i == 1 ) 
					{
						err_data[0] = -3 ;		
						err_data[1] = top + 1 ;		
						err_data[2] = left + 1 ;		
						err_data[3] = -1036 ;		
						return ( err_data[0] ) ;
					}

					tmp2 = SinLadder_To_Command( left, right, top, T_columntemprow[0] ) ;
					
					if ( tmp2 < 0 ) 
						return ( err_data[0] ) ;

					tempvalue1 = i ;
					for ( i = 0 ; i < tempvalue1 - 1 ; i ++ )
					{
						// A band of one row is skipped when empty, emitted as a plain OR when it
						// holds a single contact, and otherwise converted and joined with OR.STK.
						if ( T_columntemprow[i + 1] - T_columntemprow[i] - 1 == 0 ) 
						{
							in_count = 0 ;
							for ( j = left ; j <= right ; j ++ )
							{
								if ( lad[T_columntemprow[i + 1], j].type == 0 ) 
									in_count ++ ;
							}
					
							if ( in_count != right - left + 1 ) 
							{
                        tmp2 =
                           Judge_SinNode_Row(left, right,
									T_columntemprow[i] + 1);

								if ( tmp2 < 0 ) 
									return ( err_data[0] ) ;

								if ( tmp2 == 1 ) 
								{
									Easy_Row_SinNode( left, right, T_columntemprow[i] + 1 ) ;

									if ( num>= COMM_NUM_MAX ) 
									{
										err_data[0] = -15 ;
										err_data[3] = -980 ;
										return ( err_data[0] ) ;
									}
								}
								else 
								{
									tmp2 = SinLadder_To_Command(left, right,  
										T_columntemprow[i] + 1, T_columntemprow[i + 1] );

									if ( tmp2 < 0 ) 
										return ( err_data[0] ) ;

									Array_Comm( 12, 0, LAD_COL_MAX ) ;
									num = comm1.Count ;

									if ( num>=COMM_NUM_MAX ) 
									{
										err_data[0] = -15 ;
										err_data[3] = -981 ;
										return ( err_data[0] ) ;
									}
									// OR.STK pops one level, so the open stack count drops.
									stackcount -- ;
									
								}
							}
						}	
						else	
						{
							tmp2 = 
								SinLadder_To_Command( left, right,  
								T_columntemprow[i] + 1, T_columntemprow[i + 1] ) ;

							if ( tmp2 < 0 ) 
								return ( err_data[0] ) ;
							
							Array_Comm( 12, 0, LAD_COL_MAX ) ;
							num = comm1.Count ;
							
							if ( num >= COMM_NUM_MAX ) 
							{
								err_data[0] = -15 ;
								err_data[3] = -982 ;
								return ( err_data[0] ) ;
							}
							stackcount -- ;
						}	
					}
				}			// if ( i == 1 )
				else 
				{
					// Several segments: the first is converted, limited to its top row when marked
					// with + 12.
					if ( T_rowtempcol[0] > 11) 
					{
						T_rowtempcol[0] = T_rowtempcol[0] - 12 ;
                  
						tmp2 = SinLadder_To_Command( left, T_rowtempcol[0], top, top) ;
						if ( tmp2 < 0 ) 
							return ( err_data[0] ) ;

					}
					else 
					{
						tmp2 = SinLadder_To_Command( left, T_rowtempcol[0], top, under) ;
						if ( tmp2 < 0 ) 
							return ( err_data[0] ) ;

					}

					tempvalue1 = i ;
					for ( i = 0 ; i < tempvalue1 - 1 ; i ++ )
					{
						// A top-row-only segment continues the series directly with ANDs, so it
						// needs no stack read.
						if ( T_rowtempcol[i + 1] > 11)
						{
							T_rowtempcol[i + 1] = T_rowtempcol[i + 1] - 12 ;
                                 
                     if ( Easy_Row2(T_rowtempcol[i] + 1,
                        T_rowtempcol[i + 1], top ) < 0 ) 
                        return ( err_data[0] ) ;
						}
						else if ( T_rowtempcol[i + 1] - T_rowtempcol[i] - 1 == 0 ) 
						{
							// A one-column segment holding a single element is ANDed in directly;
							// any other segment is converted as its own block and joined with
							// AND.STK.
							sum_1 = Judge_SinNode_Column(T_rowtempcol[i] + 1, top, under) ;
							if ( sum_1 < 0 ) 
								return ( err_data[0] ) ;

							if ( sum_1 == 1 ) 
							{
								Easy_Column_SinNode( T_rowtempcol[i] + 1, top, under ) ;

								if ( num >= COMM_NUM_MAX )
								{
									err_data[0] = -15 ;
									err_data[3] = -983 ;
									return ( err_data[0] ) ;
								}
							}
							else
							{	
								tmp2 = SinLadder_To_Command(T_rowtempcol[i] + 1, 
									T_rowtempcol[i + 1], top, under) ;

								if ( tmp2 < 0 ) 
									return ( err_data[0] ) ;

								Array_Comm( 11, 0, LAD_COL_MAX ) ;
								num = comm1.Count ;
								
								if ( num >= COMM_NUM_MAX ) 
								{
									err_data[0] = -15 ;
									err_data[3] = -984 ;
									return ( err_data[0] ) ;
								}
								stackcount -- ;
							}
						}
						else
						{	
							tmp2 = SinLadder_To_Command(T_rowtempcol[i] + 1, 
								T_rowtempcol[i + 1], top, under) ;
							
							if ( tmp2 < 0 ) 
								return ( err_data[0] ) ;

							Array_Comm( 11, 0, LAD_COL_MAX ) ;
							num = comm1.Count ;
							
							if ( num >= COMM_NUM_MAX ) 
							{
								err_data[0] = -15 ;
								err_data[3] = -985 ;
								return ( err_data[0] ) ;
							}
							stackcount -- ;
						}	
					}
				}
			}

			return ( 100 ) ;
		}	
		#endregion  // SinLadder_To_Command
      
		#region Func_Lad

		// 기능요소가 사용된 사다리도에 대한 검토
		private int Func_Lad( int func_top )                  // cheking function ladder
		{
			int i, j;

			// tempvalue4 is where this rung's commands begin in comm1.
			int tempvalue4 = num;
			command pmc;

			int end, under, under_column, able_column, flag, temp_under1;

			int func_end = 0 ;
			int row_num = 0 ;

			// The box type in column 4 sets func_end, the number of input rows on its left, and
			// row_num, the rows the box spans. Example: type 30 has four inputs on rows func_top
			// to func_top + 3 and spans five rows.
			switch ( lad[func_top, func_left + 1].type ) 
			{
				case 15:
				case 21:
				case 22:
					func_end = 1 ;
					row_num = 2 ;
					break ;

				case 16:
					func_end = 1 ;
					row_num = 3 ;
					break ;

				case 24: 
				case 34: 
					func_end = 2 ;
					row_num = 3 ;
					break ;

				case 19:
				case 23: 
				case 26: 
				case 27: 
                    func_end = 3 ;
					row_num = 4 ;
					break ;

				case 20: 
					func_end = 1 ;
					row_num = 5 ;
					break ;

				case 28: 
					func_end = 3 ;
					row_num = 5 ;
					break ;

				case 17: 
				case 25: 
				case 29: 
				case 30: 
				case 31: 
				case 32: 
				case 33: 
					func_end = 4 ;
					row_num = 5 ;
					break ;

				case 18: 
					func_end = 6 ;
					row_num = 7 ;
					break ;

				case 35: 
					func_end = 1 ;
					row_num = 4 ;
					break ;
                
				case 36: 
					func_end = 1 ;
					row_num = 4 ;
					break ;
			}

			// end is the box's last row.
			end = func_top + row_num - 1 ;
     
			// Every input but the last must be one row in columns 0 to 2 with no links (-8),
			// emitted by Easy_Row as a stack read plus ANDs; these reads are never closed by
			// AND.STK or OR.STK, and Code_To_Ladder counts them to learn the input count.
			for ( i = 0 ; i < func_end - 1 ; i ++ )
			{
				for ( j = 0 ; j < func_left ; j++ )
				{
					if ( lad[func_top + i, j].link == 1 )
					{
						err_data[0] = -8 ;  		
						err_data[1] = func_top + i + 1 ; 
						err_data[2] = j + 1 ;  		
						err_data[3] = -1136 ;		
						return ( err_data[0] ) ;
					}
				}
						
				if ( Easy_Row( 0, func_left - 1, func_top + i, func_top + i) < 0 ) 
					return ( err_data[0] ) ;
			}

         // The last input may span several rows, ending at the first row with no link in columns 0
         // to 2.
         under =
				Judge_SinLadder( func_top + func_end - 1, func_left - 1 ) ;

			if ( under < 0 ) 
				return ( err_data[0] ) ;

			// flag is the first row from func_top with no link in column 6, where the coil
			// branches end.
			for ( i = func_top ; i <= LAD_ROW_MAX ; i++ )
			{
				if ( lad[i, func_right].link == 0 ) 
					break;
			}

			flag = i ;

			// The rung reaches down to the lowest of the input end, the coil branches and the
			// box's last row.
			if ( under < flag ) 
				temp_under1 = flag ;
			else 
				temp_under1 = under ;

			if ( temp_under1 < end ) 
				temp_under1 = end ;

			if ( Check_Error( 0, func_left - 1, func_top + func_end - 1,
				temp_under1 ) < 0 ) 
				return ( err_data[0] ) ;

			// Below the box, columns 3 to 6 must be empty and columns 3 to 5 unlinked (-9).
			for ( i = end + 1 ; i <= temp_under1 ; i++ )
			{
				for ( j = func_left ; j <= func_right ; j++ )
				{
					if ( lad[i,j].type != 0 )
					{
						err_data[0] = -9 ;  			
						err_data[1] = i + 1 ;  				
						err_data[2] = j + 1 ;  				
						err_data[3] = -1037 ;		
						return ( err_data[0] ) ;
					}

					if ( j != func_right )
						if ( lad[i, j].link != 0 )
						{
							err_data[0] = -9 ;  			
							err_data[1] = i + 1 ;  				
							err_data[2] = j + 1 ;  				
							err_data[3] = -1038 ;		
							return ( err_data[0] ) ;
						}
				}
			}
         
			// The last input is converted before the box command is appended, so the box follows
			// all its inputs in comm1.
			if ( SinLadder_To_Command( 0, func_left - 1, func_top + func_end - 1,
				temp_under1 ) < 0 ) 
				return ( err_data[0] ) ;

			Array_Comm( lad[func_top,func_left + 1].type, func_top, func_left + 1 ) ;
			num = comm1.Count ;
         
			if ( num >= COMM_NUM_MAX ) 
			{			
				err_data[0] = -15 ;
				err_data[3] = -986 ;
				return ( err_data[0] ) ;
			}

			// Except for types 20 to 22 and 34, the box needs a coil on its top row, and its coils
			// are emitted after it.
			if ( ( lad[func_top, func_left + 1].type < 20 ) ||
				( lad[func_top, func_left + 1].type > 22 &&
				lad[func_top, func_left + 1].type != 34 ) )
			{
				if ( lad[func_top, func_right + 1].type != 4 &&
					lad[func_top, func_right + 1].type != 5 )
				{
					err_data[0] = -1 ;		
					err_data[1] = func_top + 1 ;		
					err_data[2] = func_right + 2 ;		
					err_data[3] = -1039 ;		
					return ( err_data[0] ) ;
				}

				if ( Out_To_Command( func_top, temp_under1 ) < 0 ) 
					return ( err_data[0] ) ;
			}

			// Each row whose upper neighbour links down in column 6 needs a coil or a further link
			// (-1040); once that chain breaks, no later row may have a link in column 6 or a coil
			// in column 7 (-1041).
			for ( i = func_top + 1 ; i <= temp_under1 ; i++ )
			{
				if ( lad[i - 1, func_right].link == 1 )
				{
					if ( lad[i, func_right + 1].type == 0 &&
						lad[i, func_right].link == 0 )
					{
						err_data[0] = -1 ;			
						err_data[1] = i + 1 ;  				
						err_data[2] = func_right + 2 ;  				
						err_data[3] = -1040 ;
						return ( err_data[0] ) ;
					}
				}
				else
				{
					if ( lad[i - 1, func_right].link == 0 )
					{
						for ( j = i ; j <= temp_under1 ; j++ )
						{
							if ( lad[j, func_right].link != 0 ||
								lad[j, func_right + 1].type != 0 )
							{
								err_data[0] = -1 ;			
								err_data[1] = j + 1 ;  				
								err_data[2] = func_right + 2 ;  				
								err_data[3] = -1041 ;
								return ( err_data[0] ) ;
							}
						}
					}
				}
			}

			// As in plctest, the rung's opening stack read becomes a plain read.
			pmc = (command)comm1[tempvalue4] ;     // rd->rd,stk ,rd->not,stk
			if ( pmc.type == 9 )
			{
				command y1 ;

				y1.type = 1 ;
				y1.str = pmc.str ;
				comm1.Insert( tempvalue4, y1 ) ;
				comm1.RemoveAt( tempvalue4 + 1 ) ;
			}
			else if ( pmc.type == 10 ) 
			{
				command y1 ;

				y1.type = 2 ;
				y1.str = pmc.str ;
				comm1.Insert( tempvalue4, y1 ) ;
				comm1.RemoveAt( tempvalue4 + 1 ) ;
			}
			// plctest resumes after the lowest row this rung used.
			line = temp_under1 + 1 ;
			return ( 100 ) ;
		}		// func_lad              	   
		#endregion  // Func_lad
  }
}
