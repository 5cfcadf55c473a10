/*
 * Compiles a ladder diagram into stack-style commands, writes them out as a mnemonic text file and
 * a binary .PMC file, and hands back a redrawn diagram. plctest copies the caller's rows into the
 * lad grid and checks END1/END2. It then compiles each rung into comm1: Func_Lad handles function
 * rungs, and other rungs go through SinLadder_To_Command for the inputs and Out_To_Command for the
 * coils. Check then folds simple OR groups, Code_To_Ladder redraws lad from comm1, and the output
 * files and the caller's list are produced from that. Every stage shares lad, comm1, num,
 * start_row, end_row, p_array and err_data.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
namespace plcprogram
{
	/// <summary>
	/// Every stage works on the instance fields below rather than on parameters, so the private
	/// methods depend on running in the order plctest calls them.
	/// </summary>
	public class Translate_A
	{
		/// <summary>
		/// Columns 0 to 6 hold reads, wires and function boxes; column 7 (func_right + 1) is where
		/// every coil check and write looks.
		/// </summary>
		const int	LAD_COL_MAX	 =	8;		//ラダー最大桁
		/// <summary>
		/// plctest rejects a diagram whose last row index reaches this value.
		/// </summary>
		const int	LAD_ROW_MAX  =  2000;	//ラダー最大行
		/// <summary>
		/// Upper bound on comm1 entries; each append compares num against it and fails with -15 and
		/// a detail code between -980 and -999.
		/// </summary>
		const int	COMM_NUM_MAX =	3000;
        /// <summary>
        /// Selects the current six-slot group of p_array while Comm_To_Sinlad draws nested stack
        /// blocks; Max uses it as well.
        /// </summary>
        private int rd_count = 0;			//ネストのレベルを示すポインタ
        

		/// <summary>
		/// A function rung keeps its input conditions in columns 0 to func_left - 1 (0–2).
		/// Comm_To_Sinlad draws the function cell at func_left + 1, which is the same column 4 that
		/// Func_Lad reads as func_right - 2.
		/// </summary>
		const int func_left = 3;
		/// <summary>
		/// Last column of the input network; the coil column is func_right + 1, and func_right + 2
		/// (8) passed to Array_Comm means a command without operand.
		/// </summary>
		const int func_right = 6;

        /// <summary>
        /// Nine groups of six, one per nesting level rd_count: slot 0 top row, 1 bottom row, 2 left
        /// column, 3 right column of the block drawn so far, 4 and 5 the row and column of the last
        /// cell placed.
        /// </summary>
        private int[] p_array = new int[3 * 6 * 3];		//制御命令内で使用する一時変数

        /// <summary>
        /// Row where Comm_To_Sinlad draws next; each drawn rung moves it below everything the rung
        /// used.
        /// </summary>
        private int start_row;				//制御命令内で使用する行の開始位置
		/// <summary>
		/// Last grid row in use after the redraw; plctest copies rows 0..end_row back to the
		/// caller, and funNewRowCount raises it as rows are appended.
		/// </summary>
		private int end_row;				//制御命令内で使用する行の最終位置
        /// <summary>
        /// Open stack depth inside one rung: +1 for each RD.STK or RD.NOT.STK emitted, -1 for each
        /// AND.STK or OR.STK; more than nine fails with -6.
        /// </summary>
        private int stackcount;				//スタック命令の数から出力用の命令の数を減じたもの	

		/// <summary>
		/// Kept equal to comm1.Count after each append, so at the start of a rung it is the index
		/// where that rung's first command will land.
		/// </summary>
		private int num;				    //コマンドの数
		private int total;					//ラダーの最終行
		private int line;					//ラダーの行
        /// <summary>
        /// Source path; Build_Code and Build_Pmc replace its last four characters with .txt and
        /// .PMC.
        /// </summary>
        private string TfileName;
        /// <summary>
        /// Slot 0 holds the returned error code, slot 1 the 1-based row, slot 2 the 1-based column
        /// and slot 3 a detail code that identifies the failing check.
        /// </summary>
        private int[] err_data = new int[4];

        /// <summary>
        /// Per cell: type (0 empty, 1 wire, 2 or 3 a read compiled to the plain or .NOT form, 4 or
        /// 5 a WRITE or WRITE.NOT, 13 END1, 14 END2, above 14 a function), link (a joint to the row
        /// below) and str (operand text).
        /// </summary>
        ladder[,] lad = new ladder[LAD_ROW_MAX, LAD_COL_MAX];	//ラダー(構造体:ladder)
        /// <summary>
        /// Entry types follow the mnemonics Build_Code prints: 1 RD, 2 RD.NOT, 3 WRITE, 4
        /// WRITE.NOT, 5 AND, 6 AND.NOT, 7 OR, 8 OR.NOT, 9 RD.STK, 10 RD.NOT.STK, 11 AND.STK, 12
        /// OR.STK, 13 END1, 14 END2, 15 and above functions.
        /// </summary>
        ArrayList comm1 = new ArrayList();						//コマンド(構造体:command)

		//ファイルの名前を受け取る 
        public Translate_A(String CfileName)
        {
            // The name is not checked here; both output writers strip its last four characters, so
            // it must be at least four long.
            TfileName = CfileName;
        }
        /// <summary>
        /// Copies all four err_data slots into disp_err, which needs at least four elements; the
        /// slots hold the last failure and stay zero if no check has failed.
        /// </summary>
        public void Plc_Error(int[] disp_err)
        {
            for (int i = 0; i <= 3; i++)
            {
                disp_err[i] = err_data[i];
            }
        }
		//コマンドラインをコマンド配列に格納する
		private void Array_Comm(int type , int row , int col)
		{
			// A col of LAD_COL_MAX or more stands for an operandless command such as END1, END2,
			// AND.STK or OR.STK, which gets an empty str. Callers update num and check
			// COMM_NUM_MAX themselves after each call.
			command temp;

			temp = new command();

			temp.type = type;
			if(col >= LAD_COL_MAX)
				temp.str = "";
			else
				temp.str = lad[row , col].str;
			comm1.Add(temp);
		}

		//ラダーの入力
		public int plctest(ArrayList ladder, int row_num)
		{
			// Returns 100 on success or the negative err_data[0]. row_num is the last row index,
			// so ladder must hold row_num + 1 rows of eight myData cells. On success ladder is
			// replaced by the redrawn rows plus one trailing blank row.
			int out_num;
            myData[] lineData;
			int in_num = 0;			//入力数
			int out_col = 6;
            int inum, i, j, row_count, ii, jj, endrow;
				int row_countnumber = 0;
				int sin_result = 0;
			//入力問題点チェック
			if (row_num >= LAD_ROW_MAX)
			{
				// Detail -990: the diagram has more rows than lad can hold.
				err_data[0] = -15;
				err_data[3] = -990;
				return err_data[0];
			}

            //入力ラダーを配列に代入
            for (i = 0; i <= row_num; i++)
			{
				// Each element of ladder is one row; node becomes the cell's link and addr its
				// operand text.
				lineData = (myData [])ladder[i];
				for (j = 0; j < LAD_COL_MAX; j++)
				{
					lad[i, j].type = lineData[j].type;
					lad[i, j].link = lineData[j].node;
					lad[i, j].str = lineData[j].addr;
				}
			}

			//END1,END2のチェック
			if (Check_End(row_num) < 0)
				return err_data[0];

			// total bounds the search Judge_SinLadder makes for the bottom of each rung.
			total = row_num;
			line = 0;

            while (line <= total)
			{
				// Each rung starts with no open stack reads, and inum remembers where its commands
				// begin in comm1.
				stackcount = 0;
				inum = num;
				row_count = line;
				
				// i stops at the first column holding a type above 12 (END1, END2 or a function).
				// With none it ends at func_right + 1 = 7, and the row is compiled as an ordinary
				// rung.
				for (i = 0; i <= func_right; i++)
				{
                    if (lad[row_count, i].type > 12)
                        break;
				}

				if(i <= func_right)						//制御命令のとき
				{
					if(lad[row_count, 0].type == 13)	//END1の時
					{
						Array_Comm(13,0,LAD_COL_MAX);
						num = comm1.Count;
						if(num >= COMM_NUM_MAX)
						{

							err_data[0] = -15;
							err_data[3] = -991;
							return err_data[0];
						}
						// END1 takes two rows, the same two-row step Code_To_Ladder uses when
						// redrawing it.
						line = row_count+2;
					}
					else if(lad[row_count, 0].type == 14)			//END2のとき
					{
						Array_Comm(14,0,LAD_COL_MAX);
						num = comm1.Count;
						if(num >= COMM_NUM_MAX)
						{
							err_data[0] = -15;
							err_data[3] = -992;
						     return err_data[0];
						}
						// Rows after END2 are not compiled; Check_End has already rejected any
						// content there.
						break;
					}
					else if(Func_Lad(row_count) < 0)	//制御命令(TMR , DEC...)の時
                    {
                        return err_data[0];
                    }
				}
				else					//シーケンスプログラムのとき
				{
					// endrow is the first row from here on whose columns 0–7 carry no link, which
					// makes it the rung's bottom row; -100 means the links never end before total.
					endrow = Judge_SinLadder(row_count, func_right + 1);
					row_countnumber = row_count;

					if (endrow < 0)
					{
						err_data[0] = endrow;
						err_data[3] = -1000;
						return err_data[0];
					}
					
					// A one-row rung whose eight cells are all empty is skipped without emitting
					// anything.
					if(line == endrow)							//空行の時
					{
						for (j = 0; j <= 7; j++)
						{
							if(lad[line , j].type != 0)
							{
								break;
							}
						}
						if(j == 8)
						{
							line = endrow + 1;
							continue;
						}
					}

					// Wire continuity over columns 0–6 of the rung is validated before any command
					// is emitted.
					if(Check_Error(0 , func_right , row_countnumber , endrow) < 0)
					{
						return err_data[0];
					}
					// Check_Out returns 20 for exactly one coil, 0 when no column separates the
					// inputs from several coils, and otherwise the first column of the region
					// where the coils fan out.
					out_num = Check_Out(line , endrow);
					if(out_num < 0)
					{
						return err_data[0];
					}
					// Example: coils fanning out from column 5 give out_num 5, so the inputs are
					// compiled over columns 0–4 and Out_Divide checks columns 5–7; with a single
					// coil the inputs span columns 0–6 and no fan-out check runs.
					if(out_num == 20)
					{	
						out_col = func_right ;
					}
					else if(out_num == 0)
					{
						err_data[0] = -7;
						err_data[1] = line+1;
						err_data[2] = in_num+1;
						err_data[3] = -1001;
						return err_data[0];
					}
					else
					{
						out_col = out_num - 1;
					}

					// in_num is still 0 here, so the input network is compiled from column 0 to
					// out_col.
					sin_result = SinLadder_To_Command(in_num , out_col , row_countnumber , endrow);
					if(sin_result < 0)
					{
						return err_data[0];
					}

					command result;

					result = new command();

					// Every rung then opens with a plain RD or RD.NOT: a leading RD.STK or
					// RD.NOT.STK is rewritten, and the entry is replaced by Insert followed by
					// RemoveAt so the list length stays the same.
					result = (command)comm1[inum];
					if(result.type == 9)
					{
						command data;
						data = new command();

						data.type = 1;
						data.str = result.str;
						comm1.Insert(inum,data);
						comm1.RemoveAt(inum+1);
					}
					else if(result.type == 10)
					{
						command data;
						data = new command();

						data.type = 2;
						data.str = result.str;
						comm1.Insert(inum,data);
						comm1.RemoveAt(inum+1);							
					}

					if(out_num != 20)
					{
						int out_result;
						// Out_Divide only validates the fan-out region between out_num and the
						// coil column; it emits nothing.
						out_result = Out_Divide(out_num , func_right + 1 , row_countnumber , endrow);
						if(out_result < 0)
						{
							return err_data[0];
						}
					}
						
					// Coil writes come last, one WRITE or WRITE.NOT per coil row in top-to-bottom
					// order.
					if(Out_To_Command(row_countnumber , endrow) < 0)		//コイルのコマンドラインへの代入
					{
						return err_data[0];
					}

					// The next rung begins directly below this rung's bottom row.
					line = endrow + 1;	//パラレルコンチェック用の終了位置(line)
				}
			}
			// The OR groups are folded before the grid is cleared, so the redraw and both output
			// files see the shorter list.
			Check();
			
			// Both hold the index of the last command; Code_To_Ladder, Build_Code and Build_Pmc
			// treat it as an inclusive upper bound.
			row_count = inum = comm1.Count - 1;

			//処理済みのラダーを削除
			j = 0;
			// The whole grid is wiped so that Code_To_Ladder redraws from comm1 alone.
			for (i = 0; i < LAD_ROW_MAX; i++)
			{
				for (j = 0; j < LAD_COL_MAX; j++)
				{
					lad[i, j].type = 0;
					lad[i, j].link = 0;
					lad[i, j].str = "";
				}
			}

			// Rebuilds lad from the commands and leaves end_row on the END2 row.
			if(Code_To_Ladder(inum) < 0)
			{
				return err_data[0];
			}
			// The text listing is written first and the binary file second, both from commands 0
			// through row_count.
			Build_Code(row_count);
			Build_Pmc(row_count);
            // An empty caller list is left untouched. Otherwise it is replaced by grid rows
            // 0..end_row, each cell numbered by Row and Col with color reset to 0.
            if (ladder.Count > 0)
            {
                ladder.RemoveRange(0, ladder.Count);
                for (ii = 0; ii <= end_row; ii++)
                {
                    myData[] data1 = new myData[LAD_COL_MAX];
                    for (jj = 0; jj < LAD_COL_MAX; jj++)
                    {
                        data1[jj].Row = ii;
                        data1[jj].Col = jj;
                        data1[jj].color = 0;
                        data1[jj].type = lad[ii, jj].type;
                        data1[jj].node = lad[ii, jj].link;
                        data1[jj].addr = lad[ii, jj].str;
                    }
                    ladder.Add(data1);
                }
                // For every END marker or function cell, this pass makes sure enough rows follow,
                // with funNewRowCount appending blank rows and raising end_row. For functions,
                // retypevalue also turns column jj - 1 into wire across the input rows.
                // ladder.Count is read on each iteration, so appended rows are visited as well.
                for (ii = 0; ii < ladder.Count; ii++)
                {
					myData[] data1 = (myData[])ladder[ii];
                    for (jj = 0; jj < data1.Length; jj++)
                    {
                        if (data1[jj].type > 12)
                        {
                            switch (data1[jj].type)
                            {
                                // END1 and END2 each ask for two rows, matching their two-row step
                                // in Code_To_Ladder.
                                case 13:
                                    funNewRowCount(ladder, 2, data1[jj].Row, end_row);
                                    break;
                                case 14:
                                    funNewRowCount(ladder, 2, data1[jj].Row, end_row);
                                        break;
                                // Each case pairs a row count with a span. The count (2 here)
                                // equals the box height Func_Lad assigns this type as func_col,
                                // and the last retypevalue argument is that type's func_row minus
                                // 1. The guard calls funNewRowCount only when the box would run
                                // past end_row.
                                case 15:
									if (data1[jj].Row + 1 > end_row)
									{
                                        funNewRowCount(ladder, 2, data1[jj].Row, end_row);
									} 
									retypevalue(ladder, data1[jj].Row, jj, 0);
                                    break;
                                case 16:
									if (data1[jj].Row + 2 > end_row)
									{
                                        funNewRowCount(ladder, 3, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 0);
                                    break;
								// Type 18 is the tallest box: seven rows, Row to Row + 6, and six
								// input rows, so column jj - 1 becomes wire from Row to Row + 5.
								case 18:
									if (data1[jj].Row + 6 > end_row)
									{
                                        funNewRowCount(ladder, 7, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 5);
                                    break;
								case 19:
									if (data1[jj].Row + 3 > end_row)
									{
                                        funNewRowCount(ladder, 4, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 2);
                                    break;
								case 20:
									if (data1[jj].Row + 4 > end_row)
									{
                                        funNewRowCount(ladder, 5, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 0);
                                    break;
								case 21:
									if (data1[jj].Row + 1 > end_row)
									{
                                        funNewRowCount(ladder, 2, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 0);
                                    break;
								case 22:
									if (data1[jj].Row + 1 > end_row)
									{
                                        funNewRowCount(ladder, 2, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 0);
                                    break;
								case 23:
									if (data1[jj].Row + 3 > end_row)
									{
                                        funNewRowCount(ladder, 4, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 2);
                                    break;
								case 24:
									if (data1[jj].Row + 2 > end_row)
									{
                                        funNewRowCount(ladder, 3, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 1);
                                    break;
								case 26:
									if (data1[jj].Row + 3 > end_row)
									{
                                        funNewRowCount(ladder, 4, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 2);
									break;
								case 27:
									if (data1[jj].Row + 3 > end_row)
									{
                                        funNewRowCount(ladder, 4, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 2);
									break;
								case 28:
									if (data1[jj].Row + 4 > end_row)
									{
                                        funNewRowCount(ladder, 5, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 2);
									break;
								case 34:
									if (data1[jj].Row + 2 > end_row)
									{
                                        funNewRowCount(ladder, 3, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 1);
									break;
								// Any other type, including 17, 25 and 29–33, gets five rows and
								// four input rows (Row to Row + 3).
								default:
									if (data1[jj].Row + 4 > end_row)
									{
                                        funNewRowCount(ladder, 5, data1[jj].Row, end_row);
									}
									retypevalue(ladder, data1[jj].Row, jj, 3);
									break;
                            }
                        }
					}
				}
                // A final blank row numbered end_row + 1 closes the list; only its first cell gets
                // color 1.
                myData[] data1done = new myData[LAD_COL_MAX];
                for (jj=0; jj < LAD_COL_MAX; jj++)
                {
                    data1done[jj].Row = end_row + 1;
                    data1done[jj].Col = jj;
                    data1done[jj].color = 0;
                    data1done[jj].type = 0;
                    data1done[jj].node = 0;
                    data1done[jj].addr = "";
                }
                data1done[0].color = 1;
                ladder.Add(data1done);
            }

            return 100;
		}
		/// <summary>
		/// Appends one empty eight-cell row numbered tempRow + 1 to the end of ladder1, whatever
		/// the list's current length.
		/// </summary>
		public void Translate_ANewAddRow(ArrayList ladder1, int tempRow)
		{

			myData[] data1 = new myData[LAD_COL_MAX];
			for (int jj=0; jj < LAD_COL_MAX; jj++)
			{
				data1[jj].Row = tempRow + 1;
				data1[jj].Col = jj;
				data1[jj].color = 0;
				data1[jj].type = 0;
				data1[jj].node = 0;
				data1[jj].addr = "";
			}
			ladder1.Add(data1);
		}

		/// <summary>
		/// Appends blank rows until funRowcount + 1 rows exist from funcurrRow on, and sets end_row
		/// to the last number used. Example: 10 rows, row 8, funRowcount 2 gives 2 - (10 - 8) + 1 =
		/// 1 row, numbered endrowcount + 1, which end_row becomes. A count of 0 adds nothing but
		/// still resets end_row to endrowcount, and a negative count changes nothing.
		/// </summary>
		public void funNewRowCount(ArrayList ladder2, int funRowcount, int funcurrRow, int endrowcount)
		{
            if (funRowcount - (ladder2.Count - funcurrRow) + 1 >= 0)
            {
                for (int i = 0; i < funRowcount - (ladder2.Count - funcurrRow) + 1; i++)
                {
                    Translate_ANewAddRow(ladder2, endrowcount);
                    endrowcount = endrowcount + 1;
                }
                end_row = endrowcount;
            }
		}

		/// <summary>
		/// Sets column funcurrCol - 1 to wire (type 1) on rows funcurrRow through funcurrRow +
		/// Rowcountvalue, editing the row arrays already stored in the list; those rows must exist.
		/// </summary>
		public void retypevalue(ArrayList ladder2, int funcurrRow, int funcurrCol, int Rowcountvalue)
		{
			for (int i = funcurrRow; i <= funcurrRow + Rowcountvalue; i++)
			{
				myData[] data2 = (myData[])ladder2[i];
					data2[funcurrCol-1].type = 1;
			}
		}
		//END1,END2のチェック
		private int Check_End(int end_line)
		{
			// Scans column 0 of rows 0..end_line. It fails with -10 when there is no END1, -14 for
			// more than one, -11 for no END2, -12 when an END2 comes before every END1 and -13
			// when any cell after an END2 is non-empty. The checks run in that order, so only the
			// first failure is reported.
			int i , j;
			
			int	end1_row_count = 0;
			int	end2_row_count = 0;
			int	end2_out_check = 0;
			int	end2_check = 0;
			//チェック
			for (i = 0; i <= end_line; i++)
			{
				 if(lad[i, 0].type == 13)	//END1のとき
				{
					end1_row_count++;
				}
				else if(lad[i, 0].type == 14)			//END2のとき
				{
					end2_row_count = 1;
					if(end1_row_count == 0)
					{
						 end2_out_check = 1;
					}
					// A non-zero type in any column of any later row counts as content after END2.
					for(j = (i+1) ; j <= end_line ; j++)
					{
                        for (int k = 0; k <= 7; k++)
                        {
                            if (lad[j, k].type != 0)
                            {
                                 end2_check = 1;
                            }
                        }
					}
				}
			}
			if (end1_row_count == 0)
			{
				err_data[0] = -10;
				err_data[3] = -1050;
				return err_data[0];
			}
			if (end1_row_count > 1)
			{
				err_data[0] = -14;
				err_data[1] = i+1;
				err_data[3] = -1054;
				return err_data[0];
			}
			if (end2_row_count == 0)
			{
				err_data[0] = -11;
				err_data[3] = -1051;
				return err_data[0];
			}
			if (end2_out_check == 1)
			{
				err_data[0] = -12;
				err_data[3] = -1052;
				return err_data[0];
			}
			if (end2_check == 1)
			{
				err_data[0] = -13;
				err_data[3] = -1053;
				return err_data[0];
			}
			//チェック終了
			return 100;
		}

		/// <summary>
		/// Folds a stack read whose OR group closes at once: RD.STK a, OR b…, OR.STK becomes OR a,
		/// OR b…, and RD.NOT.STK becomes OR.NOT. From each stack read it scans across OR and OR.NOT
		/// entries. At OR.STK it deletes that entry and rewrites the stack read; at any other
		/// command it resumes from there. num is resynced at the end because the list shrinks.
		/// </summary>
		private void Check()
		{
			command result , data;
			int i,j;
			i = 0;
			while(i < comm1.Count)
			{
				result = (command)(comm1[i]);
				if(result.type == 9 || result.type == 10)
				{
					for(j = (i+1) ; j < comm1.Count ; j++)
					{
						data = (command)(comm1[j]);
						if(data.type == 12)
						{
							comm1.RemoveAt(j);
							command value;
							value = new command();

							if(result.type == 9)
							{
								value.type = 7;
							}
							else
							{
								value.type = 8;
							}
							value.str = result.str;
							comm1.Insert(i,value);
							comm1.RemoveAt(i+1);
							i = j;
							break;
						}
						else if(data.type != 7 && data.type != 8)
						{
							i = j;
							break;
						}
					}
					// Running off the end of the list, including when the removed OR.STK was the
					// last entry, stops the scan.
					if(j == comm1.Count)
					{
						break;
					}
					continue;
				}
				i++;
			}
			num = comm1.Count;
		}

		//配列p_arrayに入っている値と今調べている値を比較して、よりラダーとして大きいものを一時変数p_arrayに代入する
		private void Max()
		{
			// Grows the current level's box: slot 1 (bottom row) and slot 3 (right column) take
			// the last placed row and column when those reach further. Example: with bottom 2 and
			// right 3, a cell placed at row 4, column 2 gives bottom 4, right 3.
			if(p_array[rd_count*6+4] > p_array[rd_count*6+1])
			{
				p_array[rd_count*6+1] = p_array[rd_count*6+4];
			}
			
			if(p_array[rd_count*6+5] > p_array[rd_count*6+3])
			{
				p_array[rd_count*6+3] = p_array[rd_count*6+5];
			
			}
		}

		/// <summary>
		/// Writes the given cell type and the operand text of comm1[comm_num] into one grid cell;
		/// the cell's link flag is left as it was.
		/// </summary>
		private void Trans(int lad_type , int comm_num , int lad_row , int lad_col)
		{
			command data;

			data = new command();

			lad[lad_row , lad_col].type = lad_type;
			data = (command)comm1[comm_num];
			lad[lad_row , lad_col].str = data.str;				
		}

		//コードからラダーに変換を行う(S R RD AND等が書かれているところ)
		private int Comm_To_Sinlad(int num_start , int num_max , int flag)
		{
			// Draws commands from num_start on into lad at start_row and returns the index of the
			// first command not consumed, either after the coil writes or after a function of type
			// 20–22 or 34. Returns -102 when a stack read has no partner and -100 when the range
			// runs out. flag 0 clears p_array; flag 1 keeps the level 0 box seeded by
			// Func_To_Sinlad.
			command data;			//for文で扱うコマンドライン
			rd_count = 0;			//ネストのレベルを表す。

			if (flag == 0)
			{
                for (int i = 0; i < 54; i++)
				{
					p_array[i] = 0;
				}
			}

            for (int indi1 = num_start; indi1 <= num_max; indi1++)		//コードからラダーに
			{
				int i,comm_rd,inum,indi2;
				command comm_com;
				command data_rd;

				data = (command)comm1[indi1];
				// data_rd is the block's first command, and case 1/2 draws from it, so RD versus
				// RD.NOT follows comm1[num_start] rather than the current entry.
				data_rd = (command)comm1[num_start];

				if(data.type < 15)
				{
					switch(data.type)		//コードラインの先頭を取得する
					{
						case 1:
						case 2:

							// The first read sits in column 0 of start_row and opens the level 0
							// box as a single cell.
							if (data_rd.type == 1)
							{
								lad[start_row,0].type = 2;
							}
							else
							{
								lad[start_row, 0].type = 3;
							}
							lad[start_row, 0].str = data_rd.str;
							p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = start_row;
							p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = 0;
							break;


						// A write ends the rung. Its coil goes to column 7 of start_row, wire
						// fills that row from the box's right edge to column 6, and directly
						// following writes stack below in column 7, each joined by a link in
						// column 6 of the row above.
						case 3:		//変数をラダーに代入+加算
						case 4:
							if(data.type == 3)
							{
								Trans(4,indi1,start_row,7);
							}
							else if(data.type == 4)
							{
								Trans(5,indi1,start_row,7);
							}

							i = p_array[rd_count*6+3]+1;
							for(;i<7;i++)
							{
								lad[start_row,i].type = 1;
							}
							comm_rd=indi1+1;	//変数の直後のREADかストアを見つけてその行に対して処理を行う(これをやらないとシグナル用の関数用のコードが動かない)
							comm_com=(command)comm1[comm_rd];
							comm_rd=indi1+1;
							while(comm_com.type==3 || comm_com.type==4)
							{
								comm_com=(command)comm1[comm_rd];
								if(comm_com.type==3)
								{
									Trans(4,comm_rd,start_row+comm_rd-indi1,7);
								}
								else
								{
									Trans(5,comm_rd,start_row+comm_rd-indi1,7);
								}
								lad[start_row+comm_rd-indi1-1,6].link=1;
								comm_com=(command)comm1[comm_rd+1];
								comm_rd++;
							}

							// start_row moves below whichever is taller, the input box or the coil
							// column. Example: start_row 0, box bottom 2, two writes (comm_rd -
							// indi1 = 2): 2 >= 1, so start_row becomes 3 and end_row 2.
							if(p_array[rd_count*6+1] - start_row >= comm_rd-indi1 - 1)
							{
								start_row = p_array[rd_count*6+1] + 1;
							}
							else
							{
								start_row = start_row+comm_rd-indi1;
							}
							end_row = start_row - 1;
							inum=comm_rd;
							return inum;
						// An AND after an OR or a closed stack starts right of the whole box on
						// its top row; after a read or another AND it continues right of the last
						// placed cell on the same row.
						case 5:		//リードスタック内のAND
						case 6:
							data_rd = (command)comm1[indi1 - 1];
							if(data_rd.type == 7 || data_rd.type == 8 || data_rd.type == 11 || data_rd.type == 12)
							{
								if(data.type == 5) 
								{
									Trans(2,indi1,p_array[rd_count*6],p_array[rd_count*6+3]+1);
								}
								else if(data.type == 6) 
								{
                                    Trans(3, indi1, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
								}
								p_array[rd_count*6+4] = p_array[rd_count*6];
								p_array[rd_count*6+5] = p_array[rd_count*6+3]+1;
								
							}
							else
							{
								if(data.type == 5) 
								{
                                    Trans(2, indi1, p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] + 1);
								}
								else if(data.type == 6) 
								{
                                    Trans(3, indi1, p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] + 1);
								}
								p_array[rd_count*6+5] = p_array[rd_count*6+5] + 1;
							}
							
							Max();
							break;


						// An OR after an AND, OR or closed stack opens a new row under the box at
						// its left column, wires that row out to the box's right column, and links
						// every box row at the left edge minus one and at the right edge. After a
						// read it goes straight below the last placed cell and links the two.
						case 7:		//リードスタック内のOR
						case 8:
							data_rd = (command)comm1[indi1 - 1];

							if(data_rd.type == 5 || data_rd.type == 6 || data_rd.type == 7 || data_rd.type == 8 || data_rd.type == 11 || data_rd.type == 12)
							{
								if(data.type == 7) 
								{
									Trans(2,indi1,p_array[rd_count*6+1]+1,p_array[rd_count*6+2]);
								}
								else if(data.type == 8) 
								{
									Trans(3,indi1,p_array[rd_count*6+1]+1,p_array[rd_count*6+2]);
								}
								i =p_array[rd_count*6+2]+1;
								for (;i<=p_array[rd_count *6+3];i++)
								{
									lad[p_array[rd_count*6+1]+1,i].type = 1;
								}
								i=p_array[rd_count*6];
								for(;i<=p_array[rd_count*6+1];i++)
								{
                                    if (p_array[rd_count * 6 + 2] != 0)
                                    {
                                        lad[i, p_array[rd_count * 6 + 2] - 1].link = 1;
                                    }
									lad[i, p_array[rd_count *6+3]].link = 1;
								}
								p_array[rd_count*6+4] = p_array[rd_count*6+1] + 1;
								p_array[rd_count*6+5] = p_array[rd_count*6+2];
							}
							else
							{
								if(data.type == 7) 
								{
									Trans(2,indi1,p_array[rd_count*6+4]+1,p_array[rd_count*6+5]);
								}
								else if(data.type == 8) 
								{
									Trans(3,indi1,p_array[rd_count*6+4]+1,p_array[rd_count*6+5]);
								}
                                if (p_array[rd_count * 6 + 5] != 0)
                                {
                                    lad[p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] - 1].link = 1;
                                }
								lad[p_array[rd_count*6+4], p_array[rd_count*6+5]].link = 1;
								p_array[rd_count*6+4] = p_array[rd_count*6+4] + 1;
							}
							Max();
							break;


						// A stack read first finds its partner by depth: +1 per stack read, -1 per
						// AND.STK or OR.STK, with the partner at depth 0. Closed by AND.STK, the
						// sub-block is drawn right of the current box on its top row; closed by
						// OR.STK, under the box at its left column. rd_count then rises by one,
						// and the new level's box starts at that single cell.
						case 9:		//リードスタック
						case 10:
							inum = 0;

                            for (indi2 = indi1; indi2 <= num_max; indi2++)
							{
								comm_com = (command)comm1[indi2];
								if(comm_com.type == 9 || comm_com.type == 10)
								{
									inum = inum + 1;
								}
								else if(comm_com.type == 11 || comm_com.type == 12)
								{
									inum = inum - 1;
									if(inum == 0)
									{
										if(comm_com.type == 11)
										{
    										if(data.type == 9) 
											{
                                                Trans(2, indi1, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
											}
											else if(data.type == 10) 
											{
                                                Trans(3,indi1,p_array[rd_count*6],p_array[rd_count*6+3]+1);
											}
	
											rd_count++;
											p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = p_array[(rd_count - 1) * 6];
											p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = p_array[(rd_count - 1) * 6 + 3] + 1;
										}
										else if(comm_com.type == 12)
										{
											if(data.type == 9) 
											{
												Trans(2,indi1,p_array[rd_count*6+1]+1,p_array[rd_count*6+2]);
											}
											else if(data.type == 10) 
											{
												Trans(3,indi1,p_array[rd_count*6+1]+1,p_array[rd_count*6+2]);
											}

											rd_count++;
											p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = p_array[(rd_count - 1) * 6 + 1] + 1;
											p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = p_array[(rd_count - 1) * 6 + 2];
                                           
										}
										break;
									}
								}
							}

							// No partner was found up to num_max.
							if(indi2 == (num_max+1))
							{
								return -102;
							}

							break;
						// AND.STK pops a level: the parent box takes the child's right edge and,
						// if the child reaches lower, its bottom row.
						case 11:		//ストアスタック用のAND
							rd_count--;

                            p_array[rd_count * 6 + 3] = p_array[(rd_count + 1) * 6 + 3];

                            if (p_array[rd_count * 6 + 1] < p_array[(rd_count + 1) * 6 + 1])
                            {
                                p_array[rd_count * 6 + 1] = p_array[(rd_count + 1) * 6 + 1];
                            }
							break;
						// OR.STK pops a level and evens the right edges by extending the narrower
						// block's top row with wire. It then links the parent's rows at the left
						// edge minus one and at the common right edge, and the parent takes the
						// child's bottom row. Example: with parent right 2 and child right 4, the
						// parent's top row gets wire in columns 3–4 and the links sit in column 4.
						case 12:
							rd_count--;

							if(p_array[rd_count*6+3]>=p_array[(rd_count+1)*6+3])
							{
								for(i=p_array[(rd_count+1)*6+3]+1;i<=p_array[rd_count*6+3];i++)
								{
									lad[p_array[(rd_count+1)*6],i].type = 1;
								}
								for(i=p_array[rd_count*6];i<=p_array[rd_count*6+1];i++)
								{
                                    if (p_array[rd_count * 6 + 2] != 0)
                                    {
                                        lad[i, p_array[rd_count * 6 + 2] - 1].link = 1;
                                    }
									lad[i,p_array[rd_count*6+3]].link = 1;
								}
							}
							else if(p_array[rd_count*6+3]<p_array[(rd_count+1)*6+3])
							{
								for(i=p_array[rd_count*6+3]+1;i<=p_array[(rd_count+1)*6+3];i++)
								{
									lad[p_array[rd_count*6],i].type = 1;
								}
								for(i=p_array[rd_count*6];i<=p_array[rd_count*6+1];i++)
								{
                                    if (p_array[rd_count * 6 + 2] != 0)
                                    {
                                        lad[i, p_array[rd_count * 6 + 2] - 1].link = 1;
                                    }
									lad[i,p_array[(rd_count+1)*6+3]].link = 1;
								}
								p_array[rd_count*6+3] = p_array[(rd_count+1)*6+3];
							}
							p_array[rd_count*6+1] = p_array[(rd_count+1)*6+1];
							break;
					}
				}
				else
				{
					// The function cell goes in column 4. Wire fills the box's top row from its
					// right edge up to column 2, and the right edge jumps to column 6, so a
					// following write draws its coil without adding more wire.
					Trans(data.type , indi1 , start_row , (func_left + 1));
					
					for(i = p_array[rd_count * 6 + 3] + 1 ; i < func_left ; i++)
					{
						lad[p_array[rd_count * 6] , i].type = 1;
					}
					p_array[rd_count * 6 + 3] = func_right;

					if((data.type >= 20 && data.type <= 22) || data.type == 34)	//MOVE,COM,JMP,MIMEの時
					{
						start_row = p_array[rd_count * 6 + 1] + 1;
						end_row = start_row - 1;
						return (indi1+1);
					}
				}
			}
			return -100;
		}

		private int Func_To_Sinlad(int num_start , int num_max , int func_type , int in_count)
		{
			// Draws a function rung whose conditions span in_count rows; with one row the whole
			// rung goes through Comm_To_Sinlad. Otherwise the leading rows are simple: RD starts
			// the first row, each AND moves one column right, and each stack read wires out its
			// row to column 2 and starts the next row at column 0. At the last row's stack read,
			// level 0 is seeded and Comm_To_Sinlad (flag 1) draws the rest.
			int num=0,i,num_max2;
			int start_row_sto;
			int start_row_copy;
			int in_num_copy;
			int in_num=0;
			int flag=0;

			start_row_sto=start_row_copy=start_row;
			in_num_copy = 0;
			
			if(in_count==1)
			{
				num = Comm_To_Sinlad(num_start , num_max , 0);
			}
			else
			{
				i = num_start;
				while(flag == 0)
				{
					command data;

					data = (command)comm1[i];
					switch(data.type)
					{
						case 1:
							Trans(2 , i , start_row , in_num);
							break;
						case 2:
							Trans(3 , i , start_row , in_num);
							break;
						case 5:
							in_num = in_num + 1;
                            Trans(2, i, start_row_sto, in_num);
							break;
						case 6:
							in_num = in_num + 1;
                            Trans(3, i, start_row_sto, in_num);
							break;
						case 9:
       						for(num_max2 = in_num+1 ; num_max2 < func_left ; num_max2++)
							{
								lad[start_row_sto,num_max2].type = 1;
							}
						    
							in_num_copy = in_num_copy + 1;
							start_row_sto = start_row_sto + 1;
							in_num = 0;
							Trans(2 , i , start_row_sto , in_num);
							if(in_num_copy == (in_count-1))
							{
								// The level 0 box begins at the last input row, column 0, where
								// the stack read has just been drawn, so the next AND lands in
								// column 1.
								p_array[0] = p_array[1] = p_array[4] = (start_row + in_count - 1);
 								p_array[2] = p_array[3] = p_array[5] = 0;

								num = Comm_To_Sinlad(i+1 , num_max ,1);
								flag = 1;
							}
							break;
						case 10:
       						for(num_max2 = in_num+1 ; num_max2 < func_left ; num_max2++)
							{
								lad[start_row_sto,num_max2].type = 1;
							}
						    
							in_num_copy = in_num_copy + 1;
							start_row_sto = start_row_sto + 1;
							in_num = 0;
							Trans(3 , i , start_row_sto , in_num);
							if(in_num_copy == (in_count-1))
							{
								p_array[0] = p_array[1] = p_array[4] = (start_row + in_count - 1);
 								p_array[2] = p_array[3] = p_array[5] = 0;

								num = Comm_To_Sinlad(i+1 , num_max , 1);
								flag = 1;
							}
							break;
					}
                    i = i + 1;
				}
			}

			// Ensures start_row has moved at least the box height for func_type, the same heights
			// Func_Lad assigns as func_col. Example: type 18 drawn from row 10 whose inputs leave
			// start_row at 13 still ends with start_row 17.
			switch(func_type)
			{
				case 15:
				case 21:
				case 22:
					if(start_row - start_row_copy < 2)
					{
						start_row = start_row_copy + 2;
					}
					break;
				case 16:
				case 24:
				case 34:
					if(start_row - start_row_copy < 3)
					{
						start_row = start_row_copy + 3;
					}
					break;
				case 19:
				case 23:
				case 26:
				case 27:
					if(start_row - start_row_copy < 4)
					{
						start_row = start_row_copy + 4;
					}
					break;
				case 17:
				case 20:
				case 25:
				case 28:
				case 29:
				case 30:
				case 31:
				case 32:
				case 33:
					if(start_row - start_row_copy < 5)
					{
						start_row = start_row_copy + 5;
					}
					break;
				case 18:
					if(start_row - start_row_copy < 7)
					{
						start_row = start_row_copy + 7;
					}
					break;
			}
			return num;

		}
		/// <summary>
		/// Redraws lad from comm1[0..num_max], with the next index returned by each drawing call
		/// driving the loop. END1 and END2 each take two rows and leave end_row on the END row, and
		/// END2 stops the loop. Returns 100, or any negative index from a drawing call with detail
		/// -1002.
		/// </summary>
		private int Code_To_Ladder(int num_max)
		{
			int comm_num,i,j,k;
			int comm_type = 0;
			int in_num = 0;

			start_row = 0;
            comm_num = 0;
            while (comm_num <= num_max)
            {
                k = 0;
                command endcheck = (command)comm1[comm_num];
                if (endcheck.type == 14)
                {
                    lad[start_row, 0].type = 14;
                    start_row = start_row + 2;
                    end_row = start_row - 2;
                    break;
                }
                else if (endcheck.type == 13)
                {
                    lad[start_row, 0].type = 13;
                    start_row = start_row + 2;
                    end_row = start_row - 2;
                    comm_num++;
                }
                else
                {
                    in_num = 0;
                    // Looks ahead to classify the rung. A type above 14 before any write makes it
                    // a function rung, and in_num then counts the stack reads left open, so in_num
                    // + 1 is the number of input rows. A write found first means an ordinary rung.
                    for (i = comm_num; i <= num_max; i++)
                    {
                        command data = (command)comm1[i];
                        if (data.type > 14)
                        {
                            k = 1;
                            comm_type = data.type;
                            break;
                        }
                        if (data.type == 9 || data.type == 10)
                        {
                            in_num = in_num + 1;
                        }
                        else if (data.type == 11 || data.type == 12)
                        {
                            in_num = in_num - 1;
                        }
                        else if (data.type == 3 || data.type == 4)
                        {
                            break;
                        }
                    }
                    if (k == 1)       //制御命令のとき
                    {
                        j = Func_To_Sinlad(comm_num, num_max, comm_type, (in_num+1));
                    }
                    else
                    {
                        j = Comm_To_Sinlad(comm_num, num_max, 0);
                    }

                    if (j < 0)
                    {
                        err_data[0] = j;
                        err_data[3] = -1002;
                        return err_data[0];
                    }
                    comm_num = j;
                }
            }

			return 100;
		}

		/// <summary>
		/// Writes comm1[0..code_num] as binary to the source name with its last four characters
		/// replaced by .PMC, overwriting any existing file. BinaryWriter stores ushort and uint
		/// values little-endian, so the word 0x0622 goes out as bytes 22 06.
		/// </summary>
		private void Build_Pmc(int code_num)
		{
			int i,j;
			ushort addr_64,addr,bit;
			uint code;
			byte addr1,addr2 = 0,bit_addr = 0;
			byte data1;
			byte valueflag = 0;
			FileStream fsPMC = new FileStream(TfileName.Remove(TfileName.Length - 4, 4) + ".PMC", FileMode.Create, FileAccess.ReadWrite);
			BinaryWriter bwPMC = new BinaryWriter(fsPMC);
			for(i=0;i<=code_num;i++)		//ドキュメントの最後までコードを1行ずつ読みとる
			{
				command data2;
				data2 = (command)comm1[i];

				// Types 1–10 carry an operand whose characters 1–4 are the decimal address and
				// character 6 the bit number. addr2 is the address's low byte, and bit_addr ORs
				// the bit, shifted into the high nibble, with the address's high byte. Example:
				// address 12, bit 3 gives addr2 0x0C and bit_addr 0x30.
				if(data2.type <= 10)
				{
					addr_64 = ushort.Parse(data2.str.Substring(1,4));
					// valueflag is set once END1 has been written, so only later operands are
					// remapped: 32–55 rise by 114 and 64–79 by 66, e.g. 40 becomes 154. The first
					// shift lands at 146–169, outside the second range, so no address is shifted
					// twice.
					if (valueflag == 1)
					{
                        if (addr_64 >= 32 && addr_64 <= 55)  //32〜55アドレス＋114
							addr_64 = (ushort)(addr_64 + 114);
                        if (addr_64 >= 64 && addr_64 <= 79)  //64〜79アドレス＋66
							addr_64 = (ushort)(addr_64 + 66);
						
					}
					addr = addr_64;
					addr2 = (byte)(addr & 0x00ff);			//アドレスの下位8bit分
					addr1 = (byte)(addr >> 8);		//アドレスの上位8bit分
					bit = byte.Parse(data2.str.Substring(6,1));
					bit_addr = (byte)((bit<<4) | addr1);
				}
				// Types 1, 3, 5, 7 and 9 set bit 7 of bit_addr; their .NOT counterparts 2, 4, 6, 8
				// and 10 leave it clear.
				switch(data2.type)		//コードの先頭を読み取る
				{
					case 1:
						bit_addr = (byte)(bit_addr | 0x80);
						data1 = (byte)(0xa0);
						bwPMC.Write(data1);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 2:
						data1 = (byte)(0xa0);
						bwPMC.Write(data1);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 3:
						bit_addr = (byte)(bit_addr | 0x80);
						data1 = (byte)(0xa2);
						bwPMC.Write(data1);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 4:
						data1 = (byte)(0xa2);
						bwPMC.Write(data1);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					// Stack reads write the word 0xe0d1 (bytes d1 e0) before the same three bytes
					// a RD uses.
					case 9:
						bit_addr = (byte)(bit_addr | 0x80);
                        addr = (ushort)(0xe0d1);
						data1 = (byte)(0xa0);
						bwPMC.Write(addr);
						bwPMC.Write(data1);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					// AND and OR forms write a two-byte opcode word in place of the single 0xA0 or
					// 0xA2 byte, then the address and bit bytes.
					case 5:
						bit_addr = (byte)(bit_addr | 0x80);
						addr = (ushort)(0x0622);
						bwPMC.Write(addr);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 6:
						addr = (ushort)(0x0622);
						bwPMC.Write(addr);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 7:
						bit_addr = (byte)(bit_addr | 0x80);
						addr = (ushort)(0x060a);
						bwPMC.Write(addr);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 8:
						addr = (ushort)(0x060a);
						bwPMC.Write(addr);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 10:
						addr = (ushort)(0xe0d1);
						data1 = (byte)(0xa0);
						bwPMC.Write(addr);
						bwPMC.Write(data1);
						bwPMC.Write(addr2);
						bwPMC.Write(bit_addr);
						break;
					case 11:
						addr = (ushort)(0xccd0);
						bwPMC.Write(addr);
						addr = (ushort)(0xc422);
						bwPMC.Write(addr);
						break;
					case 12:
						addr = (ushort)(0xccd0);
						bwPMC.Write(addr);
						addr = (ushort)(0xc40a);
						bwPMC.Write(addr);
						break;
					// Besides its three words, END1 switches on the address remap for every
					// operand that follows.
					case 13:
						addr = (ushort)(0x2efc);
						bwPMC.Write(addr);
						addr = (ushort)(0x26ff);
						bwPMC.Write(addr);
						addr = (ushort)(0x0004);
						bwPMC.Write(addr);
                        valueflag = 1;
						break;
					case 14:
						addr = (ushort)(0x10ea);
						bwPMC.Write(addr);
						addr = (ushort)(0x0000);
						bwPMC.Write(addr);
						data1 = (byte)(0x18);
						bwPMC.Write(data1);
						break;
					// Each function record starts with a four-byte code whose top byte rises by 2
					// per type, from 0x06 for 15 to 0x2e for 34, skipping 0x1a. A zero byte
					// follows, then the parameters as ushorts parsed from fixed positions in str.
					case 15:	//ファンクションのタイマ
						code = (uint)(0x0616ff26);
						bwPMC.Write(code);	
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));//タイマ番号
						bwPMC.Write(addr);
						break;
					case 16:	//デコード
						code = (uint)(0x0816ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(1,4));//デコード先頭アドレス
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(5,4));//デコード制御レジスタ
						bwPMC.Write(addr);
						break;
					case 17:	//ファンクションのカウンタ
						code = (uint)(0x0a16ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));//カウンタ制御レジスタ
						bwPMC.Write(addr);
						break;
					case 18:	//ファンクションのローテート
						code = (uint)(0x0c16ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));//データの先頭アドレス
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(5,4));//回転方向
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(10,4));//データ数
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(15,4));//回転数
						bwPMC.Write(addr);
						break;
					case 19:
						code =(uint)(0x0e16ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));//コード先頭アドレス
						bwPMC.Write(addr);
						addr_64 = ushort.Parse(data2.str.Substring(5,4));//読み出し制御レジスタ
						bwPMC.Write(addr_64);
						addr_64 = ushort.Parse(data2.str.Substring(10,4));//データ数
						bwPMC.Write(addr_64);
						// The first parameter also gives how many further four-digit values
						// follow, read every eight characters from position 18.
						for(j=0 ; j < addr ; j++)
						{
							bit= ushort.Parse(data2.str.Substring((j*8+18),4));
							bwPMC.Write(bit);
						}
						break;
					case 20:
						code = (uint)(0x1016ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));//転送元データ先頭アドレス
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(4,4));//転送先データ先頭アドレス
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(9,4));//転送バイト数
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(14,4));
						bwPMC.Write(addr);
						break;
					case 21:
						code = (uint)(0x1216ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));//シーケンス先頭アドレス
						bwPMC.Write(addr);
						break;
					case 22:
						code = (uint)(0x1416ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));		//分岐先プログラム先頭アドレス
						bwPMC.Write(addr);
						break;
					case 23:
						code = (uint)(0x1616ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(1,4));		//演算データの先頭アドレス
						bwPMC.Write(addr);
						break;
					case 24:
						code = (uint)(0x1816ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(1,4));		//格納先頭アドレス
						bwPMC.Write(addr);
						break;
                    case 25:
                        code = (uint)(0x1c16ff26);
                        bwPMC.Write(code);
                        addr1 = (byte)(0x00);
                        bwPMC.Write(addr1);
                        addr = ushort.Parse(data2.str.Substring(1, 4));		//バイナリデータの先頭アドレス
                        bwPMC.Write(addr);
                        addr = ushort.Parse(data2.str.Substring(6, 4));		//格納先頭アドレス
                        bwPMC.Write(addr);
                    break;
					case 26:
							code = (uint)(0x1e16ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(1,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(6,4));
							bwPMC.Write(addr);
							break;
					case 27:
							code = (uint)(0x2016ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(1,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(6,4));
							bwPMC.Write(addr);
							break;
					case 28:
							code = (uint)(0x2216ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(0,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(5,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(10,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(15,4));
							bwPMC.Write(addr);
							break;
					case 29:
							code = (uint)(0x2416ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(0,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(5,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(10,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(15,4));
							bwPMC.Write(addr);
							break;
					case 30:
							code = (uint)(0x2616ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(1,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(6,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(11,4));
							bwPMC.Write(addr);
							break;
					case 31:
							code = (uint)(0x2816ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(1,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(6,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(11,4));
							bwPMC.Write(addr);
							break;
					case 32:
							code = (uint)(0x2a16ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(1,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(6,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(11,4));
							bwPMC.Write(addr);
							break;
					case 33:
							code = (uint)(0x2c16ff26);
							bwPMC.Write(code);
							addr1 = (byte)(0x00);
							bwPMC.Write(addr1);
							addr = ushort.Parse(data2.str.Substring(1,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(6,4));
							bwPMC.Write(addr);
							addr = ushort.Parse(data2.str.Substring(11,4));
							bwPMC.Write(addr);
							break;
					case 34:
						code = (uint)(0x2e16ff26);
						bwPMC.Write(code);
						addr1 = (byte)(0x00);
						bwPMC.Write(addr1);
						addr = ushort.Parse(data2.str.Substring(0,4));		//開放先頭アドレス
						bwPMC.Write(addr);
						addr = ushort.Parse(data2.str.Substring(5,4));	//開放制御レジスタ
						bwPMC.Write(addr);
						break;
				}
			}
			bwPMC.Close();
			fsPMC.Close();
		}
		
		/// <summary>
		/// Writes comm1[0..code_num] as one mnemonic per command to the source name with .txt in
		/// place of its last four characters. Operand commands print str after a padded mnemonic,
		/// and function commands print their name on its own line followed by PMR lines cut from
		/// str. The writer is disposed in finally even when a Substring call throws.
		/// </summary>
		private void Build_Code(int code_num)		//アセンブリへの書き出し
		{
			int i,j;
			ushort code;
			StreamWriter sw_code = new System.IO.StreamWriter(TfileName.Remove(TfileName.Length - 4, 4) + ".txt");
			try
			{
			for(i=0;i<=code_num;i++)
			{
				command data;
				
				data = (command)comm1[i];
				switch(data.type)//コードラインの切り替え
				{
					case 1:		//アセンブリ出力。RD
						sw_code.Write("RD      ");
						sw_code.WriteLine(data.str);
						break;
					case 2:		//RD.NOT
						sw_code.Write("RD.NOT  ");
						sw_code.WriteLine(data.str);
						break;
					case 3:		//WRITE
						sw_code.Write("WRITE   ");
						// Only the first seven characters of a write's operand are printed.
						sw_code.WriteLine(data.str.Substring(0,7));
						break;
					case 4:		//WRITE.NOT
						sw_code.Write("WRITE.NOT   ");
						sw_code.WriteLine(data.str.Substring(0,7));
						break;
					case 9:		//RD.STK
						sw_code.Write("RD.STK  ");
						sw_code.WriteLine(data.str);
						break;
					case 5:		//AND
						sw_code.Write("AND     ");
						sw_code.WriteLine(data.str);
						break;
					case 6:		//AND.NOT
						sw_code.Write("AND.NOT ");
						sw_code.WriteLine(data.str);
						break;
					case 7:		//OR
						sw_code.Write("OR      ");
						sw_code.WriteLine(data.str);
						break;
					case 8:		//OR.NOT
						sw_code.Write("OR.NOT ");
						sw_code.WriteLine(data.str);
						break;
					case 10:
						sw_code.Write("RD.NOT.STK ");
						sw_code.WriteLine(data.str);
						break;
					case 11: //ANDSTK
						sw_code.WriteLine("AND.STK ");
						break;
					case 12:
						sw_code.WriteLine("OR.STK    ");
						break;
					case 13:
						sw_code.WriteLine("END1   ");
						break;
					case 14:
						sw_code.WriteLine("END2   ");
						break;
					case 15:	//ファンクションのタイマ
						sw_code.Write("TMR    ");
						sw_code.WriteLine(data.str);
						break;
						
					case 16:	//デコード
						sw_code.Write("DEC    ");
						sw_code.WriteLine(data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,4));
						break;
					case 17:	//ファンクションのカウンタ
						sw_code.WriteLine("CTR    ");
						sw_code.WriteLine("PMR    " + data.str);
						break;
					case 18:	//ファンクションのローテート
						sw_code.WriteLine("ROT    ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(4,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(9,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(14,5));
						break;
					case 19:
						sw_code.WriteLine("COD    ");
						code =ushort.Parse(data.str.Substring(0,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(4,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(9,5));
						// The number in the first four characters sets how many extra PMR lines
						// follow, each three characters taken every seven from position 18.
						for(j=0 ; j < code ; j++)
						{
							sw_code.WriteLine("PMR    " + data.str.Substring(j*7+18,3));
						}
						break;
					case 20:
						sw_code.WriteLine("MOVE   ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(4,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(8,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(13,5));
						break;
					case 21:
						sw_code.WriteLine("COM    ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));	
						break;
					case 22:
						sw_code.WriteLine("JMP    ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));	
						break;
					case 23:
						sw_code.WriteLine("PARI   ");
						sw_code.WriteLine("PMR    " + data.str);
						break;
					case 24:
						sw_code.WriteLine("MWRT   ");
						sw_code.WriteLine("PMR    " + data.str);
						break;
					case 25:
						sw_code.WriteLine("DCNV   ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,5));
						break;
					case 26:
						sw_code.WriteLine("COMP   ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,5));
						break;
					case 27:
						sw_code.WriteLine("COIN   ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,5));
						break;
					case 28:
						sw_code.WriteLine("DSCH   ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(4,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(9,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(14,5));
						break;
					case 29:
						sw_code.WriteLine("XMOV   ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(4,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(9,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(14,5));
						break;
					case 30:
						sw_code.WriteLine("ADD    ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(10,5));
						break;
					case 31:
						sw_code.WriteLine("SUB    ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(10,5));
						break;
					case 32:
						sw_code.WriteLine("MUL    ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(10,5));
						break;
					case 33:
						sw_code.WriteLine("DIV    ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(5,5));
						sw_code.WriteLine("PMR    " + data.str.Substring(10,5));
						break;
					case 34:
						sw_code.WriteLine("MUME   ");
						sw_code.WriteLine("PMR    " + data.str.Substring(0,4));
						sw_code.WriteLine("PMR    " + data.str.Substring(4,5));
						break;
				}
			}
			}
			finally
			{
				if(sw_code != null)
				{
					((IDisposable)sw_code).Dispose();
				}
			}
		}
		//ANDブロック用
		private int Check_Out(int top , int under)
		{
			// Validates the coils in column 7 of rows top..under and locates where several coils
			// fan out. The first row must have a coil (-1), at least one coil must exist (-4), and
			// each coil must be fed. Returns 20, 0, the fan-out column or a negative error.
			int i , j , check_num;
			int out_result = 0;
			int out_row = top;
			int out_col = 20;
			
			//エラー処理
			if(top == 0)		//先頭行だけが特別だから先に思考チェック
			{
				// The top row has no row above, so its coil needs only a non-empty cell in column
				// 6.
				if(lad[top , func_right + 1].type == 4 || lad[top , func_right + 1].type == 5)
				{
					out_result++;
					if (lad[top , func_right].type == 0)
					{
						err_data[0] = -1;
						err_data[1] = top+1;
						err_data[2] = func_right+1;
						err_data[3] = -1003;
						return err_data[0];
					}
				}
				out_row = top + 1;
			}
			
			for(i = out_row ; i <= under ; i++)
			{
				if(lad[i , func_right + 1].type == 4 || lad[i , func_right + 1].type == 5)
				{
					out_result++;
					// A lower coil must be fed by column 6 on its own row, or by a link in column
					// 6 on its row or the row above.
					if(lad[i , func_right].type == 0 && lad[i , func_right].link == 0 && lad[i - 1 , func_right].link == 0)
					{
						err_data[0] = -1;
						err_data[1] = i+1;
						err_data[2] = func_right+1;
						err_data[3] = -1004;
						return err_data[0];
					}
				}
			}

			//エラー
			if(out_result == 0)
			{
				err_data[0] = -4;
				err_data[1] = top+1;
				err_data[2] = func_right+2;
				err_data[3] = -1005;
				return err_data[0];
			}
			if(lad[top, func_right + 1].type == 0)
			{
				err_data[0] = -1;
				err_data[1] = top+1;
				err_data[2] = func_right+2;
				err_data[3] = -1006;
				return err_data[0];
			}
			if(out_result > 1)
			{
				// Scanning leftwards from column 6, the fan-out region ends at the first column
				// Judge_SinColumn rates 1 or 2. Any type 2 or 3 cell met on the way fails with -5,
				// since the region may hold only wiring. Example: column 6 rates 0 and column 5
				// rates 1, so out_col is 6.
				for(i = func_right ; i >= 0 ; i--)
				{
					for(j = top ; j <= under ; j++)
					{
						if(lad[j, i + 1].type == 2 || lad[j, i + 1].type == 3)
						{
							err_data[0] = -5;
							err_data[1] = j+1;
							err_data[2] = i+2;
							err_data[3] = -1007;
							return err_data[0];
						}
					}
					check_num = Judge_SinColumn(i , top , under);
					if (check_num == 1 || check_num == 2)
					{  
						break;
					}
				}
				out_col = i+1;
				for(i = out_col ; i <= func_right ; i++)
				{
					for(j = top ; j <= under ; j++)
					{
						if(lad[j , i].type == 2 || lad[j , i].type == 3)
						{
							err_data[0] = -5;
							err_data[1] = j+1;
							err_data[2] = i+2;
							err_data[3] = -1008;
							return err_data[0];
						}
					}
				}
			}
			//エラー処理終了
			return out_col;
		}

		//パラレルコン用のエラー処理
		private int Check_Error(int left , int right , int top , int under)
		{
			// Checks that every non-empty cell and every link in columns left..right of rows
			// top..under is joined on both sides, and returns 100 or -1 with the break's 1-based
			// row and column in err_data. When top is 0, that row is checked alone first, since
			// the general rules read the row above, and the loop then starts at row 1.
			int i , j;

			if(top == 0)		//先頭行の場合の特別処理
			{
				for(i = left ; i <= right ; i++)
				{
					if(lad[0 , i].type != 0)
					{
						if(lad[0 , i + 1].type == 0)
						{
							err_data[1] = 1;
							err_data[2] = i+2;
							err_data[0] = -1;
							err_data[3] = -1009;
							return err_data[0];
						}
						else if(i > 0 && lad[0 , i - 1].type == 0)
						{
							err_data[1] = 1;
							err_data[2] = i;
							err_data[0] = -1;
							err_data[3] = -1010;
							return err_data[0];
						}
					}
					if(lad[0 , i].link == 1)
					{
						if(lad[0 , i].type == 0)
						{
							err_data[1] = 1;
							err_data[2] = i+1;
							err_data[0] = -1;
							err_data[3] = -1011;
							return err_data[0];
						}
						else if(lad[0 , i + 1].type == 0)
						{
							err_data[1] = 1;
							err_data[2] = i+2;
							err_data[0] = -1;
							err_data[3] = -1111;
							return err_data[0];
						}
						else if(lad[1 , i].type == 0 && lad[1 , i].link == 0 && lad[1 , i + 1].type == 0)
						{
							err_data[1] = 2;
							err_data[2] = i+2;
							err_data[0] = -1;
							err_data[3] = -1012;
							return err_data[0];
						}
					}
				}
				top++;
			}

			for(i = left ; i <= right ; i++)
			{
				for(j = top ; j <= under ; j++)
				{
					// A filled cell needs a filled neighbour on each side, unless a link from the
					// row above arrives at its column (for the right side) or at the column to its
					// left (for the left side).
					if(lad[j , i].type != 0)
					{
						if(lad[j - 1 , i].link == 0 && lad[j , i + 1].type == 0)
						{
							err_data[1] = j+1;
							err_data[2] = i+2;
							err_data[0] = -1;
							err_data[3] = -1013;
							return err_data[0];
						}
						else if(i > 0 && lad[j - 1 , i - 1].link == 0 && lad[j , i - 1].type == 0)
						{
							err_data[1] = j+1;
							err_data[2] = i;
							err_data[0] = -1;
							err_data[3] = -1014;
							return err_data[0];
						}
					}
					// A link must start from something, either a cell, a right neighbour or a link
					// from above (-1015). It must also land on something in the row below: a cell,
					// a link or a right neighbour (-1016).
					if(lad[j , i].link == 1)
					{
						if(lad[j - 1 , i].link == 0 && lad[j , i].type == 0 && lad[j , i + 1].type == 0)
						{
							err_data[2] = i+1;
							err_data[1] = j+1;
							err_data[0] = -1;
							err_data[3] = -1015;
							return err_data[0];
						}
						else if(lad[j + 1 , i].type == 0 && lad[j + 1 , i].link == 0 && lad[j + 1 , i + 1].type == 0)
						{
							err_data[1] = j+2;
							err_data[2] = i+1;
							err_data[0] = -1;
							err_data[3] = -1016;
							return err_data[0];
						}
					}
				}
			}
			return 100;
		}

		//シリアルコンのチェック
		private int Judge_SinLadder(int starow , int endcol)
		{
			// Returns the first row from starow to total whose columns 0..endcol all have link 0,
			// which is where a run of linked rows ends, or -100 if every row up to total has a
			// link. Example: links on rows 4 and 5 only, starow 4, returns row 6.
			int i , j , out_result = -100;
			for( i = starow ; i <= total ; i++)
			{
				for(j = 0 ; j <= endcol ; j++)
				{
					if(lad[i , j].link != 0)
					{
						break;
					}
				}
				if(j == (endcol+1))
				{
					out_result = i;
					break;
				}
			}
			return out_result;
		}

		/// <summary>
		/// Emits one row without a stack read: types 2 and 3 become AND or AND.NOT, 4 and 5 WRITE
		/// or WRITE.NOT, wires emit nothing, and an empty cell fails with -1.
		/// </summary>
		private int Easy_Row2(int left , int right , int top)
		{
			int i;
			for(i = left ; i <= right ; i++)
			{
				switch(lad[top , i].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top+1;
						err_data[2] = i+1;
						err_data[3] = -1017;
						return err_data[0];
					case 2:			//スタック内のAND(同行)
						Array_Comm(5,top,i);
						num = comm1.Count;
						break;
					case 3:
						Array_Comm(6,top,i);
						num = comm1.Count;
						break;
					case 4:
						Array_Comm(3,top,i);
						num = comm1.Count;
						break;
					case 5:
						Array_Comm(4,top,i);
						num = comm1.Count;
						break;
					
				}
				if(num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -993;
					return err_data[0];
				}
				


			}
			return 100;
		}

		/// <summary>
		/// Counts type 2 and 3 cells on one row between left and right, failing with -1 at the
		/// first empty cell; other types are passed over. A count of 1 lets SinLadder_To_Command
		/// emit a single OR instead of a stacked band.
		/// </summary>
		private int Judge_SinNode_Row(int left , int right , int top)
		{
			int i;
			int out_result = 0;
			for(i = left ; i <= right ; i++)
			{
				switch(lad[top , i].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top+1;
						err_data[2] = i+1;
						err_data[3] = -1018;
						return err_data[0];
					case 2:
						break;
					case 3:
						break;
					default:
						continue;
				}
				out_result++;
			}
			return out_result;
		}

		/// <summary>
		/// Counts wire and read cells (types 1–3) down one column. Empty cells are skipped, except
		/// in the top row, where they fail with -1. A count of 1 lets the caller emit a single AND.
		/// </summary>
		private int Judge_SinNode_Column(int left , int top , int under)
		{
			int i;
			int out_result = 0;
			for(i = top ; i <= under ; i++)
			{
				switch(lad[i , left].type)
				{
					case 0:
						if(i == top)
						{
							err_data[0] = -1;
							err_data[1] = i+1;
							err_data[2] = left+1;
							err_data[3] = -1019;
							return err_data[0];
						}
						continue;
						
					case 1:
						break;
					case 2:
						break;
					case 3:
						break;
					default:
						continue;
				}
				out_result++;
			}
			return out_result;
		}

		/// <summary>
		/// Emits OR or OR.NOT for the first type 2 or 3 cell in the row and stops; the caller has
		/// already counted exactly one such cell.
		/// </summary>
		private void Easy_Row_SinNode(int left , int right , int top)
		{
			int i;
			for(i = left ; i <= right ; i++)
			{
				if(lad[top , i].type == 2)
				{
					Array_Comm(7,top,i);
					num = comm1.Count;
					return ;
				}
				else if(lad[top , i].type == 3)
				{
					Array_Comm(8,top,i);
					num = comm1.Count;
					return ;
				}
			}
		}

		/// <summary>
		/// Emits AND or AND.NOT for the first type 2 or 3 cell in the column and stops.
		/// </summary>
		private void Easy_Column_SinNode(int left ,int top , int under)
		{
			int i;
			for(i = top ; i <= under ; i++)
			{
				if(lad[i , left].type == 2)
				{
					Array_Comm(5,i,left);
					num = comm1.Count;
					return ;
				}
				else if(lad[i , left].type == 3)
				{
					Array_Comm(6,i,left);
					num = comm1.Count;
					return ;
				}
			}
		}
		
		//ブロックが横型の時の処理
		private int Easy_Row(int left , int right , int top , int under)
		{
			// Compiles a single row. Leading wires are skipped, the first type 2 or 3 cell opens a
			// stack read, and each later cell becomes AND, AND.NOT, WRITE or WRITE.NOT. A row of
			// wire only fails with -2, and an empty cell with -1. Example: wire, a, b gives RD.STK
			// a, AND b.
			int i , num_A=0;	

			for(i = left ; i <= right ; i++)
			{
				int check = 0;
				switch(lad[top , i].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top+1;
						err_data[2] = left+1;
						err_data[3] = -1022;
						return err_data[0];
					case 1:
						num_A++ ;
						check = 1;
						break;
					case 2:			//スタック内のAND(同行)
						Array_Comm(9,top,i);
						num = comm1.Count;
						stackcount = stackcount + 1;
						// More than nine open stack reads in one rung fail with -6.
						if(stackcount > 9)
						{
							err_data[0] = -6;
							err_data[1] = top+1;
							err_data[2] = i+1;
							err_data[3] = -1023;
							return err_data[0];
						}
						break;
					case 3:
						Array_Comm(10,top,i);
						num = comm1.Count;
						stackcount = stackcount + 1;
						if(stackcount > 9)
						{
							err_data[0] = -6;
							err_data[1] = top+1;
							err_data[2] = i+1;
							err_data[3] = -1024;
							return err_data[0];
						}
						break;
					
				}
				if(num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -994;
					return err_data[0];
				}
				if(check == 0)
				{
					break;
				}

			}
			// num_A counts the leading wires, so equality means the row is wire from end to end.
			if(num_A == (right - left + 1))
			{
				err_data[0] = -2;
				err_data[1] = top+1;
				err_data[2] = left+1;
				err_data[3] = -1025;
				return err_data[0];
			}

			for(num_A = i+1 ; num_A <= right ; num_A++)		//上で飛んだところから処理を開始する
			{
				switch(lad[top , num_A].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top+1;
						err_data[2] = num_A+1;
						err_data[3] = -1026;
						return err_data[0];
					case 2:			//スタック外のAND(異行)
						Array_Comm(5,top,num_A);
						num = comm1.Count;
						break;
					case 3:
						Array_Comm(6,top,num_A);
						num = comm1.Count;
						break;
					case 4:
						Array_Comm(3,top,num_A);
						num = comm1.Count;
						break;
					case 5:
						Array_Comm(4,top,num_A);
						num = comm1.Count;
						break;
					
				}
				if(num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -995;
					return err_data[0];
				}
			}
			return 100;
		}

		//ブロックが縦型の時の処理
		private int Easy_Column(int left , int right , int top , int under)	//考慮すべき接点は、スタック命令(9,10)
		{									//スタック命令コードの読み込み
			// Compiles a single column. The top cell must be a read (type 2 or 3), which opens a
			// stack read, and each lower read adds OR or OR.NOT. Wire anywhere fails with -2 and
			// an empty top with -1, while lower empty cells are allowed.
			int  num_N;
			switch(lad[top , left].type)	//ブロック縦__番目のANDコード格納						
			{
				case 0:
					err_data[0] = -1;
					err_data[1] = top+1;
					err_data[2] = left+1;
					err_data[3] = -1027;
					return err_data[0];
				case 1:
					err_data[0] = -2;
					err_data[1] = top+1;
					err_data[2] = left+1;
					err_data[3] = -1028;
					return err_data[0];
				case 2:			//スタック
					Array_Comm(9,top,left);
					num = comm1.Count;
					stackcount = stackcount + 1;
					if(stackcount > 9)
					{
						err_data[0] = -6;
						err_data[1] = top+1;
						err_data[2] = left+1;
						err_data[3] = -1029;
						return err_data[0];
					}
					break;
				case 3:
					Array_Comm(10,top,left);
					num = comm1.Count;
					stackcount = stackcount + 1;
					if(stackcount > 9)
					{
						err_data[0] = -6;
						err_data[1] = top+1;
						err_data[2] = left+1;
						err_data[3] = -1030;
						return err_data[0];
					}
					break;
			}
			if(num >= COMM_NUM_MAX)
			{
				err_data[0] = -15;
				err_data[3] = -996;
				return err_data[0];
			}

			//ブロック縦__番目の処理
			for(num_N = top+1 ; num_N <= under ; num_N++)
			{									//2番目以後のコード格納
				switch(lad[num_N , left].type)
				{	
					case 1:
						err_data[0] = -2;
						err_data[1] = num_N+1;
						err_data[2] = left+1;
						err_data[3] = -1031;
						return err_data[0];
					case 2:				//OR
						Array_Comm(7,num_N,left);
						num = comm1.Count;
						break;
					case 3:				//ORNOT
						Array_Comm(8,num_N,left);
						num = comm1.Count;
						break;
				}
				if(num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -997;
					return err_data[0];
				}
			}
			return 100;
		}
		//アウトプットより右側を見たとき、シリアルコンブロックのチェック(0=シリアルコンでないブロック , 1=縦シリアルブロック , 2=横シリアルブロック)
		private int Judge_SinRow(int left , int right , int top , int under)
		{
			// Returns 1 when row top has no link in columns left..right - 1, so nothing below
			// joins it inside the block; the right column itself is not examined.
			int i , out_result;
			int row = top;
			
			for(i = left ; i < right ; i++)
			{
				if(lad[row , i].link != 0)
				{
					break;
				}
			}
			if(i == right)
			{
				out_result = 1;
			}
			else
			{
				out_result = 0;
			}
			return out_result;
		}

		//アウトプットより下側を見たとき、シリアルコンブロックのチェック(0=シリサルコンでないブロック , 1=縦シリアルブロック , 2=横シリアルブロック)
		private int Judge_SinColumn(int left , int top , int under)
		{
			// Rates column left over rows top..under by its links. It gives 1 when rows top..under
			// - 1 are all linked, or when the links stop partway and the cells below the break are
			// empty. It gives 2 when the top row has no link and the rest is empty, and 0 when
			// anything follows the break. A single row (top == under) gives 1.
			int out_num = left;
			int out_result;
			int i,j;
			
			for (i=top;i < under ; i++)
			{
				if(lad[i , out_num].link == 0)
				{
					break;
				}
			}
			if(i == under)
			{
				out_result = 1;		//縦のシリアルコンを終了
			}
			else
			{
				for(j = (i+1) ; j <= under ; j++)
				{
					if(lad[j , out_num].type != 0)
					{
						break;
					}
				}
				if(j == (under+1))
				{
					if(i == top)
					{
						out_result = 2;		//横型ブロック
					}
					else
					{
						out_result = 1;		//縦のシリアルコンを終了
					}
				}
				else
				{
					out_result = 0;
				}
			}
			return out_result;
		}

		/// <summary>
		/// Returns the first row from top that Judge_SinRow finds unlinked, which ends the upper
		/// band of a block cut into rows, or under when every row links on.
		/// </summary>
		private int Divide_Row(int left , int right , int top , int under)
		{
			int i;
			int out_result = 0;

			for(i = top ; i <= under ; i++)
			{
				if(Judge_SinRow(left , right , i , under) == 1)
				{
					out_result = i;
					break;
				}
				out_result = under;
			}
			return out_result;
		}

		/// <summary>
		/// Returns the first column from left that Judge_SinColumn rates 1, or right if none does.
		/// 12 is added when an earlier column rated 2; callers detect this as a value above 11 and
		/// subtract it. Example: column 2 rates 2 and column 3 rates 1, so 15 is returned.
		/// </summary>
		private int Divide_Column(int left , int right , int top , int under)
		{
			int i;
			int out_result = 0;
			int out_result2 = 0;

			for(i = left ; i <= right ; i++)
			{
				int judge_column = Judge_SinColumn(i , top , under);
				if(judge_column == 1)			//縦のシリアルブロックだったら
				{
					out_result2 = i;
					break;
				}
				if(judge_column == 2)			//縦のパラレルブロックだったら
				{
					out_result = 1;
				}
				out_result2 = right;
			}
			if(out_result == 1)
			{
				out_result2 = out_result2 + 12;
			}
			return out_result2;
		}

		/// <summary>
		/// Validates the fan-out region between the inputs and the coils with the same cutting as
		/// SinLadder_To_Command, but emits no commands. A single column may not hold wire, a single
		/// row may not be all wire (both -2), and a row cut that yields only one band fails with
		/// -3.
		/// </summary>
		private int Out_Divide(int left , int right , int top , int under)
		{
			int i;
			int flag = 0 , column_count = 0;
			int divide_column;
			int divide_row;
			int temp;
			int[] count1 = new int[12];
			int[] count2 = new int[30];
			int num=0,num2=0,num3=0,num4=0,num5=0;

			//1行だけのとき
			if((right - left) == 0)
			{
				for(i = top ; i <= under ; i++)
				{
					if(lad[i , left].type == 1)		//AND命令が入っていないか
					{
						err_data[0] = -2;
						err_data[1] = i+1;
						err_data[2] = left+1;
						err_data[3] = -1032;
						return err_data[0];
					}
				}
				
				return 100;
			}

			//1列だけのとき
			if((under - top) == 0)
			{
				num2 = 0;
				for(i = left ; i <= right ; i++)
				{
					if(lad[top , i].type == 1)
					{
						num2 = num2 + 1;		//部品の数をカウント
					}
				}

				if(num2 == right -left + 1)		//AND命令が入っていないか
				{
					err_data[0] = -2;
					err_data[1] = top+1;
					err_data[2] = left+1;
					err_data[3] = -1033;
					return err_data[0];
				}
				
				return 100;
			}

			//ブロック複数の場合の処理
			temp = left;
			num2 = top;
			column_count = 0;

			// The block is cut into column bands until one ends at right, and count1 keeps each
			// band's end with the +12 flag still attached.
			while(flag == 0)
			{
				divide_column = Divide_Column(temp , right , top , under);
				count1[column_count] = divide_column;
				
				if(divide_column > 11)
				{
					divide_column = divide_column - 12;
				}
				
				temp = divide_column+1;
				column_count = column_count + 1;
				
				if(divide_column == right)
				{
					flag = 1;
				}

			}

			if(column_count == 1)			//横型ブロック
			{
				num = 0;
				
				while(flag == 1)
				{
					divide_row = Divide_Row(left , right , num2 , under);
					count2[num] = divide_row;
					num2 = divide_row + 1;
					num = num + 1;
					if(divide_row == under)
					{
						flag = 0;
					}
				}

				if(num == 1)			//エラー処理
				{
					err_data[0] = -3;
					err_data[1] = top+1;
					err_data[2] = left+1;
					err_data[3] = -1034;
					return err_data[0];
				}
				num3 = Out_Divide(left , right , top ,count2[0]);
				if(top == count2[0])
				{
					column_count = 0;
				
					for(i = left ; i <= right ; i++)
					{
						if(lad[top , i].type == 0)
						{
							column_count = column_count + 1;
						}
					}
					if(column_count == (right - left + 1))
					{
						err_data[0] = -1;
						err_data[1] = top+1;
						err_data[2] = i+1;
						err_data[3] = -1035;
						return err_data[0];
					}
				}
				else
				{
					num3 = Out_Divide(left , right , top , count2[0]);
					if(num3 < 0)
					{
						return err_data[0];
					}
				}

				// Bands consisting of one entirely empty row are skipped; every other band is
				// checked recursively.
				for(num5=0 ; num5 < (num-1) ; num5++)
				{
					if((count2[num5+1] - count2[num5] - 1) == 0)
					{
						column_count = 0;
						
						for(i = left ; i <= right ; i++)
						{
							if(lad[count2[num5+1] , i].type == 0)
							{
								column_count = column_count + 1;
							}
						}
						if(column_count == (right - left + 1))
						{
							continue;
						}
					}
					num3 = Out_Divide(left , right , count2[num5] + 1 , count2[num5+1]);
					if(num3 < 0)
					{
						return err_data[0];
					}
				}
			}
			else							//縦型ブロック
			{
				// Flagged bands need no check, and single-column bands holding exactly one cell
				// are skipped; the rest are checked recursively.
				for(num = 0 ; num < column_count ;num++)
				{
					if(count1[num] > 11)		//パラレルだったら
					{
						count1[num] = count1[num] - 12;
					}
					else
					{
						if(num > 0)		//縦列ブロックの前に部品があるとき(num is not 0)
						{
							temp = count1[num-1] + 1;
						}
						else
						{
							temp = left;
						}

						if((count1[num] - temp) == 0)
						{
							num4 = Judge_SinNode_Column(count1[num] ,top ,under);
							if(num4 < 0)
							{
								return err_data[0];
							}
							if(num4 != 1)
							{
								num3 = Out_Divide(temp , count1[num] , top , under);
								if(num3 < 0)
								{
									return err_data[0];
								}
							}
						}
						else
						{
							num3 = Out_Divide(temp , count1[num] , top , under);
							if(num3 < 0)
							{
								return err_data[0];
							}
						}
					}
				}	
			}
			
			return 100;
		}



		/// <summary>
		/// Emits WRITE for type 4 and WRITE.NOT for type 5 in column 7 of each row top..under, in
		/// row order; rows with another type add nothing.
		/// </summary>
		private int Out_To_Command(int top , int under)
		{
			int i;
			
			for(i = top ; i <= under ; i++)
			{
				if(lad[i , func_right+1].type == 4)
				{
					Array_Comm(3 , i , func_right+1);
					num = comm1.Count;
					if(num >= COMM_NUM_MAX)
					{
						err_data[0] = -15;
						err_data[3] = -998;
						return err_data[0];
					}
				}
				else if(lad[i , func_right+1].type == 5)
				{
					Array_Comm(4 , i , func_right+1);
					num = comm1.Count;
					if(num >= COMM_NUM_MAX)
					{
						err_data[0] = -15;
						err_data[3] = -999;
						return err_data[0];
					}
				}
			}
			return 100;
		}

		/// <summary>
		/// Recursively compiles the block in columns left..right and rows top..under into stack
		/// commands. One column goes to Easy_Column and one row to Easy_Row. Larger blocks are cut
		/// into column bands joined by AND.STK, or, with only one column band, into row bands
		/// joined by OR.STK. Each AND.STK or OR.STK closes its band's stack read, so stackcount
		/// drops by one.
		/// </summary>
		private int SinLadder_To_Command(int left , int right , int top , int under)
		{
			int num2=0,num3,i;
			int divide_column=0 , divide_row;
			int temp;
			int[] count1 = new int[12];
			int[] count2 = new int[30];
			int column_count = 0;
			int num4=0;
			int out1=0,out2=0;
			if((right - left) == 0)		//ブロックが縦型の時		//ラダーのブロックの大きさが、幅0だったら
			{
				out2 = Easy_Column(left , right , top , under);
				if(out2 < 0)
				{
					return err_data[0];
				}
			}
			else if((under - top) == 0)	//ブロックが横型の時		//ラダーのブロックの大きさが、高さ0だったら
			{
				out1 = Easy_Row(left , right , top , under);
				if(out1 < 0)
				{
					return err_data[0];
				}
			}
			else
			{
				temp = left;
				
				// Each Divide_Column call starts right after the previous band, and a result above
				// 11 marks a band that is handled on its top row only.
				while(divide_column != right)		//右の端になるまで回す
				{
					divide_column = Divide_Column(temp , right , top , under);	//ブロック並列分割
					count1[column_count] = divide_column;
					if(divide_column > 11)
					{
						divide_column = divide_column - 12;
					}
					temp = divide_column+1;
					column_count++;
				}
				// With a single column band the block is cut into rows instead. Example: rows 0–1
				// linked, row 2 alone: Divide_Row yields 1 then 2, so count2 is {1, 2}. Rows 0–1
				// are compiled first, and row 2 is ORed on as one OR if it holds a single read,
				// otherwise as a band plus OR.STK.
				if(column_count == 1)		//横型ブロック
				{
					column_count = 0;
					divide_row = top;
					while(column_count != under)
					{
						column_count = Divide_Row(left , right , divide_row , under);		//ブロック直列分割
						count2[num2] = column_count;
						divide_row = column_count+1;
						num2 = num2 + 1;
					}

					if(num2 == 1)
					{
						err_data[0] = -3;
						err_data[1] = top+1;
						err_data[2] = left+1;
						err_data[3] = -1036;
						return err_data[0];
					}
					out1 = SinLadder_To_Command(left , right , top , count2[0]);
					if(out1 < 0)
					{
						return err_data[0];
					}

					for(i=0 ; i < (num2-1) ; i++)
					{
						// A one-row band that is entirely empty is skipped.
						if((count2[i+1] - count2[i] - 1) == 0)
						{
							column_count = 0;
							for(num4 = left ; num4 <= right ; num4++)
							{
								if(lad[count2[i+1] , num4].type == 0)
								{
									column_count = column_count + 1;
								}
							}
							if(column_count != (right - left + 1))
							{
								out2 = Judge_SinNode_Row(left , right , count2[i]+1);
								if(out2 < 0)
								{
									return err_data[0];
								}
								if(out2 == 1)
								{
									Easy_Row_SinNode(left , right , count2[i]+1);
									if(num >= COMM_NUM_MAX)
									{
										err_data[0] = -15;
										err_data[3] = -980;
										return err_data[0];
									}
								}
								else
								{
									out1 = SinLadder_To_Command(left , right , count2[i]+1 , count2[i+1]);
									if(out1 < 0)
									{
										return err_data[0];
									}
									Array_Comm(12 ,0 , func_right+2);
									num = comm1.Count;
									if(num >= COMM_NUM_MAX)
									{
										err_data[0] = -15;
										err_data[3] = -981;
										return err_data[0];
									}
									stackcount = stackcount - 1;
								}						
							}
						}
						else
						{
							out1 = SinLadder_To_Command(left , right , count2[i]+1 , count2[i+1]);
							if(out1 < 0)
							{
								return err_data[0];
							}
							Array_Comm(12 , 0 , func_right+2);
							num = comm1.Count;
							if(num >= COMM_NUM_MAX)
							{
								err_data[0] = -15;
								err_data[3] = -982;
								return err_data[0];
							}
							stackcount = stackcount - 1;
						}
					}
				}
				else				//縦型ブロック
				{
					// The first column band is compiled whole, or only its top row when flagged.
					// Each later band is ANDed on: a flagged band as plain ANDs on the top row, a
					// one-column band with a single cell as one AND, and anything else as a nested
					// block plus AND.STK.
					if(count1[0] > 11)
					{
						count1[0] = count1[0] - 12;
						out1 = SinLadder_To_Command(left , count1[0] , top , top);
						if(out1 < 0)
						{
							return err_data[0];
						}
					}
					else
					{
						out1 = SinLadder_To_Command(left , count1[0] , top , under);
						if(out1 < 0)
						{
							return err_data[0];
						}
					}
					for(i = 0 ; i < (column_count-1) ; i++)
					{
						if(count1[i+1] > 11)
						{
							count1[i+1] = count1[i+1] - 12;
							num3 = Easy_Row2(count1[i]+1 , count1[i+1] , top);
							if(num3 < 0)
							{
								return err_data[0];
							}
						}
						else if((count1[i+1] - count1[i] - 1) == 0)
						{
							out2 = Judge_SinNode_Column(count1[i]+1 , top , under);
							if(out2 < 0)
							{
								return err_data[0];
							}
							if(out2 == 1)
							{
								Easy_Column_SinNode(count1[i] +1 , top , under);
								if(num >= COMM_NUM_MAX)
								{
									err_data[0] = -15;
									err_data[3] = -983;
									return err_data[0];
								}
							}
							else
							{
								out1 = SinLadder_To_Command(count1[i]+1 , count1[i+1] , top , under);
								if(out1 < 0)
								{
									return err_data[0];
								}
								Array_Comm(11 , 0 , func_right+2);
								num = comm1.Count;
								if(num >= COMM_NUM_MAX)
								{
									err_data[0] = -15;
									err_data[3] = -984;
									return err_data[0];
								}
								stackcount = stackcount - 1;
							}
						}
						else
						{
							out1 = SinLadder_To_Command(count1[i]+1 , count1[i+1] , top , under);
							if(out1 < 0)
							{
								return err_data[0];
							}
							Array_Comm(11 , 0 , func_right+2);
							num = comm1.Count;
							if(num >= COMM_NUM_MAX)
							{
								err_data[0] = -15;
								err_data[3] = -985;
								return err_data[0];
							}

							stackcount = stackcount - 1;
						}
					}
				}
			}
			return 100;
		}
		
		private int Func_Lad(int func_top)
		{
			// Compiles a function rung whose box begins at func_top. Each input row but the last
			// becomes a stack-read row, and the last input row plus anything linked below it
			// becomes one block in columns 0–2. The function command follows, then the coil writes
			// except for types 20–22 and 34. Sets line past the rung and returns 100 or a negative
			// error.
			int i , j;
			int num_start = num;
			int end_row , under , num_max , link_row;
			int func_row=0;
			int func_col=0;
			// func_row is the number of input condition rows and func_col the box height in rows;
			// the same heights appear in Func_To_Sinlad and in plctest's final pass.
			switch(lad[func_top , func_right - 2].type)
			{
				case 15:
				case 21:
				case 22:
					func_row = 1;
					func_col = 2;
					break;
				case 16:
					func_row = 1;
					func_col = 3;
					break;
				case 24:
				case 34:
					func_row = 2;
					func_col = 3;
					break;
				case 19:
				case 23:
				case 26:
				case 27:
					func_row = 3;
					func_col = 4;
					break;
				case 20:
					func_row = 1;
					func_col = 5;
					break;
				case 28:
					func_row = 3;
					func_col = 5;
					break;
				case 17:
				case 25:
				case 29:
				case 30:
				case 31:
				case 32:
				case 33:
					func_row = 4;
					func_col = 5;
					break;
				case 18:
					func_row = 6;
					func_col = 7;
					break;
					
			}
			// This local end_row hides the field of the same name and marks the box's last row.
			// Example: type 16 at row 10 gives 10 + 3 - 1 = 12.
			end_row = func_top+func_col-1;		//最終行は行数足す列数-得に繋がるのはパラレルを解析したポインター

			//縦シリアルブロック処理
			for(i = 0 ; i < (func_row-1) ; i++)
			{
				// Leading input rows may not link downward in columns 0–2 (-8), since each is
				// compiled on its own.
				for(j = 0 ; j < func_left ; j++)
				{
					if(lad[func_top + i , j].link == 1)
					{
						err_data[0] = -8;
						err_data[1] = func_top+i+1;
						err_data[2] = j+1;
						err_data[3] = -1136;
						return err_data[0];
					}
				}
				if(Easy_Row(0 ,func_left - 1 , func_top+i , func_top+i) < 0)
				{
					return err_data[0];
				}
			}
			
			//横シリアルブロック処理
			under = Judge_SinLadder(func_top+func_row-1,func_left - 1);	//縦シリアルブロックのアウトプットの行数を調べる
			if(under < 0)
			{
				return err_data[0];
			}

			// link_row is the first row from func_top whose column 6 has no link, the end of the
			// coil branch; the rung ends at the lowest of that row, the input block's end and the
			// box's last row.
			for(i = func_top ; i <= LAD_ROW_MAX ; i++)
			{
				if(lad[i , func_right].link == 0)
				{
					break;
				}
			}
			link_row = i;

			if(under < link_row)
			{
				num_max = link_row;
			}
			else
			{
				num_max = under;
			}
			if(num_max < end_row)
			{
				num_max = end_row;
			}
			if(Check_Error(0 , func_left - 1 , func_top+func_row-1 , num_max) < 0)	//for横シリアルブロック及び、for縦シリアルブロックのエラーチェック
			{
				return err_data[0];
			}
			
			// Rows below the box, down to the rung's end, may hold nothing in columns 3–6 and no
			// links in columns 3–5 (-9).
			for(i = (end_row+1) ; i <= num_max ; i++)
			{
				for(j = 3 ; j <= func_right ; j++)
				{
					if(lad[i , j].type != 0)
					{
						err_data[0] = -9;
						err_data[1] = i+1;
						err_data[2] = j+1;
						err_data[3] = -1037;
						return err_data[0];
					}
					if(j != func_right && lad[i , j].link != 0)
					{
						err_data[0] = -9;
						err_data[1] = i+1;
						err_data[2] = j+1;
						err_data[3] = -1038;
						return err_data[0];
					}
				}
			}
			
			if(SinLadder_To_Command(0 ,func_left - 1 , func_top+func_row-1, num_max) < 0)	//横シリアルブロック及び縦シリアルブロックをコマンドに変換
			{
				return err_data[0];
			}
			// The function command takes its operand text from column 4 of func_top.
			Array_Comm(lad[func_top , func_right - 2].type , func_top , func_right -2);
			num = comm1.Count;
			if(num >= COMM_NUM_MAX)
			{

				err_data[0] = -15;
				err_data[3] = -986;
				return err_data[0];
			}

			//条件なしだったりMOVEだったらCOM,MOVEだったら
			if(!((lad[func_top , func_right - 2].type >= 20 && lad[func_top ,func_right-2].type <= 22)||lad[func_top , func_right - 2].type == 34))
			{
				if(lad[func_top, func_right + 1].type != 4 && lad[func_top , func_right + 1].type != 5)
				{
					err_data[0] = -1;
					err_data[1] = func_top+1;
					err_data[2] = 8;
					err_data[3] = -1039;
					return err_data[0];
				}
			
				if(Out_To_Command(func_top , num_max) < 0)
				{
					return err_data[0];
				}
			}

			//1行的に接続されているシリアルブロックのチェック
			for(i = func_top+1 ; i <= num_max ; i++)
			{
				if(lad[i-1 , func_right].link == 1)
				{
					if(lad[i , func_right + 1].type == 0 && lad[i , func_right].link == 0)
					{
						err_data[0] = -1;
						err_data[1] = i+1;
						err_data[2] = 8;
						err_data[3] = -1040;
						return err_data[0];
					}
				}
				else if(lad[i-1 , func_right].link == 0)
				{
					for(j = i ; j <= num_max ; j++)
					{
						if(lad[j , func_right].link != 0 || lad[j , func_right + 1].type != 0)
						{
							err_data[0] = -1;
							err_data[1] = j+1;
							err_data[2] = 8;
							err_data[3] = -1041;
							return err_data[0];
						}
					}
				}
			}
			
			command data;
			data = (command)comm1[num_start];
			// As in plctest, a leading RD.STK or RD.NOT.STK is rewritten as RD or RD.NOT, so the
			// rung opens with a plain read.
			if(data.type == 9)			//コマンドの先頭命令の置き換え
			{
				command temp;
				temp = new command();

				temp.type = 1;
				temp.str = data.str;
				comm1.Insert(num_start , temp);
				comm1.RemoveAt(num_start+1);
			}
			else if(data.type == 10)
			{
				command temp;
				temp = new command();

				temp.type = 2;
				temp.str = data.str;
				comm1.Insert(num_start , temp);
				comm1.RemoveAt(num_start+1);
			}
		
			// plctest's main loop resumes on the row after the rung's last row.
			line = num_max+1;
			return 100;
		}
    }//public class Translate_Aの最後
}
