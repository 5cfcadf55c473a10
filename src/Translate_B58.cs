/*
 * Converts a ladder diagram, given as rows of eight cells, into a list of PLC commands, writes
 * that list as a text listing and a binary .PMC file, then redraws the ladder from the list and
 * hands it back to the caller. plctest drives everything. It copies the caller's rows into the
 * shared grid lad, checks the END1/END2 rows, then walks the grid one network at a time.
 * SinLadder_To_Command and Func_Lad split each network into series and parallel blocks that append
 * commands to comm1. After a folding pass, the grid is cleared and Code_To_Ladder redraws it from
 * comm1 using the p_array frame stack, before Build_Code and Build_Pmc write the files. Failures
 * store codes in err_data and return err_data[0], which Plc_Error copies out.
 */
namespace plcprogram
{
    // 进入本模块，定义一个类Translate_B58，实现PLC转换
    public class Translate_B58
    {
        // 定义梯形图矩阵的列数
        private const int LAD_COL_MAX = 8;
        // 定义梯形图矩阵的行数
        private const int LAD_ROW_MAX = 2000;
        // 定义指令码数
        private const int COMM_NUM_MAX = 300000;
        //防止外部的差错
        // 函数框左边允许使用的列数
        private const int func_left = 3;
        // 函数框右边允许使用的列数
        private const int func_right = 6;


        /// <summary>
        /// Slot 0 holds the overall negative code that plctest returns. Slots 1 and 2 hold a
        /// 1-based row and column near the problem, where the failing check sets them. Slot 3 holds
        /// a code that differs for each check site, for example -1004 for an output with nothing
        /// feeding it, so two failures with the same slot-0 code can still be told apart.
        /// </summary>
        int[] err_data = new int[4]; // （便于外部显示差错）差错的代码, 存储差错内容与代码

        /// <summary>
        /// Cells are addressed [row, column]. Column 7 holds outputs and column 4 holds function
        /// boxes. A cell's link flag marks a vertical connection from the right edge of that cell
        /// down to the same column of the next row. The grid is filled from the caller's rows,
        /// wiped after translation, and then redrawn by Code_To_Ladder.
        /// </summary>
        ladder[,] lad = new ladder[LAD_ROW_MAX, LAD_COL_MAX]; // 梯形图的数组，具体数据都要复制给此数组
        /// <summary>
        /// Index of the current frame in p_array while Code_To_Ladder draws. Frame n occupies
        /// p_array[n*6] to p_array[n*6+5], so the 54 slots hold frames 0 to 8.
        /// </summary>
        int rd_count = 0; // 存放堆栈的嵌套次数
        /// <summary>
        /// Per frame: [0] is the top row and [1] the bottom row of the block drawn so far, [2] its
        /// left column and [3] its rightmost column. [4] and [5] are the row and column of the last
        /// placed contact, which the next AND or OR builds from.
        /// </summary>
        int[] p_array = new int[54];// 具体堆栈的内容
        /// <summary>
        /// Command values, each a type plus an operand string, in emission order. Translation
        /// appends to this list and rewrites entries in place; Code_To_Ladder, Build_Code and
        /// Build_Pmc read it back by index.
        /// </summary>
        System.Collections.ArrayList comm1 = new System.Collections.ArrayList();// 可以正常执行的指令码
        /// <summary>
        /// During the redraw, start_row is the next free grid row and end_row the last row drawn.
        /// plctest later uses end_row as the last row it copies back, and funNewRowCount raises it
        /// when function boxes need padding.
        /// </summary>
        int start_row, end_row = 0; // 开始行数和指令数
        /// <summary>
        /// total is the last source row index. line is the row where the main loop in plctest
        /// resumes; the loop advances it itself, and Func_Lad advances it for function networks.
        /// </summary>
        int total, line; // 梯形图的总行数，行数
        /// <summary>
        /// Counts stack reads (RD.STK and RD.NOT.STK) not yet closed by AND.STK or OR.STK in the
        /// current network. It is reset for each network, and Easy_Row and Easy_Column reject a
        /// count above 9.
        /// </summary>
        int stackcount = 0; // 就是嵌套的堆栈的次数
        /// <summary>
        /// The last four characters are dropped and replaced by .txt and .PMC to name the two
        /// output files. For example, name.abc yields name.txt and name.PMC, so the name is
        /// expected to end in a dot and a three-letter extension.
        /// </summary>
        string TfileName; // 要存储指令码的文件名
        /// <summary>
        /// Tracks comm1.Count after each append. It is compared with COMM_NUM_MAX, and plctest and
        /// Func_Lad read it as the index where a network's first command will land.
        /// </summary>
        int num = 0; // 所需要的指令码计数器


        /// <summary>
        /// Stores the file name only; Build_Code and Build_Pmc create the files at the end of a
        /// successful plctest.
        /// </summary>
        public Translate_B58(string CfileName)
        {
            TfileName = CfileName;
        }

        // 此部分函数负责得到差错的情况
        public void Plc_Error(int[] disp_err)
        {
            // Copies the four error slots into disp_err, which must have at least four elements.
            // The values are whatever the most recent failing checks stored.
            for (int d = 0; d <= 3; d++)
            {
                disp_err[d] = err_data[d];
            }
        }

        // 此部分函数负责把梯形图的数据转换成指令码
        private void Array_Comm(int type, int row, int col)
        {
            // Builds one command: the type comes from the caller, and the operand string comes
            // from the grid cell at [row, col].
            command current;
            current.type = type;
            // Callers pass column 8 for commands with no operand, such as END1, END2, AND.STK and
            // OR.STK. The row argument is then ignored and the string is left empty.
            if (col >= LAD_COL_MAX)
            {
                current.str = "";
            }
            else
                current.str = lad[row, col].str;
            comm1.Add(current);
        }

        // 此部分函数负责调用其它的函数，执行转换
        public int plctest(System.Collections.ArrayList ladder,int row_num)
        {
            // Returns 100 on success, or a negative code also stored in err_data[0]. ladder must
            // hold one myData array of eight cells per row. On success its contents are replaced
            // by the redrawn diagram.
            int type;
            int c, star = 0, end = 6;
            int i, j, r, h, ct, code_num, r1;
            int temp_num3 = 0;
            int temp_num4 = 0;
            int temp_num5 = 0;

            // ----------------得到转换时应使用的参数
            if (row_num >= LAD_ROW_MAX)
            {
                // -15 is the shared code for size limits, and slot 3 tells which limit was hit;
                // here the row count is at or above the grid height. row_num is the last row
                // index, so rows 0 to row_num are copied.
                err_data[0] = -15;
                err_data[3] = -990;
                return (err_data[0]);
            }

            // node becomes the link flag and addr the operand string of each grid cell. Each row
            // entry must be castable to myData[] with at least eight elements.
            for (c = 0; c <= row_num; c++)
            {
                myData[] temp = (myData[])ladder[c];
                for (j = 0; j < LAD_COL_MAX; j++)
                {
                    lad[c, j].type = temp[j].type;
                    lad[c, j].link = temp[j].node;
                    lad[c, j].str = temp[j].addr;
                }
            }

            // ------------------检查语法的错误
            if (Check_End(row_num) < 0)
            {
                return (err_data[0]);
            }
            //--------------------
            total = row_num; // 把total赋给梯形图的行数，使用变量是为了便于理解
            line = 0; // 就是当前转换的）行数

            // -------------开始把梯形图转换成指令码
            while (line <= total)
            {
                // Stack depth and the index of the network's first command are reset for each
                // network. The first-command rewrite below can then find the right entry.
                stackcount = 0;
                temp_num3 = num;
                r = line;
                // Looks for a function box or END cell in columns 0 to 6. j stops at 7 when the
                // row holds none, because column 7 holds outputs.
                for (j = 0; j <= LAD_COL_MAX - 2; j++)
                {
                    // 如果大于12,表示是功能指令的类型，执行功能指令的处理函数
                    if (lad[r, j].type > 12)
                    {
                        break;
                    }
                }
                // A type above 12 was found. END1 at column 0 emits command 13 and skips its
                // two-row block; END2 emits command 14 and leaves the loop. Any other such row is
                // handled as a function box by Func_Lad, which moves line past the network itself.
                if (j < LAD_COL_MAX - 1)
                {
                    if (lad[r, 0].type == 13)
                    {
                        Array_Comm(13, 0, LAD_COL_MAX);
                        num = comm1.Count;
                        // Each append is checked against COMM_NUM_MAX. The distinct slot-3 code
                        // tells which append overflowed.
                        if (num >= COMM_NUM_MAX)
                        {
                            err_data[0] = -15;
                            err_data[3] = -991;
                            return (err_data[0]);
                        }
                        // END1 takes two rows, matching the two rows Code_To_Ladder reserves when
                        // it redraws it.
                        line = r + 2;
                    }
                    else
                    {
                        if (lad[r, 0].type == 14)
                        {
                            Array_Comm(14, 0, LAD_COL_MAX);
                            num = comm1.Count;
                            if (num >= COMM_NUM_MAX)
                            {
                                err_data[0] = -15;
                                err_data[3] = -992;
                                return (err_data[0]);
                            }
                            // This break leaves the while loop, so nothing after END2 is
                            // translated. Check_End has already rejected any non-empty cell in
                            // rows after END2.
                            break;
                        }
                        if (Func_Lad(r) < 0)
                            return (err_data[0]);
                    }
                }
                else
                {
                    // Finds the last row of the network. A link joins a row to the row below, so
                    // the first row from r whose columns 0 to 7 carry no link closes the network.
                    // -100 means every row up to total has a link.
                    i = Judge_SinLadder(r, LAD_COL_MAX - 1);
                    if (i < 0)
                    {
                        err_data[0] = i;
                        err_data[3] = -1000;

                        return (err_data[0]);
                    }
                    // A one-row network whose eight cells are all empty is skipped rather than
                    // rejected, so blank separator rows pass through.
                    if (r == i)
                    {
                        for (j = 0; j <= LAD_COL_MAX - 1; j++)
                        {
                            if (lad[r, j].type != 0)
                            {
                                break;
                            }
                        }
                        if (j == LAD_COL_MAX)
                        {
                            line = i + 1;
                            continue;
                        }
                    }
                    // Connectivity check over columns 0 to 6 of rows r to i; star and end stay at
                    // 0 and 6 throughout this loop.
                    temp_num4 = Check_Error(star, end, r, i);
                    if (temp_num4 < 0)
                    {
                        return (err_data[0]);
                    }
                    // Check_Out returns 20 for a single output. With several outputs it returns
                    // the column just right of the vertical bar that splits the shared conditions
                    // from the outputs, or 0 when no such bar exists.
                    type = Check_Out(r, i);
                    if (type < 0)
                    {
                        return (err_data[0]);
                    }
                    // With one output, all of columns 0 to 6 are condition logic. With several,
                    // the conditions end at the bar column, type - 1; for example, a bar at column
                    // 3 gives type 4 and c = 3.
                    if (type == 20)
                    {
                        c = end;
                    }
                    else
                    {
                        if (type == 0)
                        {
                            // -7: several outputs, but no column where a vertical bar separates
                            // them from the conditions.
                            err_data[0] = -7;
                            err_data[1] = r + 1;
                            err_data[2] = star + 1;
                            err_data[3] = -1001;
                            return (err_data[0]);
                        }
                        c = type - 1;
                    }
                    // Emits the condition commands for columns 0 to c of rows r to i. Each nested
                    // block it opens starts with a stack read.
                    temp_num5 = SinLadder_To_Command(star, c, r, i);
                    if (temp_num5 < 0)
                    {
                        return (err_data[0]);
                    }
                    //  成对才能出ChengDuiOK
                    command p;
                    // The network's first command is normally a stack read opened by
                    // SinLadder_To_Command. Nothing sits beneath it on the stack, so it is
                    // rewritten to plain RD or RD.NOT with the same operand. Inserting and then
                    // removing keeps the list position unchanged.
                    p = (command)comm1[temp_num3];

                    command com;
                    if (p.type == 9)
                    {
                        com.type = 1;
                        com.str = p.str;
                        comm1.Insert(temp_num3, com);
                        comm1.RemoveAt(temp_num3 + 1);
                    }
                    else if (p.type == 10)
                    {
                        com.type = 2;
                        com.str = p.str;
                        comm1.Insert(temp_num3, com);
                        comm1.RemoveAt(temp_num3 + 1);
                    }

                    // ChengDuiOK
                    if (type != 20)
                    {
                        // With several outputs, the cells between the bar column and column 7 are
                        // only validated here; Out_Divide appends no commands.
                        temp_num4 = Out_Divide(type, LAD_COL_MAX - 1, r, i);
                        if (temp_num4 < 0)
                        {
                            return (err_data[0]);
                        }
                    }
                    // Appends WRITE or WRITE.NOT for each column-7 output, top to bottom, after
                    // all condition commands of the network.
                    if (Out_To_Command(r, i) < 0)
                    {
                        return (err_data[0]);
                    }
                    // Resumes at the row after the network's last row.
                    line = i + 1;
                }
            }

            // -------------------用于检测指令码是否合理配对
            Check();  // 对只有读出，没有输出的进行处理

            // h and code_num are the last valid command index. They bound the redraw and both file
            // writers, which read comm1[0] to comm1[h] inclusive.
            h = ct = code_num = comm1.Count - 1;
            // The grid is wiped so Code_To_Ladder redraws from the command list alone. Every
            // network therefore comes back in the layout the redraw produces, not the layout the
            // user drew.
            for (c = 0; c < LAD_ROW_MAX; c++)
            {
                for (star = 0; star < LAD_COL_MAX; star++)
                {
                    lad[c, star].type = 0;
                    lad[c, star].link = 0;
                    lad[c, star].str = "";
                }
            }
            // ---------------------------
            if (Code_To_Ladder(code_num) < 0)
            {
                return (err_data[0]);
            }

            // --------------------把指令码得到机床系统的PLC模块中
            Build_Code(h);
            // Build_Code, called just above, writes the .txt listing. Build_Pmc then writes the
            // binary .PMC file from the same commands.
            Build_Pmc(h);
            //----------------------
            // 存储方式尽量使用C#数据结构
            if (ladder.Count > 0)
            {
                // The caller's rows are replaced by redrawn rows 0 to end_row, with every color
                // reset to 0 and Row and Col set from the position.
                ladder.RemoveRange(0, ladder.Count);
                for (r1 = 0; r1 <= end_row; r1++)
                {
                    myData[] myData1 = new myData[LAD_COL_MAX];
                    for (int c1 = 0; c1 < LAD_COL_MAX; c1++)
                    {
                        myData1[c1].Row = r1;
                        myData1[c1].Col = c1;
                        myData1[c1].color = 0;
                        myData1[c1].type = lad[r1, c1].type;
                        myData1[c1].node = lad[r1, c1].link;
                        myData1[c1].addr = lad[r1, c1].str;
                    }
                    ladder.Add(myData1);//插入末尾
                }
                // ladder.Count is read again on each pass, so rows appended by funNewRowCount
                // inside this loop are visited too.
                for (c = 0; c < ladder.Count; c++)
                {
                    myData[] myData2 = (myData[])ladder[c];

                    for (int z = 0; z < myData2.Length; z++)
                    {
                        // Types 13 and 14 are END rows at column 0; higher types are function
                        // boxes. Each case pads rows for the box height used in Func_Lad's
                        // func_row table. It then passes that function's input-row count minus one
                        // to retypevalue.
                        if (myData2[z].type > 12)
                        {
                            switch (myData2[z].type)
                            {
                                case 13:
                                    // END1 and END2 only get padding to two rows. retypevalue is
                                    // not called because it writes column z - 1, which does not
                                    // exist for a cell at column 0.
                                    funNewRowCount(ladder, 2, myData2[z].Row, end_row);
                                    break;
                                case 14:
                                    funNewRowCount(ladder, 2, myData2[z].Row, end_row);
                                    break;
                                case 15:
                                    // When the box's last row (Row + height - 1) lies past
                                    // end_row, rows are added so the box and one blank row after
                                    // it fit. retypevalue then turns the cell left of the box into
                                    // a line on the input rows, which is just the box row for this
                                    // type.
                                    if (myData2[z].Row + 1 > end_row)
                                    {
                                        funNewRowCount(ladder, 2, myData2[z].Row, end_row);

                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 0);
                                    break;
                                case 16:
                                    if (myData2[z].Row + 2 > end_row)
                                    {
                                        funNewRowCount(ladder, 3, myData2[z].Row, end_row);

                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 0);


                                    break;
                                // ROT (18) is seven rows tall with six input rows, so it checks
                                // Row + 6 and marks rows Row to Row + 5.
                                case 18:

                                    if (myData2[z].Row + 6 > end_row)
                                    {
                                        funNewRowCount(ladder, 7, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 5);
                                    break;
                                case 19:
                                    if (myData2[z].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 2);
                                    break;
                                case 20:
                                    if (myData2[z].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 0);
                                    break;
                                case 21:
                                    if (myData2[z].Row + 1 > end_row)
                                    {
                                        funNewRowCount(ladder, 2, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 0);
                                    break;
                                case 22:
                                    if (myData2[z].Row + 1 > end_row)
                                    {
                                        funNewRowCount(ladder, 2, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 0);
                                    break;
                                case 23:
                                    if (myData2[z].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 2);
                                    break;
                                case 24:
                                    if (myData2[z].Row + 2 > end_row)
                                    {
                                        funNewRowCount(ladder, 3, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 1);
                                    break;
                                case 26:
                                    if (myData2[z].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 2);
                                    break;
                                case 27:
                                    if (myData2[z].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 2);
                                    break;
                                case 28:
                                    if (myData2[z].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 2);
                                    break;

                                case 34:
                                    if (myData2[z].Row + 2 > end_row)
                                    {
                                        funNewRowCount(ladder, 3, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 1);
                                    break;

                                case 35:
                                    if (myData2[z].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 0);
                                    break;
                                case 36:

                                    if (myData2[z].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 0);
                                    break;


                                // Covers the remaining types, which in Func_Lad's table are 17, 25
                                // and 29 to 33: five rows tall with four input rows.
                                default:
                                    if (myData2[z].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, myData2[z].Row, end_row);
                                    }
                                    retypevalue(ladder, myData2[z].Row, z, 3);
                                    break;

                            }
                        }
                    }
                }

                //--------------------
                myData[] add = new myData[LAD_COL_MAX];
                // A single empty row is appended after the redrawn diagram, with color 1 on its
                // first cell.
                for (int i1 = 0; i1 < LAD_COL_MAX; i1++)
                {
                    add[i1].Row = end_row + 1;
                    add[i1].Col = i1;
                    add[i1].color = 0;
                    add[i1].type = 0;
                    add[i1].node = 0;
                    add[i1].addr = "";
                }
                add[0].color = 1;
                ladder.Add(add);
            }

            // 100 is the success value; every error path returns a negative number instead.
            return (100);
        }



        /// <summary>
        /// Appends one empty row of eight cells numbered tempRow + 1. The number is taken from the
        /// argument, not from the list position.
        /// </summary>
        public void Translate_BNewAddRow(System.Collections.ArrayList ladder1, int tempRow)
        {
            myData[] add = new myData[LAD_COL_MAX];
            for (int j = 0; j < LAD_COL_MAX; j++)
            {
                add[j].Row = tempRow + 1;
                add[j].Col = j;
                add[j].color = 0;
                add[j].type = 0;
                add[j].node = 0;
                add[j].addr = "";
            }
            ladder1.Add(add);
        }



        public void funNewRowCount(System.Collections.ArrayList ladder2, int funRowcount, int funcurrRow, int endrowcount)
        {
            // Adds enough rows that funcurrRow has at least funRowcount + 1 rows from itself
            // onward, the extra one being a blank row below the box. Example: 10 rows, box at row
            // 8, height 5 gives 5 - (10 - 8) + 1 = 4 new rows, numbered from endrowcount + 1, for
            // 14 rows in all.
            if ((funRowcount - (ladder2.Count - funcurrRow) + 1) >= 0)
            {
                for (int loop = 0; loop < funRowcount - (ladder2.Count - funcurrRow) + 1; loop++)
                {
                    Translate_BNewAddRow(ladder2, endrowcount);
                    endrowcount = endrowcount + 1;
                }
                // end_row is assigned even when the count is zero and no row is added; it then
                // keeps the value passed in.
                end_row = endrowcount;
            }
        }



        //增加功能指令代码所在列的类型值的函数
        public void retypevalue(System.Collections.ArrayList ladder2, int funcurrRow, int funcurrCol, int Rowcountvalue)
        {
            // Marks the cell just left of the box as a horizontal line (type 1) on rows funcurrRow
            // to funcurrRow + Rowcountvalue inclusive. Every row in that range must already exist
            // in ladder2.
            for (int iloop = funcurrRow; iloop <= funcurrRow + Rowcountvalue; iloop++)
            {
                myData[] temp1 = (myData[])ladder2[iloop];
                temp1[funcurrCol - 1].type = 1;
            }
        }

        //-----------------检查错误---------------
        private int Check_End(int end_line)
        {
            int i, j, k;
            int type13, type14, startflag, endflag;
            type13 = 0;
            type14 = 0;
            startflag = 0;
            endflag = 0;
            // One pass over column 0. It counts END1 rows and notes whether any END2 exists and
            // whether one comes before the first END1. It also notes whether any cell in columns 0
            // to 7 of a later row is non-empty.
            for (i = 0; i <= end_line; i++)
            {
                if (lad[i, 0].type == 13)
                {
                    type13++;
                }
                else
                    if (lad[i, 0].type == 14)
                    {
                        type14 = 1;
                        if (type13 == 0)
                        {
                            startflag = 1;
                        }
                        for (j = i + 1; j <= end_line; j++)
                        {
                            for (k = 0; k <= 7; k++)
                            {
                                if (lad[j, k].type != 0)
                                {
                                    endflag = 1;
                                }
                            }
                        }
                    }
            }
            // The checks report in this order: no END1 (-10), more than one END1 (-14), no END2
            // (-11), END2 before END1 (-12), content after END2 (-13). Only the first failing one
            // is reported.
            if (type13 == 0) //没有起始行
            {
                err_data[0] = -10;
                err_data[3] = -1050;
                return err_data[0];
            }
            else if (type13 > 1)
            {
                err_data[0] = -14;
                err_data[1] = i + 1;
                err_data[3] = -1054;
                return err_data[0];

            }
            if (type14 == 0)
            {
                err_data[0] = -11;
                err_data[3] = -1051;
                return err_data[0];
            }
            else if (startflag == 1)
            {
                err_data[0] = -12;
                err_data[3] = -1052;
                return err_data[0];
            }
            else if (endflag == 1)
            {
                err_data[0] = -13;
                err_data[3] = -1053;
                return err_data[0];
            }
            return (100);
        }

        //------------------完成最后的复习检查--------------
        private void Check()
        {
            command current, temp;
            int i, j;
            i = 0;
            // Folds a stack read that is followed only by OR or OR.NOT and then OR.STK into plain
            // ORs. ORing a group of ORed contacts onto the stack gives the same result as ORing
            // them directly. Example: RD X, RD.STK A, OR B, OR.STK becomes RD X, OR A, OR B.
            while (i < comm1.Count)
            {
                current = (command)comm1[i];
                if (current.type == 9 || current.type == 10)
                {
                    for (j = i + 1; j < comm1.Count; j++)
                    {
                        temp = (command)comm1[j];
                        if (temp.type == 12)
                        {
                            // OR.STK is removed first, which leaves index i untouched. The stack
                            // read is then replaced at i by OR or OR.NOT with the same operand.
                            comm1.RemoveAt(j);
                            command com;
                            if (current.type == 9)
                                com.type = 7;
                            else
                                com.type = 8;
                            com.str = current.str;
                            comm1.Insert(i, com);
                            comm1.RemoveAt(i + 1);
                            // After the removal, j points at the command that followed OR.STK, so
                            // the outer scan resumes there.
                            i = j;
                            break;
                        }

                        if (temp.type == 7 || temp.type == 8)
                        {
                            continue;
                        }
                        else
                        {
                            // Any other command ends the pattern. The scan resumes at that command
                            // so it can start a new pattern itself.
                            i = j;
                            break;
                        }
                    }
                    // Reaching the end of the list inside the inner scan ends the pass. num is
                    // then brought back in line with the shorter list.
                    if (j == comm1.Count)
                    {
                        break;
                    }
                }
                else
                    i++;
            }
            num = comm1.Count;
        }

        //-------------------------------------

        //--------------------整个程序中需要处理堆栈中数据比较大小的取最大值函数
        private void Max()
        {
            // Widens the current frame so its bottom row [1] and rightmost column [3] cover the
            // last placed contact at [4], [5].
            if (p_array[rd_count * 6 + 4] > p_array[rd_count * 6 + 1])
            {
                p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4];
            }
            if (p_array[rd_count * 6 + 5] > p_array[rd_count * 6 + 3])
            {
                p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5];
            }
        }

        //-----------------此部分是把指令码进行简化变换的过程
        private void Trans(int lad_type, int comm_num, int lad_row, int lad_col)
        {
            // Draws one cell. The ladder type is chosen by the caller, and the operand string is
            // copied from comm1[comm_num].
            lad[lad_row, lad_col].type = lad_type;
            command current;
            current = (command)comm1[comm_num];
            lad[lad_row, lad_col].str = current.str;
        }

        /// <summary>
        /// Draws one network from comm1, starting at num_start, into the grid from start_row. It
        /// returns the index of the first command after the network. -102 means a stack read has no
        /// matching merge, and -100 means the list ran out. flag 0 clears every frame; flag 1 keeps
        /// frame 0 as Func_To_Sinlad preset it.
        /// </summary>
        private int Comm_To_Sinlad(int num_start, int num_max, int flag)
        {
            int i, j, x;
            rd_count = 0;
            if (flag == 0)
            {
                for (i = 0; i <= 53; i++)
                {
                    p_array[i] = 0;
                }
            }
            for (i = num_start; i <= num_max; i++)
            {
                command current, last;
                current = (command)comm1[i];
                // last is the first command of this call. For a leading read it decides whether
                // the column-0 cell becomes type 2 (from RD) or type 3 (from anything else, such
                // as RD.NOT).
                last = (command)comm1[num_start];
                // Types below 15 are contacts, outputs and stack operations; 15 and above are
                // function boxes, handled in the else branch.
                if (current.type < 15)
                {
                    command next;
                    switch (current.type)
                    {
                        case 1:
                        case 2:
                            if (last.type == 1)
                            {
                                lad[start_row, 0].type = 2;
                            }
                            else
                                lad[start_row, 0].type = 3;

                            lad[start_row, 0].str = last.str;

                            // A new frame starts as the single cell (start_row, 0): top, bottom
                            // and cursor rows equal start_row, and left, right and cursor columns
                            // are 0.
                            p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = start_row;
                            p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = 0;
                            break;
                        case 3:
                        case 4:
                            // The first output goes in column 7 of the network's first row. Line
                            // cells fill from just right of the block to column 6. Example: a
                            // block whose right edge is column 2 gets lines in columns 3 to 6.
                            if (current.type == 3)
                            {
                                Trans(4, i, start_row, 7);
                            }
                            else
                                Trans(5, i, start_row, 7);
                            for (x = p_array[rd_count * 6 + 3] + 1; x < 7; x++)
                            {
                                lad[start_row, x].type = 1;
                            }
                            x = i + 1;
                            next = (command)comm1[x];
                            x = i + 1;
                            // Each further consecutive WRITE goes one row lower in column 7. A
                            // link on column 6 of the row above ties it to the same rail.
                            while (next.type == 3 || next.type == 4)
                            {
                                next = (command)comm1[x];
                                if (next.type == 3)
                                {
                                    Trans(4, x, start_row + x - i, 7);
                                }
                                else
                                    Trans(5, x, start_row + x - i, 7);
                                lad[start_row + x - i - 1, 6].link = 1;
                                next = (command)comm1[x + 1];
                                x++;
                            }
                            // The next network starts below whichever is taller, the condition
                            // block or the output column. Example: start_row 10, block bottom 12,
                            // two extra outputs: 12 - 10 = 2 >= 2, so start_row becomes 13.
                            if ((p_array[rd_count * 6 + 1] - start_row) >= (x - i - 1))
                            {
                                start_row = p_array[rd_count * 6 + 1] + 1;
                            }
                            else
                                start_row = start_row + x - i;

                            end_row = start_row - 1;
                            j = x;
                            return (j);

                        case 5:
                        case 6:
                            // After an OR, OR.NOT or stack merge, the block is no longer one
                            // chain. The AND then goes on the block's top row, right of its
                            // rightmost column. After a read or another AND, it continues one
                            // column right of the cursor.
                            next = (command)comm1[i - 1];
                            if (next.type == 7 | next.type == 8 | next.type == 11 | next.type == 12)
                            {
                                if (current.type == 5)
                                {
                                    Trans(2, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
                                }
                                else
                                    Trans(3, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);

                                p_array[rd_count * 6 + 4] = p_array[rd_count * 6];
                                p_array[rd_count * 6 + 5] = p_array[rd_count * 6 + 3] + 1;
                            }
                            else
                            {
                                if (current.type == 5)
                                {
                                    Trans(2, i, p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] + 1);
                                }
                                else
                                    Trans(3, i, p_array[rd_count * 6 + 4], p_array[rd_count * 6 + 5] + 1);
                                p_array[rd_count * 6 + 5]++;

                            }
                            Max();
                            break;
                        case 7:
                        case 8:
                            next = (command)comm1[i - 1];
                            // After an AND, an OR or a stack merge, the OR wraps the whole block.
                            // The new contact goes one row below the block at its left column, and
                            // line cells pad that row to the block's right edge. Directly after a
                            // read, the contact only goes under the cursor cell.
                            if (next.type == 5 | next.type == 6 | next.type == 7 | next.type == 8 | next.type == 11 | next.type == 12)
                            {
                                if (current.type == 7)
                                {
                                    Trans(2, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);
                                }
                                else
                                    Trans(3, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);

                                for (x = (p_array[rd_count * 6 + 2] + 1); x <= p_array[rd_count * 6 + 3]; x++)
                                {
                                    lad[p_array[rd_count * 6 + 1] + 1, x].type = 1;
                                }
                                // Links on rows top to bottom, on the column left of the block
                                // (skipped when the block starts at column 0) and on its right
                                // edge, join the new bottom row to the block.
                                for (x = p_array[rd_count * 6]; x <= p_array[rd_count * 6 + 1]; x++)
                                {
                                    if (p_array[rd_count * 6 + 2] != 0)
                                    {
                                        lad[x, p_array[rd_count * 6 + 2] - 1].link = 1;
                                    }
                                    lad[x, p_array[rd_count * 6 + 3]].link = 1;
                                }
                                p_array[rd_count * 6 + 4] = p_array[rd_count * 6 + 1] + 1;
                                p_array[rd_count * 6 + 5] = p_array[rd_count * 6 + 2];
                            }
                            else
                            {
                                if (current.type == 7)
                                {
                                    Trans(2, i, p_array[rd_count * 6 + 4] + 1, p_array[rd_count * 6 + 5]);
                                }
                                else
                                    Trans(3, i, p_array[rd_count * 6 + 4] + 1, p_array[rd_count * 6 + 5]);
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
                        case 10:
                            // Finds the merge that closes this stack read by counting nested reads
                            // up and merges down until the count returns to zero. The kind of
                            // merge decides where the new block is drawn.
                            j = 0;
                            for (x = i; x <= num_max; x++)
                            {
                                next = (command)comm1[x];
                                if (next.type == 9 | next.type == 10)
                                {
                                    j++;
                                }
                                else
                                    if (next.type == 11 | next.type == 12)
                                {
                                    j--;
                                    if (j == 0)
                                    {
                                        if (next.type == 11)
                                        {
                                            if (current.type == 9)
                                            {
                                                Trans(2, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);
                                            }
                                            else
                                                Trans(3, i, p_array[rd_count * 6], p_array[rd_count * 6 + 3] + 1);

                                            // For AND.STK the child frame starts on the parent's
                                            // top row, one column right of the parent's right
                                            // edge. Example: a parent spanning rows 4 to 5 and
                                            // columns 0 to 2 gives a child starting at row 4,
                                            // column 3.
                                            rd_count++;
                                            p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = p_array[(rd_count - 1) * 6];
                                            p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = p_array[(rd_count - 1) * 6 + 3] + 1;
                                        }
                                        else
                                        {
                                            if (current.type == 9)
                                            {
                                                Trans(2, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);
                                            }
                                            else
                                                Trans(3, i, p_array[rd_count * 6 + 1] + 1, p_array[rd_count * 6 + 2]);


                                            // For OR.STK the child frame starts one row below the
                                            // parent's bottom row, at the parent's left column.
                                            rd_count++;
                                            p_array[rd_count * 6] = p_array[rd_count * 6 + 1] = p_array[rd_count * 6 + 4] = p_array[(rd_count - 1) * 6 + 1] + 1;
                                            p_array[rd_count * 6 + 2] = p_array[rd_count * 6 + 3] = p_array[rd_count * 6 + 5] = p_array[(rd_count - 1) * 6 + 2];
                                        }
                                        break;
                                    }
                                }
                            }
                            if (x == num_max + 1)
                            {
                                return (-102);
                            }
                            break;
                        case 11:
                            // AND.STK pops the frame. The parent takes the child's right edge,
                            // since the child lies to its right, and the lower of the two bottom
                            // rows.
                            rd_count--;
                            p_array[rd_count * 6 + 3] = p_array[(rd_count + 1) * 6 + 3];
                            if (p_array[rd_count * 6 + 1] < p_array[(rd_count + 1) * 6 + 1])
                            {
                                p_array[rd_count * 6 + 1] = p_array[(rd_count + 1) * 6 + 1];
                            }
                            break;
                        case 12:
                            // OR.STK pops the frame and pads the narrower of the two pieces with
                            // line cells so both reach the same right edge. The parent's rows are
                            // then linked down into the child on the left and right edges. The
                            // links stop at the parent's old bottom row, whose link reaches the
                            // child's top row.
                            rd_count--;
                            if (p_array[rd_count * 6 + 3] >= p_array[(rd_count + 1) * 6 + 3])
                            {
                                for (x = (p_array[(rd_count + 1) * 6 + 3] + 1); x <= p_array[rd_count * 6 + 3]; x++)
                                {
                                    lad[p_array[(rd_count + 1) * 6], x].type = 1;
                                }
                                for (x = p_array[rd_count * 6]; x <= p_array[rd_count * 6 + 1]; x++)
                                {
                                    if (p_array[rd_count * 6 + 2] != 0)
                                    {
                                        lad[x, p_array[rd_count * 6 + 2] - 1].link = 1;
                                    }
                                    lad[x, p_array[rd_count * 6 + 3]].link = 1;
                                }
                            }
                            else
                                if (p_array[rd_count * 6 + 3] < p_array[(rd_count + 1) * 6 + 3])
                                {
                                    for (x = p_array[rd_count * 6 + 3] + 1; x <= p_array[(rd_count + 1) * 6 + 3]; x++)
                                    {
                                        lad[p_array[rd_count * 6], x].type = 1;
                                    }
                                    for (x = p_array[rd_count * 6]; x <= p_array[rd_count * 6 + 1]; x++)
                                    {
                                        if (p_array[rd_count * 6 + 2] != 0)
                                        {
                                            lad[x, p_array[rd_count * 6 + 2] - 1].link = 1;
                                        }
                                        lad[x, p_array[(rd_count + 1) * 6 + 3]].link = 1;
                                    }
                                    p_array[rd_count * 6 + 3] = p_array[(rd_count + 1) * 6 + 3];
                                }
                            // The child lies below the parent, so the child's bottom row becomes
                            // the parent's bottom row.
                            p_array[rd_count * 6 + 1] = p_array[(rd_count + 1) * 6 + 1];
                            break;
                    }
                }
                else
                {
                    // A function command goes at column 4 of start_row, and line cells fill
                    // columns up to 2 after the condition block. Setting the right edge to 6 means
                    // a following WRITE draws no line cells across the box.
                    Trans(current.type, i, start_row, 4);
                    for (x = p_array[rd_count * 6 + 3] + 1; x < 3; x++)
                    {
                        lad[p_array[rd_count * 6], x].type = 1;
                    }
                    p_array[rd_count * 6 + 3] = 6;
                    // MOVE, COM, JMP and MUME (20 to 22 and 34) end the network without an output.
                    // Other functions go on to draw their WRITE commands.
                    if ((current.type >= 20 & current.type <= 22) | current.type == 34)
                    {
                        start_row = p_array[rd_count * 6 + 1] + 1;
                        end_row = start_row - 1;

                        return (i + 1);
                    }
                }
            }
            return (-100);
        }
        //--------------此部分是把功能指令的指令码转换成梯形图的过程
        private int Func_To_Sinlad(int num_start, int num_max, int func_type, int in_count)
        {
            int type = 0;
            int x, i, j = 0, k = 0;
            int front, basic, final, r;
            int over = 0;

            front = basic = final = start_row;
            r = 0;
            // Draws a function network with in_count input rows. With one input, the whole network
            // goes to Comm_To_Sinlad. Otherwise the earlier input rows are drawn here, each stack
            // read starting the next row at column 0. The last input row is then handed to
            // Comm_To_Sinlad with a preset frame.
            if (in_count == 1)
            {
                k = Comm_To_Sinlad(num_start, num_max, 0);
            }
            else
            {
                for (type = num_start; over == 0; type++)
                {
                    command current1;
                    current1 = (command)comm1[type];
                    switch (current1.type)
                    {

                        case 1:
                            Trans(2, type, start_row, r);
                            break;

                        case 2:
                            Trans(3, type, start_row, r);
                            break;

                        case 5:
                            r++;
                            Trans(2, type, front, r);
                            break;

                        case 6:
                            r++;
                            Trans(3, type, front, r);
                            break;

                        case 9:
                            // Before moving down to the next input row, the current row is padded
                            // with line cells up to column 2 so it reaches the box.
                            for (i = r + 1; i < 3; i++)
                            {
                                lad[front, i].type = 1;
                            }
                            j++;
                            front++;
                            r = 0;
                            Trans(2, type, front, 0);
                            if (j == (in_count - 1))
                            {


                                // Frame 0 is set to column 0 of the last input row so that
                                // Comm_To_Sinlad, called with flag 1, continues the drawing there.
                                // Example: start_row 20 with 3 inputs presets row 22.
                                p_array[0] = p_array[1] = p_array[4] = start_row + in_count - 1;
                                p_array[2] = p_array[3] = p_array[5] = 0;
                                k = Comm_To_Sinlad(type + 1, num_max, 1);
                                over = 1;
                            }
                            break;

                        case 10:
                            for (i = r + 1; i < 3; i++)
                            {
                                lad[front, i].type = 1;
                            }
                            j++;
                            front++;
                            r = 0;
                            Trans(3, type, front, 0);
                            if (j == (in_count - 1))
                            {
                                p_array[0] = p_array[1] = p_array[4] = start_row + in_count - 1;
                                p_array[2] = p_array[3] = p_array[5] = 0;
                                k = Comm_To_Sinlad(type + 1, num_max, 1);
                                over = 1;
                            }
                            break;
                    }
                }
            }
            // Makes start_row move past the full box height even when inputs and outputs used
            // fewer rows. The heights match Func_Lad's func_row table. Example: ROT (18) drawn at
            // row 20 leaves start_row at 27 or more.
            switch (func_type)
            {
                case 15:
                case 21:
                case 22:
                    if ((start_row - basic) < 2)
                    {
                        start_row = basic + 2;
                    }
                    break;
                case 16:
                case 24:
                case 34:
                    if ((start_row - basic) < 3)
                    {
                        start_row = basic + 3;
                    }
                    break;
                case 19:
                case 23:
                case 26:
                case 27:
                case 35:
                    if ((start_row - basic) < 4)
                    {

                        start_row = basic + 4;
                    }
                    break;
                case 36://PMC窗口操作功能
                    if ((start_row - basic) < 4)
                    {
                        start_row = basic + 4;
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
                    if ((start_row - basic) < 5)
                    {
                        start_row = basic + 5;
                    }
                    break;
                case 18:
                    if ((start_row - basic) < 7)
                    {
                        start_row = basic + 7;
                    }
                    break;
            }

            return (k);

        }

        //-------------------编码驾驭梯形图过程
        private int Code_To_Ladder(int num_max)
        {
            int type = 0, k = 0, con = 0, i, j;
            // Redraws the grid from comm1[0] to comm1[num_max], one network per pass. It returns
            // 100, or a negative code stored in err_data with slot 3 set to -1002.
            start_row = 0;
            for (i = 0; i <= num_max;)
            {
                j = 0;
                con = 0;
                command current1;
                current1 = (command)comm1[i];
                // END rows are drawn in column 0 and take two rows each; end_row points at the END
                // row itself.
                if (current1.type == 14)
                {
                    lad[start_row, 0].type = 14;
                    start_row = start_row + 2;
                    end_row = start_row - 2;
                    // END2 ends the redraw, so any command after it is not drawn.
                    break;

                }
                else
                    if (current1.type == 13)
                {
                    lad[start_row, 0].type = 13;
                    start_row = start_row + 2;
                    end_row = start_row - 2;
                    i++;
                }
                else
                {
                    // Looks ahead to classify the network. A function command before any WRITE
                    // makes it a function network, and j then counts the stack reads still open.
                    // Example: RD A, RD.STK B, RD.STK C, AND D, TMR gives j = 2.
                    for (k = i; k <= num_max; k++)
                    {
                        command current2;
                        current2 = (command)comm1[k];
                        if (current2.type > 14)
                        {
                            con = 1;
                            type = current2.type;
                            break;
                        }
                        else
                            if (current2.type == 9 | current2.type == 10)
                        {
                            j++;
                        }
                        else
                            if (current2.type == 11 | current2.type == 12)
                        {
                            j--;
                        }
                        else
                            if (current2.type == 3 | current2.type == 4)
                        {
                            break;
                        }
                    }
                    // The first input row starts with a plain read rather than a stack read, so
                    // the input count is j + 1.
                    if (con == 1)
                        j = Func_To_Sinlad(i, num_max, type, j + 1);
                    else
                        j = Comm_To_Sinlad(i, num_max, 0);
                    if (j < 0)
                    {
                        err_data[0] = j;
                        err_data[3] = -1002;
                        return (err_data[0]);
                    }
                    // Both helpers return the index of the next command not yet drawn, so the loop
                    // continues from there.
                    i = j;

                }
            }
            return (100);
        }
        //----------------此部分是把指令码转变成机床的指令码PMC程序
        private void Build_Pmc(int code_num)
        {
            int i, j;
            ushort comm_num, num, lpnum = 0, addr;
            uint aa;
            byte add1 = 0, add2, add3 = 0, add4;
            ushort shu;

            //-------用于分配内存
            byte[] comm_abc = new byte[7]; // 设置指针数组，指向文本首地址
            //--------用于创建文件
            string temp;
            // The binary file name is the source name minus its last four characters plus .PMC.
            // FileMode.Create overwrites an existing file.
            temp = TfileName.Remove(TfileName.Length - 4, 4); // 去掉原文件的扩展名
            temp = temp + ".PMC";
            System.IO.FileStream file1 = new System.IO.FileStream(temp, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            System.IO.BinaryWriter file2 = new System.IO.BinaryWriter(file1);
            //-------开始PLC0i的转换
            for (i = 0; i <= code_num; i++)
            {
                command current1;
                current1 = (command)comm1[i];
                // Bit-level commands (types 1 to 10) carry an address operand. Characters 1 to 4
                // are parsed as the byte number and character 6 as the bit. Example: an operand
                // whose characters 1 to 4 read 0300 and whose character 6 is 5 gives byte 300, bit
                // 5.
                if (current1.type <= 10)
                {
                    //第一步完成下段机加指令的参数计算
                    comm_num = ushort.Parse(current1.str.Substring(1, 4));

                    // Once END1 has been written, byte numbers 32 to 55 are raised by 416 and 64
                    // to 79 by 352. Example: 40 becomes 456 and 70 becomes 422; earlier commands
                    // are not shifted.
                    if (lpnum == 1)
                    {
                        if (comm_num >= 32 && comm_num <= 55) { comm_num = (ushort)(comm_num + 416); }
                        if (comm_num >= 64 && comm_num <= 79) { comm_num = (ushort)(comm_num + 352); }
                    }
                    num = comm_num;
                    // add1 is the low byte of the byte number. add3 holds the bit in its upper
                    // four bits and the high byte in its lower four. Example: byte 300 (0x012C),
                    // bit 5 gives add1 0x2C and add3 0x51.
                    add1 = (byte)(num & 0x00ff);
                    add2 = (byte)(comm_num >> 8);
                    add3 = byte.Parse(current1.str.Substring(6, 1));
                    add3 = (byte)((add3 << 4) | add2);
                }

                // BinaryWriter writes multi-byte values little-endian. The plain forms (types 1,
                // 3, 5, 7 and 9) set bit 7 of add3; the NOT forms leave it clear.
                switch (current1.type)
                {
                    case 1:
                        add3 = (byte)(add3 | 128);
                        add4 = 0xa0;

                        file2.Write(add4);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    case 2:
                        add4 = 0xa0;
                        file2.Write(add4);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    case 3:
                        add3 = (byte)(add3 | 128);
                        add4 = 0xa2;
                        file2.Write(add4);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    case 4:
                        add4 = 0xa2;
                        file2.Write(add4);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    // Stack reads prefix the three-byte read record with a fixed two-byte value,
                    // giving five bytes.
                    case 9:
                        add3 = (byte)(add3 | 128);
                        shu = 57553;
                        add4 = 0xa0;

                        file2.Write(shu);
                        file2.Write(add4);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    // AND and OR forms write a fixed two-byte value followed by add1 and add3,
                    // four bytes in all.
                    case 5:
                        add3 = (byte)(add3 | 128);
                        shu = 1570;

                        file2.Write(shu);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    case 6:
                        shu = 1570;

                        file2.Write(shu);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    case 7:
                        add3 = (byte)(add3 | 128);
                        shu = 1546;

                        file2.Write(shu);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    case 8:
                        shu = 1546;

                        file2.Write(shu);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    case 10:
                        shu = 57553;
                        add4 = 0xa0;

                        file2.Write(shu);
                        file2.Write(add4);
                        file2.Write(add1);
                        file2.Write(add3);
                        break;

                    // Stack merges carry no operand and write two fixed two-byte values each.
                    case 11:
                        shu = 52432;

                        file2.Write(shu);
                        shu = 50210;

                        file2.Write(shu);
                        break;

                    case 12:
                        shu = 52432;

                        file2.Write(shu);
                        shu = 50186;

                        file2.Write(shu);
                        break;

                    case 13:
                        shu = 12028;

                        file2.Write(shu);
                        shu = 9983;

                        file2.Write(shu);
                        shu = 4;

                        file2.Write(shu);

                        // lpnum switches on the byte-number shift above for every later command.
                        lpnum = 1;
                        break;

                    case 14:
                        shu = 4330;

                        file2.Write(shu);
                        shu = 0;

                        file2.Write(shu);
                        add4 = 88;

                        file2.Write(add4);
                        break;
                    // Function records share one layout: a fixed four-byte value that differs by
                    // type, a zero byte, then the operand fields. Each field is parsed as a
                    // decimal ushort from a fixed position in the operand string.
                    case 15:
                        aa = 102170406;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        break;

                    case 16:
                        aa = 135724838;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        shu = ushort.Parse(current1.str.Substring(5, 4));

                        file2.Write(shu);
                        break;

                    case 17:
                        aa = 169279270;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        break;

                    case 18:
                        aa = 202833702;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(5, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(10, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(15, 4));

                        file2.Write(comm_num);
                        break;

                    case 19:
                        aa = 236388134;
                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(5, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(10, 4));

                        file2.Write(comm_num);

                        // One entry is written per count in shu, parsed from the operand at
                        // positions 18, 26, 34 and so on, 8 characters apart. Example: shu = 2
                        // reads positions 18 and 26.
                        for (j = 0; j < shu; j++)
                        {
                            addr = ushort.Parse(current1.str.Substring(j * 8 + 18, 4));

                            file2.Write(addr);
                        }
                        break;

                    case 20:
                        aa = 269942566;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        shu = ushort.Parse(current1.str.Substring(4, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(9, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(14, 4));

                        file2.Write(comm_num);
                        break;

                    case 21://没测试过
                        aa = 303496998;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        break;

                    case 22://没测试过
                        aa = 337051430;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        break;

                    case 23:
                        aa = 370605862;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        break;

                    case 24:
                        aa = 404160294;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        break;

                    case 25://没测试过
                        aa = 471269158;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(6, 4));

                        file2.Write(comm_num);
                        break;

                    case 26:
                        aa = 504823590;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(6, 4));

                        file2.Write(comm_num);
                        break;

                    case 27:
                        aa = 538378022;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(6, 4));

                        file2.Write(comm_num);
                        break;

                    case 28://没测试过
                        aa = 571932454;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(5, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(10, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(15, 4));

                        file2.Write(comm_num);
                        break;

                    case 29://没测试过
                        aa = 605486886;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(5, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(10, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(15, 4));

                        file2.Write(comm_num);
                        break;

                    case 30://没测试过
                        aa = 639041318;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(6, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(11, 4));

                        file2.Write(comm_num);
                        break;

                    case 31://没测试过
                        aa = 672595750;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(6, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(11, 4));

                        file2.Write(comm_num);
                        break;

                    case 32://没测试过
                        aa = 706150182;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(6, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(11, 4));

                        file2.Write(comm_num);
                        break;

                    case 33://没测试过
                        aa = 739704614;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        comm_num = ushort.Parse(current1.str.Substring(1, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(6, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(11, 4));

                        file2.Write(comm_num);
                        break;

                    case 34:
                        aa = 773259046;
                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(5, 4));

                        file2.Write(comm_num);
                        break;

                    case 35:
                        aa = 1645674278;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(4, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(9, 4));

                        file2.Write(comm_num);
                        // As for COD, entries are 8 characters apart, but here they start at
                        // position 17.
                        for (j = 0; j < shu; j++)
                        {
                            addr = ushort.Parse(current1.str.Substring(j * 8 + 17, 4));

                            file2.Write(addr);
                        }
                        break;
                    case 36:
                        aa = 1679228710;

                        file2.Write(aa);
                        add4 = 0;

                        file2.Write(add4);
                        shu = ushort.Parse(current1.str.Substring(0, 4));

                        file2.Write(shu);
                        comm_num = ushort.Parse(current1.str.Substring(4, 4));

                        file2.Write(comm_num);
                        comm_num = ushort.Parse(current1.str.Substring(8, 4));

                        file2.Write(comm_num);
                        // Entries are 4 characters apart starting at position 12. Example: shu = 3
                        // reads positions 12, 16 and 20.
                        for (j = 0; j < shu; j++)
                        {
                            addr = ushort.Parse(current1.str.Substring(4 * j + 12, 4));
                            file2.Write(addr);
                        }
                        break;

                }
            }
            // Closing the writer flushes any buffered bytes before the stream itself is closed.
            file2.Close();
            file1.Close();
        }

        //----------------此部分是把指令码转变成机床的指令码程序
        private void Build_Code(int code_num)
        {
            int i, j;
            ushort comm_num;
            command current;
            // Writes a readable listing to the source name minus its last four characters plus
            // .txt, overwriting any existing file. Each command is written as a mnemonic with its
            // operand.
            System.IO.StreamWriter file2 = new System.IO.StreamWriter(TfileName.Remove(TfileName.Length - 4, 4) + ".txt");
            try
            {
                for (i = 0; i <= code_num; i++)
                {
                    current = (command)comm1[i];
                    // Bit commands print their operand on the same line as the mnemonic. Function
                    // commands print the mnemonic alone, then one PMR line per parameter sliced
                    // from the operand at fixed positions.
                    switch (current.type)
                    {
                        case 1:
                            file2.Write("RD      ");
                            file2.WriteLine(current.str);
                            break;

                        case 2:
                            file2.Write("RD.NOT  ");
                            file2.WriteLine(current.str);
                            break;

                        case 3:
                            file2.Write("WRITE   ");
                            // Only the first seven characters of an output operand are printed,
                            // the same span Build_Pmc reads the address from.
                            file2.WriteLine(current.str.Substring(0, 7));
                            break;

                        case 4:
                            file2.Write("WRITE.NOT   ");
                            file2.WriteLine(current.str.Substring(0, 7));
                            break;

                        case 9:
                            file2.Write("RD.STK  ");
                            file2.WriteLine(current.str);
                            break;

                        case 5:
                            file2.Write("AND     ");
                            file2.WriteLine(current.str);
                            break;

                        case 6:
                            file2.Write("AND.NOT ");
                            file2.WriteLine(current.str);
                            break;

                        case 7:
                            file2.Write("OR      ");
                            file2.WriteLine(current.str);
                            break;

                        case 8:
                            file2.Write("OR.NOT ");
                            file2.WriteLine(current.str);
                            break;

                        case 10:
                            file2.Write("RD.NOT.STK ");
                            file2.WriteLine(current.str);
                            break;

                        case 11:
                            file2.WriteLine("AND.STK ");
                            break;

                        case 12:
                            file2.WriteLine("OR.STK    ");
                            break;

                        case 13:
                            file2.WriteLine("END1   ");
                            break;

                        case 14:
                            file2.WriteLine("END2   ");
                            break;
                        case 15:
                            file2.Write("TMR    ");
                            file2.WriteLine(current.str);
                            break;

                        case 16:
                            file2.Write("DEC    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 4));
                            break;

                        case 17:
                            file2.WriteLine("CTR    ");
                            file2.Write("PMR    ");
                            file2.WriteLine(current.str);
                            break;

                        case 18:
                            file2.WriteLine("ROT    ");
                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(9, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(14, 5));
                            break;

                        case 19:
                            file2.WriteLine("COD    ");
                            comm_num = ushort.Parse(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(9, 5));
                            // One PMR line is printed per entry of the count in the first four
                            // characters, read 8 characters apart from position 18, the same
                            // positions Build_Pmc uses.
                            for (j = 0; j < comm_num; j++)
                            {
                                file2.Write("PMR    ");
                                file2.WriteLine(current.str.Substring(j * 8 + 18, 4));
                            }
                            break;

                        case 20:
                            file2.WriteLine("MOVE   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(8, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(13, 5));
                            break;

                        case 21:
                            file2.WriteLine("COM    ");
                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));
                            break;
                        case 22:
                            file2.WriteLine("JMP    ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));
                            break;
                        case 23:
                            file2.WriteLine("PARI   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str);
                            break;

                        case 24:
                            file2.WriteLine("MWRT   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str);
                            break;

                        case 25:
                            file2.WriteLine("DCNV   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 5));
                            break;

                        case 26:
                            file2.WriteLine("COMP   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 5));
                            break;

                        case 27:
                            file2.WriteLine("COIN   ");
                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 5));
                            break;

                        case 28:
                            file2.WriteLine("DSCH   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(9, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(14, 5));
                            break;

                        case 29:
                            file2.WriteLine("XMOV   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(9, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(14, 5));
                            break;

                        case 30:
                            file2.WriteLine("ADD    ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(10, 5));
                            break;

                        case 31:
                            file2.WriteLine("SUB    ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(10, 5));

                            break;
                        case 32:
                            file2.WriteLine("MUL    ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(10, 5));
                            break;
                        case 33:
                            file2.WriteLine("DIV    ");
                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(5, 5));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(10, 5));
                            break;

                        case 34:
                            file2.WriteLine("MUME   ");

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 5));
                            break;
                        case 35:
                            file2.WriteLine("DISP   ");
                            comm_num = ushort.Parse(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(8, 5));
                            for (j = 0; j < comm_num; j++)
                            {
                                file2.Write("PMR    ");
                                file2.WriteLine(current.str.Substring(j * 8 + 17, 4));
                            }
                            break;
                        case 36:
                            file2.WriteLine("DISPB   ");
                            comm_num = ushort.Parse(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(0, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(4, 4));

                            file2.Write("PMR    ");
                            file2.WriteLine(current.str.Substring(8, 4));

                            for (j = 0; j < comm_num; j++)
                            {
                                file2.Write("PMR    ");
                                file2.WriteLine(current.str.Substring(j * 4 + 12, 4));
                            }
                            break;
                        // Any other type writes nothing to the listing.
                        default:
                            break;
                    }
                }
            }
            finally
            {
                // The writer is disposed in finally, so the file is closed even when a Substring
                // or Parse call throws.
                if (file2 != null)
                    file2.Dispose();
            }
        }

        //-------------判断程序出线的过程
        private int Check_Out(int top, int under)
        {
            int check_o, error, star;
            int j;
            check_o = 0;
            star = top;
            int temp2 = 20;
            // Row 0 is checked apart because the general rule reads the row above. An output in
            // column 7 of row 0 needs a non-empty cell in column 6.
            if (top == 0)
            {
                if (lad[top, 7].type == 4 | lad[top, 7].type == 5)
                {
                    check_o++;
                    if (lad[top, 6].type == 0)
                    {
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = 7;
                        err_data[3] = -1003;
                        return (err_data[0]);
                    }
                }
                star++;
            }

            for (j = star; j <= under; j++)
            {
                // Below the first row, an output may also be fed by a link on column 6 from its
                // own row or from the row above.
                if (lad[j, 7].type == 4 | lad[j, 7].type == 5)
                {
                    check_o++;
                    if ((lad[j, 6].type == 0) & (lad[j, 6].link == 0) & (lad[j - 1, 6].link == 0))
                    {
                        err_data[0] = -1;
                        err_data[1] = j + 1;
                        err_data[2] = 7;
                        err_data[3] = -1004;
                        return (err_data[0]);
                    }
                }
            }
            // No output anywhere in column 7 is error -4. An empty column 7 on the network's first
            // row, with outputs only further down, is error -1.
            if (check_o == 0)
            {
                err_data[0] = -4;
                err_data[1] = top + 1;
                err_data[2] = 8;
                err_data[3] = -1005;
                return (err_data[0]);
            }
            else
            {
                if (lad[top, 7].type == 0)
                {
                    err_data[0] = -1;
                    err_data[1] = top + 1;
                    err_data[2] = 8;
                    err_data[3] = -1006;
                    return (err_data[0]);
                }
                else
                {
                    // With several outputs, columns are scanned from right to left for the
                    // vertical bar that splits conditions from outputs. A contact between that bar
                    // and column 7 is error -5. Example: links running down column 4 stop the scan
                    // at 4 and give 5.
                    if (check_o > 1)
                    {
                        for (j = 6; j >= 0; j--)
                        {
                            for (star = top; star <= under; star++)
                            {
                                if (lad[star, j + 1].type == 2 | lad[star, j + 1].type == 3)
                                {
                                    err_data[0] = -5;
                                    err_data[1] = star + 1;
                                    err_data[2] = j + 2;
                                    err_data[3] = -1007;
                                    return (err_data[0]);
                                }
                            }
                            error = Judge_SinColumn(j, top, under);
                            if (error == 1 | error == 2)
                            {
                                break;
                            }
                        }
                        temp2 = j + 1;
                        for (j = temp2; j <= 6; j++)
                        {
                            for (star = top; star <= under; star++)
                            {
                                if (lad[star, j].type == 2 | lad[star, j].type == 3)
                                {
                                    err_data[0] = -5;
                                    err_data[1] = star + 1;
                                    err_data[2] = j + 2;
                                    err_data[3] = -1008;
                                    return (err_data[0]);
                                }
                            }
                        }
                    }

                    // 20 means a single output. Otherwise the value is the column right of the
                    // bar, or 0 when no bar was found, which plctest reports as -7.
                    return (temp2);
                }
            }
        }

        //-----------判断程序的错位和出错的误过程
        private int Check_Error(int left, int right, int top, int under)
        {
            int check_er;
            int i, j;
            // Checks that each non-empty cell and each link in columns left to right of rows top
            // to under connects on both sides. It returns 100, or -1 with the cell in err_data.
            // Row 0 is checked apart because the general rules read the row above.
            if (top == 0)
            {
                for (j = left; j <= right; j++)
                {
                    // A non-empty cell in row 0 needs a non-empty right neighbour and, except at
                    // column 0, a non-empty left neighbour.
                    if (lad[0, j].type != 0)
                    {
                        if (lad[0, j + 1].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = j + 2;
                            err_data[0] = -1;
                            err_data[3] = -1009;
                            return (err_data[0]);
                        }
                        else
                            if (j > 0)
                        {
                            if (lad[0, j - 1].type == 0)
                            {
                                err_data[1] = 1;
                                err_data[2] = j;
                                err_data[0] = -1;
                                err_data[3] = -1010;
                                return (err_data[0]);
                            }
                        }
                    }

                    // A link in row 0 needs its own cell and its right neighbour filled. Row 1
                    // also needs a cell or link in that column, or a cell in the next column, for
                    // the link to land on.
                    if (lad[0, j].link == 1)
                    {
                        if (lad[0, j].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = j + 1;
                            err_data[0] = -1;
                            err_data[3] = -1011;
                            return (err_data[0]);
                        }
                        else
                            if (lad[0, j + 1].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = j + 2;
                            err_data[0] = -1;
                            err_data[3] = -1111;
                            return (err_data[0]);
                        }
                        else if (lad[1, j].type == 0 && lad[1, j].link == 0 && lad[1, j + 1].type == 0)
                        {
                            err_data[1] = 2;
                            err_data[2] = j + 2;
                            err_data[0] = -1;
                            err_data[3] = -1012;
                            return (err_data[0]);
                        }
                    }
                }
                top++;
            }
            for (j = left; j <= right; j++)
            {
                for (i = top; i <= under; i++)
                {
                    // A non-empty cell's right side must meet the next cell, or a link coming down
                    // from the row above in the same column. Its left side must likewise meet the
                    // previous cell, or a link from the row above in the previous column.
                    if (lad[i, j].type != 0)
                    {
                        if ((lad[i - 1, j].link == 0) && (lad[i, j + 1].type == 0))
                        {
                            err_data[1] = i + 1;
                            err_data[2] = j + 2;
                            err_data[0] = -1;
                            err_data[3] = -1013;
                            return (err_data[0]);
                        }
                        else
                            if (j > 0)
                        {
                            if ((lad[i - 1, j - 1].link == 0) && (lad[i, j - 1].type == 0))
                            {
                                err_data[1] = i + 1;
                                err_data[2] = j;
                                err_data[0] = -1;
                                err_data[3] = -1014;
                                return (err_data[0]);
                            }
                        }
                    }

                    // A link that does not continue one from above must start beside a filled
                    // cell. The row below needs a cell or link under it, or a cell to the right of
                    // it.
                    if (lad[i, j].link == 1)
                    {
                        if (lad[i - 1, j].link == 0)
                        {
                            if ((lad[i, j].type == 0) && (lad[i, j + 1].type == 0))
                            {
                                err_data[2] = j + 1;
                                err_data[1] = i + 1;
                                err_data[0] = -1;
                                err_data[3] = -1015;
                                return (err_data[0]);
                            }
                        }

                        if ((lad[i + 1, j].type == 0) && (lad[i + 1, j].link == 0) && (lad[i + 1, j + 1].type == 0))
                        {
                            err_data[1] = i + 2;
                            err_data[2] = j + 1;
                            err_data[0] = -1;
                            err_data[3] = -1016;
                            return (err_data[0]);
                        }
                    }
                }
            }
            return (100);
        }

        //------------此部分是判断梯形图是否为单元梯形图
        private int Judge_SinLadder(int starow, int endcol)
        {
            int j, k, l;
            l = -100; // 这是一个类似于标志的作用一个很大的数
            // Returns the first row from starow to total that has no link in columns 0 to endcol.
            // That row is the last row of the connected network.
            for (j = starow; j <= total; j++)
            {
                for (k = 0; k <= endcol; k++)
                {
                    if (lad[j, k].link != 0)
                    {
                        break;
                    }
                }
                if (k == endcol + 1) // 如果k取值到最大，说明分开了的梯形图
                {
                    l = j;
                    break;
                }
            }
            return (l);
        }

        //----------------两行最简化的指令的线形条件
        private int Easy_Row2(int left, int right, int top)
        {
            int j;
            // Appends a one-row series segment on row top without opening a block. Contacts become
            // AND or AND.NOT, outputs WRITE or WRITE.NOT, and line cells add nothing. An empty
            // cell is error -1.
            for (j = left; j <= right; j++)
            {
                switch (lad[top, j].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = j + 1;
                        err_data[3] = -1017;
                        return (err_data[0]);

                    case 2:
                        Array_Comm(5, top, j);
                        num = comm1.Count;
                        break;

                    case 3:
                        Array_Comm(6, top, j);
                        num = comm1.Count;
                        break;

                    case 4:
                        Array_Comm(3, top, j);
                        num = comm1.Count;
                        break;

                    case 5:
                        Array_Comm(4, top, j);
                        num = comm1.Count;
                        break;
                }
                if (num >= COMM_NUM_MAX)
                {
                    err_data[0] = -15;
                    err_data[3] = -993;
                    return (err_data[0]);
                }
            }
            return (100);
        }

        //--------------判断单元点的条件
        private int Judge_SinNode_Row(int left, int right, int top)
        {
            int j;
            int k;
            k = 0;

            // Counts contacts (types 2 and 3) in the row; any empty cell in the range is error -1.
            // A count of 1 lets the caller emit a single OR instead of a nested block.
            for (j = left; j <= right; j++)
            {
                switch (lad[top, j].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = j + 1;
                        err_data[3] = -1018;
                        return (err_data[0]);

                    case 2:
                    case 3:
                        k++;
                        break;
                }
            }
            return (k);
        }

        /// <summary>
        /// Counts non-empty cells (line or contact) in column left from top to under. Only an empty
        /// top cell is an error; empty cells lower down are skipped. A count of 1 lets the caller
        /// emit a single AND.
        /// </summary>
        private int Judge_SinNode_Column(int left, int top, int under)
        {
            int j;
            int k = 0;

            for (j = top; j <= under; j++)
            {
                switch (lad[j, left].type)
                {
                    case 0:
                        if (j == top)
                        {
                            err_data[0] = -1;
                            err_data[1] = j + 1;
                            err_data[2] = left + 1;
                            err_data[3] = -1019;
                            return (err_data[0]);
                        }
                        break;

                    case 1:
                    case 2:
                    case 3:
                        k++;
                        break;
                }
            }
            return (k);
        }

        /// <summary>
        /// Emits OR or OR.NOT for the first contact found on the row and returns. Callers use it
        /// when the row holds exactly one contact.
        /// </summary>
        private void Easy_Row_SinNode(int left, int right, int top)
        {
            for (int j = left; j <= right; j++)
            {
                if (lad[top, j].type == 2)
                {
                    Array_Comm(7, top, j);
                    num = comm1.Count;
                    return;
                }
                else
                    if (lad[top, j].type == 3)
                {
                    Array_Comm(8, top, j);
                    num = comm1.Count;
                    return;
                }
            }
        }

        /// <summary>
        /// Emits AND or AND.NOT for the first contact found in the column and returns. Callers use
        /// it when the column holds exactly one non-empty cell.
        /// </summary>
        private void Easy_Column_SinNode(int left, int top, int under)
        {
            for (int j = top; j <= under; j++)
            {
                if (lad[j, left].type == 2)
                {
                    Array_Comm(5, j, left);
                    num = comm1.Count;
                    return;
                }
                else
                    if (lad[j, left].type == 3)
                {
                    Array_Comm(6, j, left);
                    num = comm1.Count;
                    return;
                }
            }
        }

        //--------------最简化的指令线形条件过程
        private int Easy_Row(int left, int right, int top, int under)
        {
            int con1 = 0;
            int j, k;
            // Leading line cells are skipped, and the first contact opens a new block with RD.STK
            // or RD.NOT.STK. The cells after it become AND, AND.NOT, WRITE or WRITE.NOT. Example:
            // line, A (type 2), B (type 3) gives RD.STK A, AND.NOT B.
            for (j = left; j <= right; j++)
            {
                k = 0;
                switch (lad[top, j].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1022;
                        return (err_data[0]);

                    case 1:
                        con1++;
                        k = 1;
                        break;

                    case 2:
                        Array_Comm(9, top, j);
                        num = comm1.Count;
                        // Each stack read raises the count of open blocks; more than 9 open at
                        // once is error -6.
                        stackcount++;

                        if (stackcount > 9)
                        {
                            err_data[0] = -6;
                            err_data[1] = top + 1;
                            err_data[2] = j + 1;
                            err_data[3] = -1023;
                            return (err_data[0]);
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
                            return (err_data[0]);
                        }

                        break;
                }
                if (num >= COMM_NUM_MAX)
                {
                    err_data[0] = -15;
                    err_data[3] = -994;
                    return (err_data[0]);
                }
                // The first cell that is not a line ends the search for the opening contact,
                // leaving j at that column.
                if (k == 0)
                {
                    break;
                }
            }
            // A row made only of line cells has no contact to read and is error -2.
            if (con1 == (right - left) + 1)
            {
                err_data[0] = -2;
                err_data[1] = top + 1;
                err_data[2] = left + 1;
                err_data[3] = -1025;
                return (err_data[0]);
            }
            else
            {
                for (k = j + 1; k <= right; k++)
                {
                    switch (lad[top, k].type)
                    {
                        case 0:
                            err_data[0] = -1;
                            err_data[1] = top + 1;
                            err_data[2] = k + 1;
                            err_data[3] = -1026;
                            return (err_data[0]);

                        case 2:
                            Array_Comm(5, top, k);
                            num = comm1.Count;
                            break;

                        case 3:
                            Array_Comm(6, top, k);
                            num = comm1.Count;
                            break;

                        case 4:
                            Array_Comm(3, top, k);
                            num = comm1.Count;
                            break;

                        case 5:
                            Array_Comm(4, top, k);
                            num = comm1.Count;
                            break;
                    }

                    if (num >= COMM_NUM_MAX)
                    {
                        err_data[0] = -15;
                        err_data[3] = -995;
                        return (err_data[0]);
                    }
                }
                return (100);
            }
        }

        //--------------判断是列方式的条件过程
        private int Easy_Column(int left, int right, int top, int under)
        {
            // Converts a one-column block of parallel cells. The top cell opens the block with a
            // stack read and each lower contact is ORed in with OR or OR.NOT. Empty lower cells
            // are skipped, and a line cell at any position is error -2.
            switch (lad[top, left].type)
            {
                case 0:
                    err_data[0] = -1;
                    err_data[1] = top + 1;
                    err_data[2] = left + 1;
                    err_data[3] = -1027;
                    return (err_data[0]);

                case 1:
                    err_data[0] = -2;
                    err_data[1] = top + 1;
                    err_data[2] = left + 1;
                    err_data[3] = -1028;
                    return (err_data[0]);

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
                        return (err_data[0]);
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
                        return (err_data[0]);
                    }
                    break;
            }
            if (num >= COMM_NUM_MAX)
            {
                err_data[0] = -15;
                err_data[3] = -996;
                return (err_data[0]);
            }
            for (int j = top + 1; j <= under; j++)
            {
                switch (lad[j, left].type)
                {
                    case 1:
                        err_data[0] = -2;
                        err_data[1] = j + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1031;
                        return (err_data[0]);

                    case 2:
                        Array_Comm(7, j, left);
                        num = comm1.Count;
                        break;

                    case 3:
                        Array_Comm(8, j, left);
                        num = comm1.Count;
                        break;
                }
                if (num >= COMM_NUM_MAX)
                {
                    err_data[0] = -15;
                    err_data[3] = -997;
                    return (err_data[0]);
                }
            }
            return (100);
        }

        //-------------排除多列条件的输入的过程（此处是行优先）
        private int Judge_SinRow(int left, int right, int top, int under)
        {
            int flag;
            int star;
            int j, k;
            star = top;
            j = left;
            // Returns 1 when the row has no link in columns left to right - 1, so nothing joins it
            // to the row below inside the block. Links in column right are not looked at. Returns
            // 0 otherwise.
            for (k = left; k < right; k++)
            {
                if (lad[star, k].link != 0)
                {
                    break;
                }
            }
            if (k == right)
            {
                // 如果在这一行的线条没有接触，即，沿着线条进行分割
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            return (flag);
        }

        private int Judge_SinColumn(int left, int top, int under)
        {
            int flag;
            int star;
            int j, k, c;

            star = top;
            j = left;

            // Looks down column left for the first row without a link. It returns 1 when links run
            // from top to that row and the rest of the column is empty, and 2 when the top row
            // itself has no link and the rest is empty. Example: top 3, under 5, links on rows 3
            // and 4 give k = 5 and 1.
            for (k = top; k < under; k++)
            {
                if (lad[k, j].link == 0)
                {
                    break;
                }
            }
            // 此处是基于一列的分割
            if (k == under)
            {
                flag = 1;
            }
            else
            {
                for (c = k + 1; c <= under; c++)
                {
                    if (lad[c, j].type != 0)
                    {
                        break;
                    }
                }

                if (c == under + 1)
                {
                    if (k == top)
                    {
                        flag = 2;
                    }
                    else
                        flag = 1;
                }
                else
                    flag = 0;
            }
            return (flag);
        }

        //-------------开始把梯形图分割成为单元梯形图
        private int Divide_Row(int left, int right, int top, int under)
        {
            int i;
            int rval = 0;

            // Returns the first row from top with no link in columns left to right - 1, which is
            // the last row of the next parallel branch, or under if no such row exists.
            for (i = top; i <= under; i++)
            {
                if (Judge_SinRow(left, right, i, under) == 1)
                {
                    rval = i;
                    break;
                }
                rval = under;
            }
            return (rval);
        }



        private int Divide_Column(int left, int right, int top, int under)
        {
            int j;
            int con = 0;
            int rval = 0;

            // Returns the first column from left whose check gives 1, or right if none does. 12 is
            // added when some column before that gave 2. Example: column 1 gives 2 and column 3
            // gives 1, so the result is 15.
            for (j = left; j <= right; j++)
            {
                //返回0,1,2值
                int temp = Judge_SinColumn(j, top, under);
                if (temp == 1)
                {
                    rval = j;
                    break;
                }
                else
                {
                    if (temp == 2)
                    {
                        con = 1;
                    }
                }
                rval = right;
            }

            if (con == 1)
            {
                rval += 12;
            }
            return rval;
        }

        //行列不合理的减点在此得到处理
        private int Out_Divide(int left, int right, int top, int under)
        {
            int i, j, k, bb;
            int flag1 = 0, flag2 = 0;
            int lr, us;
            int[] rw_cl = new int[12];
            int[] c_r = new int[30];
            int flag3 = 0;
            int flag4 = 0;
            int flag5 = 0;
            int flag6 = 0;


            // Validates the output side of a multi-output network by splitting it as
            // SinLadder_To_Command does, but appends no commands. A one-column piece must contain
            // no line cell.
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
                        return (err_data[0]);
                    }
                }
                return (100);
            }
            else if ((under - top) == 0)
            {
                // A one-row piece must contain at least one cell other than a line.
                for (j = left; j <= right; j++)
                {
                    if (lad[top, j].type == 1)
                    {
                        flag4++;
                    }
                }
                if (flag4 == (right - left + 1))
                {
                    err_data[0] = -2;
                    err_data[1] = top + 1;
                    err_data[2] = left + 1;
                    err_data[3] = -1033;
                    return (err_data[0]);
                }
                return (100);

            }
            else
            {

                // 分离出两部分相关的列的输入

                lr = left; //1
                us = top; //5
                i = 0;
                // Splits left to right into series segments at each vertical bar, storing each
                // split column with 12 added where the segment passes only the top row. i ends as
                // the number of segments.
                for (j = 0; flag1 < right; i++)
                {
                    //判断它所代表的值flag1
                    flag1 = Divide_Column(lr, right, top, under);
                    rw_cl[i] = flag1;

                    if (flag1 > 11)
                    {
                        flag1 -= 12;
                    }
                    lr = flag1 + 1;
                }

                // A single segment means no bar crosses the piece, so it is split into parallel
                // branches by rows instead. A single branch cannot be split at all and is error
                // -3.
                if (i == 1)
                {
                    i = 0;
                    for (j = 0; flag2 != under; i++)
                    {
                        //判断它所代表的值flag2
                        flag2 = Divide_Row(left, right, us, under);
                        c_r[i] = flag2;
                        us = flag2 + 1;
                    }
                    if (i == 1)
                    {
                        err_data[0] = -3;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1034;
                        return err_data[0];
                    }
                    flag6 = Out_Divide(left, right, top, c_r[0]);

                    //这一行为了解决前面几种编程造放的函数红线会乱码的问题   2006.05.24

                    if (top == c_r[0])
                    {
                        // When the first branch is one row, it is rejected if every cell in it is
                        // empty; otherwise it is validated recursively.
                        flag5 = 0;
                        for (bb = left; bb <= right; bb++)
                        {
                            if (lad[top, bb].type == 0)
                            {
                                flag5++;
                            }
                        }
                        if (flag5 == right - left + 1)
                        {
                            err_data[0] = -1;
                            err_data[1] = top + 1;
                            err_data[2] = bb + 1;
                            err_data[3] = -1035;
                            return err_data[0];
                        }
                    }
                    else
                    {
                        flag6 = Out_Divide(left, right, top, c_r[0]);
                        if (flag6 < 0)
                        {
                            return (err_data[0]);
                        }
                    }

                    for (j = 0; j < (i - 1); j++)
                    {
                        // A one-row branch that is entirely empty is skipped; every other branch
                        // is validated recursively.
                        if ((c_r[j + 1] - c_r[j] - 1) == 0)
                        {
                            flag5 = 0;
                            for (int cc = left; cc <= right; cc++)
                            {
                                if (lad[c_r[j + 1], cc].type == 0)
                                {
                                    flag5++;
                                }
                            }
                            if (flag5 == right - left + 1)
                            {
                                continue;
                            }
                        }
                        flag6 = Out_Divide(left, right, (c_r[j] + 1), c_r[j + 1]);
                        if (flag6 < 0)
                        {
                            return (err_data[0]);
                        }
                    }

                }
                else
                {
                    // For series segments, one marked as top-row-only needs no check. A one-column
                    // segment with a single non-empty cell is accepted as is; others are validated
                    // recursively.
                    for (j = 0; j < i; j++)
                    {
                        //当标志的值大于11
                        if (rw_cl[j] > 11)
                        {
                            rw_cl[j] = rw_cl[j] - 12;
                        }
                        else
                        {
                            // 用于判定标志的值是否大于零
                            if (j > 0)
                            {
                                k = rw_cl[j - 1] + 1;
                            }
                            else
                                k = left;
                            // 用于判定标志的标志是否有输出
                            if ((rw_cl[j] - k) == 0)
                            {
                                flag5 = Judge_SinNode_Column(rw_cl[j], top, under);
                                if (flag5 < 0)
                                {
                                    return (err_data[0]);
                                }
                                if (flag5 == 1)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (Out_Divide(k, rw_cl[j], top, under) < 0)
                                    {
                                        return (err_data[0]);
                                    }
                                }
                            }
                            else
                            {
                                if (Out_Divide(k, rw_cl[j], top, under) < 0)
                                {
                                    return (err_data[0]);
                                }
                            }
                        }
                    }
                }
                return (100);
            }
        }

        //----------------此部分是把梯形图单元输出转变成指令码的过程
        private int Out_To_Command(int top, int under)
        {
            int j;
            // Scans column 7 of rows top to under in order: a type-4 cell emits WRITE (command 3)
            // and a type-5 cell WRITE.NOT (command 4). Other cells are ignored.
            for (j = top; j <= under; j++)
            {
                if (lad[j, 7].type == 4)
                {
                    Array_Comm(3, j, 7);
                    num = comm1.Count;
                    if (num >= COMM_NUM_MAX)
                    {
                        err_data[0] = -15;
                        err_data[3] = -998;
                        return (err_data[0]);
                    }
                }
                else
                    if (lad[j, 7].type == 5)
                {
                    Array_Comm(4, j, 7);
                    num = comm1.Count;
                    if (num >= COMM_NUM_MAX)
                    {
                        err_data[0] = -15;
                        err_data[3] = -999;
                        return (err_data[0]);
                    }
                }
            }
            return (100);
        }
        //-------------最终把梯形图程序转变成指令码
        private int SinLadder_To_Command(int left, int right, int top, int under)
        {
            int i, j, k;
            int flag1 = 0, flag2 = 0;
            int lr, us;
            int[] rw_cl = new int[12];
            int[] c_r = new int[30];
            int flag3 = 0;
            int flag4 = 0;
            int flag5 = 0;
            int flag6 = 0;

            // Recursively turns the block (columns left to right, rows top to under) into
            // commands. Nested blocks open with a stack read, parallel branches merge with OR.STK
            // and series segments with AND.STK, each merge lowering stackcount. A one-column block
            // goes to Easy_Column, a one-row block to Easy_Row.
            if ((right - left) == 0)
            {
                flag5 = Easy_Column(left, right, top, under);
                if (flag5 < 0)
                {
                    return (err_data[0]);
                }
            }
            else
                if ((under - top) == 0)
            {
                flag4 = Easy_Row(left, right, top, under);
                if (flag4 < 0)
                {
                    return (err_data[0]);
                }
            }
            else
            {
                lr = left;
                us = top;
                i = 0;

                // Splits the block into series segments at each vertical bar. rw_cl keeps each
                // split column, with 12 added when only the top row passes through that segment.
                for (j = 0; flag1 != right; i++)
                {
                    flag1 = Divide_Column(lr, right, top, under);
                    rw_cl[i] = flag1;
                    if (flag1 > 11)
                    {
                        flag1 -= 12;
                    }
                    lr = flag1 + 1;
                }

                // No bar crosses the block, so it is split into parallel branches at rows with no
                // downward link. Example: rows 4 to 7 whose branches end at rows 5 and 7 give c_r
                // = {5, 7}.
                if (i == 1)
                {
                    i = 0;
                    for (j = 0; flag2 != under; i++)
                    {
                        flag2 = Divide_Row(left, right, us, under);
                        c_r[i] = flag2; // 建立两个数组，c与r数组
                        us = flag2 + 1;
                    }

                    // A block that is neither a series chain nor a set of parallel branches cannot
                    // be expressed and is error -3.
                    if (i == 1)
                    {
                        err_data[0] = -3;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1036;
                        return (err_data[0]);
                    }
                    // The first branch opens the expression; each later branch is ORed onto it.
                    flag6 = SinLadder_To_Command(left, right, top, c_r[0]);
                    if (flag6 < 0)
                    {
                        return (err_data[0]);
                    }

                    for (j = 0; j < (i - 1); j++)
                    {
                        // A one-row branch that is all empty is skipped. One holding a single
                        // contact is ORed directly with OR or OR.NOT, without using a stack level.
                        if ((c_r[j + 1] - c_r[j] - 1) == 0)
                        {
                            flag5 = 0;

                            for (k = left; k <= right; k++)
                            {
                                if (lad[c_r[j + 1], k].type == 0)
                                {
                                    flag5++;
                                }
                            }

                            if (flag5 == (right - left + 1))
                            {
                                continue;
                            }

                            flag3 = Judge_SinNode_Row(left, right, (c_r[j] + 1));
                            if (flag3 < 0)
                            {
                                return (err_data[0]);
                            }
                            if (flag3 == 1)
                            {
                                Easy_Row_SinNode(left, right, (c_r[j] + 1));
                                if (num >= COMM_NUM_MAX)
                                {
                                    err_data[0] = -15;
                                    err_data[3] = -980;
                                    return (err_data[0]);
                                }
                            }
                            else
                            {
                                // A branch with more than one contact becomes its own block and is
                                // merged with OR.STK (type 12, no operand), which closes one stack
                                // level.
                                flag6 = SinLadder_To_Command(left, right, c_r[j] + 1, c_r[j + 1]);
                                if (flag6 < 0)
                                {
                                    return (err_data[0]);
                                }

                                Array_Comm(12, 0, 8);
                                num = comm1.Count;
                                if (num >= COMM_NUM_MAX)
                                {
                                    err_data[0] = -15;
                                    err_data[3] = -981;
                                    return (err_data[0]);
                                }
                                stackcount--;
                            }
                        }
                        else
                        {
                            flag6 = SinLadder_To_Command(left, right, c_r[j] + 1, c_r[j + 1]);

                            if (flag6 < 0)
                            {
                                return (err_data[0]);
                            }
                            Array_Comm(12, 0, 8);
                            num = comm1.Count;

                            if (num >= COMM_NUM_MAX)
                            {
                                err_data[0] = -15;
                                err_data[3] = -982;
                                return (err_data[0]);
                            }
                            stackcount--;
                        }
                    }
                }
                else
                {
                    // If only the top row passes through the first segment, only that row is
                    // converted, using the column with the 12 removed.
                    if (rw_cl[0] > 11)
                    {
                        rw_cl[0] = rw_cl[0] - 12;
                        flag6 = SinLadder_To_Command(left, rw_cl[0], top, top);
                        if (flag6 < 0)
                        {
                            return (err_data[0]);
                        }
                    }
                    else
                    {
                        // 通过TRANS的功能，把SinLadder转换为command数组
                        flag6 = SinLadder_To_Command(left, rw_cl[0], top, under);

                        if (flag6 < 0)
                        {
                            return (err_data[0]);
                        }
                    }

                    for (j = 0; j < (i - 1); j++)
                    {
                        // rw_cl entries are corrected in place, so the next iteration starts from
                        // the true column. A top-row-only segment is added to the current chain by
                        // Easy_Row2 without opening a new block.
                        if (rw_cl[j + 1] > 11)
                        {
                            rw_cl[j + 1] = rw_cl[j + 1] - 12; // 相当于rw_cl[j+1]=25-12;

                            if (Easy_Row2((rw_cl[j] + 1), rw_cl[j + 1], top) < 0)
                            {
                                return (err_data[0]);
                            }
                        }
                        else
                        {
                            // A one-column segment with a single non-empty cell is ANDed directly.
                            // Other segments become their own block, merged with AND.STK (type
                            // 11).
                            if ((rw_cl[j + 1] - rw_cl[j] - 1) == 0)
                            {
                                flag3 = Judge_SinNode_Column((rw_cl[j] + 1), top, under);

                                if (flag3 < 0)
                                {
                                    return (err_data[0]);
                                }
                                if (flag3 == 1)
                                {
                                    Easy_Column_SinNode((rw_cl[j] + 1), top, under);
                                    if (num >= COMM_NUM_MAX)
                                    {
                                        err_data[0] = -15;
                                        err_data[3] = -983;
                                        return (err_data[0]);
                                    }
                                }
                                else
                                {
                                    flag6 = SinLadder_To_Command((rw_cl[j] + 1), rw_cl[j + 1], top, under);
                                    if (flag6 < 0)
                                    {
                                        return (err_data[0]);
                                    }
                                    Array_Comm(11, 0, 8);
                                    num = comm1.Count;
                                    if (num >= COMM_NUM_MAX)
                                    {
                                        err_data[0] = -15;
                                        err_data[3] = -984;
                                        return (err_data[0]);
                                    }
                                    stackcount--;
                                }
                            }
                            else
                            {
                                flag6 = SinLadder_To_Command((rw_cl[j] + 1), rw_cl[j + 1], top, under);
                                if (flag6 < 0)
                                {
                                    return (err_data[0]);
                                }
                                Array_Comm(11, 0, 8);
                                num = comm1.Count;

                                if (num >= COMM_NUM_MAX)
                                {
                                    err_data[0] = -15;
                                    err_data[3] = -985;
                                    return (err_data[0]);
                                }
                                stackcount--;
                            }
                        }
                    }
                }
            }
            return (100);
        }

        //-------------功能指令的过程
        private int Func_Lad(int func_top)
        {
            int i, j, k;
            // Index where this network's first command will land, kept so that command can be
            // rewritten at the end.
            int temp_num1 = num;
            int k1, con, start1, end1;
            int con1 = 0;
            int func_row = 0, line, con2;
            // The function box sits in column 4 of func_top. func_row is its height in rows and
            // con1 the number of input rows in columns 0 to 2, both set by function type. Example:
            // ROT (18) spans 7 rows with 6 inputs. Types not listed leave both at 0.
            switch (lad[func_top, 4].type)
            {
                case 15:
                case 21:
                case 22:
                    func_row = 2;
                    con1 = 1;
                    break;
                case 16:
                    func_row = 3;
                    con1 = 1;
                    break;
                case 24:
                case 34:
                    func_row = 3;
                    con1 = 2;
                    break;
                case 19:
                case 23:
                case 26:
                case 27:
                    func_row = 4;
                    con1 = 3;
                    break;
                case 20:
                    func_row = 5;
                    con1 = 1;
                    break;
                case 28:
                    func_row = 5;
                    con1 = 3;
                    break;
                case 17:
                case 25:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                    func_row = 5;
                    con1 = 4;
                    break;
                case 18:
                    func_row = 7;
                    con1 = 6;
                    break;
                case 35:
                    func_row = 4;
                    con1 = 1;
                    break;
                case 36:
                    func_row = 4;
                    con1 = 1;
                    break;
                default:
                    break;
            }
            // k1 is the last row of the box. Example: func_top 10 with height 5 gives 14.
            k1 = func_top + func_row - 1;
            // Each input row except the last must stand alone: any link in columns 0 to 2 is error
            // -8. Each such row is converted alone by Easy_Row, leaving its stack read open as one
            // function input.
            for (i = 0; i < (con1 - 1); i++)
            {
                for (j = 0; j < func_left; j++)
                {
                    if (lad[func_top + i, j].link == 1)
                    {
                        err_data[0] = -8;
                        err_data[1] = func_top + i + 1;
                        err_data[2] = j + 1;
                        err_data[3] = -1136;
                        return (err_data[0]);
                    }
                }
                if (Easy_Row(0, 2, func_top + i, func_top + i) < 0)
                {
                    return (err_data[0]);
                }
            }
            // The last input row may branch downward; its network ends at the first row without a
            // link in columns 0 to 2.
            con = Judge_SinLadder(func_top + con1 - 1, 2);
            if (con < 0)
            {
                return (err_data[0]);
            }
            else
            {
                // Finds the bottom of the output rail: the first row from func_top with no link in
                // column 6.
                for (i = func_top; i <= LAD_ROW_MAX; i++)
                {
                    if (lad[i, 6].link == 0)
                    {
                        break;
                    }
                }
                con2 = i;
                // The network covers rows up to the furthest of the last input's end, the output
                // rail's end and the box's last row.
                if (con < con2)
                {
                    line = con2;
                }
                else
                {
                    line = con;
                }
                if (line < k1)
                {
                    line = k1;
                }
                if (Check_Error(0, 2, func_top + con1 - 1, line) < 0)
                {
                    return (err_data[0]);
                }
                else
                {
                    // Rows below the box must be empty in columns 3 to 6 and carry no link in
                    // columns 3 to 5, so nothing sits under the box; otherwise error -9.
                    for (i = k1 + 1; i <= line; i++)
                    {
                        for (j = 3; j <= 6; j++)
                        {
                            if (lad[i, j].type != 0)
                            {
                                err_data[0] = -9;
                                err_data[1] = i + 1;
                                err_data[2] = j + 1;
                                err_data[3] = -1037;
                                return (err_data[0]);
                            }
                            if (j != 6)
                            {
                                if (lad[i, j].link != 0)
                                {
                                    err_data[0] = -9;
                                    err_data[1] = i + 1;
                                    err_data[2] = j + 1;
                                    err_data[3] = -1038;
                                    return (err_data[0]);
                                }
                            }
                        }
                    }
                    // Converts the last input, possibly branched, after the earlier input rows.
                    if (SinLadder_To_Command(0, 2, func_top + con1 - 1, line) < 0)
                    {
                        return (err_data[0]);
                    }

                    //对于功能行的最后一行进行处理
                    Array_Comm(lad[func_top, 4].type, func_top, 4);
                    // The function command took its type and operand from the box cell; the count
                    // is checked against the limit like any other append.
                    num = comm1.Count;
                    if (num >= COMM_NUM_MAX)
                    {
                        err_data[0] = -15;
                        err_data[3] = -986;
                        return (err_data[0]);
                    }
                    // Apart from MOVE, COM, JMP and MUME (20 to 22 and 34), a function needs an
                    // output in column 7 of its top row. Its outputs are appended after the
                    // function command.
                    if ((lad[func_top, 4].type < 20 | lad[func_top, 4].type > 22) & lad[func_top, 4].type != 34)
                    {
                        if (lad[func_top, 7].type != 4 & lad[func_top, 7].type != 5)
                        {
                            err_data[0] = -1;
                            err_data[1] = func_top + 1;
                            err_data[2] = 8;
                            err_data[3] = -1039;
                            return (err_data[0]);
                        }
                        else
                        {
                            if (Out_To_Command(func_top, line) < 0)
                            {
                                return (err_data[0]);
                            }
                        }
                    }
                    // Checks the output rail. A row reached by a column-6 link from above needs an
                    // output or a further link. Once the rail stops, no later row up to line may
                    // hold a column-6 link or an output.
                    for (i = func_top + 1; i <= line; i++)
                    {
                        if (lad[i - 1, 6].link == 1)
                        {
                            if ((lad[i, 7].type == 0) & (lad[i, 6].link == 0))
                            {

                                err_data[0] = -1;
                                err_data[1] = i + 1;
                                err_data[2] = 8;
                                err_data[3] = -1040;
                                return (err_data[0]);
                            }
                        }
                        else
                        {
                            if (lad[i - 1, 6].link == 0)
                            {
                                for (j = i; j <= line; j++)
                                {
                                    if ((lad[j, 6].link != 0) || (lad[j, 7].type != 0))
                                    {
                                        err_data[0] = -1;
                                        err_data[1] = j + 1;
                                        err_data[2] = 8;
                                        err_data[3] = -1041;
                                        return (err_data[0]);
                                    }
                                }
                            }
                        }
                    }

                    // 这个地方是判断如果第一条是堆栈读出指令码，把它改为普通读出
                    command current;
                    // The first input's stack read has nothing beneath it, so it is changed to
                    // plain RD or RD.NOT, as plctest does for ordinary networks.
                    current = (command)comm1[temp_num1];

                    command com;
                    if (current.type == 9)
                    {
                        com.type = 1;
                        com.str = current.str;
                        comm1.Insert(temp_num1, com);
                        comm1.RemoveAt(temp_num1 + 1);
                    }
                    else if (current.type == 10)
                    {
                        com.type = 2;
                        com.str = current.str;
                        comm1.Insert(temp_num1, com);
                        comm1.RemoveAt(temp_num1 + 1);
                    }
                    // The local line hides the field of the same name inside this method.
                    // this.line is the field plctest resumes from, set to the row after the
                    // network.
                    this.line = line + 1;

                    return (100);
                }
            }
        }
    }
}
