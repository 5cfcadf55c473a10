/*
 * Validates a ladder diagram held as rows of eight cells, compiles it into a flat list of bit,
 * stack and function commands, and then redraws the grid from that list so the caller gets back a
 * regenerated layout. plctest drives the whole pass: it copies the caller's rows into the lad
 * grid, checks END1/END2 placement, splits the grid into rungs and turns each rung into commands
 * through the recursive SinLadder_To_Command and Out_To_Command, or through Func_Lad for function
 * rungs. The command list is then simplified by Check, redrawn into lad by Code_To_Ladder, written
 * as a text listing and a binary .PMC file, and copied back into the caller's ArrayList. The
 * methods share the lad grid, the comm1 list, the num counter that mirrors comm1.Count and the row
 * cursors start_row and end_row, so they expect the call order plctest uses. Failures come back as
 * negative return values, with the details left in err_data for Plc_Error.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using plcprogram;

namespace plcprogram
{
	/// <summary>
	/// Holds the state of one compilation; TfileName only supplies the base path for the two output
	/// files.
	/// </summary>
	public class Translate_B
	{
		/// <summary>
		/// Columns per ladder row: column 7 (LAD_COL_MAX - 1) holds output cells, and column 6
		/// carries the vertical links that join stacked outputs.
		/// </summary>
		private const int LAD_COL_MAX = 8;
		/// <summary>
		/// Row capacity of lad; plctest rejects input whose last row index reaches this value with
		/// -15 and detail -990.
		/// </summary>
		private const int LAD_ROW_MAX = 2000;
		/// <summary>
		/// Cap on the number of commands; every append is followed by a num &gt;= COMM_NUM_MAX test
		/// that fails with -15 and its own detail code.
		/// </summary>
		private const int COMM_NUM_MAX = 300000;
		/// <summary>
		/// Columns 0 to func_left - 1 (0 to 2) hold the input conditions of a function rung; the
		/// function cell itself is read from column LAD_COL_MAX - 4, that is 4.
		/// </summary>
		private const int func_left = 3;
		/// <summary>
		/// Last logic column of an ordinary rung; plctest scans columns 0..func_right for END or
		/// function cells and uses it as the right edge of the logic area.
		/// </summary>
		private const int func_right = 6;
		/// <summary>
		/// Index of the active group in p_array while Comm_To_Sinlad redraws a rung; it goes up at
		/// each RD.STK and down at each AND.STK or OR.STK.
		/// </summary>
		private int rd_count;
		/// <summary>
		/// Next free row of lad while Code_To_Ladder redraws; each redrawn rung moves it below its
		/// own height.
		/// </summary>
		private int start_row;
		/// <summary>
		/// Last used row of the redrawn grid; plctest copies rows 0..end_row back to the caller,
		/// and funNewRowCount raises it when rows are appended.
		/// </summary>
		private int end_row;
		/// <summary>
		/// Open stack reads in the rung being compiled: Easy_Row and Easy_Column raise it, each
		/// emitted AND.STK or OR.STK lowers it, and more than 9 is error -6.
		/// </summary>
		private int stackcount;
		/// <summary>
		/// Mirrors comm1.Count after each append, so overflow checks and comm_start in plctest see
		/// the current list length.
		/// </summary>
		private int num;
		private int total;
		/// <summary>
		/// Row where the next rung starts in plctest's loop; Func_Lad moves it past the rows it
		/// consumed.
		/// </summary>
		private int line;
		/// <summary>
		/// Nine groups of six ints, one group per stack level: [0] top row, [1] bottom row, [2]
		/// left column, [3] right column, [4] current row and [5] current column of the block being
		/// drawn; Max widens [1] and [3] from [4] and [5].
		/// </summary>
		private int[] p_array = new int[9 * 6];
		/// <summary>
		/// Error report: [0] the code returned to callers, [1] a 1-based row, [2] a 1-based column
		/// and [3] a distinct negative code for the check that fired; slots a check does not set
		/// keep their earlier values.
		/// </summary>
		private int[] err_data = new int[4];

		/// <summary>
		/// Working grid: it holds the caller's diagram while compiling, then is cleared and
		/// refilled by Code_To_Ladder. Cell type 0 is empty, 1 a horizontal line, 2 and 3 bit cells
		/// that compile to RD, AND or OR and their .NOT forms, 4 and 5 output cells that compile to
		/// WRITE and WRITE.NOT, 13 and 14 the END1 and END2 markers, and larger values function
		/// cells. A nonzero link joins the cell's right edge to the row below.
		/// </summary>
		private ladder[,] lad = new ladder[LAD_ROW_MAX, LAD_COL_MAX];
		/// <summary>
		/// Compiled commands as (type, operand string) pairs; types 1 to 14 are RD, RD.NOT, WRITE,
		/// WRITE.NOT, AND, AND.NOT, OR, OR.NOT, RD.STK, RD.NOT.STK, AND.STK, OR.STK, END1 and END2
		/// as Build_Code prints them, and types from 15 up are function commands.
		/// </summary>
		private ArrayList comm1 = new ArrayList();
		/// <summary>
		/// The last four characters of this path are replaced by .txt or .PMC to name the output
		/// files.
		/// </summary>
		private string TfileName;

		/// <summary>
		/// Only stores the path; no file is opened until plctest reaches Build_Code and Build_Pmc.
		/// </summary>
		public Translate_B(string CfileName)
		{
			TfileName = CfileName;
		}

		/// <summary>
		/// Copies the four err_data slots into disp_err, which must have at least four elements;
		/// the values are those stored by the last failing check.
		/// </summary>
		public void Plc_Error(int[] disp_err)
		{
			for (int i = 0; i <= 3; i++)
			{
				disp_err[i] = err_data[i];
			}
		}

		/// <summary>
		/// Appends one command, taking its operand from lad[row, col]; passing col = LAD_COL_MAX is
		/// how operand-less commands (END1, END2, AND.STK, OR.STK) get an empty string. Callers
		/// refresh num afterwards.
		/// </summary>
		private void Array_Comm(int type, int row, int col)
		{
			command comm;
			comm.type = type;
			if (col >= LAD_COL_MAX)
			{
				comm.str = "";
			}
			else
			{
				comm.str = lad[row, col].str;
			}
			comm1.Add(comm);
		}

		/// <summary>
		/// Compiles rows 0..row_num of ladder, regenerates the diagram and writes it back into the
		/// same ArrayList; returns 100 on success or the negative err_data[0]. Each element of
		/// ladder must be a myData[] with at least eight cells.
		/// </summary>
		public int plctest(ArrayList ladder, int row_num)
		{
			int err;
			// left and right bound the logic area of an ordinary rung, columns 0 to 6.
			int left = 0;
			int right = func_right;
			int a;
			int b;
			int order = 0;
			int comm_start = 0;
			int sin_end = 0;
			int left_temp = 0;
			int right_ans = 0;

			if (row_num >= LAD_ROW_MAX)
			{
				err_data[0] = -15;
				err_data[3] = -990;
				return err_data[0];
			}

			// The node field becomes the link flag and addr the operand string of each cell.
			for (a = 0; a <= row_num; a++)
			{
				myData[] temp_lad = (myData[])ladder[a];
				for (b = 0; b < LAD_COL_MAX; b++)
				{
					lad[a, b].type = temp_lad[b].type;
					lad[a, b].link = temp_lad[b].node;
					lad[a, b].str = temp_lad[b].addr;
				}
			}

			// END markers are validated before any rung is compiled, so the loop below can rely on
			// an END2 row ending it.
			if (Check_End(row_num) < 0)
			{
				return err_data[0];
			}
			// total is also the lower search limit for Judge_SinLadder.
			total = row_num;
			line = 0;
			while (line <= total)
			{
				// Each rung starts with an empty stack; comm_start marks where its commands begin
				// so its first stack read can be rewritten below.
				stackcount = 0;
				comm_start = num;
				int begin_line = line;

				// A cell type above 12 in columns 0..6 marks an END row or a function rung; when
				// none is found a ends at func_right + 1.
				for (a = 0; a <= func_right; a++)
				{
					if (lad[begin_line, a].type > 12)
					{
						break;
					}
				}
				if (a <= func_right)
				{
					// END1 occupies its row and the next one, so compilation resumes two rows
					// down.
					if (lad[begin_line, 0].type == 13)
					{
						Array_Comm(13, 0, LAD_COL_MAX);
						num = comm1.Count;
						if (num >= COMM_NUM_MAX)
						{
							err_data[0] = -15;
							err_data[3] = -991;
							return err_data[0];
						}
						line = begin_line + 2;
					}
					else if (lad[begin_line, 0].type == 14)
					{
						// END2 ends compilation; Check_End has already made sure nothing follows
						// it.
						Array_Comm(14, 0, LAD_COL_MAX);
						num = comm1.Count;
						if (num >= COMM_NUM_MAX)
						{
							err_data[0] = -15;
							err_data[3] = -992;
							return err_data[0];
						}
						break;
					}
					else
					{
						// Func_Lad consumes the whole function rung and moves line itself.
						if (Func_Lad(begin_line) < 0)
						{
							return err_data[0];
						}
					}
				}
				else
				{
					// The rung ends at the first row from begin_line with no link in columns 0..7;
					// -100 comes back when every row up to total has a link.
					sin_end = Judge_SinLadder(begin_line, LAD_COL_MAX - 1);
					if (sin_end < 0)
					{
						err_data[0] = sin_end;
						err_data[3] = -1000;
						return err_data[0];
					}
					// A rung of one row whose cells are all empty is skipped instead of being
					// reported.
					if (line == sin_end)
					{
						for (a = 0; a <= LAD_COL_MAX - 1; a++)
						{
							if (lad[begin_line, a].type != 0)
							{
								break;
							}
						}
						if (a == LAD_COL_MAX)
						{
							line = sin_end + 1;
							continue;
						}
					}
					// Connectivity of the logic area is checked first, then Check_Out finds where
					// parallel outputs branch off.
					if ((err = Check_Error(left, right, begin_line, sin_end)) < 0)
					{
						return err_data[0];
					}
					if ((order = Check_Out(begin_line, sin_end)) < 0)
					{
						return err_data[0];
					}
					// Check_Out returns 20 when the rung has one output, so the logic spans
					// columns 0..6; otherwise it returns the first column of the output branch
					// area and the logic ends one column earlier. Example: a return of 5 gives
					// left_temp 4, so columns 0..4 are compiled as logic and columns 5..7 are
					// checked by Out_Divide. A return of 0 leaves no logic columns and is error
					// -7.
					if (order == 20)
					{
						left_temp = right;
					}
					else
					{
						if (order == 0)
						{
							err_data[0] = -7;
							err_data[1] = begin_line + 1;
							err_data[2] = left + 1;
							err_data[3] = -1001;
							return err_data[0];
						}
						left_temp = order - 1;
					}
					// Emits the logic area as RD.STK, AND, OR, AND.STK and OR.STK commands.
					if ((err = SinLadder_To_Command(left, left_temp, begin_line, sin_end)) < 0)
					{
						return err_data[0];
					}
					command temp;
					command temp1;
					// The first read of a rung needs no stack, so a leading RD.STK or RD.NOT.STK
					// is replaced by RD or RD.NOT; Insert followed by RemoveAt keeps the list
					// length and all later indices unchanged.
					temp = (command)comm1[comm_start];
					if (temp.type == 9)
					{
						temp1.type = 1;
						temp1.str = temp.str;
						comm1.Insert(comm_start, temp1);
						comm1.RemoveAt(comm_start + 1);
					}
					else if (temp.type == 10)
					{
						temp1.type = 2;
						temp1.str = temp.str;
						comm1.Insert(comm_start, temp1);
						comm1.RemoveAt(comm_start + 1);
					}
					// Out_Divide only validates the output area and emits nothing.
					if (order != 20)
					{
						if ((right_ans = Out_Divide(order, LAD_COL_MAX - 1, begin_line, sin_end)) < 0)
						{
							return err_data[0];
						}
					}
					// Outputs are emitted last, top to bottom, as WRITE or WRITE.NOT.
					if (Out_To_Command(begin_line, sin_end) < 0)
					{
						return err_data[0];
					}
					line = sin_end + 1;
				}
			}

			// After Check folds RD.STK ... OR.STK runs into OR commands, Count - 1 is the last
			// index used for redrawing and by both file writers.
			Check();
			right = left = comm1.Count - 1;
			// Every row of lad is cleared so Code_To_Ladder draws onto an empty grid.
			for (a = 0; a < LAD_ROW_MAX; a++)
			{
				for (int b1 = 0; b1 < LAD_COL_MAX; b1++)
				{
					lad[a, b1].type = 0;
					lad[a, b1].link = 0;
					lad[a, b1].str = "";
				}
			}
			if ((err = Code_To_Ladder(right)) < 0)
			{
				return err_data[0];
			}
			// Build_Code writes the .txt listing and Build_Pmc the binary file, both from comm1
			// indices 0..left.
			Build_Code(left);
			Build_Pmc(left);
			// An empty caller list is left untouched; otherwise its rows are replaced by rows
			// 0..end_row of the redrawn grid.
			if (ladder.Count > 0)
			{
				ladder.RemoveRange(0, ladder.Count);
				for (int i = 0; i <= end_row; i++)
				{
					// Rebuilt rows carry their own Row and Col, with color cleared.
					myData[] myvalue = new myData[8];

					for (int o = 0; o < 8; o++)
					{
						myvalue[o].Row = i;
						myvalue[o].Col = o;
						myvalue[o].color = 0;
						myvalue[o].type = lad[i, o].type;
						myvalue[o].node = lad[i, o].link;
						myvalue[o].addr = lad[i, o].str;
					}
					ladder.Add(myvalue);
				}
				// Each function cell needs rows below it: when rows Row..Row+n would pass end_row,
				// funNewRowCount appends blank rows, and retypevalue turns the cell left of the
				// function into a line on rows Row..Row+n. ladder.Count is read on every pass, so
				// appended rows are scanned too; they hold only empty cells.
				for (int j = 0; j < ladder.Count; j++)
				{
					myData[] temp = (myData[])ladder[j];
					for (int l = 0; l < temp.Length; l++)
					{
						if (temp[l].type > 12)
						{
							switch (temp[l].type)
							{
								// END1 and END2 only get room checked, with no line drawn.
								// Example: END2 on the last row (Count = Row + 1) gives 2 - 1 + 1
								// = 2 blank rows appended.
								case 13:
									funNewRowCount(ladder, 2, temp[l].Row, end_row);
									break;
								case 14:
									funNewRowCount(ladder, 2, temp[l].Row, end_row);
									break;
								case 15:
									if (temp[l].Row + 0 + 1 > end_row)
									{
										funNewRowCount(ladder, 2, temp[l].Row, end_row);
									}
									// Code_To_Ladder places function cells in column 4 and leaves
									// column 3 empty, so this fills column 3 in the caller's rows.
									retypevalue(ladder, temp[l].Row, l, 0);
									break;
								case 16:
									if (temp[l].Row + 1 + 1 > end_row)
									{
										funNewRowCount(ladder, 3, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 0);
									break;
								// Type 18 is seven rows tall, as in Func_Lad, so lines go on
								// Row..Row+5 and room for seven rows is ensured.
								case 18:
									if (temp[l].Row + 5 + 1 > end_row)
									{
										funNewRowCount(ladder, 7, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 5);
									break;
								case 19:
									if (temp[l].Row + 2 + 1 > end_row)
									{
										funNewRowCount(ladder, 4, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 2);
									break;
								case 20:
									if (temp[l].Row + 3 + 1 > end_row)
									{
										funNewRowCount(ladder, 5, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 0);
									break;
								case 21:
									if (temp[l].Row + 0 + 1 > end_row)
									{
										funNewRowCount(ladder, 2, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 0);
									break;
								case 22:
									if (temp[l].Row + 0 + 1 > end_row)
									{
										funNewRowCount(ladder, 2, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 0);
									break;
								case 23:
									if (temp[l].Row + 2 + 1 > end_row)
									{
										funNewRowCount(ladder, 4, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 2);
									break;
								case 24:
									if (temp[l].Row + 1 + 1 > end_row)
									{
										funNewRowCount(ladder, 3, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 1);
									break;
								case 26:
									if (temp[l].Row + 2 + 1 > end_row)
									{
										funNewRowCount(ladder, 4, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 2);
									break;
								case 27:
									if (temp[l].Row + 2 + 1 > end_row)
									{
										funNewRowCount(ladder, 4, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 2);
									break;
								case 28:
									if (temp[l].Row + 3 + 1 > end_row)
									{
										funNewRowCount(ladder, 5, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 2);
									break;
								case 34:
									if (temp[l].Row + 1 + 1 > end_row)
									{
										funNewRowCount(ladder, 3, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 1);
									break;
								case 35:
									if (temp[l].Row + 3 + 1 > end_row)
									{
										funNewRowCount(ladder, 5, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 0);
									break;
								case 36:
									if (temp[l].Row + 3 + 1 > end_row)
									{
										funNewRowCount(ladder, 5, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 0);
									break;
								// The remaining function types, including 17, 25 and 29 to 33, get
								// lines on four rows and room for five.
								default:
									if (temp[l].Row + 3 + 1 > end_row)
									{
										funNewRowCount(ladder, 5, temp[l].Row, end_row);
									}
									retypevalue(ladder, temp[l].Row, l, 3);
									break;
							}
						}
					}
				}
				// A final blank row is appended, with color 1 on its first cell.
				myData[] temp1 = new myData[8];
				for (int k = 0; k < 8; k++)
				{
					temp1[k].Row = end_row + 1;
					temp1[k].Col = k;
					temp1[k].color = 0;
					temp1[k].type = 0;
					temp1[k].node = 0;
					temp1[k].addr = "";
				}
				temp1[0].color = 1;
				ladder.Add(temp1);
			}

			return 100;
		}

		/// <summary>
		/// Appends one blank eight-cell row numbered tempRow + 1; funNewRowCount passes its running
		/// end row so successive calls number rows upward.
		/// </summary>
		public void Translate_BNewAddRow(ArrayList ladder1, int tempRow)
		{
			myData[] myvalue1 = new myData[8];
			for (int i = 0; i < 8; i++)
			{
				myvalue1[i].Row = tempRow + 1;
				myvalue1[i].Col = i;
				myvalue1[i].color = 0;
				myvalue1[i].type = 0;
				myvalue1[i].node = 0;
				myvalue1[i].addr = "";
			}
			ladder1.Add(myvalue1);
		}
		/// <summary>
		/// Appends enough blank rows that funRowcount rows exist from funcurrRow on, plus one, and
		/// raises end_row by the number added. Example: ladder.Count 10, funcurrRow 8, funRowcount
		/// 4 gives 4 - 2 + 1 = 3 new rows numbered 10 to 12 and end_row 12 when endrowcount was 9.
		/// A count of zero adds nothing but still sets end_row to endrowcount; a negative count
		/// changes nothing.
		/// </summary>
		public void funNewRowCount(ArrayList ladder2, int funRowcount, int funcurrRow, int endrowcount)
		{
			int i;
			if ((funRowcount - (ladder2.Count - (funcurrRow))) + 1 >= 0)
			{
				for (i = 0; i < (funRowcount - (ladder2.Count - (funcurrRow))) + 1; i++)
				{
					Translate_BNewAddRow(ladder2, endrowcount);
					endrowcount++;
				}
				end_row = endrowcount;
			}
		}
		/// <summary>
		/// Sets the cell one column left of funcurrCol to type 1 on rows funcurrRow..funcurrRow +
		/// Rowcountvalue; those rows must already exist in ladder2 and funcurrCol must be at least
		/// 1.
		/// </summary>
		public void retypevalue(ArrayList ladder2, int funcurrRow, int funcurrCol, int Rowcountvalue)
		{
			int j;
			for (j = funcurrRow; j <= funcurrRow + Rowcountvalue; j++)
			{
				myData[] myDatavalue = (myData[])ladder2[j];
				myDatavalue[funcurrCol - 1].type = 1;
			}
		}
		/// <summary>
		/// Checks END markers in column 0 and returns 100 or the first failing code in this order:
		/// -10 no END1, -14 more than one END1, -11 no END2, -12 an END2 met before any END1, -13
		/// any nonempty cell in a row after an END2.
		/// </summary>
		private int Check_End(int end_line)
		{
			int i, j, k;
			int end1_row_count = 0;
			int end2_row_count = 0;
			int end2_out_check = 0;
			int end2_check = 0;

			for (i = 0; i <= end_line; i++)
			{
				if (lad[i, 0].type == 13)
				{
					end1_row_count++;
				}
				else if (lad[i, 0].type == 14)
				{
					// end2_row_count is a flag, not a count; a second END2 is caught through
					// end2_check because its cell lies after the first.
					end2_row_count = 1;
					if (end1_row_count == 0)
					{
						end2_out_check = 1;
					}
					for (j = i + 1; j <= end_line; j++)
					{
						for (k = 0; k <= LAD_COL_MAX - 1; k++)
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
				err_data[1] = i + 1;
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
			return 100;
		}
		/// <summary>
		/// Turns RD.STK x (or RD.NOT.STK x) followed only by OR or OR.NOT commands and then an
		/// OR.STK into OR x (or OR.NOT x) and drops the OR.STK. Example: RD A, RD.STK B, OR C,
		/// OR.STK becomes RD A, OR B, OR C. Any other command before the OR.STK leaves the run
		/// unchanged and scanning resumes at that command.
		/// </summary>
		private void Check()
		{
			command temp;
			command temp2;
			int i = 0;
			while (i < comm1.Count)
			{
				temp = (command)comm1[i];
				if (temp.type == 9 || temp.type == 10)
				{
					int j = i + 1;
					while (j < comm1.Count)
					{
						temp2 = (command)comm1[j];
						if (temp2.type == 12)
						{
							comm1.RemoveAt(j);
							command temp3;
							if (temp.type == 9)
							{
								temp3.type = 7;
							}
							else
							{
								temp3.type = 8;
							}
							temp3.str = temp.str;
							comm1.Insert(i, temp3);
							comm1.RemoveAt(i + 1);
							// j now holds the command that followed the removed OR.STK, so
							// scanning resumes there and the rewritten run is not scanned again.
							i = j;
							break;
						}
						else if (temp2.type == 7 || temp2.type == 8)
						{
							j++;
						}
						else
						{
							i = j;
							break;
						}
					}
					// Reaching the end of the list while looking for the OR.STK ends the scan.
					if (j == comm1.Count)
					{
						break;
					}
				}
				else
				{
					i = i + 1;
				}
			}
			// Resyncs num after the list has shrunk.
			num = comm1.Count;
		}
		/// <summary>
		/// Widens the active group's bottom row and right column so they include the current
		/// drawing position.
		/// </summary>
		private void Max()
		{
			if (p_array[rd_count * 6 + 4] > p_array[rd_count * 6 + 1])
			{
				p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4];
			}
			if (p_array[rd_count * 6 + 5] > p_array[rd_count * 6 + 3])
			{
				p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5];
			}
		}
		/// <summary>
		/// Draws command comm_num into one cell by setting its type and copying the operand; the
		/// cell's link is left as it was.
		/// </summary>
		private void Trans(int lad_type, int comm_num, int lad_row, int lad_col)
		{
			command temp;
			lad[lad_row, lad_col].type = lad_type;
			temp = (command)comm1[comm_num];
			lad[lad_row, lad_col].str = temp.str;
		}
		/// <summary>
		/// Draws one rung from comm1[num_start..] into lad from start_row and returns the index
		/// after its last command, -102 when a stack read has no closing AND.STK or OR.STK, or -100
		/// when no WRITE or ending function is reached. flag 0 clears p_array; flag 1 keeps the
		/// group Func_To_Sinlad seeded. AND moves right, OR adds a row under the block and links
		/// both sides, and each stack read opens a nested group in p_array.
		/// </summary>
		private int Comm_To_Sinlad(int num_start, int num_max, int flag)
		{
			int i;
			int j;
			int k;
			command temp;
			command temp2;
			command prev;
			rd_count = 0;
			if (flag == 0)
			{
				for (i = 0; i < 9 * 6; i++)
				{
					p_array[i] = 0;
				}
			}
			for (i = num_start; i <= num_max; i++)
			{
				temp = (command)comm1[i];
				// temp2 is the rung's first command; cases 1 and 2 take the cell type from it.
				temp2 = (command)comm1[num_start];
				if (temp.type < 15)
				{
					switch (temp.type)
					{
						case 1:
							if (temp2.type == 1)
							{
								lad[start_row, 0].type = 2;
							}
							else
							{
								lad[start_row, 0].type = 3;
							}
							lad[start_row, 0].str = temp2.str;
							// The read starts group 0 at (start_row, 0): top, bottom and current
							// row are start_row and all columns are 0.
							p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = start_row;
							p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = 0;
							break;
						case 2:
							if (temp2.type == 1)
							{
								lad[start_row, 0].type = 2;
							}
							else
							{
								lad[start_row, 0].type = 3;
							}
							lad[start_row, 0].str = temp2.str;
							p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = start_row;
							p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = 0;
							break;
						// A WRITE closes the rung: line cells fill from one past the logic's right
						// column to column 6, the output goes in column 7, and each directly
						// following WRITE goes one row lower with a link on column 6 of the row
						// above.
						case 3:
							if (temp.type == 3)
							{
								Trans(4, i, start_row, 7);
							}
							else
							{
								Trans(5, i, start_row, 7);
							}
							for (j = p_array[rd_count * 6 + 3] + 1; j < 7; j++)
							{
								lad[start_row, j].type = 1;
							}
							j = i + 1;
							command temp3 = (command)comm1[j];

							j = i + 1;
							// temp3 already holds the next command before the test, so the loop
							// stops at the first command that is not a WRITE.
							while (temp3.type == 3 || temp3.type == 4)
							{
								temp3 = (command)comm1[j];
								if (temp3.type == 3)
								{
									Trans(4, j, start_row + j - i, 7);
								}
								else
								{
									Trans(5, j, start_row + j - i, 7);
								}
								lad[start_row + j - i - 1, 6].link = 1;
								temp3 = (command)comm1[j + 1];
								j = j + 1;
							}
							// The next rung starts below the taller of the logic (p_array[1]) and
							// the output column. Example: start_row 5, logic bottom 6 and two
							// WRITEs (j - i - 1 = 1): 6 - 5 >= 1, so start_row becomes 7; with
							// three WRITEs 1 >= 2 fails and start_row becomes 5 + 3 = 8.
							if (p_array[rd_count * 6 + 1] - start_row >= j - i - 1)
							{
								start_row = p_array[rd_count * 6 + 1] + 1;
							}
							else
							{
								start_row = start_row + j - i;
							}
							// end_row names the last row drawn so far.
							end_row = start_row - 1;
							k = j;
							return k;
						// Same layout as case 3; here the first output is drawn as type 5.
						case 4:
							if (temp.type == 3)
							{
								Trans(4, i, start_row, 7);
							}
							else
							{
								Trans(5, i, start_row, 7);
							}
							for (j = p_array[rd_count * 6 + 3] + 1; j < 7; j++)
							{
								lad[start_row, j].type = 1;
							}

							j = i + 1;
							command temp4 = (command)comm1[j];

							j = i + 1;
							while (temp4.type == 3 || temp4.type == 4)
							{
								temp4 = (command)comm1[j];
								if (temp4.type == 3)
								{
									Trans(4, j, start_row + j - i, 7);
								}
								else
								{
									Trans(5, j, start_row + j - i, 7);
								}
								lad[start_row + j - i - 1, 6].link = 1;
								temp4 = (command)comm1[j + 1];
								j = j + 1;
							}
							if (p_array[rd_count * 6 + 1] - start_row >= j - i - 1)
							{
								start_row = p_array[rd_count * 6 + 1] + 1;
							}
							else
							{
								start_row = start_row + j - i;
							}
							end_row = start_row - 1;
							k = j;
							return k;
						case 5:
						case 6:
							// After an OR or a stack join the AND applies to the whole block, so
							// it goes on the block's top row one column past its right edge;
							// otherwise it continues the current row one column to the right.
							prev = (command)comm1[i - 1];
							if (prev.type == 7 || prev.type == 8 || prev.type == 11 || prev.type == 12)
							{
								if (temp.type == 5)
								{
									Trans(2, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
								}
								else
								{
									Trans(3, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
								}
								p_array[rd_count * 6 + 4] = p_array[rd_count * 6];
								p_array[rd_count * 6 + 5] = p_array[rd_count * 6 + 3] + 1;
							}
							else
							{
								if (temp.type == 5)
								{
									Trans(2, i, p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] + 1);
								}
								else
								{
									Trans(3, i, p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] + 1);
								}
								p_array[rd_count * 6 + 5] = p_array[rd_count * 6 + 5] + 1;
							}
							Max();
							break;
						case 7:
						case 8:
							// After an AND, OR or stack join the OR wraps the whole block: it goes
							// on a new row under the block at its left column, line cells fill to
							// the right edge, and links on columns left - 1 and right join every
							// block row to the new one. After a plain read it only adds a cell
							// under the current one, linked on both sides.
							prev = (command)comm1[i - 1];
							if (prev.type == 5 || prev.type == 6 || prev.type == 7 || prev.type == 8 || prev.type == 11 || prev.type == 12)
							{
								if (temp.type == 7)
								{
									Trans(2, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);
								}
								else
								{
									Trans(3, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);
								}
								for (j = p_array[rd_count * 6 + 2] + 1; j <= p_array[rd_count * 6 + 3]; j++)
								{
									lad[p_array[rd_count * 6 + 1] + 1, j].type = 1;
								}
								for (j = p_array[rd_count * 6]; j <= p_array[rd_count * 6 + 1]; j++)
								{
									// Column 0 has nothing to its left, so the left link is only
									// set when the block starts after column 0.
									if (p_array[rd_count * 6 + 2] != 0)
									{
										lad[j, p_array[rd_count * 6 + 2] - 1].link = 1;
									}
									lad[j, p_array[rd_count * 6 + 3]].link = 1;
								}
								p_array[rd_count * 6 + 4] = p_array[rd_count * 6 + 1] + 1;
								p_array[rd_count * 6 + 5] = p_array[rd_count * 6 + 2];
							}
							else
							{
								if (temp.type == 7)
								{
									Trans(2, i, p_array[rd_count * 6 + 4] + 1, p_array[rd_count * 6 + 5]);
								}
								else
								{
									Trans(3, i, p_array[rd_count * 6 + 4] + 1, p_array[rd_count * 6 + 5]);
								}
								if (p_array[rd_count * 6 + 5] != 0)
								{
									lad[p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] - 1].link = 1;
								}
								lad[p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5]].link = 1;
								p_array[rd_count * 6 + 4]++;
							}
							Max();
							break;
						case 9:
						// Finds the matching AND.STK or OR.STK by nesting depth, with k counting
						// this read as 1. For AND.STK the new group starts on the block's top row
						// right of the block; for OR.STK it starts on the row under the block at
						// its left column. rd_count then moves to a fresh group seeded at that
						// cell.
						case 10:
							k = 0;
							for (j = i; j <= num_max; j++)
							{
								temp2 = (command)comm1[j];
								if (temp2.type == 9 || temp2.type == 10)
								{
									k++;
								}
								else if (temp2.type == 11 || temp2.type == 12)
								{
									k--;
									if (k == 0)
									{
										if (temp2.type == 11)
										{
											if (temp.type == 9)
											{
												Trans(2, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
											}
											else
											{
												Trans(3, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
											}
											rd_count++;
											p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = p_array[(rd_count - 1) * 6];
											p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = p_array[(rd_count - 1) * 6 + 3] + 1;

										}
										else
										{
											if (temp.type == 9)
											{
												Trans(2, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);
											}
											else
											{
												Trans(3, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);
											}
											rd_count++;
											p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = p_array[(rd_count - 1) * 6 + 1] + 1;
											p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = p_array[(rd_count - 1) * 6 + 2];
										}
										break;
									}
								}
							}
							// j reaching num_max + 1 means no matching join exists in range.
							if (j == num_max + 1)
							{
								return -102;
							}
							break;
						// AND.STK closes the group: the parent takes the child's right column and
						// the lower of the two bottom rows.
						case 11:
							rd_count--;
							p_array[rd_count * 6 + 3] = p_array[(rd_count + 1) * 6 + 3];
							if (p_array[rd_count * 6 + 1] < p_array[(rd_count + 1) * 6 + 1])
							{
								p_array[rd_count * 6 + 1] = p_array[(rd_count + 1) * 6 + 1];
							}
							break;
						// OR.STK closes the group: the narrower of parent and child gets line
						// cells on its top row out to the wider right column, every parent row
						// gets links at the parent's left - 1 and the shared right column, and the
						// parent takes the child's bottom row.
						case 12:
							rd_count--;

							if (p_array[rd_count * 6 + 3] >= p_array[(rd_count + 1) * 6 + 3])
							{
								for (j = p_array[(rd_count + 1) * 6 + 3] + 1; j <= p_array[rd_count * 6 + 3]; j++)
								{
									lad[p_array[(rd_count + 1) * 6], j].type = 1;
								}
								for (j = p_array[rd_count * 6]; j <= p_array[rd_count * 6 + 1]; j++)
								{
									if (p_array[rd_count * 6 + 2] != 0)
									{
										lad[j, p_array[rd_count * 6 + 2] - 1].link = 1;
									}
									lad[j, p_array[rd_count * 6 + 3]].link = 1;
								}
							}
							else if (p_array[rd_count * 6 + 3] < p_array[(rd_count + 1) * 6 + 3])
							{
								for (j = p_array[rd_count * 6 + 3] + 1; j <= p_array[(rd_count + 1) * 6 + 3]; j++)
								{
									lad[p_array[rd_count * 6], j].type = 1;
								}
								for (j = p_array[rd_count * 6]; j <= p_array[rd_count * 6 + 1]; j++)
								{
									if (p_array[rd_count * 6 + 2] != 0)
									{
										lad[j, p_array[rd_count * 6 + 2] - 1].link = 1;
									}
									lad[j, p_array[(rd_count + 1) * 6 + 3]].link = 1;
								}
								p_array[rd_count * 6 + 3] = p_array[(rd_count + 1) * 6 + 3];
							}
							p_array[rd_count * 6 + 1] = p_array[(rd_count + 1) * 6 + 1];
							break;

					}
				}
				else
				{
					Trans(temp.type, i, start_row, 4);
					for (j = p_array[rd_count * 6 + 3] + 1; j < 3; j++)
					{
						lad[p_array[rd_count * 6], j].type = 1;
					}
					p_array[rd_count * 6 + 3] = 6;
					switch (temp.type)
					{
						case 20:
						case 21:
						case 22:
						case 34:
							start_row = p_array[rd_count * 6 + 1] + 1;
							end_row = start_row - 1;
							return i + 1;
						default:
							break;
					}
				}
			}
			// Running past num_max without a WRITE or ending function gives -100.
			return -100;
		}
		/// <summary>
		/// Draws a function rung with in_count input rows. All rows but the last are drawn directly
		/// as a read plus ANDs; the last, possibly several rows deep, is drawn by Comm_To_Sinlad
		/// from a group seeded on its row. start_row is then pushed down to at least the function's
		/// height below the starting row, using the same per-type heights as Func_Lad. Returns
		/// Comm_To_Sinlad's index.
		/// </summary>
		private int Func_To_Sinlad(int num_start, int num_max, int func_type, int in_count)
		{
			int type;
			int k;
			int q;
			int x;
			int y;
			int flag = 0;
			int i;
			int num = 0;
			// type holds the starting row, not a cell type.
			type = start_row;
			q = 0;
			y = start_row;
			x = 0;
			if (in_count == 1)
			{
				num = Comm_To_Sinlad(num_start, num_max, 0);
			}
			else
			{
				for (i = num_start; flag == 0; i++)
				{
					command comm = (command)comm1[i];
					switch (comm.type)
					{
						// RD and RD.NOT start the first input row at column x; each AND moves one
						// column right on row y.
						case 1:
							Trans(2, i, start_row, x);
							break;
						case 2:
							Trans(3, i, start_row, x);
							break;
						case 5:
							x++;
							Trans(2, i, y, x);
							break;
						case 6:
							x++;
							Trans(3, i, y, x);
							break;
						// Each stack read starts the next input row: the current row is lined out
						// to column 2 and the read goes in column 0 of the next row. Once in_count
						// - 1 rows are done, group 0 is seeded on the last input row and
						// Comm_To_Sinlad draws the rest from the next command.
						case 9:
							for (k = x + 1; k < 3; k++)
							{
								lad[y, k].type = 1;
							}
							q++;
							y++;
							x = 0;
							Trans(2, i, y, 0);
							if (q == in_count - 1)
							{
								p_array[0] = p_array[1] = p_array[4] = start_row + in_count - 1;
								p_array[2] = p_array[3] = p_array[5] = 0;
								num = Comm_To_Sinlad(i + 1, num_max, 1);
								flag = 1;
							}
							break;
						case 10:
							for (k = x + 1; k < 3; k++)
							{
								lad[y, k].type = 1;
							}
							q++;
							y++;
							x = 0;
							Trans(3, i, y, 0);
							if (q == in_count - 1)
							{
								p_array[0] = p_array[1] = p_array[4] = start_row + in_count - 1;
								p_array[2] = p_array[3] = p_array[5] = 0;
								num = Comm_To_Sinlad(i + 1, num_max, 1);
								flag = 1;
							}
							break;
					}
				}
			}
			// Example: a type 19 function started on row 10 whose rows ended at 12 gets start_row
			// 14, four rows below its start.
			switch (func_type)
			{
				case 15:
				case 21:
				case 22:
					if (start_row - type < 2)
					{
						start_row = type + 2;
					}
					break;
				case 16:
				case 24:
				case 34:
					if (start_row - type < 3)
					{
						start_row = type + 3;
					}
					break;
				case 19:
				case 23:
				case 26:
				case 27:
				case 35:
					if (start_row - type < 4)
					{
						start_row = type + 4;
					}
					break;
				case 36:
					if (start_row - type < 4)
					{
						start_row = type + 4;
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
					if (start_row - type < 5)
					{
						start_row = type + 5;
					}
					break;
				case 18:
					if (start_row - type < 7)
					{
						start_row = type + 7;
					}
					break;
			}
			return num;
		}
		/// <summary>
		/// Redraws comm1[0..num_max] into the cleared lad grid rung by rung and returns 100, or the
		/// failing index code with detail -1002. END1 and END2 each take their row plus a blank
		/// row; END2 stops the walk and leaves end_row on its own row.
		/// </summary>
		private int Code_To_Ladder(int num_max)
		{
			int temp = 0;
			int k;
			int a;
			int in_count = 0;
			int flag;

			start_row = 0;
			a = 0;
			while (a <= num_max)
			{
				flag = 0;
				command comm = (command)comm1[a];
				if (comm.type == 14)
				{
					lad[start_row, 0].type = 14;
					start_row = start_row + 2;
					end_row = start_row - 2;
					break;
				}
				else if (comm.type == 13)
				{
					lad[start_row, 0].type = 13;
					start_row = start_row + 2;
					end_row = start_row - 2;
					a++;
					continue;
				}
				else
				{
					in_count = 0;

					// Looks ahead for a function command before any WRITE; in_count tracks the
					// stack depth there, and in_count + 1 is passed as the number of input rows.
					// Example: RD A, RD.STK B and then a function give in_count 1, so two input
					// rows.
					for (k = a; k <= num_max; k++)
					{
						command next_comm = (command)comm1[k];
						if (next_comm.type > 14)
						{
							flag = 1;
							temp = next_comm.type;
							break;
						}
						else if (next_comm.type == 9 || next_comm.type == 10)
						{
							in_count++;
						}
						else if (next_comm.type == 11 || next_comm.type == 12)
						{
							in_count--;
						}
						else if (next_comm.type == 3 || next_comm.type == 4)
						{
							break;
						}
					}
					if (flag == 1)
					{
						k = Func_To_Sinlad(a, num_max, temp, (in_count + 1));
					}
					else
					{
						k = Comm_To_Sinlad(a, num_max, 0);
					}
					if (k < 0)
					{
						err_data[0] = k;
						err_data[3] = -1002;
						return err_data[0];
					}
					// Resumes at the index the drawing helper returned.
					a = k;
				}
			}
			return 100;
		}
		/// <summary>
		/// Writes comm1[0..code_num] as a binary file named from TfileName with the .PMC extension.
		/// Bit commands (types 1 to 10) use a four-digit address from characters 1 to 4 and a digit
		/// from character 6; function commands write a four-byte word, a zero byte and four-digit
		/// fields parsed from fixed offsets of their operand. BinaryWriter writes each ushort and
		/// uint little-endian.
		/// </summary>
		private void Build_Pmc(int code_num)
		{
			int i;
			int j;
			ushort data;
			ushort temp;
			ushort temp_size;
			uint dataword;
			byte data_type = 0;
			byte character;
			byte channel = 0;
			byte CH_TYPE;
			ushort Addr_Range = 0;

			// FileMode.Create replaces any existing file of that name.
			FileStream fs1 = new FileStream(TfileName.Remove(TfileName.Length - 4, 4) + ".PMC", FileMode.Create, FileAccess.ReadWrite);
			BinaryWriter bw1 = new BinaryWriter(fs1);
			for (i = 0; i <= code_num; i++)
			{
				command comm = (command)comm1[i];
				if (comm.type <= 10)
				{
					// Once END1 has been written, addresses 32..55 move up by 416 and 64..79 by
					// 352; for example 40 becomes 456.
					temp = ushort.Parse(comm.str.Substring(1, 4));
					if (Addr_Range == 1)
					{
						if (temp >= 32 && temp <= 55)
						{
							temp = (ushort)(temp + 416);
						}
						if (temp >= 64 && temp <= 79)
						{
							temp = (ushort)(temp + 352);
						}

					}
					// The address splits into its low byte (data_type) and high byte (character),
					// and the digit from character 6 goes into the upper four bits of channel.
					// Example: address 300 (0x012C) and digit 5 give data_type 0x2C and channel
					// 0x51.
					data = temp;
					data_type = (byte)(data & 0xff);
					character = (byte)(data >> 8);

					channel = byte.Parse(comm.str.Substring(6, 1));
					channel = (byte)((channel << 4) | character);

				}

				switch (comm.type)
				{
					// Types 1, 3, 5, 7 and 9 set bit 0x80 of channel; their .NOT partners 2, 4, 6,
					// 8 and 10 leave it clear and otherwise write the same record.
					case 1:
						channel |= 0x80;
						CH_TYPE = 0xa0;
						bw1.Write(CH_TYPE);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 2:
						CH_TYPE = 0xa0;
						bw1.Write(CH_TYPE);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 3:
						channel |= 0x80;
						CH_TYPE = 0xa2;
						bw1.Write(CH_TYPE);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 4:
						CH_TYPE = 0xa2;
						bw1.Write(CH_TYPE);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					// Stack reads write a two-byte prefix followed by the same three bytes as a
					// plain read.
					case 9:
						channel |= 0x80;
						temp = 0xe0d1;
						CH_TYPE = 0xa0;
						bw1.Write(temp);
						bw1.Write(CH_TYPE);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 5:
						channel |= 0x80;
						temp = 0x0622;
						bw1.Write(temp);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 6:
						temp = 0x0622;
						bw1.Write(temp);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 7:
						channel |= 0x80;
						temp = 0x060a;
						bw1.Write(temp);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 8:
						temp = 0x060a;
						bw1.Write(temp);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 10:
						temp = 0xe0d1;
						CH_TYPE = 0xa0;
						bw1.Write(temp);
						bw1.Write(CH_TYPE);
						bw1.Write(data_type);
						bw1.Write(channel);
						break;
					case 11:
						temp = 0xccd0;
						bw1.Write(temp);
						temp = 0xc422;
						bw1.Write(temp);
						break;
					case 12:
						temp = 0xccd0;
						bw1.Write(temp);
						temp = 0xc40a;
						bw1.Write(temp);
						break;
					// END1 also switches on the address remapping for every later bit command.
					case 13:
						temp = 0x2efc;
						bw1.Write(temp);
						temp = 0x26ff;
						bw1.Write(temp);
						temp = 4;
						bw1.Write(temp);
						Addr_Range = 1;
						break;
					case 14:
						temp = 0x10ea;
						bw1.Write(temp);
						temp = 0;
						bw1.Write(temp);
						character = 0x18;
						bw1.Write(character);
						break;
					case 15:
						// Each function type has its own top byte in this word; the lower three
						// bytes are the same for all of them.
						dataword = 0x0616ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						break;
					case 16:
						dataword = 0x0816ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(5, 4));
						bw1.Write(temp);
						break;
					case 17:
						dataword = 0x0a16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						break;
					case 18:
						dataword = 0x0c16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(5, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(10, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(15, 4));
						bw1.Write(temp);
						break;
					case 19:
						dataword = 0x0e16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(5, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(10, 4));
						bw1.Write(temp);
						// The first four digits also give the number of extra fields, read every
						// eight characters from offset 18.
						temp_size = ushort.Parse(comm.str.Substring(0, 4));
						for (j = 0; j < temp_size; j++)
						{
							temp = ushort.Parse(comm.str.Substring(j * 8 + 18, 4));
							bw1.Write(temp);
						}
						break;
					case 20:
						dataword = 0x1016ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(4, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(9, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(14, 4));
						bw1.Write(temp);
						break;
					case 21:
						dataword = 0x1216ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						break;
					case 22:
						dataword = 0x1416ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						break;
					case 23:
						dataword = 0x1616ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						break;
					case 24:
						dataword = 0x1816ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						break;
					case 25:
						dataword = 0x1c16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(6, 4));
						bw1.Write(temp);
						break;
					case 26:
						dataword = 0x1e16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(6, 4));
						bw1.Write(temp);
						break;
					case 27:
						dataword = 0x2016ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(6, 4));
						bw1.Write(temp);
						break;
					case 28:
						dataword = 0x2216ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(5, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(10, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(15, 4));
						bw1.Write(temp);
						break;
					case 29:
						dataword = 0x2416ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(5, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(10, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(15, 4));
						bw1.Write(temp);
						break;
					case 30:
						dataword = 0x2616ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(6, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(11, 4));
						bw1.Write(temp);
						break;
					case 31:
						dataword = 0x2816ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(6, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(11, 4));
						bw1.Write(temp);
						break;
					case 32:
						dataword = 0x2a16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(6, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(11, 4));
						bw1.Write(temp);
						break;
					case 33:
						dataword = 0x2c16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(1, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(6, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(11, 4));
						bw1.Write(temp);
						break;
					case 34:
						dataword = 0x2e16ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(5, 4));
						bw1.Write(temp);
						break;
					case 35:
						dataword = 0x6216ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(4, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(9, 4));
						bw1.Write(temp);
						// As in case 19, the first four digits count the extra fields, here read
						// every eight characters from offset 17.
						temp_size = ushort.Parse(comm.str.Substring(0, 4));
						for (j = 0; j < temp_size; j++)
						{
							temp = ushort.Parse(comm.str.Substring(j * 8 + 17, 4));
							bw1.Write(temp);
						}
						break;
					// The first two fields give a total and a group size; for each of total / size
					// groups a leading field is written, then size - 1 entries, where values of
					// 3000 or more and zero are written as ushort and the rest as a single byte.
					// After each group n copies of character, which is 0 here, pad the group to
					// the length it would have with two-byte entries.
					case 36:
						dataword = 0x6416ff26;
						bw1.Write(dataword);
						character = 0x00;
						bw1.Write(character);
						temp_size = ushort.Parse(comm.str.Substring(0, 4));
						bw1.Write(temp_size);
						temp = ushort.Parse(comm.str.Substring(4, 4));
						bw1.Write(temp);
						temp = ushort.Parse(comm.str.Substring(9, 4));
						bw1.Write(temp);
						if (temp_size != 0)
						{
							ushort total = ushort.Parse(comm.str.Substring(0, 4));
							ushort size = ushort.Parse(comm.str.Substring(4, 4));
							for (int m = 0; m < (total / size); m++)
							{
								temp = ushort.Parse(comm.str.Substring(m * size * 5 + 13, 4));
								bw1.Write(temp);
								byte cell;
								int n = 0;
								for (j = 0; j < size - 1; j++)
								{
									if (ushort.Parse(comm.str.Substring(m * size * 5 + j * 5 + 18, 4)) >= 3000)
									{
										temp = ushort.Parse(comm.str.Substring(m * size * 5 + j * 5 + 18, 4));
										bw1.Write(temp);
									}
									else if (ushort.Parse(comm.str.Substring(m * size * 5 + j * 5 + 18, 4)) == 0)
									{
										temp = ushort.Parse(comm.str.Substring(m * size * 5 + j * 5 + 18, 4));
										bw1.Write(temp);
									}
									else
									{
										cell = byte.Parse(comm.str.Substring(m * size * 5 + j * 5 + 18, 4));
										bw1.Write(cell);
										n = n + 1;
									}
								}
								for (int k = 0; k < n; k++)
								{
									bw1.Write(character);
								}
							}
						}
						break;
				}
			}
			bw1.Close();
			fs1.Close();
		}
		/// <summary>
		/// Writes a readable listing of comm1[0..code_num] to TfileName with .txt as extension: one
		/// mnemonic line per bit or stack command, and for function commands a name line followed
		/// by PMR lines cut from fixed positions of the operand string. The writer is closed even
		/// when a Substring or Parse call throws.
		/// </summary>
		private void Build_Code(int code_num)
		{
			int i;
			ushort temp;
			command comm;
			StreamWriter sw1 = new StreamWriter(TfileName.Remove(TfileName.Length - 4, 4) + ".txt");
			try
			{
				for (i = 0; i <= code_num; i++)
				{
					comm = (command)comm1[i];

					switch (comm.type)
					{
						case 1:
							sw1.Write("RD      ");
							sw1.WriteLine(comm.str);
							break;
						case 2:
							sw1.Write("RD.NOT  ");
							sw1.WriteLine(comm.str);
							break;
						case 3:
							sw1.Write("WRITE   ");
							// Only the first seven characters of an output's operand are listed.
							sw1.WriteLine(comm.str.Substring(0, 7));
							break;
						case 4:
							sw1.Write("WRITE.NOT   ");
							sw1.WriteLine(comm.str.Substring(0, 7));
							break;
						case 5:
							sw1.Write("AND     ");
							sw1.WriteLine(comm.str);
							break;
						case 6:
							sw1.Write("AND.NOT ");
							sw1.WriteLine(comm.str);
							break;
						case 7:
							sw1.Write("OR      ");
							sw1.WriteLine(comm.str);
							break;
						case 8:
							sw1.Write("OR.NOT ");
							sw1.WriteLine(comm.str);
							break;
						case 9:
							sw1.Write("RD.STK  ");
							sw1.WriteLine(comm.str);
							break;
						case 10:
							sw1.Write("RD.NOT.STK ");
							sw1.WriteLine(comm.str);
							break;
						case 11:
							sw1.WriteLine("AND.STK ");
							break;
						case 12:
							sw1.WriteLine("OR.STK    ");
							break;
						case 13:
							sw1.WriteLine("END1   ");
							break;
						case 14:
							sw1.WriteLine("END2   ");
							break;
						case 15:
							sw1.Write("TMR    ");
							sw1.WriteLine(comm.str);
							break;
						case 16:
							sw1.Write("DEC    ");
							sw1.WriteLine(comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 4));
							break;
						case 17:
							sw1.WriteLine("CTR    ");
							sw1.WriteLine("PMR    " + comm.str);
							break;
						case 18:
							sw1.WriteLine("ROT    ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(9, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(14, 5));
							break;
						case 19:
							sw1.WriteLine("COD    ");
							temp = ushort.Parse(comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(9, 5));
							// The number of extra PMR lines comes from the first four digits,
							// taken every eight characters from offset 18, the same layout
							// Build_Pmc reads.
							for (int j = 0; j < temp; j++)
							{
								sw1.WriteLine("PMR    " + comm.str.Substring(j * 8 + 18, 4));
							}
							break;
						case 20:
							sw1.WriteLine("MOVE   ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(8, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(13, 5));
							break;
						case 21:
							sw1.WriteLine("COM    ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							break;
						case 22:
							sw1.WriteLine("JMP    ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							break;
						case 23:
							sw1.WriteLine("PARI   ");
							sw1.WriteLine("PMR    " + comm.str);
							break;
						case 24:
							sw1.WriteLine("MWRT   ");
							sw1.WriteLine("PMR    " + comm.str);
							break;
						case 25:
							sw1.WriteLine("DCNV   ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 5));
							break;
						case 26:
							sw1.WriteLine("COMP   ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 5));
							break;
						case 27:
							sw1.WriteLine("COIN   ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 5));
							break;
						case 28:
							sw1.WriteLine("DSCH   ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(9, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(14, 5));
							break;
						case 29:
							sw1.WriteLine("XMOV   ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(9, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(14, 5));
							break;
						case 30:
							sw1.WriteLine("ADD    ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(10, 5));
							break;
						case 31:
							sw1.WriteLine("SUB    ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(10, 5));
							break;
						case 32:
							sw1.WriteLine("MUL    ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(10, 5));
							break;
						case 33:
							sw1.WriteLine("DIV    ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(5, 5));
							sw1.WriteLine("PMR    " + comm.str.Substring(10, 5));
							break;
						case 34:
							sw1.WriteLine("MUME   ");
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 5));
							break;
						case 35:
							sw1.WriteLine("DISP   ");
							temp = ushort.Parse(comm.str.Substring(0, 4));

							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(8, 5));
							for (int j = 0; j < temp; j++)
							{

								sw1.WriteLine("PMR    " + comm.str.Substring(j * 8 + 17, 4));
							}
							break;

						case 36:
							sw1.WriteLine("DISPB   ");
							temp = ushort.Parse(comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(0, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(4, 4));
							sw1.WriteLine("PMR    " + comm.str.Substring(8, 5));
							for (int j = 0; j < temp; j++)
							{
								sw1.WriteLine("PMR    " + comm.str.Substring(j * 5 + 13, 4));
							}
							break;
					}
				}
			}
			finally
			{
				sw1.Close();
			}
		}
		/// <summary>
		/// Checks outputs in column 7 of rows top..under and returns 20 when the rung has exactly
		/// one output, otherwise the first column of the output branch area. Each output must be
		/// fed through column 6, by a cell there or, below row 0, by a column-6 link in its own row
		/// or the row above. No output is -4, an empty top-row output is -1 and a bit cell inside
		/// the branch area is -5.
		/// </summary>
		private int Check_Out(int top, int under)
		{
			int num;
			int count = 0;
			int temp_i;
			int i;
			int j;
			int temp_rvalue;

			temp_i = top;
			temp_rvalue = 20;
			// Row 0 has no row above, so its output only needs a cell in column 6.
			if (top == 0)
			{
				if (lad[top, LAD_COL_MAX - 1].type == 4 || lad[top, LAD_COL_MAX - 1].type == 5)
				{
					count++;
					if (lad[top, LAD_COL_MAX - 2].type == 0)
					{
						err_data[0] = -1;
						err_data[1] = top + 1;
						err_data[2] = LAD_COL_MAX - 1;
						err_data[3] = -1003;
						return err_data[0];
					}
				}
				temp_i = top + 1;
			}
			for (i = temp_i; i <= under; i++)
			{
				if (lad[i, LAD_COL_MAX - 1].type == 4 || lad[i, LAD_COL_MAX - 1].type == 5)
				{
					count++;
					if (lad[i, LAD_COL_MAX - 2].type == 0 && lad[i, LAD_COL_MAX - 2].link == 0 && lad[i - 1, LAD_COL_MAX - 2].link == 0)
					{
						err_data[0] = -1;
						err_data[1] = i + 1;
						err_data[2] = LAD_COL_MAX - 1;
						err_data[3] = -1004;
						return err_data[0];
					}
				}
			}
			if (count == 0)
			{
				err_data[0] = -4;
				err_data[1] = top + 1;
				err_data[2] = LAD_COL_MAX;
				err_data[3] = -1005;
				return err_data[0];
			}
			// The rung's top row must itself hold an output.
			if (lad[top, LAD_COL_MAX - 1].type == 0)
			{
				err_data[0] = -1;
				err_data[1] = top + 1;
				err_data[2] = LAD_COL_MAX;
				err_data[3] = -1006;
				return err_data[0];
			}
			// With several outputs, columns are scanned from 6 leftward until Judge_SinColumn
			// rates one 1 or 2; the branch area starts one column right of it and may hold no bit
			// cell. If no column qualifies, j ends at -1 and 0 is returned, which plctest rejects.
			if (count > 1)
			{
				for (j = LAD_COL_MAX - 2; j >= 0; j--)
				{
					for (i = top; i <= under; i++)
					{
						if (lad[i, j + 1].type == 2 || lad[i, j + 1].type == 3)
						{
							err_data[0] = -5;
							err_data[1] = i + 1;
							err_data[2] = j + 2;
							err_data[3] = -1007;
							return err_data[0];
						}
					}
					num = Judge_SinColumn(j, top, under);
					if (num == 1 || num == 2)
					{
						break;
					}
				}
				temp_rvalue = j + 1;
				for (j = temp_rvalue; j <= LAD_COL_MAX - 2; j++)
				{
					for (i = top; i <= under; i++)
					{
						if (lad[i, j].type == 2 || lad[i, j].type == 3)
						{
							err_data[0] = -5;
							err_data[1] = i + 1;
							err_data[2] = j + 2;
							err_data[3] = -1008;
							return err_data[0];
						}
					}
				}
			}
			return temp_rvalue;
		}
		/// <summary>
		/// Checks that every nonempty cell and every link in columns left..right of rows top..under
		/// is connected on both sides; returns 100 or -1 with the cell in err_data[1] and [2]. A
		/// cell's right side is fed by the next cell or by a link from the row above in its own
		/// column, its left side by the previous cell or a link from the row above in column j - 1.
		/// Callers keep right below column 7, so j + 1 stays in range.
		/// </summary>
		private int Check_Error(int left, int right, int top, int under)
		{
			int i;
			int j;
			// Row 0 is handled apart because it has no row above; its links must also reach
			// something in row 1.
			if (top == 0)
			{
				for (j = left; j <= right; j++)
				{
					if (lad[0, j].type != 0)
					{
						if (lad[0, j + 1].type == 0)
						{
							err_data[1] = 1;
							err_data[2] = j + 2;
							err_data[0] = -1;
							err_data[3] = -1009;
							return err_data[0];
						}
						if (j > 0)
						{
							if (lad[0, j - 1].type == 0)
							{
								err_data[1] = 1;
								err_data[2] = j;
								err_data[0] = -1;
								err_data[3] = -1010;
								return err_data[0];
							}
						}
					}
					if (lad[0, j].link == 1)
					{
						if (lad[0, j].type == 0)
						{
							err_data[1] = 1;
							err_data[2] = j + 1;
							err_data[0] = -1;
							err_data[3] = -1011;
							return err_data[0];
						}
						if (lad[0, j + 1].type == 0)
						{
							err_data[1] = 1;
							err_data[2] = j + 2;
							err_data[0] = -1;
							err_data[3] = -1111;
							return err_data[0];
						}
						if (lad[1, j].type == 0 && lad[1, j].link == 0 && lad[1, j + 1].type == 0)
						{
							err_data[1] = 2;
							err_data[2] = j + 2;
							err_data[0] = -1;
							err_data[3] = -1012;
							return err_data[0];
						}

					}
				}
				top++;
			}
			for (j = left; j <= right; j++)
			{
				for (i = top; i <= under; i++)
				{
					if (lad[i, j].type != 0)
					{
						if (lad[i - 1, j].link == 0 && lad[i, j + 1].type == 0)
						{
							err_data[1] = i + 1;
							err_data[2] = j + 2;
							err_data[0] = -1;
							err_data[3] = -1013;
							return err_data[0];
						}
						if (j > 0)
						{
							if (lad[i - 1, j - 1].link == 0 && lad[i, j - 1].type == 0)
							{
								err_data[1] = i + 1;
								err_data[2] = j;
								err_data[0] = -1;
								err_data[3] = -1014;
								return err_data[0];
							}
						}
					}
					// A link must touch something at both ends: a cell beside it or a link above,
					// and a cell or link in the row below.
					if (lad[i, j].link == 1)
					{
						if (lad[i - 1, j].link == 0 && lad[i, j].type == 0 && lad[i, j + 1].type == 0)
						{
							err_data[2] = j + 1;
							err_data[1] = i + 1;
							err_data[0] = -1;
							err_data[3] = -1015;
							return err_data[0];
						}
						if (lad[i + 1, j].type == 0 && lad[i + 1, j].link == 0 && lad[i + 1, j + 1].type == 0)
						{
							err_data[1] = i + 2;
							err_data[2] = j + 1;
							err_data[0] = -1;
							err_data[3] = -1016;
							return err_data[0];
						}
					}
				}
			}

			return 100;
		}
		/// <summary>
		/// Returns the first row from starow to total with no link in columns 0..endcol, which is
		/// where a block of linked rows ends, or -100 when every such row has a link. Example:
		/// starting at row 3 with links only on rows 3 and 4 gives 5.
		/// </summary>
		private int Judge_SinLadder(int starow, int endcol)
		{
			int i;
			int j;
			int row;
			row = -100;
			for (i = starow; i <= total; i++)
			{
				for (j = 0; j <= endcol; j++)
				{
					if (lad[i, j].link != 0)
					{
						break;
					}
				}
				if (j == endcol + 1)
				{
					row = i;
					break;
				}
			}
			return row;
		}
		/// <summary>
		/// Emits each cell of row top, left to right, as AND, AND.NOT, WRITE or WRITE.NOT; line
		/// cells emit nothing and an empty cell is -1. Used for a segment Divide_Column flagged as
		/// occupying only the top row.
		/// </summary>
		private int Easy_Row2(int left, int right, int top)
		{
			int i;

			for (i = left; i <= right; i++)
			{
				switch (lad[top, i].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top + 1;
						err_data[2] = i + 1;
						err_data[3] = -1017;
						return err_data[0];

					case 2:
						Array_Comm(5, top, i);
						num = comm1.Count;
						break;
					case 3:
						Array_Comm(6, top, i);
						num = comm1.Count;
						break;
					case 4:
						Array_Comm(3, top, i);
						num = comm1.Count;
						break;
					case 5:
						Array_Comm(4, top, i);
						num = comm1.Count;
						break;
				}
				if (num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -993;
					return err_data[0];
				}
			}
			return 100;
		}
		/// <summary>
		/// Counts bit cells in the row, with an empty cell giving -1; a count of one lets the
		/// caller emit a single OR.
		/// </summary>
		private int Judge_SinNode_Row(int left, int right, int top)
		{
			int i;
			int num = 0;
			for (i = left; i <= right; i++)
			{
				switch (lad[top, i].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top + 1;
						err_data[2] = i + 1;
						err_data[3] = -1018;
						return err_data[0];
					case 1:
						break;
					case 2:
						num++;
						break;
					case 3:
						num++;
						break;
				}
			}
			return num;
		}
		/// <summary>
		/// Counts cells of types 1 to 3 in the column; only an empty top cell is an error, empty
		/// lower cells are allowed.
		/// </summary>
		private int Judge_SinNode_Column(int left, int top, int under)
		{
			int i;
			int num = 0;
			for (i = top; i <= under; i++)
			{
				switch (lad[i, left].type)
				{
					case 0:
						if (i == top)
						{
							err_data[0] = -1;
							err_data[1] = i + 1;
							err_data[2] = left + 1;
							err_data[3] = -1019;
							return err_data[0];
						}
						break;
					case 1:
						num++;
						break;
					case 2:
						num++;
						break;
					case 3:
						num++;
						break;
				}
			}
			return num;
		}
		/// <summary>
		/// Emits OR or OR.NOT for the first bit cell in the row and nothing else.
		/// </summary>
		private void Easy_Row_SinNode(int left, int right, int top)
		{
			int i;
			for (i = left; i <= right; i++)
			{
				if (lad[top, i].type == 2)
				{
					Array_Comm(7, top, i);
					num = comm1.Count;
					break;
				}
				else if (lad[top, i].type == 3)
				{
					Array_Comm(8, top, i);
					num = comm1.Count;
					break;
				}
			}
		}
		/// <summary>
		/// Emits AND or AND.NOT for the first bit cell in the column and nothing else.
		/// </summary>
		private void Easy_Column_SinNode(int left, int top, int under)
		{
			int i;
			for (i = top; i <= under; i++)
			{
				if (lad[i, left].type == 2)
				{
					Array_Comm(5, i, left);
					num = comm1.Count;
					break;
				}
				else if (lad[i, left].type == 3)
				{
					Array_Comm(6, i, left);
					num = comm1.Count;
					break;
				}
			}
		}
		/// <summary>
		/// Compiles a single row: leading line cells are skipped, the first bit cell becomes RD.STK
		/// or RD.NOT.STK and opens a stack level, and later cells become AND, AND.NOT, WRITE or
		/// WRITE.NOT. An empty cell is -1, a row of only lines is -2 and more than nine open stack
		/// reads is -6.
		/// </summary>
		private int Easy_Row(int left, int right, int top, int under)
		{
			int i;
			int j;
			int num_t = 0;
			int temp;
			for (j = left; j <= right; j++)
			{
				temp = 0;
				switch (lad[top, j].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top + 1;
						err_data[2] = left + 1;
						err_data[3] = -1022;
						return err_data[0];
					case 1:
						num_t++;
						temp = 1;
						break;
					case 2:
						Array_Comm(9, top, j);
						num = comm1.Count;
						stackcount++;
						if (stackcount > 9)
						{
							err_data[0] = -6;
							err_data[1] = top + 1;
							err_data[2] = j + 1;
							err_data[3] = -1023;
							return err_data[0];
						}
						break;
					case 3:
						Array_Comm(10, top, j);
						num = comm1.Count;
						stackcount++;
						if (stackcount > 9)
						{
							err_data[0] = -6;
							err_data[1] = top + 1;
							err_data[2] = j + 1;
							err_data[3] = -1024;
							return err_data[0];
						}
						break;
				}
				if (num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -994;
					return err_data[0];
				}
				// Only line cells keep the scan going; the first other cell stops it and j stays
				// on that cell for the loop below.
				if (temp == 0)
				{
					break;
				}
			}
			// num_t equals the width only when every cell was a line.
			if (num_t == right - left + 1)
			{
				err_data[0] = -2;
				err_data[1] = top + 1;
				err_data[2] = left + 1;
				err_data[3] = -1025;
				return err_data[0];
			}

			// Cells after the read are emitted as AND or WRITE forms; line cells are passed over.
			for (i = j + 1; i <= right; i++)
			{
				switch (lad[top, i].type)
				{
					case 0:
						err_data[0] = -1;
						err_data[1] = top + 1;
						err_data[2] = i + 1;
						err_data[3] = -1026;
						return err_data[0];
					case 2:
						Array_Comm(5, top, i);
						num = comm1.Count;
						break;
					case 3:
						Array_Comm(6, top, i);
						num = comm1.Count;
						break;
					case 4:
						Array_Comm(3, top, i);
						num = comm1.Count;
						break;
					case 5:
						Array_Comm(4, top, i);
						num = comm1.Count;
						break;
				}
				if (num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -995;
					return err_data[0];
				}
			}
			return 100;
		}
		/// <summary>
		/// Compiles a single column: the top cell must be a bit cell and becomes RD.STK or
		/// RD.NOT.STK, each lower bit cell becomes OR or OR.NOT, lower empty cells are skipped and
		/// any line cell is -2.
		/// </summary>
		private int Easy_Column(int left, int right, int top, int under)
		{
			int i;
			switch (lad[top, left].type)
			{
				case 0:
					err_data[0] = -1;
					err_data[1] = top + 1;
					err_data[2] = left + 1;
					err_data[3] = -1027;
					return err_data[0];
				case 1:
					err_data[0] = -2;
					err_data[1] = top + 1;
					err_data[2] = left + 1;
					err_data[3] = -1028;
					return err_data[0];
				case 2:
					Array_Comm(9, top, left);
					num = comm1.Count;
					stackcount++;
					if (stackcount > 9)
					{
						err_data[0] = -6;
						err_data[1] = top + 1;
						err_data[2] = left + 1;
						err_data[3] = -1029;
						return err_data[0];
					}
					break;
				case 3:
					Array_Comm(10, top, left);
					num = comm1.Count;
					stackcount++;
					if (stackcount > 9)
					{
						err_data[0] = -6;
						err_data[1] = top + 1;
						err_data[2] = left + 1;
						err_data[3] = -1030;
						return err_data[0];
					}
					break;
			}
			if (num >= COMM_NUM_MAX)
			{
				err_data[0] = -15;
				err_data[3] = -996;
				return err_data[0];
			}
			for (i = top + 1; i <= under; i++)
			{
				switch (lad[i, left].type)
				{
					case 1:
						err_data[0] = -2;
						err_data[1] = i + 1;
						err_data[2] = left + 1;
						err_data[3] = -1031;
						return err_data[0];
					case 2:
						Array_Comm(7, i, left);
						num = comm1.Count;
						break;
					case 3:
						Array_Comm(8, i, left);
						num = comm1.Count;
						break;
				}
				if (num >= COMM_NUM_MAX)
				{
					err_data[0] = -15;
					err_data[3] = -997;
					return err_data[0];
				}
			}
			return 100;
		}
		/// <summary>
		/// Returns 1 when row top has no link in columns left..right-1, else 0; a link at column
		/// right does not count, so rows joined only along the right edge still count as separate.
		/// </summary>
		private int Judge_SinRow(int left, int right, int top, int under)
		{
			int num;
			int row = top;
			int col;
			for (col = left; col < right; col++)
			{
				if (lad[row, col].link != 0)
				{
					break;
				}
			}
			if (col == right)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num;
		}
		/// <summary>
		/// Rates column left over rows top..under: 1 when links join every row down to under, or
		/// when all rows after the first unlinked one are empty in this column; 2 when that first
		/// unlinked row is top itself; otherwise 0. Example: top 2, under 4 and links on rows 2 and
		/// 3 give 1; no link on row 2 with rows 3 and 4 empty gives 2.
		/// </summary>
		private int Judge_SinColumn(int left, int top, int under)
		{
			int num;
			int col = left;
			int i;
			int j;
			for (i = top; i < under; i++)
			{
				if (lad[i, col].link == 0)
				{
					break;
				}
			}
			if (i == under)
			{
				num = 1;
			}
			else
			{
				for (j = i + 1; j <= under; j++)
				{
					if (lad[j, col].type != 0)
					{
						break;
					}
				}
				if (j == under + 1)
				{
					if (i == top)
					{
						num = 2;
					}
					else
					{
						num = 1;
					}
				}
				else
				{
					num = 0;
				}
			}
			return num;
		}
		/// <summary>
		/// Returns the first row from top whose links, not counting column right, do not continue
		/// downward, marking the end of the first parallel branch; under when none qualifies.
		/// </summary>
		private int Divide_Row(int left, int right, int top, int under)
		{
			int num = 0;
			int i;
			for (i = top; i <= under; i++)
			{
				if (Judge_SinRow(left, right, i, under) == 1)
				{
					num = i;
					break;
				}
				else
				{
					num = under;
				}
			}
			return num;
		}
		/// <summary>
		/// Returns the first column from left that Judge_SinColumn rates 1, or right if none, plus
		/// 12 when a column rated 2 was passed first. Columns never exceed 7, so callers read any
		/// value above 11 as flagged and subtract 12. Example: rating 2 at column 1 and 1 at column
		/// 3 gives 15, decoded to 3.
		/// </summary>
		private int Divide_Column(int left, int right, int top, int under)
		{
			int num;
			int flag = 0;
			int j = 0;
			int i = 0;
			for (j = left; j <= right; j++)
			{
				num = Judge_SinColumn(j, top, under);
				if (num == 1)
				{
					i = j;
					break;
				}
				else
				{
					if (num == 2)
					{
						flag = 1;
					}
					i = right;
				}
			}
			if (flag == 1)
			{
				i = i + 12;
			}
			return i;
		}
		/// <summary>
		/// Validates the output area (columns left..right, rows top..under) with the same column
		/// and row splitting as SinLadder_To_Command, but emits nothing; returns 100 or the error
		/// in err_data[0]. A single column may hold no line cell (-2), a single row may not be all
		/// lines (-2), and an area that splits neither by column nor by row is -3.
		/// </summary>
		private int Out_Divide(int left, int right, int top, int under)
		{
			int i;
			int j;
			int row, tmp;
			int num = 0;
			int row_temp = 0;
			int k;
			int judge;
			int judge_aa = 0;
			int[] point_A = new int[12];
			int[] point_B = new int[30];
			int aa = 0;
			if ((right - left) == 0)
			{
				for (i = top; i <= under; i++)
				{
					if (lad[i, left].type == 1)
					{
						err_data[0] = -2;
						err_data[1] = i + 1;
						err_data[2] = left + 1;
						err_data[3] = -1032;
						return err_data[0];
					}
				}
				return 100;
			}
			if (under - top == 0)
			{
				judge_aa = 0;
				for (j = left; j <= right; j++)
				{
					if (lad[top, j].type == 1)
					{
						judge_aa++;
					}
				}
				if (judge_aa == (right - left + 1))
				{
					err_data[0] = -2;
					err_data[1] = top + 1;
					err_data[2] = left + 1;
					err_data[3] = -1033;
					return err_data[0];
				}
				return 100;
			}
			row = left;
			tmp = top;

			i = 0;
			// Collects successive series split columns in point_A until the split reaches right;
			// values above 11 are decoded only to find the next start.
			while (num < right)
			{
				num = Divide_Column(row, right, top, under);
				point_A[i] = num;
				if (num > 11)
				{
					num = num - 12;
				}
				row = num + 1;
				i = i + 1;
			}
			// One segment means no series split, so the area is cut into parallel branches at the
			// rows Divide_Row returns.
			if (i == 1)
			{
				i = 0;
				while (row_temp != under)
				{
					row_temp = Divide_Row(left, right, tmp, under);
					point_B[i] = row_temp;
					tmp = row_temp + 1;
					i = i + 1;
				}
				if (i == 1)
				{
					err_data[0] = -3;
					err_data[1] = top + 1;
					err_data[2] = left + 1;
					err_data[3] = -1034;
					return err_data[0];
				}
				// For a first branch of one row, only an entirely empty row is rejected (-1); a
				// taller first branch must pass Out_Divide.
				aa = Out_Divide(left, right, top, point_B[0]);
				if (top == point_B[0])
				{
					judge_aa = 0;
					for (k = left; k <= right; k++)
					{
						if (lad[top, k].type == 0)
						{
							judge_aa = judge_aa + 1;
						}
					}
					if (judge_aa == (right - left + 1))
					{
						err_data[0] = -1;
						err_data[1] = top + 1;
						err_data[2] = k + 1;
						err_data[3] = -1035;
						return err_data[0];
					}
				}
				else
				{
					if ((aa = Out_Divide(left, right, top, point_B[0])) < 0)
					{
						return err_data[0];
					}
				}
				// Later single-row branches that are entirely empty are skipped; every other
				// branch must pass Out_Divide.
				for (j = 0; j < i - 1; j++)
				{
					if ((point_B[j + 1] - point_B[j] - 1) == 0)
					{
						judge_aa = 0;
						for (k = left; k <= right; k++)
						{
							if (lad[point_B[j + 1], k].type == 0)
							{
								judge_aa = judge_aa + 1;
							}
						}
						if (judge_aa != (right - left + 1))
						{
							if ((aa = Out_Divide(left, right, point_B[j] + 1, point_B[j + 1])) < 0)
							{
								return err_data[0];
							}
						}
					}
					else
					{
						if ((aa = Out_Divide(left, right, point_B[j] + 1, point_B[j + 1])) < 0)
						{
							return err_data[0];
						}
					}
				}
			}
			else
			{
				// Series segments: flagged ones are not checked further, a one-column segment must
				// pass Judge_SinNode_Column and is recursed into unless it holds exactly one cell,
				// and wider segments are recursed into.
				for (j = 0; j < i; j++)
				{
					if (point_A[j] > 11)
					{
						point_A[j] = point_A[j] - 12;
					}
					else
					{
						if (j > 0)
						{
							k = point_A[j - 1] + 1;
						}
						else
						{
							k = left;
						}
						if ((point_A[j] - k) == 0)
						{
							judge = Judge_SinNode_Column(point_A[j], top, under);
							if (judge < 0)
							{
								return err_data[0];
							}
							if (judge != 1)
							{
								if ((aa = Out_Divide(k, point_A[j], top, under)) < 0)
								{
									return err_data[0];
								}
							}
						}
						else
						{
							if ((aa = Out_Divide(k, point_A[j], top, under)) < 0)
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
		/// Emits WRITE or WRITE.NOT for each output in column 7 from top to under, in row order,
		/// using the output cell's operand.
		/// </summary>
		private int Out_To_Command(int top, int under)
		{
			int i;
			{
				for (i = top; i <= under; i++)
				{
					if (lad[i, LAD_COL_MAX - 1].type == 4)
					{
						Array_Comm(3, i, LAD_COL_MAX - 1);
						num = comm1.Count;
						if (num >= COMM_NUM_MAX)
						{
							err_data[0] = -15;
							err_data[3] = -998;
							return err_data[0];
						}
					}
					else if (lad[i, LAD_COL_MAX - 1].type == 5)
					{
						Array_Comm(4, i, LAD_COL_MAX - 1);
						num = comm1.Count;
						if (num >= COMM_NUM_MAX)
						{
							err_data[0] = -15;
							err_data[3] = -999;
							return err_data[0];
						}
					}
				}
			}
			return 100;
		}
		/// <summary>
		/// Recursively compiles the rectangle left..right, top..under into stack commands and
		/// returns 100 or err_data[0]. A single column goes to Easy_Column and a single row to
		/// Easy_Row. Otherwise series splits from Divide_Column are tried first, each later segment
		/// joined with AND.STK; with no series split, parallel branches from Divide_Row are
		/// compiled and joined with OR.STK. Each compiled sub-block begins with its own RD.STK,
		/// which is why every join lowers stackcount.
		/// </summary>
		private int SinLadder_To_Command(int left, int right, int top, int under)
		{
			int i;
			int j;
			int row, tmp;
			int col_num = 0;
			int row_temp = 0;
			int k;
			int[] point_A = new int[12];
			int[] point_B = new int[30];
			int con_count = 0;
			int bb = 0;
			int db = 0;
			int fb = 0;
			int hb = 0;
			if ((right - left) == 0)
			{
				fb = Easy_Column(left, right, top, under);
				if (fb < 0)
				{
					return err_data[0];
				}
				return 100;
			}
			if ((under - top) == 0)
			{
				db = Easy_Row(left, right, top, under);
				if (db < 0)
				{
					return err_data[0];
				}
				return 100;
			}
			row = left;
			tmp = top;

			i = 0;
			// Walks split columns until one equals right; each raw value is stored, and its
			// decoded form gives the next segment's left column.
			while (col_num != right)
			{
				col_num = Divide_Column(row, right, top, under);
				point_A[i] = col_num;
				if (col_num > 11)
				{
					col_num = col_num - 12;
				}
				row = col_num + 1;
				i = i + 1;
			}
			if (i == 1)
			{
				i = 0;
				while (row_temp != under)
				{
					row_temp = Divide_Row(left, right, tmp, under);
					point_B[i] = row_temp;
					tmp = row_temp + 1;
					i = i + 1;
				}
				// A region that splits neither way is -3.
				if (i == 1)
				{
					err_data[0] = -3;
					err_data[1] = top + 1;
					err_data[2] = left + 1;
					err_data[3] = -1036;
					return err_data[0];
				}
				if ((fb = SinLadder_To_Command(left, right, top, point_B[0])) < 0)
				{
					return err_data[0];
				}
				// A following branch of one row is skipped when entirely empty, emitted as one OR
				// when it holds a single bit cell, and otherwise compiled and joined with OR.STK.
				for (j = 0; j < i - 1; j++)
				{
					if ((point_B[j + 1] - point_B[j] - 1) == 0)
					{
						con_count = 0;
						for (k = left; k <= right; k++)
						{
							if (lad[point_B[j + 1], k].type == 0)
							{
								con_count = con_count + 1;
							}
						}
						if (con_count != (right - left + 1))
						{
							hb = Judge_SinNode_Row(left, right, point_B[j] + 1);
							if (hb < 0)
							{
								return err_data[0];
							}
							if (hb == 1)
							{
								{
									Easy_Row_SinNode(left, right, point_B[j] + 1);
									if (num >= COMM_NUM_MAX)
									{
										err_data[0] = -15;
										err_data[3] = -980;
										return err_data[0];
									}
								}
							}
							else
							{
								if ((fb = SinLadder_To_Command(left, right, point_B[j] + 1, point_B[j + 1])) < 0)
								{
									return err_data[0];
								}
								Array_Comm(12, 0, LAD_COL_MAX);
								num = comm1.Count;
								if (num >= COMM_NUM_MAX)
								{
									err_data[0] = -15;
									err_data[3] = -981;
									return err_data[0];
								}
								stackcount--;
							}

						}
					}
					else
					{
						if ((fb = SinLadder_To_Command(left, right, point_B[j] + 1, point_B[j + 1])) < 0)
						{
							return err_data[0];
						}
						Array_Comm(12, 0, LAD_COL_MAX);
						num = comm1.Count;
						if (num >= COMM_NUM_MAX)
						{
							err_data[0] = -15;
							err_data[3] = -982;
							return err_data[0];
						}
						stackcount--;
					}
				}
			}
			else
			{
				// A flagged first segment is compiled on the top row only.
				if (point_A[0] > 11)
				{
					point_A[0] = point_A[0] - 12;
					if ((fb = SinLadder_To_Command(left, point_A[0], top, top)) < 0)
					{
						return err_data[0];
					}
				}
				else
				{
					if ((fb = SinLadder_To_Command(left, point_A[0], top, under)) < 0)
					{
						return err_data[0];
					}
				}
				for (j = 0; j < i - 1; j++)
				{
					// Later segments: a flagged one emits its top-row cells directly through
					// Easy_Row2; a one-column segment with a single counted cell becomes at most
					// one AND (none if that cell is a line); anything else is compiled as a block
					// and joined with AND.STK.
					if (point_A[j + 1] > 11)
					{
						point_A[j + 1] = point_A[j + 1] - 12;
						if (Easy_Row2(point_A[j] + 1, point_A[j + 1], top) < 0)
						{
							return err_data[0];
						}
					}
					else
					{
						if ((point_A[j + 1] - point_A[j] - 1) == 0)
						{
							bb = Judge_SinNode_Column(point_A[j] + 1, top, under);
							if (bb < 0)
							{
								return err_data[0];
							}
							if (bb == 1)
							{
								Easy_Column_SinNode(point_A[j] + 1, top, under);
								if (num >= COMM_NUM_MAX)
								{
									err_data[0] = -15;
									err_data[3] = -983;
									return err_data[0];
								}
							}
							else
							{
								if ((fb = SinLadder_To_Command(point_A[j] + 1, point_A[j + 1], top, under)) < 0)
								{
									return err_data[0];
								}
								Array_Comm(11, 0, LAD_COL_MAX);
								num = comm1.Count;
								if (num >= COMM_NUM_MAX)
								{
									err_data[0] = -15;
									err_data[3] = -984;
									return err_data[0];
								}
								stackcount--;
							}
						}
						else
						{
							if ((fb = SinLadder_To_Command(point_A[j] + 1, point_A[j + 1], top, under)) < 0)
							{
								return err_data[0];
							}
							Array_Comm(11, 0, LAD_COL_MAX);
							num = comm1.Count;
							if (num >= COMM_NUM_MAX)
							{
								err_data[0] = -15;
								err_data[3] = -985;
								return err_data[0];
							}
							stackcount--;
						}
					}
				}
			}
			return 100;
		}
		/// <summary>
		/// Compiles a rung whose function cell is in column 4 of func_top. The type fixes
		/// num_judge, the number of input rows, and num_hang, the function's height. Input rows
		/// before the last must be single rows with no links in columns 0..2; the last may span
		/// rows down to num_cz and goes through SinLadder_To_Command. The function command and its
		/// outputs follow, the rung's first stack read becomes a plain read, and line moves past
		/// num_cz.
		/// </summary>
		private int Func_Lad(int func_top)
		{
			int col;
			int i;
			int num_temp;
			int num_xz;
			int num_cz;
			int num_judge = 0;
			int num_hang = 0;
			num_temp = num;

			switch (lad[func_top, LAD_COL_MAX - 4].type)
			{
				case 15:
				case 21:
				case 22:
					num_judge = 1;
					num_hang = 2;
					break;
				case 16:
					num_judge = 1;
					num_hang = 3;
					break;
				case 24:
				case 34:
					num_judge = 2;
					num_hang = 3;
					break;
				case 19:
				case 23:
				case 26:
				case 27:
					num_judge = 3;
					num_hang = 4;
					break;
				case 20:
					num_judge = 1;
					num_hang = 5;
					break;
				case 28:
					num_judge = 3;
					num_hang = 5;
					break;
				case 17:
				case 25:
				case 29:
				case 30:
				case 31:
				case 32:
				case 33:
					num_judge = 4;
					num_hang = 5;
					break;
				case 18:
					num_judge = 6;
					num_hang = 7;
					break;
				case 35:
					num_judge = 1;
					num_hang = 4;
					break;
				case 36:
					num_judge = 1;
					num_hang = 4;
					break;
			}
			// num_xz is the function's last row. Example: type 19 on row 10 gives num_judge 3,
			// num_hang 4 and num_xz 13; rows 10 and 11 are single inputs and the last input starts
			// on row 12.
			num_xz = func_top + num_hang - 1;
			for (i = 0; i < num_judge - 1; i++)
			{
				for (col = 0; col < func_left; col++)
				{
					if (lad[func_top + i, col].link == 1)
					{
						err_data[0] = -8;
						err_data[1] = (func_top + i) + 1;
						err_data[2] = col + 1;
						err_data[3] = -1136;
						return err_data[0];
					}
				}
				if (Easy_Row(0, func_left - 1, func_top + i, func_top + i) < 0)
				{
					return err_data[0];
				}
			}
			// The rung ends at the latest of the end of the last input's linked rows in columns
			// 0..2, the end of the column-6 output links and the function's last row.
			num_cz = Judge_SinLadder(func_top + num_judge - 1, 2);
			if (num_cz < 0)
			{
				return err_data[0];
			}
			for (i = func_top; i <= LAD_ROW_MAX; i++)
			{
				if (lad[i, LAD_COL_MAX - 2].link == 0)
				{
					break;
				}
			}
			if (num_cz < i)
			{
				num_cz = i;
			}
			if (num_cz < num_xz)
			{
				num_cz = num_xz;
			}
			if (Check_Error(0, func_left - 1, func_top + num_judge - 1, num_cz) < 0)
			{
				return err_data[0];
			}
			// Rows below the function may hold input logic in columns 0..2 and output links in
			// column 6 only; anything else in columns 3..6 is -9.
			for (i = num_xz + 1; i <= num_cz; i++)
			{
				for (col = func_left; col <= LAD_COL_MAX - 2; col++)
				{
					if (lad[i, col].type != 0)
					{
						err_data[0] = -9;
						err_data[1] = i + 1;
						err_data[2] = col + 1;
						err_data[3] = -1037;
						return err_data[0];
					}
					// Column 6 links are allowed here because they carry outputs downward.
					if (col != 6)
					{
						if (lad[i, col].link != 0)
						{
							err_data[0] = -9;
							err_data[1] = i + 1;
							err_data[2] = col + 1;
							err_data[3] = -1038;
							return err_data[0];
						}
					}
				}

			}
			if (SinLadder_To_Command(0, func_left - 1, func_top + num_judge - 1, num_cz) < 0)
			{
				return err_data[0];
			}
			// The function command takes its operand from the function cell.
			Array_Comm(lad[func_top, LAD_COL_MAX - 4].type, func_top, LAD_COL_MAX - 4);
			num = comm1.Count;
			if (num >= COMM_NUM_MAX)
			{
				err_data[0] = -15;
				err_data[3] = -986;
				return err_data[0];
			}
			// Types 20, 21, 22 and 34 take no output; every other type needs one in column 7 of
			// the first row (-1039), matching Comm_To_Sinlad, which ends a rung right after those
			// four types.
			if ((lad[func_top, LAD_COL_MAX - 4].type < 20) || (lad[func_top, LAD_COL_MAX - 4].type > 22 && lad[func_top, LAD_COL_MAX - 4].type != 34))
			{
				if (lad[func_top, LAD_COL_MAX - 1].type != 4 && lad[func_top, LAD_COL_MAX - 1].type != 5)
				{
					err_data[0] = -1;
					err_data[1] = func_top + 1;
					err_data[2] = LAD_COL_MAX;
					err_data[3] = -1039;
					return err_data[0];
				}
				else
				{
					if (Out_To_Command(func_top, num_cz) < 0)
					{
						return err_data[0];
					}
				}
			}
			// Outputs below the first must hang on an unbroken chain of column-6 links: a linked
			// row needs an output or a further link (-1040), and once the chain breaks no link or
			// output may follow (-1041).
			for (i = func_top + 1; i <= num_cz; i++)
			{
				if (lad[i - 1, LAD_COL_MAX - 2].link == 1)
				{
					if (lad[i, LAD_COL_MAX - 1].type == 0 && lad[i, LAD_COL_MAX - 2].link == 0)
					{
						err_data[0] = -1;
						err_data[1] = i + 1;
						err_data[2] = LAD_COL_MAX;
						err_data[3] = -1040;
						return err_data[0];
					}
				}
				else if (lad[i - 1, LAD_COL_MAX - 2].link == 0)
				{
					for (col = i; col <= num_cz; col++)
					{
						if (lad[col, LAD_COL_MAX - 2].link != 0 || lad[col, LAD_COL_MAX - 1].type != 0)
						{
							err_data[0] = -1;
							err_data[1] = col + 1;
							err_data[2] = LAD_COL_MAX;
							err_data[3] = -1041;
							return err_data[0];
						}

					}
				}
			}
			command comm;
			command tmp_comm;
			// As in plctest, the first read of this rung loses its stack form.
			comm = (command)comm1[num_temp];
			if (comm.type == 9)
			{
				tmp_comm.type = 1;
				tmp_comm.str = comm.str;
				comm1.Insert(num_temp, tmp_comm);
				comm1.RemoveAt(num_temp + 1);
			}
			else if (comm.type == 10)
			{
				tmp_comm.type = 2;
				tmp_comm.str = comm.str;
				comm1.Insert(num_temp, tmp_comm);
				comm1.RemoveAt(num_temp + 1);
			}
			line = num_cz + 1;
			return 100;
		}
	}
}
