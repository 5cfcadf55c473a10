/*
 * Checks a ladder diagram stored as rows of eight cells, turns it into a list of stack-machine
 * commands, redraws a normalized ladder from those commands, and writes a mnemonic .txt listing
 * and a binary .PMC file. plctest drives the pass. It copies the caller's rows into the grid lad,
 * checks END1/END2 placement, then walks the grid rung by rung: Check_Error, Check_Out and
 * Out_Divide check the wiring, SinLadder_To_Command splits the contact area recursively into row
 * and column segments, and Func_Lad handles rungs built around a function block. All helpers share
 * the instance fields lad, com, num, stackcount, start_row, end_row and spl_temp, and they report
 * failure by filling err_data and returning a negative code that the caller reads through
 * Plc_Error. After translation, Check merges stack pairs, Code_To_Ladder clears and refills lad
 * from com, Build_Code and Build_Pmc write the files, and the caller's list is replaced by the
 * redrawn rows.
 */
using System;
using System.IO;
using System.Collections;

namespace plcprogram
{
    using System.Security.Permissions;
    using System.Runtime.CompilerServices;

    //梯形图转 二进制指令代码(ld和pmc代码) 的  方法类
    public class Translate_B
    {
        // ld 文件 最大行
        private const int LAD_ROW_MAX = 2000;
        // ld 文件 最大列
        private const int LAD_COL_MAX = 8;
        // 命令数的上限
        private const int COMM_NUM_MAX = 300000;
        // 命令 ld 文件 行
        private int start_row;
        // 梯形图的总行数
        private int total;
        // 当前处理的行
        private int line;

        /// <summary>
        /// Index of the current nesting frame in spl_temp while Comm_To_Sinlad redraws a rung;
        /// frame k occupies spl_temp[k*6] to spl_temp[k*6+5]. It is reset to 0 at the start of each
        /// redraw call, rises when a pushed branch is opened, and falls on AND.STK or OR.STK.
        /// </summary>
        private int rd_count = 0;
        /// <summary>
        /// Nine frames of six ints (54 = 9 × 6), one per open branch level during redraw. Slot 0 is
        /// the frame's top row, 1 its lowest used row, 2 its left column, 3 its rightmost used
        /// column, and 4 and 5 the row and column of the last element placed, the cursor. Max()
        /// widens slots 1 and 3 to cover the cursor.
        /// </summary>
        private int[] spl_temp = new int[54];

        /// <summary>
        /// Last row of the redrawn ladder. Comm_To_Sinlad and Code_To_Ladder set it, and
        /// funNewRowCount raises it when plctest appends blank rows under function blocks. plctest
        /// copies rows 0 to end_row back to the caller.
        /// </summary>
        private int end_row = 0;

        /// <summary>
        /// Number of RD.STK/RD.NOT.STK pushes still open in the rung being translated. Easy_Row and
        /// Easy_Column add one per push and fail with -6 once it passes 9, and SinLadder_To_Command
        /// takes one away for each AND.STK or OR.STK it emits. plctest resets it to 0 at every
        /// rung.
        /// </summary>
        private int stackcount = 0;

        // 用于PMC转化 计数器  共有 命令(‘command’的原型) 数
        private int num = 0;

        //存放'command'的数组
        private ArrayList com = new ArrayList();

        //根据 ld 文件 的 行列 存放梯形图的二维数组
        private ladder[,] lad = new ladder[LAD_ROW_MAX, LAD_COL_MAX];

        //输出文件名
        private string TfileName;

        private const int func_left = 3;
        private const int func_right = 6;

        /// <summary>
        /// Stores the output path. Build_Code and Build_Pmc remove its last four characters and
        /// append .txt or .PMC, so a path shorter than four characters makes String.Remove throw
        /// ArgumentOutOfRangeException when the files are written.
        /// </summary>
        public Translate_B(string CfileName)
        {
            TfileName = CfileName;
        }

        //把梯形图的出错信息复制到数组disp_err[]中
        public void Plc_Error(int[] disp_err)
        {
            // Copies the four error slots: [0] the negative error code, [1] the 1-based row, [2]
            // the 1-based column, and [3] a code that identifies which check failed. disp_err must
            // hold at least four elements. Slots [1] and [2] are written only by checks that know
            // a position, and err_data is not reset between errors, so those slots can hold values
            // left over from an earlier failure.
            int i;
            for (i = 0; i <= 3; i++)
            {
                disp_err[i] = err_data[i];
            }
        }
        //返回梯形图的出错信息
        private int[] err_data = new int[4];

        //向com压入一条命令
        private void Array_Comm(int type, int row, int col)
        {
            // Builds one command from a cell's text and appends it to com. A column of LAD_COL_MAX
            // or more means there is no cell: END1, END2, AND.STK and OR.STK are pushed with
            // column 8 and get an empty string. Callers refresh num from com.Count after each call
            // and compare it with the 300000 limit.
            command aaa;
            aaa.type = type;
            if (col >= LAD_COL_MAX)
            {
                aaa.str = "";
            }
            else
            {  
            	//调取梯形图的命令字符串
            	aaa.str=lad[row,col].str;
            }
            com.Add(aaa);
        }
        //给出(行)参数，开始对梯形图的转化
        public int plctest(ArrayList ladder, int row_num)
        {
            // Entry point. ladder holds myData rows of eight cells, and row_num is the index of
            // the last row to read, so row_num + 1 rows are copied. Returns 100 on success or
            // err_data[0] on failure. On success the caller's list is replaced by the redrawn rows
            // plus one trailing blank row, so the editor shows the normalized layout.
            int r;
            // Contact columns run from rd_count1 (0) to wt_count (6). Column 7 is kept for output
            // coils, which Check_Out and Out_To_Command read separately.
            int rd_count1 = 0;//读数
            int wt_count = LAD_COL_MAX - 2;//写数
            int i, j, k, s, x, y, z, w;
            int support_code = 0; int support_code1 = 0;
            int error_num = 0;
            int snum = 0;//读写数目
            //最大行数的判断
            if (row_num >= LAD_ROW_MAX)//避免超过层次数组
            {
                // row_num is an index, so 1999 is the largest value accepted; anything larger
                // would index past the 2000-row grid. Code -15 also marks com reaching 300000
                // commands, and err_data[3] tells the two apart.
                err_data[0] = -15;
                err_data[3] = -990;
                return (err_data[0]);
            }


            // Copies rows 0..row_num into lad: myData.type, node and addr become the cell's type,
            // link and str. Throughout the class, a link of 1 at (r, c) is a vertical line on the
            // right edge of column c that joins row r to row r + 1. Each list entry must be a
            // myData array with at least eight elements.
            for (i = 0; i <= row_num; i++)//通过循环把梯图数据赋给静态数组
            {
                myData[] lineData = (myData[])ladder[i];
                for (j = 0; j < LAD_COL_MAX; j++)//梯形图的存储形式
                {
                    lad[i, j].type = lineData[j].type;
                    lad[i, j].link = lineData[j].node;
                    lad[i, j].str = lineData[j].addr;
                }
            }


            // END markers are checked once for the whole diagram before any rung is translated. On
            // failure, Check_End has already filled err_data.
            if ((r = Check_End(row_num)) < 0)//判断END1/END2的错误
            {
                return err_data[0];
            }

            total = row_num;//把输入参数的最大层次赋值给全局变量


            // Walks the rungs from the top. Each branch of the loop sets line to the row after the
            // rung it consumed. The END2 row ends the walk, and Check_End has already ensured that
            // END2 exists below END1 with nothing after it.
            line = 0;
            while (line <= total)
            {
                // stackcount restarts for every rung. y records where this rung's commands begin
                // in com, so the rung's first command can be rewritten once the contacts have been
                // emitted.
                stackcount = 0;
                y = num;

                s = line;
                // Looks in columns 0 to 6 for any type above 12. Types 13 and 14 are END1/END2 in
                // column 0, and 15 and up are function blocks. j ends at 7 when the row holds none
                // of them.
                for (j = 0; j <= 6; j++)
                {
                    if (lad[s, j].type > 12)
                    {
                        break;
                    }
                }

                if (j <= 6)
                {
                    if (lad[s, 0].type == 13)
                    {
                        // END1 becomes a command with no text. The row after END1 is skipped,
                        // which matches Code_To_Ladder, where start_row += 2 leaves one row blank
                        // after END1 when redrawing.
                        Array_Comm(13, 0, LAD_COL_MAX);
                        num = com.Count;
                        // com may hold at most 299999 commands. Reaching 300000 fails with -15,
                        // and each site that checks the limit writes its own code into
                        // err_data[3].
                        if (num >= 300000)
                        {
                            err_data[0] = -15;
                            err_data[3] = -991;
                            return err_data[0];
                        }
                        line = s + 2;
                        continue;
                    }
                    else if (lad[s, 0].type == 14)
                    {
                        // END2 is the last command generated; the break leaves the rung loop and
                        // post-processing starts.
                        Array_Comm(14, 0, LAD_COL_MAX);
                        num = com.Count;
                        if (num >= 300000)
                        {
                            err_data[0] = -15;
                            err_data[3] = -992;
                            return err_data[0];
                        }
                        break;
                    }
                    // Any other special cell starts a function-block rung. Func_Lad reads the
                    // block from column 4, emits the rung's commands, and moves line past the rung
                    // itself, so the loop goes on without touching line.
                    if (Func_Lad(s) < 0)
                        return err_data[0];
                }
                else
                {
                    // A plain rung ends at the first row from s down that has no vertical link in
                    // any of the eight columns, because only links tie a row to the one below.
                    // Example: s = 3 with links on row 3 only gives x = 4.
                    x = Judge_SinLadder(s, LAD_COL_MAX - 1);
                    if (x < 0)
                    {
                        err_data[0] = x;
                        err_data[3] = -1000;
                        return err_data[0];
                    }
                    // A one-row rung whose eight cells are all empty is a blank spacer row; it
                    // produces no commands and the walk moves to the next row.
                    if (s == x)
                    {
                        for (j = 0; j <= LAD_COL_MAX - 1; j++)
                        {
                            if (lad[s, j].type != 0)
                                break;
                        }
                        if (j == LAD_COL_MAX)
                        {
                            line = x + 1;
                            continue;
                        }
                    }
                    // Wiring of the contact columns 0 to 6 is checked over the rung's rows before
                    // any command is generated, so a malformed rung adds nothing to com.
                    error_num = Check_Error(rd_count1, wt_count, s, x);
                    if (error_num < 0)
                    {
                        return err_data[0];
                    }
                    // Check_Out returns 20 when the rung has one output coil; otherwise it returns
                    // the first column of the output-branch area, and 0 means no column joins the
                    // outputs (reported as -7). The contact area passed on is columns 0 to
                    // support_code. Example: a vertical line down the right edge of column 4 gives
                    // r = 5, so contacts use columns 0 to 4 and Out_Divide checks columns 5 to 7.
                    if ((r = Check_Out(s, x)) < 0)
                    {
                        return err_data[0];
                    }
                    if (r == 20)
                    {
                        support_code = wt_count;
                    }
                    else if (r == 0)
                    {
                        err_data[0] = -7;
                        err_data[1] = s + 1;
                        err_data[2] = rd_count1 + 1;
                        err_data[3] = -1001;
                        return err_data[0];
                    }
                    else
                    {
                        support_code = r - 1;
                    }
                    //生成不同type指令
                    if ((snum = SinLadder_To_Command(rd_count1, support_code, s, x)) < 0)
                    {
                        return err_data[0];
                    }
                    // A rung's commands normally begin with a push, because every segment
                    // SinLadder_To_Command emits opens with RD.STK or RD.NOT.STK. Nothing lies
                    // below the first push, so it is rewritten as a plain RD or RD.NOT. Insert
                    // followed by RemoveAt(y + 1) replaces the element at y without changing the
                    // count.
                    command CCC = (command)com[y];
                    command ccc;
                    if (CCC.type == 9)
                    {
                        ccc.type = 1;
                        ccc.str = CCC.str;
                        com.Insert(y, ccc);
                        com.RemoveAt(y + 1);
                    }
                    else if (CCC.type == 10)//当是 rd_not.stk 0
                    {
                        ccc.type = 2;
                        ccc.str = CCC.str;
                        com.Insert(y, ccc);
                        com.RemoveAt(y + 1);
                    }
                    snum = 0;
                    // With several coils, Out_Divide checks the output area from column r to 7. A
                    // single coil needs no such check.
                    if (r != 20)
                    {
                        if ((snum = Out_Divide(r, LAD_COL_MAX - 1, s, x)) < 0)
                        {
                            return err_data[0];
                        }
                    }
                    // Coils in column 7 become WRITE/WRITE.NOT commands after the contact
                    // commands, top row first.
                    if ((r = Out_To_Command(s, x)) < 0)
                    {
                        return err_data[0];
                    }
                    line = x + 1;
                    continue;
                }
            }
            // The order of these steps matters. Check rewrites com before its last index is taken,
            // lad is cleared so Code_To_Ladder draws into an empty grid, and both file writers
            // read the final com.
            Check();
            z = w = com.Count - 1;
            // Clears the whole 2000 × 8 grid, not only the rows that were read, so leftovers from
            // the input cannot show up in the redrawn ladder.
            for (i = 0; i < LAD_ROW_MAX; i++)//清除梯形图原始数据
            {
                for (j = 0; j < LAD_COL_MAX; j++)
                {
                    lad[i, j].type = 0;
                    lad[i, j].link = 0;
                    lad[i, j].str = "";
                }
            }
            // Redraws lad from the commands in a normalized layout. When this succeeds, end_row
            // holds the row where END2 was drawn.
            if ((r = Code_To_Ladder(w)) < 0)
            {
                return err_data[0];
            }
            Build_Code(z);
            Build_Pmc(z);



            // Replaces the caller's rows with redrawn rows 0 to end_row. Each cell gets its grid
            // position in Row and Col and color 0.
            if (ladder.Count > 0)
            {
                ladder.RemoveRange(0, ladder.Count);

                for (int a = 0; a <= end_row; a++)
                {
                    myData[] lineData = new myData[LAD_COL_MAX];
                    for (int b = 0; b < LAD_COL_MAX; b++)
                    {
                        lineData[b].Row = a;
                        lineData[b].Col = b;
                        lineData[b].color = 0;
                        lineData[b].type = lad[a, b].type;
                        lineData[b].node = lad[a, b].link;
                        lineData[b].addr = lad[a, b].str;

                    }
                    ladder.Add(lineData);
                }
                // Scans the rebuilt rows for special cells. ladder.Count is read again on every
                // pass, so rows that funNewRowCount appends are scanned too; they are blank and
                // match nothing.
                for (j = 0; j < ladder.Count; j++)
                {

                    myData[] lineData = (myData[])ladder[j];
                    for (i = 0; i < lineData.Length; i++)
                    {
                        // Each case pairs a row count for funNewRowCount with an offset for
                        // retypevalue. The offset is one less than the input-row count Func_Lad
                        // uses for that type (2 for types 19, 23, 26, 27 and 28), so the cell left
                        // of the block becomes a horizontal line on every input row. A test such
                        // as Row + 6 > end_row calls funNewRowCount only when the block would
                        // reach past the current last row.
                        if (lineData[i].type > 12)
                        {
                            switch (lineData[i].type)
                            {
                                // END1 and END2 have no input rows to retype. They only ask
                                // funNewRowCount to keep rows available from their own row down.
                                case 13:
                                    funNewRowCount(ladder, 2, lineData[i].Row, end_row);
                                    break;
                                case 14:
                                    funNewRowCount(ladder, 2, lineData[i].Row, end_row);
                                    break;
                                case 15:
                                    if (lineData[i].Row + 1 > end_row)
                                    {
                                        funNewRowCount(ladder, 2, lineData[i].Row, end_row);

                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 0);

                                    break;
                                case 16:
                                    if (lineData[i].Row + 2 > end_row)
                                    {
                                        funNewRowCount(ladder, 3, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 0);
                                    break;
                                case 18:
                                    if (lineData[i].Row + 6 > end_row)
                                    {
                                        funNewRowCount(ladder, 7, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 5);
                                    break;
                                case 19:
                                    if (lineData[i].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 2);
                                    break;
                                case 20:
                                    if (lineData[i].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 0);
                                    break;
                                case 21:
                                    if (lineData[i].Row + 1 > end_row)
                                    {
                                        funNewRowCount(ladder, 2, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 0);
                                    break;
                                case 22:
                                    if (lineData[i].Row + 1 > end_row)
                                    {
                                        funNewRowCount(ladder, 2, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 0);
                                    break;
                                case 23:
                                    if (lineData[i].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 2);
                                    break;
                                case 24:
                                    if (lineData[i].Row + 2 > end_row)
                                    {
                                        funNewRowCount(ladder, 3, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 1);
                                    break;
                                case 26:
                                    if (lineData[i].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 2);
                                    break;
                                case 27:
                                    if (lineData[i].Row + 3 > end_row)
                                    {
                                        funNewRowCount(ladder, 4, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 2);
                                    break;
                                case 28:
                                    if (lineData[i].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 2);
                                    break;
                                case 34:
                                    if (lineData[i].Row + 2 > end_row)
                                    {
                                        funNewRowCount(ladder, 3, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 1);
                                    break;
                                case 35:
                                    if (lineData[i].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 0);
                                    break;
                                case 36:
                                    if (lineData[i].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 0);
                                    break;
                                // The remaining types include 17, 25 and 29 to 33, which Func_Lad
                                // gives four input rows and five block rows, hence offset 3.
                                default:
                                    if (lineData[i].Row + 4 > end_row)
                                    {
                                        funNewRowCount(ladder, 5, lineData[i].Row, end_row);
                                    }
                                    retypevalue(ladder, lineData[i].Row, i, 3);
                                    break;
                            }

                        }
                    }



                }
                // One blank row is appended after the redrawn ladder. Only its column 0 cell gets
                // color 1; all the others get 0.
                myData[] lineData1 = new myData[LAD_COL_MAX];
                for (i = 0; i < LAD_COL_MAX; i++)
                {
                    lineData1[i].Row = end_row + 1;
                    lineData1[i].Col = i;
                    lineData1[i].color = 0;
                    lineData1[i].type = 0;
                    lineData1[i].node = 0;
                    lineData1[i].addr = "";
                }
                lineData1[0].color = 1;
                ladder.Add(lineData1);
            }

            // 100 is the success code that every checker in this class returns.
            return 100;
        }

        /// <summary>
        /// Appends one empty eight-cell row whose Row is tempRow + 1. funNewRowCount passes the
        /// running last row and increments it, so rows added one after another are numbered upward.
        /// </summary>
        public void Translate_BNewAddRow(ArrayList ladder1, int tempRow)//多加一个空行
        {
            myData[] lineData = new myData[LAD_COL_MAX];
            for (int i = 0; i < LAD_COL_MAX; i++)
            {
                lineData[i].Row = tempRow + 1;
                lineData[i].Col = i;
                lineData[i].color = 0;
                lineData[i].type = 0;
                lineData[i].node = 0;
                lineData[i].addr = "";
            }
            ladder1.Add(lineData);
        }


        /// <summary>
        /// Makes sure at least funRowcount + 1 rows exist from funcurrRow to the end of ladder2 by
        /// appending funRowcount - (ladder2.Count - funcurrRow) + 1 blank rows, then stores the new
        /// last row in end_row. Example: Count 10, funcurrRow 9 and funRowcount 2 give 2 - 1 + 1 =
        /// 2 added rows, so rows 9 to 11 exist. A negative result adds nothing and leaves end_row
        /// alone; a result of zero adds nothing and sets end_row to endrowcount.
        /// </summary>
        public void funNewRowCount(ArrayList ladder2, int funRowcount, int funcurrRow, int endrowcount)
        //'funRowcount'要占用的行数..'funcurrRow'当前的行号.. 'ladder2'梯形图的数据..'endrowcount'目前的末行号
        {
            if (funRowcount - (ladder2.Count - funcurrRow) + 1 >= 0)//只有当占用的行数大于等于现有的行数的时候才添加空行
            {
                for (int i = 0; i < funRowcount - (ladder2.Count - funcurrRow) + 1; i++)
                {

                    Translate_BNewAddRow(ladder2, endrowcount);//添加一行空格
                    endrowcount++;
                }

                end_row = endrowcount;
            }
        }

        //把功能指令左侧一列的type改成1(横线)
        public void retypevalue(ArrayList ladder2, int funcurrRow, int funcurrCol, int Rowcountvalue)
        {
            // Sets column funcurrCol - 1 to type 1, a horizontal line, on rows funcurrRow to
            // funcurrRow + Rowcountvalue. funcurrCol must be at least 1 and those rows must
            // already exist in ladder2, which is why plctest calls funNewRowCount first.
            for (int i = funcurrRow; i <= funcurrRow + Rowcountvalue; i++)
            {
                myData[] lineData = (myData[])ladder2[i];
                lineData[funcurrCol - 1].type = 1;
            }
            
        }

        //检查END1/END2的错误
        private int Check_End(int end_line)
        {
            // Scans column 0 of rows 0..end_line. It counts END1 cells (13), notes END2 (14),
            // records whether END2 appears before any END1, and records any non-empty cell in any
            // column below an END2. Errors are checked in a fixed priority: no END1 (-10), more
            // than one END1 (-14), no END2 (-11), END2 above END1 (-12), content after END2 (-13).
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
                    // end2_row_count is only a flag, so a second END2 is not counted as such. A
                    // second END2 further down is a non-empty cell below the first, so it sets
                    // end2_check instead.
                    end2_row_count = 1;
                    if (end1_row_count == 0)
                    {
                        end2_out_check = 1;
                    }
                    for (j = i + 1; j <= end_line; j++)
                    {
                        for (k = 0; k <= 7; k++)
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
            else
            {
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
                else if (end2_out_check == 1)
                {
                    err_data[0] = -12;
                    err_data[3] = -1052;
                    return err_data[0];
                }
                else if (end2_check == 1)
                {
                    err_data[0] = -13;
                    err_data[3] = -1053;
                    return err_data[0];
                }
                else return 100;
            }
        }



        //把 rd.stk 后紧接 or.stk 的命令合并成 or 命令
        private void Check()
        {
            // Merges a stacked branch that is only ORed back. RD.STK a, then any OR/OR.NOT
            // commands, then OR.STK becomes OR a followed by the same ORs, and the OR.STK is
            // dropped. Example: RD x, RD.STK a, OR b, OR.STK becomes RD x, OR a, OR b, which ORs
            // the same three contacts. A push followed by anything other than OR, OR.NOT or OR.STK
            // is kept, and the scan resumes at that command.
            command ccc;
            int l = 0;
            while (l < com.Count)
            {
                ccc = (command)com[l];
                if (ccc.type == 9 || ccc.type == 10)
                {
                    int k;
                    for (k = l + 1; k < com.Count; k++)
                    {
                        command ddd = (command)com[k];
                        if (ddd.type == 12)
                        {
                            // The OR.STK at k is removed first. The push at l lies before it, so
                            // index l is unaffected, and Insert at l followed by RemoveAt(l + 1)
                            // overwrites the push in place.
                            com.RemoveAt(k);


                            command fff;
                            if (ccc.type == 9)
                            {
                                fff.type = 7;
                            }
                            else
                            {
                                fff.type = 8;
                            }
                            fff.str = ccc.str;
                            com.Insert(l, fff);

                            com.RemoveAt(l + 1);
                            // Scanning resumes at k, which now holds the command that followed the
                            // removed OR.STK.
                            l = k;
                            break;
                        }
                        if (ddd.type != 7 && ddd.type != 8)
                        {
                            l = k;
                            break;
                        }
                    }
                    // If the forward scan ran off the end of com before finding a command that
                    // decides the case, nothing later can be merged, so the whole pass stops.
                    if (k == com.Count)
                    {
                        break;

                    }
                }
                else
                    l++;
            }
            // num is brought back in line with com.Count because the merges shortened com.
            num = com.Count;
        }

        /// <summary>
        /// Widens the current frame so that its lowest row (slot 1) and rightmost column (slot 3)
        /// cover the cursor (slots 4 and 5). Comm_To_Sinlad calls it after every AND and OR it
        /// places, so the frame's bounds stay correct for the next element.
        /// </summary>
        void Max()
        {
            if (spl_temp[rd_count * 6 + 4] > spl_temp[rd_count * 6 + 1])
            {
                spl_temp[rd_count * 6 + 1] = spl_temp[rd_count * 6 + 4];
            }
            if (spl_temp[rd_count * 6 + 5] > spl_temp[rd_count * 6 + 3])
            {
                spl_temp[rd_count * 6 + 3] = spl_temp[rd_count * 6 + 5];
            }
        }

        //把第comm_num条命令写到梯形图的(lad_row, lad_col)位置
        void Trans(int lad_type, int comm_num, int lad_row, int lad_col)
        {
            // Draws command comm_num into cell (lad_row, lad_col). The cell type is passed
            // separately because cell codes differ from command codes: for example, AND (5) is
            // drawn as cell type 2 and AND.NOT (6) as 3. Only the text comes from the command.
            lad[lad_row, lad_col].type = lad_type;
            command ccc = (command)com[comm_num];
            lad[lad_row, lad_col].str = ccc.str;
        }

        //命令 --> 梯形图
        private int Comm_To_Sinlad(int num_start, int num_max, int flag)
        {
            // Redraws one rung from command num_start on, starting at row start_row. It returns
            // the index of the first command after the rung, -102 when a push has no matching
            // AND.STK/OR.STK, or -100 when the commands run out. With flag 0 every frame is
            // cleared; Func_To_Sinlad passes 1 after seeding frame 0 itself.
            int i, j;
            rd_count = 0;
            if (flag == 0)
            {
                for (i = 0; i <= 53; i++)
                {
                    spl_temp[i] = 0;
                }
            }
            for (i = num_start; i <= num_max; i++)
            {
                int k, l, x;
                command ccc = (command)com[i];
                command ddd = (command)com[num_start];
                // Types below 15 are contacts, coils and stack commands; 15 and up are function
                // blocks, handled in the else branch.
                if (ccc.type < 15)//一般梯图
                {
                    switch (ccc.type)
                    {
                        case 1:
                        case 2:
                            // The rung's first read goes to column 0 of start_row, and frame 0
                            // starts as that single cell. ddd, the first command of this call,
                            // supplies the cell type and text.
                            if (ddd.type == 1)
                            {
                                lad[start_row, 0].type = 2;
                            }
                            else
                            {
                                lad[start_row, 0].type = 3;
                            }
                            lad[start_row, 0].str = ddd.str;
                            spl_temp[rd_count * 6 + 4] = spl_temp[rd_count * 6 + 1] = spl_temp[rd_count * 6] = start_row;
                            spl_temp[rd_count * 6 + 5] = spl_temp[rd_count * 6 + 3] = spl_temp[rd_count * 6 + 2] = 0;
                            break;
                        case 3:
                        case 4:
                            // A WRITE ends the contact network. The coil goes to column 7, and the
                            // cells from the frame's right edge + 1 to column 6 become horizontal
                            // lines that carry the result to it.
                            if (ccc.type == 3)
                            {
                                Trans(4, i, start_row, LAD_COL_MAX - 1);
                            }
                            else
                            {
                                Trans(5, i, start_row, LAD_COL_MAX - 1);
                            }
                            for (j = spl_temp[rd_count * 6 + 3] + 1; j < LAD_COL_MAX - 1; j++)
                            {
                                lad[start_row, j].type = 1;
                            }
                            // WRITEs that follow directly are placed down column 7 on the
                            // following rows. Each one gets a link at column 6 of the row above,
                            // so all coils hang from one vertical line. j ends at the first
                            // command that is not a WRITE, and that index is returned.
                            j = i + 1;
                            command ccc1 = (command)com[j];
                            j = i + 1;
                            while (ccc1.type == 3 || ccc1.type == 4)
                            {

                                ccc1 = (command)com[j];
                                if (ccc1.type == 3)
                                {
                                    Trans(4, j, start_row + j - i, LAD_COL_MAX - 1);
                                }
                                else
                                {
                                    Trans(5, j, start_row + j - i, LAD_COL_MAX - 1);
                                }
                                lad[start_row + j - i - 1, LAD_COL_MAX - 2].link = 1;
                                ccc1 = (command)com[j + 1];
                                j++;
                            }
                            // The next rung starts below whichever ends lower, the contact block
                            // or the coil column. Example: start_row 5, contacts down to row 6 and
                            // two coils (j - i - 1 = 1): 6 - 5 >= 1, so start_row becomes 7. With
                            // three coils (2) it becomes 5 + 3 = 8.
                            if (spl_temp[rd_count * 6 + 1] - start_row >= j - i - 1)
                            {
                                start_row = spl_temp[rd_count * 6 + 1] + 1;
                            }
                            else
                            {
                                start_row += j - i;
                            }
                            end_row = start_row - 1;
                            k = j;
                            return (k);
                        case 5:
                        case 6:
                            // An AND that directly follows an OR or a stack pop is in series with
                            // the whole parallel block. It goes on the frame's top row just right
                            // of the frame's right edge, and the cursor moves there. After a read
                            // or another AND, it simply goes one column right of the cursor on the
                            // cursor's row.
                            ccc1 = (command)com[i - 1];
                            if (ccc1.type == 7 || ccc1.type == 8 || ccc1.type == 11 || ccc1.type == 12)
                            {
                                if (ccc.type == 5)
                                {
                                    Trans(2, i, spl_temp[rd_count * 6], spl_temp[rd_count * 6 + 3] + 1);
                                }
                                else
                                {
                                    Trans(3, i, spl_temp[rd_count * 6], spl_temp[rd_count * 6 + 3] + 1);
                                }
                                spl_temp[rd_count * 6 + 5] = spl_temp[rd_count * 6 + 3] + 1;
                                spl_temp[rd_count * 6 + 4] = spl_temp[rd_count * 6];
                            }
                            else
                            {
                                if (ccc.type == 5)
                                {
                                    Trans(2, i, spl_temp[rd_count * 6 + 4], spl_temp[rd_count * 6 + 5] + 1);
                                }
                                else
                                {
                                    Trans(3, i, spl_temp[rd_count * 6 + 4], spl_temp[rd_count * 6 + 5] + 1);
                                }
                                spl_temp[rd_count * 6 + 5]++;
                            }
                            Max();
                            break;
                        case 7:
                        case 8:
                            // An OR that follows an AND, an OR or a stack pop is parallel to the
                            // whole frame. It goes one row below the frame's lowest row at the
                            // frame's left column, lines run across that row to the frame's right
                            // column, and links on the left edge (column left - 1, unless left is
                            // 0) and the right edge join every frame row to it. Directly after a
                            // read, it is parallel to that single contact: one row below the
                            // cursor and linked on both sides.
                            ccc1 = (command)com[i - 1];
                            if (ccc1.type == 5 || ccc1.type == 6 || ccc1.type == 7 || ccc1.type == 8 || ccc1.type == 11 || ccc1.type == 12)
                            {
                                if (ccc.type == 7)
                                {
                                    Trans(2, i, spl_temp[rd_count * 6 + 1] + 1, spl_temp[rd_count * 6 + 2]);
                                }
                                else
                                {
                                    Trans(3, i, spl_temp[rd_count * 6 + 1] + 1, spl_temp[rd_count * 6 + 2]);
                                }
                                for (k = spl_temp[rd_count * 6 + 2] + 1; k <= spl_temp[rd_count * 6 + 3]; k++)
                                {
                                    lad[spl_temp[rd_count * 6 + 1] + 1, k].type = 1;
                                }
                                for (k = spl_temp[rd_count * 6]; k <= spl_temp[rd_count * 6 + 1]; k++)
                                {
                                    if (spl_temp[rd_count * 6 + 2] != 0)
                                    {
                                        lad[k, spl_temp[rd_count * 6 + 2] - 1].link = 1;
                                    }
                                    lad[k, spl_temp[rd_count * 6 + 3]].link = 1;
                                }
                                spl_temp[rd_count * 6 + 4] = spl_temp[rd_count * 6 + 1] + 1;
                                spl_temp[rd_count * 6 + 5] = spl_temp[rd_count * 6 + 2];
                            }
                            else
                            {
                                if (ccc.type == 7)
                                {
                                    Trans(2, i, spl_temp[rd_count * 6 + 4] + 1, spl_temp[rd_count * 6 + 5]);
                                }
                                else
                                {
                                    Trans(3, i, spl_temp[rd_count * 6 + 4] + 1, spl_temp[rd_count * 6 + 5]);
                                }
                                if (spl_temp[rd_count * 6 + 5] != 0)
                                {
                                    lad[spl_temp[rd_count * 6 + 4], spl_temp[rd_count * 6 + 5] - 1].link = 1;
                                }
                                lad[spl_temp[rd_count * 6 + 4], spl_temp[rd_count * 6 + 5]].link = 1;
                                spl_temp[rd_count * 6 + 4]++;
                            }
                            Max();
                            break;
                        case 9:
                        case 10:
                            // Finds the matching pop by counting nesting. x rises on each push and
                            // falls on each AND.STK or OR.STK, and the pop that brings x back to 0
                            // decides the layout. Example: RD.STK, RD.STK, AND.STK, OR.STK takes x
                            // through 1, 2, 1, 0, so the final OR.STK is the match for the first
                            // push.
                            x = 0;
                            for (j = i; j <= num_max; j++)
                            {
                                ccc1 = (command)com[j];
                                if (ccc1.type == 9 || ccc1.type == 10)
                                {
                                    x++;
                                }
                                else if (ccc1.type == 11 || ccc1.type == 12)
                                {
                                    x--;
                                    if (x == 0)
                                    {
                                        // Matched by AND.STK: the branch is in series. Its first
                                        // contact goes on the parent's top row, right of the
                                        // parent's right edge, and a new frame opens there with
                                        // that row as top and that column as left.
                                        if (ccc1.type == 11)
                                        {
                                            if (ccc.type == 9)
                                            {
                                                Trans(2, i, spl_temp[rd_count * 6], spl_temp[rd_count * 6 + 3] + 1);
                                            }
                                            else
                                            {
                                                Trans(3, i, spl_temp[rd_count * 6], spl_temp[rd_count * 6 + 3] + 1);
                                            }
                                            rd_count++;
                                            spl_temp[rd_count * 6 + 4] = spl_temp[rd_count * 6 + 1] = spl_temp[rd_count * 6] = spl_temp[(rd_count - 1) * 6];
                                            spl_temp[rd_count * 6 + 5] = spl_temp[rd_count * 6 + 3] = spl_temp[rd_count * 6 + 2] = spl_temp[(rd_count - 1) * 6 + 3] + 1;
                                        }
                                        else
                                        {
                                            // Matched by OR.STK: the branch is parallel. Its first
                                            // contact goes one row below the parent's lowest row
                                            // at the parent's left column, and the new frame opens
                                            // there.
                                            if (ccc.type == 9)
                                            {
                                                Trans(2, i, spl_temp[rd_count * 6 + 1] + 1, spl_temp[rd_count * 6 + 2]);
                                            }
                                            else
                                            {
                                                Trans(3, i, spl_temp[rd_count * 6 + 1] + 1, spl_temp[rd_count * 6 + 2]);
                                            }
                                            rd_count++;
                                            spl_temp[rd_count * 6 + 4] = spl_temp[rd_count * 6 + 1] = spl_temp[rd_count * 6] = spl_temp[(rd_count - 1) * 6 + 1] + 1;
                                            spl_temp[rd_count * 6 + 5] = spl_temp[rd_count * 6 + 3] = spl_temp[rd_count * 6 + 2] = spl_temp[(rd_count - 1) * 6 + 2];
                                        }
                                        break;
                                    }
                                }
                            }
                            // j reaches num_max + 1 only when no pop brought the depth back to 0.
                            if (j == num_max + 1)
                            {
                                return -102;
                            }
                            break;
                        case 11:
                            // AND.STK closes a series branch. The parent frame takes the child's
                            // right edge and the lower of the two bottom rows.
                            rd_count--;
                            spl_temp[rd_count * 6 + 3] = spl_temp[(rd_count + 1) * 6 + 3];
                            if (spl_temp[rd_count * 6 + 1] < spl_temp[(rd_count + 1) * 6 + 1])
                            {
                                spl_temp[rd_count * 6 + 1] = spl_temp[(rd_count + 1) * 6 + 1];
                            }
                            break;
                        case 12:
                            // OR.STK closes a parallel branch. The shorter of the two top rows is
                            // padded with lines up to the wider right edge, links on both edges
                            // join the parent's rows to the branch, and the parent's bottom
                            // becomes the branch's bottom. Example: parent right edge 1 and branch
                            // right edge 3 fill columns 2 and 3 of the parent's top row, and the
                            // parent's right edge becomes 3.
                            rd_count--;
                            if (spl_temp[rd_count * 6 + 3] >= spl_temp[(rd_count + 1) * 6 + 3])

                            {
                                for (j = spl_temp[(rd_count + 1) * 6 + 3] + 1; j <= spl_temp[rd_count * 6 + 3]; j++)
                                {
                                    lad[spl_temp[(rd_count + 1) * 6], j].type = 1;
                                }
                                for (j = spl_temp[rd_count * 6]; j <= spl_temp[rd_count * 6 + 1]; j++)
                                {
                                    if (spl_temp[rd_count * 6 + 2] != 0)
                                    {
                                        lad[j, spl_temp[rd_count * 6 + 2] - 1].link = 1;
                                    }
                                    lad[j, spl_temp[rd_count * 6 + 3]].link = 1;
                                }
                            }
                            else
                            {
                                for (j = spl_temp[rd_count * 6 + 3] + 1; j <= spl_temp[(rd_count + 1) * 6 + 3]; j++)
                                {
                                    lad[spl_temp[rd_count * 6], j].type = 1;
                                }
                                for (j = spl_temp[rd_count * 6]; j <= spl_temp[rd_count * 6 + 1]; j++)
                                {
                                    if (spl_temp[rd_count * 6 + 2] != 0)
                                    {
                                        lad[j, spl_temp[rd_count * 6 + 2] - 1].link = 1;
                                    }
                                    lad[j, spl_temp[(rd_count + 1) * 6 + 3]].link = 1;

                                }
                                spl_temp[rd_count * 6 + 3] = spl_temp[(rd_count + 1) * 6 + 3];
                            }
                            spl_temp[rd_count * 6 + 1] = spl_temp[(rd_count + 1) * 6 + 1];
                            break;

                    }//	end switch
                }
                else
                {
                    // A function block is drawn at column 4 of start_row. Lines fill the frame's
                    // top row from its right edge + 1 up to column 2. Column 3 stays empty here
                    // and becomes a line later through plctest's retypevalue. Setting the right
                    // edge to 6 means a following WRITE adds no lines between block and coil.
                    Trans(ccc.type, i, start_row, 4);
                    for (j = spl_temp[rd_count * 6 + 3] + 1; j < 3; j++)
                    {
                        lad[spl_temp[rd_count * 6], j].type = 1;
                    }
                    spl_temp[rd_count * 6 + 3] = 6;
                    // Types 20 to 22 and 34 take no coil, so the rung ends right after the block.
                    // Other types continue to the WRITEs that follow.
                    if (ccc.type >= 20 && ccc.type <= 22 || ccc.type == 34)
                    {
                        start_row = spl_temp[rd_count * 6 + 1] + 1;
                        end_row = start_row - 1;
                        return (i + 1);
                    }
                }
            }
            return -100;
    	}//Comm_To_Sinlad ends
        private int Func_To_Sinlad(int num_start, int num_max, int func_type, int in_count)
        {//func_type 功能指令类型, in_count 输入的行数
            // Redraws a function-block rung whose inputs occupy in_count rows. The leading input
            // rows were emitted by Func_Lad as single chains, a read or push followed by ANDs, and
            // are drawn directly here: each push starts a new row at column 0, and each AND moves
            // one column right. At the last push, frame 0 is seeded on that row and Comm_To_Sinlad
            // draws the rest of the rung, including the block and its coils. Returns the index of
            // the next command, or Comm_To_Sinlad's error.
            int i;
            int j, k = 0, l, x, y;
            int flag = 0;
            l = x = start_row;
            y = 0;
            // With one input row the rung is an ordinary network followed by the block, so
            // Comm_To_Sinlad draws all of it.
            if (in_count == 1)
            {
                l = Comm_To_Sinlad(num_start, num_max, 0);
            }
            else
            {

                for (i = num_start; flag == 0; i++)
                {
                    command ccc = (command)com[i];
                    switch (ccc.type)
                    {
                        case 1:
                            Trans(2, i, start_row, y);
                            break;
                        case 2:
                            Trans(3, i, start_row, y);
                            break;
                        case 5:
                            y++;
                            Trans(2, i, l, y);
                            break;
                        case 6:
                            y++;
                            Trans(3, i, l, y);
                            break;
                        case 9:
                            // Before moving to the next input row, the rest of the current row up
                            // to column 2 is filled with lines.
                            for (j = y + 1; j < 3; j++)
                            {
                                lad[l, j].type = 1;
                            }
                            k++;
                            l++;
                            y = 0;
                            Trans(2, i, l, 0);
                            if (k == in_count - 1)
                            {
                                // Frame 0 is seeded with the last input row as top, bottom and
                                // cursor row, at column 0, so that Comm_To_Sinlad called with flag
                                // 1 keeps it rather than clearing spl_temp. Setting flag ends the
                                // loop.
                                spl_temp[0] = spl_temp[1] = spl_temp[4] = start_row + in_count - 1;
                                spl_temp[2] = spl_temp[3] = spl_temp[5] = y = 0;
                                l = Comm_To_Sinlad(i + 1, num_max, 1);
                                flag = 1;
                            }
                            break;
                        case 10:
                            for (j = y + 1; j < 3; j++)
                            {
                                lad[l, j].type = 1;
                            }
                            k++;
                            l++;
                            y = 0;
                            Trans(3, i, l, 0);
                            if (k == in_count - 1)
                            {
                                spl_temp[0] = spl_temp[1] = spl_temp[4] = start_row + in_count - 1;
                                spl_temp[2] = spl_temp[3] = spl_temp[5] = y = 0;
                                l = Comm_To_Sinlad(i + 1, num_max, 1);
                                flag = 1;
                            }
                            break;
                    }
                }
            }
            // The rung must be at least as tall as the block. These heights equal Func_Lad's
            // Numof_FunL_2times per type. Example: type 18 drawn from row 10 leaves start_row at
            // 17 or more.
            switch (func_type)
            {
                case 15:
                case 21:
                case 22:
                    if (start_row - x < 2)
                    {
                        start_row = x + 2;
                    }
                    break;
                case 16:
                case 24:
                case 34:
                    if (start_row - x < 3)
                    {
                        start_row = x + 3;
                    }
                    break;
                case 19:
                case 23:
                case 26:
                case 27:
                case 35:
                    if (start_row - x < 4)
                    {
                        start_row = x + 4;
                    }
                    break;
                case 36:
                    if (start_row - x < 4)
                    {
                        start_row = x + 4;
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
                    if (start_row - x < 5)
                    {
                        start_row = x + 5;
                    }
                    break;
                case 18:
                    if (start_row - x < 7)
                    {
                        start_row = x + 7;
                    }
                    break;
            }
            return (l);
        }
        private int Code_To_Ladder(int num_max)
        {
            // Rebuilds lad from com[0..num_max], starting at row 0. END1 takes its row and leaves
            // the next one blank. END2 is drawn, sets end_row to its own row, and ends the rebuild
            // with 100. Each other rung is scanned ahead to choose how to draw it, and the drawing
            // call returns the index where the next rung begins.
            int i, r;
            int k, l = 0, m;
            int flag = 0;
            start_row = 0;
            for (i = 0; i <= num_max; )
            {
                m = 0;
                command ccc = (command)com[i];
                if (ccc.type == 14)//0x0e
                {
                    lad[start_row, 0].type = 14;
                    start_row += 2;
                    // start_row - 2 is the END2 row itself.
                    end_row = start_row - 2;
                    return 100;
                }
                if (ccc.type == 13)//0x0d
                {
                    lad[start_row, 0].type = 13;
                    start_row += 2;
                    end_row = start_row - 2;
                    i += 1;
                }
                else
                {
                    flag = 0;
                    // Scans ahead until the rung's first WRITE or a function command (type above
                    // 14), counting pushes still open. With a function command, the input-row
                    // count is one more than that number. Example: RD a, RD.STK b, RD.STK c and
                    // then the block give flag 2, so three input rows; each AND.STK or OR.STK met
                    // on the way takes one away.
                    for (k = i; k <= num_max; k++)
                    {
                        command CCC = (command)com[k];
                        if (CCC.type > 14)//功能指令
                        {
                            m = 1;
                            l = CCC.type;
                            break;
                        }
                        else if (CCC.type == 9 || CCC.type == 10)
                        {
                            flag += 1;
                        }
                        else if (CCC.type == 11 || CCC.type == 12)
                        {
                            --flag;
                        }
                        else if (CCC.type == 3 || CCC.type == 4)
                        {
                            break;
                        }
                    }
                    if (m == 1)
                        r = Func_To_Sinlad(i, num_max, l, flag + 1);
                    else
                        r = Comm_To_Sinlad(i, num_max, 0);
                    // Comm_To_Sinlad returns -100 or -102 without touching err_data, so the code
                    // is stored here with location code -1002.
                    if (r < 0)
                    {
                        err_data[0] = r;
                        err_data[3] = -1002;
                        return err_data[0];
                    }
                    i = r;
                }
            }
            return 100;
        }//code ladder ends

        //命令 --> PMC 二进制代码
        private void Build_Pmc(int code_num)
        {
            // Writes the binary program to TfileName with its last four characters replaced by
            // .PMC; FileMode.Create overwrites any existing file. BinaryWriter stores each ushort
            // and uint little-endian, so a ushort written as 0x1234 lands as bytes 34 12. Bit,
            // stack and END commands get short fixed encodings. Function blocks get a 4-byte
            // header, a zero byte and numeric parameters cut from fixed positions of the command
            // text.
            int i, j;
            ushort cout;
            ushort param;
            ushort param1;
            ushort param2;
            uint head;
            byte addr;
            byte addr1 = 0;
            byte data = 0;
            byte data1;
            ushort flag = 0;
            byte[] buf = new byte[7];
            FileStream file1 = new FileStream(TfileName.Remove(TfileName.Length - 4, 4) + ".PMC", FileMode.Create, FileAccess.ReadWrite);
            BinaryWriter W = new BinaryWriter(file1);
            for (i = 0; i <= code_num; i++)
            {
                command ccc = (command)com[i];
                // For bit commands the text is read as one letter, four digits, one separator and
                // a bit digit, as in "R0012.3": param is 12 and the bit is 3, and the letter is
                // not encoded. data gets the low byte of param, and addr1 is the bit shifted left
                // by 4 ORed with param's high byte, so R0012.3 gives data 0x0C and addr1 0x30.
                // Text that is not numeric at those positions makes Parse throw, which ends the
                // method.
                if (ccc.type <= 10)
                {
                    param = ushort.Parse(ccc.str.Substring(1, 4));//跳过地址字母

                    // After END1 has been written (flag 1), numbers 32 to 55 are raised by 416 and
                    // 64 to 79 by 352 before encoding; for example, 40 becomes 456. Commands
                    // before END1 are encoded unchanged.
                    if (flag == 1)
                    {
                        if (param >= 32 && param <= 55)
                            param += 416;
                        if (param >= 64 && param <= 79)
                            param += 352;
                    }

                    param2 = param;
                    data = (byte)(param2 & 0xff);
                    addr = (byte)(param >> 8);
                    addr1 = byte.Parse(ccc.str.Substring(6, 1));
                    addr1 = (byte)((addr1 << 4) | addr);
                }
                // Types 1, 3, 5, 7 and 9 set bit 7 of addr1, and their NOT counterparts 2, 4, 6, 8
                // and 10 leave it clear. Within each pair the two encodings are otherwise
                // identical.
                switch (ccc.type)
                {
                    // Reads and writes take three bytes: a fixed opcode byte, data, then addr1.
                    case 1:
                        addr1 = (byte)(addr1 | 0x80);
                        data1 = 0xa0;
                        W.Write(data1);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    case 2:
                        data1 = 0xa0;
                        W.Write(data1);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    case 3:
                        addr1 = (byte)(addr1 | 0x80);
                        data1 = 0xa2;
                        W.Write(data1);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    case 4:
                        data1 = 0xa2;
                        W.Write(data1);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    // A push writes a fixed ushort before the same three bytes a read uses, five
                    // bytes in all.
                    case 9:
                        addr1 = (byte)(addr1 | 0x80);
                        param2 = 0xe0d1;
                        data1 = 0xa0;
                        W.Write(param2);
                        W.Write(data1);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    // AND and OR forms write a fixed ushort, then data and addr1, four bytes in
                    // all.
                    case 5:
                        addr1 = (byte)(addr1 | 0x80);
                        param2 = 0x0622;
                        W.Write(param2);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    case 6:
                        param2 = 0x0622;
                        W.Write(param2);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    case 7:
                        addr1 = (byte)(addr1 | 0x80);
                        param2 = 0x060a;
                        W.Write(param2);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    case 8:
                        param2 = 0x060a;
                        W.Write(param2);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    case 10:
                        param2 = 0xe0d1;
                        data1 = 0xa0;
                        W.Write(param2);
                        W.Write(data1);
                        W.Write(data);
                        W.Write(addr1);
                        break;
                    // AND.STK and OR.STK have no operand: each writes two fixed ushorts, and the
                    // two differ only in the second.
                    case 11:
                        param2 = 0xccd0;
                        W.Write(param2);
                        param2 = 0xc422;
                        W.Write(param2);
                        break;
                    case 12:
                        param2 = 0xccd0;
                        W.Write(param2);
                        param2 = 0xc40a;
                        W.Write(param2);
                        break;
                    // Besides its own three ushorts, END1 turns on the address shift for every
                    // later bit command.
                    case 13:
                        param2 = 0x2efc;
                        W.Write(param2);
                        param2 = 0x26ff;
                        W.Write(param2);
                        param2 = 0x04;
                        W.Write(param2);
                        flag = 1;
                        break;
                    case 14:
                        param2 = 0x10ea;
                        W.Write(param2);
                        param2 = 0x0000;
                        W.Write(param2);
                        data1 = 0x18;
                        W.Write(data1);
                        break;
                    // From here on, each block starts with a 4-byte header that differs between
                    // types only in its top byte, then a zero byte, then ushort parameters. Types
                    // 15, 17 to 22, 28, 29 and 34 to 36 read the first number from position 0,
                    // while 16 and 23 to 27 and 30 to 33 skip one leading character, so each case
                    // must keep the offsets of its own text layout.
                    case 15:
                        head = 0x0616ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        break;
                    case 16:
                        head = 0x0816ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param1 = ushort.Parse(ccc.str.Substring(5, 4));
                        W.Write(param1);
                        break;
                    case 17:
                        head = 0x0a16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        break;
                    case 18:
                        head = 0x0c16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param1 = ushort.Parse(ccc.str.Substring(5, 4));
                        W.Write(param1);
                        param1 = ushort.Parse(ccc.str.Substring(10, 4));
                        W.Write(param1);
                        param1 = ushort.Parse(ccc.str.Substring(15, 4));
                        W.Write(param1);
                        break;
                    case 19:
                        head = 0x0e16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param1 = ushort.Parse(ccc.str.Substring(5, 4));
                        W.Write(param1);
                        param1 = ushort.Parse(ccc.str.Substring(10, 4));
                        W.Write(param1);
                        // Type 19: the first number is a count, and that many 4-digit values
                        // follow at 8-character steps starting at position 18. Build_Code reads
                        // the same positions for its listing.
                        for (j = 0; j < param; j++)
                        {
                            param2 = ushort.Parse(ccc.str.Substring(j * 8 + 18, 4));
                            W.Write(param2);
                        }
                        break;
                    case 20:
                        head = 0x1016ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(4, 4));
                        W.Write(param);
                        param1 = ushort.Parse(ccc.str.Substring(9, 4));
                        W.Write(param1);
                        param1 = ushort.Parse(ccc.str.Substring(14, 4));
                        W.Write(param1);
                        break;
                    case 21:
                        head = 0x1216ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        break;
                    case 22:
                        head = 0x1416ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        break;
                    case 23:
                        head = 0x1616ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        break;
                    case 24:
                        head = 0x1816ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        break;
                    case 25:
                        head = 0x1c16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(6, 4));
                        W.Write(param);
                        break;
                    case 26:
                        head = 0x1e16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(6, 4));
                        W.Write(param);
                        break;
                    case 27:
                        head = 0x2016ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(6, 4));
                        W.Write(param);
                        break;
                    case 28:
                        head = 0x2216ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(5, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(10, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(15, 4));
                        W.Write(param);
                        break;
                    case 29:
                        head = 0x2416ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(5, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(10, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(15, 4));
                        W.Write(param);
                        break;
                    case 30:
                        head = 0x2616ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(6, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(11, 4));
                        W.Write(param);
                        break;
                    case 31:
                        head = 0x2816ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(6, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(11, 4));
                        W.Write(param);
                        break;
                    case 32:
                        head = 0x2a16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(6, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(11, 4));
                        W.Write(param);
                        break;
                    case 33:
                        head = 0x2c16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(1, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(6, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(11, 4));
                        W.Write(param);
                        break;
                    case 34:
                        head = 0x2e16ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param = ushort.Parse(ccc.str.Substring(5, 4));
                        W.Write(param);
                        break;
                    case 35:
                        head = 0x6216ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param1 = ushort.Parse(ccc.str.Substring(4, 4));
                        W.Write(param1);
                        param1 = ushort.Parse(ccc.str.Substring(9, 4));
                        W.Write(param1);
                        // Same scheme as type 19, with the list starting at position 17.
                        for (j = 0; j < param; j++)
                        {
                            param2 = ushort.Parse(ccc.str.Substring(j * 8 + 17, 4));
                            W.Write(param2);
                        }
                        break;
                    case 36:
                        head = 0x6416ff26;
                        data = 0;
                        W.Write(head);
                        W.Write(data);
                        param = ushort.Parse(ccc.str.Substring(0, 4));
                        W.Write(param);
                        param1 = ushort.Parse(ccc.str.Substring(4, 4));
                        W.Write(param1);
                        param1 = ushort.Parse(ccc.str.Substring(9, 4));
                        W.Write(param1);

                        // Type 36: the first number is a total k and the second a group length
                        // len; k / len groups follow at 5-character steps from position 13, so len
                        // must not be 0. In each group the first value is written as a ushort. Of
                        // the other len - 1 values, those of 3000 or more and those equal to 0 are
                        // written as ushorts and the rest as single bytes, then one zero byte per
                        // byte-sized value is appended. Example: len 3 with 7, 65, 3100 writes 7
                        // and 3100 as ushorts, 65 as a byte, then one zero byte.
                        if (param != 0)
                        {
                            int k = ushort.Parse(ccc.str.Substring(0, 4));
                            int len = ushort.Parse(ccc.str.Substring(4, 4));
                            for (int i3 = 0; i3 < k / len; i3++)
                            {
                                param2 = ushort.Parse(ccc.str.Substring(i3 * len * 5 + 13, 4));
                                W.Write(param2);
                                int count1 = 0;
                                for (j = 0; j < len - 1; j++)
                                {
                                    if (ushort.Parse(ccc.str.Substring(i3 * len * 5 + j * 5 + 18, 4)) >= 3000)
                                    {
                                        param2 = ushort.Parse(ccc.str.Substring(i3 * len * 5 + j * 5 + 18, 4));
                                        W.Write(param2);
                                    }
                                    else
                                        if (ushort.Parse(ccc.str.Substring(i3 * len * 5 + j * 5 + 18, 4)) == 0)
                                        {
                                            param2 = ushort.Parse(ccc.str.Substring(i3 * len * 5 + j * 5 + 18, 4));
                                            W.Write(param2);
                                        }

                                        else
                                        {
                                            data1 = byte.Parse(ccc.str.Substring(i3 * len * 5 + j * 5 + 18, 4));
                                            W.Write(data1);
                                            count1 += 1;
                                        }
                                }
                                for (int i1 = 0; i1 < count1; i1++)
                                {
                                    W.Write(data);
                                }
                            }
                        }

                        break;

                }
            }
            W.Close();
            file1.Close();
        }//end build pmc

        //命令 --> 助记符文本
        private void Build_Code(int code_num)
        {
            // Writes one listing entry per command to TfileName with its last four characters
            // replaced by .txt. Bit and stack commands print a padded mnemonic followed by the
            // cell text. Function blocks print their name on one line and each parameter on its
            // own line prefixed "PMR", taken from fixed slices of the text. The writer is disposed
            // in finally, so the file is closed even when a slice throws.
            int i;
            int j;
            ushort param;
            command ccc;
            StreamWriter SW = new StreamWriter(TfileName.Remove(TfileName.Length - 4, 4) + ".txt");
            try
            {
                for (i = 0; i <= code_num; i++)
                {
                    switch (((command)com[i]).type)
                    {
                        case 1:
                            SW.Write("RD      ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 2:
                            SW.Write("RD.NOT  ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 3:
                            SW.Write("WRITE   ");
                            // WRITE lines keep only the first seven characters of the coil text,
                            // the letter-digits-separator-bit form that Build_Pmc parses.
                            SW.WriteLine(((command)com[i]).str.Substring(0, 7));
                            break;
                        case 4:
                            SW.Write("WRITE.NOT   ");
                            SW.WriteLine(((command)com[i]).str.Substring(0, 7));
                            break;
                        case 9:
                            SW.Write("RD.STK  ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 5:
                            SW.Write("AND     ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 6:
                            SW.Write("AND.NOT ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 7:
                            SW.Write("OR      ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 8:
                            SW.Write("OR.NOT ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 10:
                            SW.Write("RD.NOT.STK ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 11:
                            SW.WriteLine("AND.STK ");
                            break;
                        case 12:
                            SW.WriteLine("OR.STK    ");
                            break;
                        case 13:
                            SW.WriteLine("END1   ");
                            break;
                        case 14:
                            SW.WriteLine("END2   ");
                            break;
                        case 15:
                            SW.Write("TMR    ");
                            SW.WriteLine(((command)com[i]).str);
                            break;
                        case 16:
                            SW.Write("DEC    ");
                            SW.WriteLine(((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 4));
                            break;
                        case 17:
                            SW.WriteLine("CTR    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str);
                            break;
                        case 18:
                            SW.WriteLine("ROT    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(9, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(14, 5));
                            break;
                        case 19:
                            SW.WriteLine("COD    ");
                            param = ushort.Parse(((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(9, 5));
                            // COD lists as many values as its first number, at the same positions
                            // Build_Pmc encodes.
                            for (j = 0; j < param; j++)
                            {
                                SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(j * 8 + 18, 4));
                            }
                            break;
                        case 20:
                            SW.WriteLine("MOVE   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(8, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(13, 5));
                            break;
                        case 21:
                            SW.WriteLine("COM    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            break;
                        case 22:
                            SW.WriteLine("JMP    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            break;
                        case 23:
                            SW.WriteLine("PARI   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str);
                            break;
                        case 24:
                            SW.WriteLine("MWRT   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str);
                            break;
                        case 25:
                            SW.WriteLine("DCNV   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 5));
                            break;
                        case 26:
                            SW.WriteLine("COMP   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 5));
                            break;
                        case 27:
                            SW.WriteLine("COIN   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 5));
                            break;
                        case 28:
                            SW.WriteLine("DSCH   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(9, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(14, 5));
                            break;
                        case 29:
                            SW.WriteLine("XMOV   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(9, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(14, 5));
                            break;
                        case 30:
                            SW.WriteLine("ADD    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(10, 5));
                            break;
                        case 31:
                            SW.WriteLine("SUB    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(10, 5));
                            break;
                        case 32:
                            SW.WriteLine("MUL    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(10, 5));
                            break;
                        case 33:
                            SW.WriteLine("DIV    ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(5, 5));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(10, 5));
                            break;
                        case 34:
                            SW.WriteLine("MUME   ");
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 5));
                            break;
                        case 35:
                            SW.WriteLine("DISP   ");
                            param = ushort.Parse(((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(8, 5));
                            for (j = 0; j < param; j++)
                            {
                                SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(j * 8 + 17, 4));
                            }
                            break;
                        case 36:
                            SW.WriteLine("DISPB   ");
                            param = ushort.Parse(((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(0, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(4, 4));
                            SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(8, 5));
                            // DISPB lists as many values as its first number, at 5-character steps
                            // from position 13.
                            for (j = 0; j < param; j++)
                            {
                                SW.WriteLine("PMR    " + ((command)com[i]).str.Substring(j * 5 + 13, 4));
                            }
                            break;
                    }
                }
            }
            finally
            {
                if (SW != null)((IDisposable)SW).Dispose();
            }

        }//end build code

        //检查输出列(右侧)，返回输出部分的起始列
        private int Check_Out(int top, int under)
        {
            // Checks column 7 of rows top..under and finds where the outputs branch. Each coil
            // (type 4 or 5) must be fed from column 6: by a cell there, or by a link at column 6
            // on its own row or on the row above. Row 0 has no row above, so there only the cell
            // counts. With no coil the rung is rejected (-4), and the top row must hold an output
            // (-1). One coil gives 20; more give the branch column described below.
            int i, j, k;
            int check_num = 0;
            int s_numend = top;
            int out_num = 20;
            if (top == 0)
            {
                if (lad[top, 7].type == 4 || lad[top, 7].type == 5)
                {
                    check_num++;
                    if (lad[top, 6].type == 0)
                    {
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = 7;
                        err_data[3] = -1003;
                        return (err_data[0]);
                    }
                }
                s_numend++;
            }

            for (i = s_numend; i <= under; i++)
            {
                if (lad[i, 7].type == 4 || lad[i, 7].type == 5)
                {
                    check_num++;
                    // A coil below the top may be fed by the link chain in column 6 instead of a
                    // cell of its own, which is how coils stacked under one output share a line.
                    if (lad[i, 6].type == 0 && lad[i, 6].link == 0 && lad[i - 1, 6].link == 0)
                    {
                        err_data[0] = -1;
                        err_data[1] = i + 1;
                        err_data[2] = 7;
                        err_data[3] = -1004;
                        return err_data[0];
                    }
                }
            }
            if (check_num == 0)
            {
                err_data[0] = -4;
                err_data[1] = top + 1;
                err_data[2] = 8;
                err_data[3] = -1005;
                return err_data[0];
            }
            else
            {
                if (lad[top, 7].type == 0)
                {
                    err_data[0] = -1;
                    err_data[1] = top + 1;
                    err_data[2] = 8;
                    err_data[3] = -1006;
                    return err_data[0];
                }
                else
                {
                    // Searching leftwards from column 6, the first column that Judge_SinColumn
                    // reports as joined (1 or 2) marks the branch point. Contacts (type 2 or 3)
                    // may not sit between that column and the coils; this is checked column by
                    // column on the way and again afterwards. If no column qualifies, the loop
                    // ends with j = -1 and 0 is returned, which plctest reports as -7. Example: a
                    // line down column 4 gives 5.
                    if (check_num > 1)
                    {
                        for (j = 6; j >= 0; j--)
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
                            if ((k = Judge_SinColumn(j, top, under)) == 1 || k == 2)
                            {
                                break;
                            }
                        }
                        out_num = j + 1;
                        for (j = out_num; j <= LAD_COL_MAX - 2; j++)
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
                    return (out_num);
                }
            }
    	}

        //连线错误检查
        private int Check_Error(int left, int right, int top, int under)
        {
            // Checks the wiring of columns left..right over rows top..under. Every non-empty cell
            // needs both neighbours, unless a link from the row above reaches the edge where a
            // neighbour is missing. A link must attach to its row and must land on the next row.
            // The first failure found is stored with code -1, its 1-based row and column in
            // err_data[1] and [2], and a location code in [3].
            int i, j;
            if (top == 0)
            {
                for (j = left; j <= right; j++)
                {
                    // Row 0: a non-empty cell needs a non-empty cell on its right and, except in
                    // column 0, on its left, because no row above can feed it through a link.
                    if (lad[0, j].type != 0)
                    {
                        if (lad[0, j + 1].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = j + 2;
                            err_data[0] = -1;//语法错误
                            err_data[3] = -1009;
                            return (err_data[0]);
                        }
                        if (j > 0)
                        {
                            if (lad[0, j - 1].type == 0)
                            {
                                err_data[1] = 1;
                                err_data[2] = j;
                                err_data[0] = -1;//语法错误
                                err_data[3] = -1010;
                                return (err_data[0]);
                            }
                        }
                    }
                    //垂直连线的处理
                    if (lad[0, j].link == 1)
                    {
                        // A link on row 0 needs non-empty cells on both sides of its edge on row
                        // 0. On row 1 it needs a cell on either side, or a further link, so the
                        // vertical line lands somewhere.
                        if (lad[0, j].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = j + 1;
                            err_data[0] = -1;
                            err_data[3] = -1011;
                            return (err_data[0]);
                        }
                        if (lad[0, j + 1].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = j + 2;
                            err_data[0] = -1;
                            err_data[3] = -1111;
                            return (err_data[0]);
                        }
                        if (lad[1, j].type == 0 && lad[1, j].link == 0 && lad[1, j + 1].type == 0)
                        {
                            err_data[1] = 2;
                            err_data[2] = j + 2;
                            err_data[0] = -1;
                            err_data[3] = -1012;
                            return (err_data[0]);
                        }
                    }
                }
                // Row 0 is done. The general loop below starts at row 1, where row i - 1 exists.
                top += 1;
            }
            for (j = left; j <= right; j++)
            {
                for (i = top; i <= under; i++)
                {
                    if (lad[i, j].type != 0)
                    {
                        // Below row 0, a missing right neighbour is allowed when a link from the
                        // row above reaches the cell's right edge, and a missing left neighbour
                        // when a link reaches its left edge. For a rung that starts below row 0,
                        // row top - 1 is the last row of the previous rung, which Judge_SinLadder
                        // chose as a row without links, so nothing is taken to feed in from there.
                        if (lad[i - 1, j].link == 0 && lad[i, j + 1].type == 0)
                        {
                            err_data[1] = i + 1;
                            err_data[2] = j + 2;
                            err_data[0] = -1;
                            err_data[3] = -1013;
                            return (err_data[0]);
                        }
                        if (j > 0)
                        {
                            if (lad[i - 1, j - 1].link == 0 && lad[i, j - 1].type == 0)
                            {
                                err_data[1] = i + 1;
                                err_data[2] = j;
                                err_data[0] = -1;
                                err_data[3] = -1014;
                                return (err_data[0]);
                            }
                        }
                    }
                    if (lad[i, j].link == 1)
                    {
                        // A link that does not continue from the row above must attach on this
                        // row: at least one of the two cells beside its edge has to be non-empty.
                        if (lad[i - 1, j].link == 0)
                        {
                            if (lad[i, j].type == 0 && lad[i, j + 1].type == 0)
                            {
                                err_data[2] = j + 1;
                                err_data[1] = i + 1;
                                err_data[0] = -1;
                                err_data[3] = -1015;
                                return (err_data[0]);
                            }
                        }
                        // Every link must land on the next row: a cell on either side of the edge
                        // there, or a further link.
                        if (lad[i + 1, j].type == 0 && lad[i + 1, j].link == 0 && lad[i + 1, j + 1].type == 0)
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
        }//end Check_Error

        //查找单个梯级的最后一行
        private int Judge_SinLadder(int starow, int endcol)
        {
            // Returns the first row from starow to total with no link in columns 0..endcol. That
            // row is the rung's last row, because only links join rows. Returns -100 if every row
            // up to total has a link. Func_Lad passes endcol 2 so that only the input columns are
            // searched.
            int i, j;
            int return_num = -100;
            for (i = starow; i <= total; i++)
            {
                for (j = 0; j <= endcol; j++)
                {
                    if (lad[i, j].link != 0)
                    {
                        break;
                    }
                }
                // j reaches endcol + 1 only when no column in the row had a link.
                if (j == endcol + 1)//这一行没有垂直连线
                {
                    return_num = i;
                    break;
                }
            }
            return (return_num);
        }//end Judge_SinLadder

        private int Easy_Row2(int left, int right, int top)
        {
            // Emits the cells of one row, columns left..right, as a series continuation: contacts
            // become AND/AND.NOT, coils WRITE/WRITE.NOT, and lines add nothing. An empty cell
            // fails with -1. SinLadder_To_Command uses it for a column segment that Divide_Column
            // marked as top-row only (+12), where the row continues the current chain instead of
            // opening a push.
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
                        num = com.Count;
                        break;
                    case 3:
                        Array_Comm(6, top, i);
                        num = com.Count;
                        break;
                    case 4:
                        Array_Comm(3, top, i);
                        num = com.Count;
                        break;
                    case 5:
                        Array_Comm(4, top, i);
                        num = com.Count;
                        break;
                }
                if (num >= 300000)
                {
                    err_data[0] = -15;
                    err_data[3] = -993;
                    return err_data[0];
                }
            }
            return 100;
        }
        //end Easy_Row2

        //统计第top行中触点的个数
        private int Judge_SinNode_Row(int left, int right, int top)
        {
            // Counts the contacts on row top between left and right. Lines add nothing, and an
            // empty cell fails with -1. SinLadder_To_Command emits a single OR instead of a pushed
            // branch when the count is 1.
            int l, param_n = 0;
            for (l = left; l <= right; l++)
            {
                switch (lad[top, l].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = l + 1;
                        err_data[3] = -1018;
                        return err_data[0];
                    case 2:
                    case 3:
                        param_n++;
                        break;
                }
            }
            return param_n;

        }

        private int Judge_SinNode_Column(int left, int top, int under)
        {
            // Counts lines and contacts in column left over rows top..under. Only an empty top
            // cell is an error; empty cells further down are skipped. A count of 1 lets the caller
            // emit a single AND instead of a pushed branch.
            int l, param_n = 0;
            for (l = top; l <= under; l++)
            {
                switch (lad[l, left].type)
                {
                    case 0:
                        if (l == top)
                        {
                            err_data[0] = -1;
                            err_data[1] = l + 1;
                            err_data[2] = left + 1;
                            err_data[3] = -1019;
                            return err_data[0];
                        }
                        break;
                    case 1:
                    case 2:
                    case 3:
                        param_n++;
                        break;
                }
            }
            return param_n;
        }

        private void Easy_Row_SinNode(int left, int right, int top)
        {
            // Emits OR or OR.NOT for the first contact found on the row, then returns. The caller
            // has already counted exactly one contact there.
            int l;
            for (l = left; l <= right; l++)
            {
                if (lad[top, l].type == 2)
                {
                    Array_Comm(7, top, l);
                    num = com.Count;
                    return;
                }
                else if (lad[top, l].type == 3)
                {
                    Array_Comm(8, top, l);
                    num = com.Count;
                    return;
                }
            }
        }

        private void Easy_Column_SinNode(int left, int top, int under)
        {
            // Emits AND or AND.NOT for the first contact in the column, then returns. If the
            // segment's single element is a line, nothing is emitted, because a wire in series
            // needs no command.
            int m;
            for (m = top; m <= under; m++)
            {
                if (lad[m, left].type == 2)
                {
                    Array_Comm(5, m, left);
                    num = com.Count;
                    return;
                }
                else if (lad[m, left].type == 3)
                {
                    Array_Comm(6, m, left);
                    num = com.Count;
                    return;
                }
            }
        }

        private int Easy_Row(int left, int right, int top, int under)
        {
            // Opens a branch from one row. Leading lines are skipped, the first contact is pushed
            // as RD.STK/RD.NOT.STK and counted in stackcount (more than 9 open fails with -6), and
            // the remaining cells follow as AND/AND.NOT or WRITE/WRITE.NOT. An empty cell fails
            // with -1. When this push is the rung's first command, plctest or Func_Lad later
            // rewrites it as a plain read.
            int l, no_num = 0;
            for (l = left; l <= right; l++)
            {
                int flag = 0;
                switch (lad[top, l].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1022;
                        return err_data[0];
                    case 1:
                        no_num++;
                        flag = 1;
                        break;
                    case 2:
                        /*ldp*/
                        Array_Comm(9, top, l);
                        num = com.Count;
                        stackcount += 1;
                        if (stackcount > 9)
                        {
                            err_data[0] = -6;
                            err_data[1] = top + 1;
                            err_data[2] = l + 1;
                            err_data[3] = -1023;//栈
                            return err_data[0];
                        }
                        break;
                    case 3:
                        /*ldpi*/
                        Array_Comm(10, top, l);
                        num = com.Count;
                        stackcount += 1;
                        if (stackcount > 9)
                        {
                            err_data[0] = -6;
                            err_data[1] = top + 1;
                            err_data[2] = l + 1;
                            err_data[3] = -1024;
                            return err_data[0];
                        }
                        break;
                }
                if (num >= 300000)
                {
                    err_data[0] = -15;
                    err_data[3] = -994;
                    return err_data[0];
                }
                if (flag == 0)
                    break;
            }
            // no_num equals the row's width only when every cell was a line, and such a row cannot
            // open a branch (-2).
            if (no_num == right - left + 1)
            {
                err_data[0] = -2;
                err_data[1] = top + 1;
                err_data[2] = left + 1;
                err_data[3] = -1025;
                return err_data[0];
            }
            for (int m = l + 1; m <= right; m++)
            {
                switch (lad[top, m].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = m + 1;
                        err_data[3] = -1026;
                        return err_data[0];
                    case 2:
                        Array_Comm(5, top, m);
                        num = com.Count;
                        break;
                    case 3:
                        Array_Comm(6, top, m);
                        num = com.Count;
                        break;
                    case 4:
                        Array_Comm(3, top, m);
                        num = com.Count;
                        break;
                    case 5:
                        Array_Comm(4, top, m);
                        num = com.Count;
                        break;
                }
                if (num >= 300000)
                {
                    err_data[0] = -15;
                    err_data[3] = -995;
                    return err_data[0];
                }
            }
            return 100;
        }

        private int Easy_Column(int left, int right, int top, int under)
        {
            // Opens a branch from one column. The top cell is pushed as RD.STK/RD.NOT.STK and
            // counted in stackcount, and each contact below it is ORed in. An empty top cell fails
            // with -1 and a line at the top or anywhere below fails with -2; empty cells below the
            // top are skipped.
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
                    num = com.Count;
                    stackcount += 1;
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
                    num = com.Count;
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
            if (num >= 300000)
            {
                err_data[0] = -15;
                err_data[3] = -996;
                return err_data[0];
            }
            for (int l = top + 1; l <= under; l++)
            {
                switch (lad[l, left].type)
                {
                    case 1:
                        err_data[0] = -2;
                        err_data[1] = l + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1031;
                        return err_data[0];
                    case 2:
                        Array_Comm(7, l, left);
                        num = com.Count;
                        break;
                    case 3:
                        Array_Comm(8, l, left);
                        num = com.Count;
                        break;
                }
                if (num >= 300000)
                {
                    err_data[0] = -15;
                    err_data[3] = -997;
                    return err_data[0];
                }
            }
            return 100;
        }

        private int Judge_SinRow(int left, int right, int top, int under)
        {
            // Returns 1 when row top has no vertical link in columns left..right - 1, so nothing
            // below joins it inside the region; a link in column right is on the region's outer
            // edge and is not counted. Otherwise returns 0.
            int return_num;
            int m = top;
            int n = left;
            int l;
            for (l = left; l < right; l++)
            {
                if (lad[m, l].link != 0)
                {
                    break;
                }
            }
            if (l == right)
            {
                return_num = 1;
            }
            else
            {
                return_num = 0;
            }
            return (return_num);
        }//判断该行是否没有垂直连线

        private int Judge_SinColumn(int left, int top, int under)
        {
            // Classifies column left over rows top..under by the links on its right edge. It
            // returns 1 when links run from top through every row but the last, or when they stop
            // at row l and the column is empty below l, so the line reaches every used row. It
            // returns 2 when the top row has no link and the column is empty below it, and 0
            // otherwise. Example with rows 0 to 2: links on rows 0 and 1 give 1, a link on row 0
            // only with row 2 empty gives 1, and no link with a contact at row 1 gives 0.
            int return_num;
            int m = top;
            int n = left;
            int l;
            for (l = top; l < under; l++)
            {
                if (lad[l, n].link == 0)
                {
                    break;
                }
            }
            if (l == under)
            {
                return_num = 1;
            }
            else
            {
                int k;
                for (k = l + 1; k <= under; k++)
                {
                    if (lad[k, n].type != 0)

                        break;

                }
                if (k == under + 1)
                {
                    if (l == top)
                    {
                        return_num = 2;
                    }
                    else
                        return_num = 1;
                }
                else
                    return_num = 0;
            }
            return return_num;
        }//判断该列的垂直连线是否贯通

        private int Divide_Row(int left, int right, int top, int under)
        {
            // Returns the first row from top with no internal links (Judge_SinRow), which ends a
            // horizontal segment, or under when there is none. Callers loop, starting each search
            // on the row after the last result, until under comes back.
            int n, m = 0;
            for (n = top; n <= under; n++)
            {
                if (Judge_SinRow(left, right, n, under) == 1)
                {
                    m = n;
                    break;
                }
                else
                    m = under;
            }
            return m;
        }//水平分割点


        private int Divide_Column(int left, int right, int top, int under)
        {
            // Scans columns from left and returns the first whose right-edge line joins every used
            // row (Judge_SinColumn 1), or right when none does. If a top-row-only column
            // (Judge_SinColumn 2) came first, 12 is added. Column indexes stay below 8, so callers
            // treat any value above 11 as that mark and subtract 12. Example: left 1, column 1
            // top-row-only and column 2 joined gives 14.
            int p, n = 0, m = 0;
            for (p = left; p <= right; p++)
            {
                int flag = Judge_SinColumn(p, top, under);
                if (flag == 1)
                {
                    m = p;
                    break;
                }
                else if (flag == 2)
                {
                    n = 1;
                }
                m = right;
            }
            if (n == 1)
                m = m + 12;
            return (m);
        }//垂直分割点

        private int Out_Divide(int left, int right, int top, int under)
        {
            // Checks the output area, columns left..right and rows top..under, without emitting
            // anything. It splits the area the way SinLadder_To_Command splits contacts: a single
            // column may hold no line (-2), and a single row may not be all lines (-2). Otherwise
            // the area is cut into column segments or, failing that, row segments, and each
            // segment is checked recursively; an area that cannot be cut either way fails with -3.
            int i, j, k;
            int M = 0;
            int L = 0;
            int x_pos, y_pos;
            int[] div_k = new int[12];
            int[] div_m = new int[30];
            int L_count = 0;
            int L_jg = 0;
            int k_rerurn = 0;
            int M_return = 0;
            if (right - left == 0)
            {	//只有一列时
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
            else if (under - top == 0)
            {  //只有一行时
                L_jg = 0;
                for (j = left; j <= right; j++)
                {
                    if (lad[top, j].type == 1)
                        L_jg++;
                }
                if (L_jg == right - left + 1)
                {
                    err_data[0] = -2;
                    err_data[1] = top + 1;
                    err_data[2] = left + 1;
                    err_data[3] = -1033;
                    return err_data[0];
                }
                else return 100;
            }
            else
            {	//进行缩小
                x_pos = left;
                y_pos = top;
                // Column cuts: each Divide_Column result, with the +12 mark stripped, plus one
                // becomes the left edge for the next search, until a segment reaches right. i ends
                // as the number of segments.
                for (i = 0; L < right; i++)
                {	/*devide column*/
                    L = Divide_Column(x_pos, right, top, under);
                    div_k[i] = L;
                    if (L > 11)
                        L -= 12;
                    x_pos = L + 1;
                }
                if (i == 1)
                {	//不能按列分割时按行分割
                    for (i = 0; M != under; i++)
                    {
                        M = Divide_Row(left, right, y_pos, under);
                        div_m[i] = M;
                        y_pos = M + 1;
                    }
                    if (i == 1)
                    {//出现错误

                        err_data[0] = -3;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1034;
                        return err_data[0];
                    }
                    // With row segments, the first one is checked first. If that segment is the
                    // single top row, it fails (-1) when every cell in it is empty.
                    M_return = Out_Divide(left, right, top, div_m[0]);
                    if (top == div_m[0])
                    {
                        L_jg = 0;
                        for (k = left; k <= right; k++)
                        {
                            if (lad[top, k].type == 0)
                            {
                                L_jg += 1;
                            }
                        }
                        if (L_jg == right - left + 1)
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
                        M_return = Out_Divide(left, right, top, div_m[0]);
                        if (M_return < 0)
                        {
                            return err_data[0];
                        }
                    }
                    // Later row segments: a segment that is exactly one empty row is skipped, and
                    // any other segment is checked recursively.
                    for (j = 0; j < i - 1; j++)
                    {
                        if (div_m[j + 1] - div_m[j] - 1 == 0)
                        {//相邻的分割行
                            L_jg = 0;
                            for (k = left; k <= right; k++)
                            {
                                if (lad[div_m[j + 1], k].type == 0)
                                {
                                    L_jg += 1;
                                }
                            }
                            if (L_jg == right - left + 1)
                            {
                                ;
                            }
                            else
                            {
                                M_return = Out_Divide(left, right, div_m[j] + 1, div_m[j + 1]);
                                if (M_return < 0)
                                {
                                    return err_data[0];
                                }
                            }
                        }
                        else
                        {
                            M_return = Out_Divide(left, right, div_m[j] + 1, div_m[j + 1]);
                            if (M_return < 0)
                            {
                                return err_data[0];
                            }
                        }
                    }
                }
                else
                {
                    // Column segments: a marked segment only loses its mark, a one-column segment
                    // holding a single element is accepted as it is, and the others are checked
                    // recursively. k_rerurn is the segment's left edge, one column right of where
                    // the previous segment ended.
                    for (j = 0; j < i; j++)
                    {//缩小列
                        if (div_k[j] > 11)
                        {
                            div_k[j] = div_k[j] - 12;
                        }
                        else
                        {
                            if (j > 0)
                            {
                                k_rerurn = div_k[j - 1] + 1;
                            }
                            else k_rerurn = left;
                            if (div_k[j] - k_rerurn == 0)
                            {
                                L = Judge_SinNode_Column(div_k[j], top, under);
                                if (L < 0)
                                {
                                    return err_data[0];
                                }
                                if (L == 1)
                                {

                                }
                                else
                                {
                                    M_return = Out_Divide(k_rerurn, div_k[j], top, under);
                                    if (M_return < 0)
                                    {
                                        return err_data[0];
                                    }
                                }
                            }
                            else
                            {
                                M_return = Out_Divide(k_rerurn, div_k[j], top, under);
                                if (M_return < 0)
                                {
                                    return err_data[0];
                                }
                            }
                        }
                    }

                }
                return 100;
            }
        }//检查输出部分

        private int Out_To_Command(int top, int under)
        {
            // Emits WRITE or WRITE.NOT for each coil in column 7 from top to under, in row order;
            // rows without a coil are skipped.
            int l;
            for (l = top; l <= under; l++)
            {
                if (lad[l, LAD_COL_MAX - 1].type == 4)
                {
                    Array_Comm(3, l, LAD_COL_MAX - 1);
                    num = com.Count;
                    if (num >= 300000)
                    {
                        err_data[0] = -15;
                        err_data[3] = -998;
                        return err_data[0];
                    }
                }
                else if (lad[l, LAD_COL_MAX - 1].type == 5)
                {
                    Array_Comm(4, l, LAD_COL_MAX - 1);
                    num = com.Count;
                    if (num >= 300000)
                    {
                        err_data[0] = -15;
                        err_data[3] = -999;
                        return err_data[0];
                    }
                }
            }
            return 100;
        }//输出线圈转为命令

        private int SinLadder_To_Command(int left, int right, int top, int under)
        {
            // Turns the contact area, columns left..right and rows top..under, into stack commands
            // by recursive splitting. A single column goes to Easy_Column (push plus ORs) and a
            // single row to Easy_Row (push plus ANDs). Otherwise the area is cut at joined
            // columns, and segments after the first are added with AND.STK, a plain AND, or
            // Easy_Row2 for marked segments. With no column cut it is cut into rows, and segments
            // are added with OR.STK or a plain OR. Each AND.STK/OR.STK lowers stackcount.
            int i, j, k;
            int K = 0;
            int M = 0;
            int x_pos, y_pos;
            int n, m;
            int[] div_k = new int[12];
            int[] div_m = new int[30];
            int Sin_end_return_num = 0; int j_count = 0;
            int M_jg = 0; int L_jg = 0; int k_rerurn = 0; int M_return = 0;

            if (right - left == 0)
            {	//single row
                Sin_end_return_num = Easy_Column(left, right, top, under);
                if (Sin_end_return_num < 0)
                {
                    return err_data[0];
                }
            }
            else if (under - top == 0)
            {	//horizontal
                L_jg = Easy_Row(left, right, top, under);
                if (L_jg < 0)
                {
                    return err_data[0];
                }
            }
            else
            {	//缩小 和二维矩阵的处理
                // Example: columns 0 to 1 and rows 0 to 1, with contacts A at (0,0), B at (1,0), C
                // at (0,1) and a link at (0,0). Column 0 is joined and column 1 is top-row-only,
                // so the cuts are 0 and 13. Segment 0 is one column and gives RD.STK A, OR B;
                // marked segment 13 covers column 1 on row 0 only and gives AND C. plctest then
                // rewrites RD.STK A as RD A.
                x_pos = left;
                y_pos = top;
                i = 0;
                while (K != right)
                {	//先按列分割
                    K = Divide_Column(x_pos, right, top, under);
                    div_k[i] = K;
                    if (K > 11)
                        K -= 12;
                    x_pos = K + 1;
                    i++;
                }
                // A single column segment means no usable column cut, so the area is cut into rows
                // instead. One row segment means it cannot be cut at all (-3).
                if (i == 1)
                {
                    i = 0;
                    while (M != under)
                    {	//vertical
                        M = Divide_Row(left, right, y_pos, under);
                        div_m[i] = M;
                        y_pos = M + 1;
                        i++;
                    }
                    if (i == 1)
                    {
                        err_data[0] = -3;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1036;
                        return err_data[0];
                    }
                    M_return = SinLadder_To_Command(left, right, top, div_m[0]);
                    if (M_return < 0)
                    {
                        return err_data[0];
                    }
                    for (j = 0; j < i - 1; j++)
                    {
                        // A row segment that is the single row right after the previous one is
                        // skipped when empty and emitted as one OR when it holds one contact;
                        // otherwise it becomes a pushed branch closed by OR.STK. Longer segments
                        // always take the OR.STK path.
                        if (div_m[j + 1] - div_m[j] - 1 == 0)
                        {
                            M_jg = 0;
                            for (m = left; m <= right; m++)
                            {
                                if (lad[div_m[j + 1], m].type == 0)
                                {
                                    M_jg++;
                                }
                            }
                            if (M_jg == right - left + 1)
                            {
                                continue;
                            }
                            else
                            {
                                M_jg = Judge_SinNode_Row(left, right, div_m[j] + 1);
                                if (M_jg < 0)
                                {
                                    return err_data[0];
                                }
                                if (M_jg == 1)
                                {
                                    Easy_Row_SinNode(left, right, div_m[j] + 1);
                                    if (num >= 300000)
                                    {
                                        err_data[0] = -15;
                                        err_data[3] = -980;
                                        return err_data[0];
                                    }
                                }
                                else
                                {
                                    M_return = SinLadder_To_Command(left, right, div_m[j] + 1, div_m[j + 1]);
                                    if (M_return < 0)
                                    {
                                        return err_data[0];
                                    }
                                    Array_Comm(12, 0, LAD_COL_MAX);
                                    num = com.Count;
                                    if (num >= 300000)
                                    {
                                        err_data[0] = -15;
                                        err_data[3] = -981;
                                        return err_data[0];
                                    }
                                    stackcount -= 1;
                                }
                            }
                        }
                        else
                        {
                            M_return = SinLadder_To_Command(left, right, div_m[j] + 1, div_m[j + 1]);
                            if (M_return < 0)
                            {
                                return err_data[0];
                            }
                            Array_Comm(12, 0, LAD_COL_MAX);
                            num = com.Count;
                            if (num >= 300000)
                            {
                                err_data[0] = -15;
                                err_data[3] = -982;
                                return err_data[0];
                            }
                            stackcount -= 1;
                        }
                    }
                }
                else
                {
                    // The first column segment is emitted with no join. If Divide_Column marked
                    // it, only its top row is used.
                    if (div_k[0] > 11)
                    {
                        div_k[0] = div_k[0] - 12;
                        M_return = SinLadder_To_Command(left, div_k[0], top, top);
                        if (M_return < 0)
                        {
                            return err_data[0];
                        }

                    }
                    else
                    {
                        M_return = SinLadder_To_Command(left, div_k[0], top, under);
                        if (M_return < 0)
                        {
                            return err_data[0];
                        }
                    }
                    for (j = 0; j < i - 1; j++)
                    {
                        // Marked segment: its top-row cells continue the current chain through
                        // Easy_Row2, so no push and no AND.STK are needed.
                        if (div_k[j + 1] > 11)
                        {
                            div_k[j + 1] = div_k[j + 1] - 12;
                            if (Easy_Row2(div_k[j] + 1, div_k[j + 1], top) < 0)
                            {
                                return err_data[0];
                            }
                        }
                        else
                        {
                            // A one-column segment with a single element becomes one AND. Anything
                            // larger is a pushed branch closed by AND.STK, which undoes one push
                            // in stackcount.
                            if (div_k[j + 1] - div_k[j] - 1 == 0)
                            {
                                L_jg = Judge_SinNode_Column(div_k[j] + 1, top, under);
                                if (L_jg < 0)
                                {
                                    return err_data[0];
                                }
                                if (L_jg == 1)
                                {
                                    Easy_Column_SinNode(div_k[j] + 1, top, under);
                                    if (num >= 300000)
                                    {
                                        err_data[0] = -15;
                                        err_data[3] = -983;
                                        return err_data[0];
                                    }
                                }
                                else
                                {
                                    M_return = SinLadder_To_Command(div_k[j] + 1, div_k[j + 1], top, under);
                                    if (M_return < 0)
                                    {
                                        return err_data[0];
                                    }
                                    Array_Comm(11, 0, LAD_COL_MAX);
                                    num = com.Count;
                                    if (num >= 300000)
                                    {
                                        err_data[0] = -15;
                                        err_data[3] = -984;
                                        return err_data[0];
                                    }
                                    stackcount -= 1;
                                }
                            }
                            else
                            {
                                M_return = SinLadder_To_Command(div_k[j] + 1, div_k[j + 1], top, under);
                                if (M_return < 0)
                                {
                                    return err_data[0];
                                }
                                Array_Comm(11, 0, LAD_COL_MAX);
                                num = com.Count;
                                if (num >= 300000)
                                {
                                    err_data[0] = -15;
                                    err_data[3] = -985;
                                    return err_data[0];
                                }
                                stackcount -= 1;
                            }
                        }
                    }
                }
            }
            return 100;
        }//输出转化

        private int Func_Lad(int func_top)
        {
            // Translates a rung whose function block sits in column 4 of row func_top. The table
            // gives, for each block type, Numof_FunL input rows and Numof_FunL_2times rows for the
            // whole block. Input rows above the last must be single chains and are each emitted by
            // Easy_Row. The last input row may be a multi-row network down to f_max_row and is
            // emitted over columns 0 to 2 by SinLadder_To_Command. Then the block command is
            // pushed, followed by its coils unless its type takes none.
            int i, j;
            // Index of this rung's first command, used at the end to turn the rung's leading push
            // into a plain read.
            int last_num = num;
            int f_end_row, f_max_row, checkflag, checkflag1;
            int Numof_FunL = 0; int Numof_FunL_2times = 0;
            switch (lad[func_top, 4].type)
            {
                case 15://0x0f 2
                case 21:
                case 22:
                    Numof_FunL = 1;
                    Numof_FunL_2times = 2;
                    break;
                case 16://0x10 3
                    Numof_FunL = 1;
                    Numof_FunL_2times = 3;
                    break;
                case 24://0x18,0x22//2 3
                case 34:
                    Numof_FunL = 2;
                    Numof_FunL_2times = 3;
                    break;
                case 19://row 4
                case 23://0x17
                case 26://0x1a
                case 27:
                    Numof_FunL = 3;
                    Numof_FunL_2times = 4;
                    break;
                case 20://0x14 row 5
                    Numof_FunL = 1;
                    Numof_FunL_2times = 5;
                    break;
                case 28://row 5
                    Numof_FunL = 3;
                    Numof_FunL_2times = 5;
                    break;
                case 17://0x11 row 5
                case 25://0x19
                case 29://0x1d
                case 30://0x1e
                case 31://0x1f
                case 32://0x20
                case 33:
                    Numof_FunL = 4;
                    Numof_FunL_2times = 5;
                    break;
                case 18://0x12 0x7
                    Numof_FunL = 6;
                    Numof_FunL_2times = 7;
                    break;
                case 35://0x23 row 4
                    Numof_FunL = 1;
                    Numof_FunL_2times = 4;
                    break;
                case 36://row 4
                    Numof_FunL = 1;
                    Numof_FunL_2times = 4;
                    break;
            }
            // f_end_row is the block's last row. Example: type 18 at row 10 has 6 input rows and 7
            // block rows, so rows 10 to 14 are single-chain inputs, row 15 is the last input row,
            // and f_end_row is 16.
            f_end_row = func_top + Numof_FunL_2times - 1;
            // Input rows above the last may not link to the row below in columns 0 to 2 (-8),
            // since each one must be a separate chain.
            for (i = 0; i < Numof_FunL - 1; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    if (lad[func_top + i, j].link == 1)
                    {
                        err_data[0] = -8;
                        err_data[1] = func_top + i + 1;
                        err_data[2] = j + 1;
                        err_data[3] = -1136;
                        return err_data[0];
                    }
                }
                // Each earlier input row becomes its own pushed chain; Func_To_Sinlad later
                // redraws these chains row by row.
                if (Easy_Row(0, 2, func_top + i, func_top + i) < 0)
                {
                    return err_data[0];
                }
            }
            // The rung extends to the farthest of three rows: the end of the last input network,
            // the end of the column-6 link chain that the coils hang from, and the block's last
            // row.
            checkflag = Judge_SinLadder(func_top + Numof_FunL - 1, 2);
            if (checkflag < 0)
            {
                return err_data[0];
            }
            // Finds the first row from func_top with no link at column 6, which ends the output
            // chain.
            for (i = func_top; i <= LAD_ROW_MAX; i++)
            {
                if (lad[i, LAD_COL_MAX - 2].link == 0)
                {
                    break;
                }
            }
            checkflag1 = i;
            if (checkflag < checkflag1)
            {
                f_max_row = checkflag1;
            }
            else f_max_row = checkflag;
            if (f_max_row < f_end_row)
            {
                f_max_row = f_end_row;
            }
            if (Check_Error(0, 2, func_top + Numof_FunL - 1, f_max_row) < 0)
            {
                return err_data[0];
            }
            // Rows below the block that still belong to the rung may only use the input columns 0
            // to 2 and column 7. Any cell in columns 3 to 6, or a link in columns 3 to 5, fails
            // with -9.
            for (i = f_end_row + 1; i <= f_max_row; i++)
            {
                for (j = 3; j <= LAD_COL_MAX - 2; j++)
                {
                    if (lad[i, j].type != 0)
                    {
                        err_data[0] = -9;
                        err_data[1] = i + 1;
                        err_data[2] = j + 1;
                        err_data[3] = -1037;
                        return err_data[0];
                    }
                    if (j != LAD_COL_MAX - 2)
                    {
                        if (lad[i, j].link != 0)
                        {
                            err_data[0] = -9;
                            err_data[1] = i + 1;
                            err_data[2] = j + 1;
                            err_data[3] = -1038;
                            return err_data[0];
                        }
                    }
                }
            }
            if (SinLadder_To_Command(0, 2, func_top + Numof_FunL - 1, f_max_row) < 0)
            {
                return err_data[0];
            }
            Array_Comm(lad[func_top, 4].type, func_top, 4);
            num = com.Count;
            if (num >= 300000)
            {
                err_data[0] = -15;
                err_data[3] = -986;
                return err_data[0];
            }
            // && binds tighter than ||, so this reads type < 20 || (type > 22 && type != 34).
            // Types 20, 21, 22 and 34 skip the coil requirement and emit no WRITE, which matches
            // Comm_To_Sinlad ending those rungs right after the block.
            if (lad[func_top, 4].type < 20 || lad[func_top, 4].type > 22 && lad[func_top, 4].type != 34)
            {
                if (lad[func_top, LAD_COL_MAX - 1].type != 4 && lad[func_top, LAD_COL_MAX - 1].type != 5)
                {
                    err_data[0] = -1;
                    err_data[1] = func_top + 1;
                    err_data[2] = LAD_COL_MAX;
                    err_data[3] = -1039;
                    return err_data[0];
                }
                if (Out_To_Command(func_top, f_max_row) < 0)
                {
                    return err_data[0];
                }
            }
            // Column 7 must follow the column-6 link chain. While the row above links down, this
            // row needs a coil or a further link; once the chain has stopped, no row up to
            // f_max_row may hold a link or a coil.
            for (i = func_top + 1; i <= f_max_row; i++)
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
                    for (j = i; j <= f_max_row; j++)
                    {
                        if (lad[j, LAD_COL_MAX - 2].link != 0 || lad[j, LAD_COL_MAX - 1].type != 0)
                        {
                            err_data[0] = -1;
                            err_data[1] = j + 1;//行
                            err_data[2] = LAD_COL_MAX;//最大列
                            err_data[3] = -1041;
                            return err_data[0];
                        }
                    }
                }
            }
            // As in plctest, the rung's first command is a push with nothing below it, so it is
            // rewritten in place as a plain read.
            command ccc = (command)com[last_num];
            command CMN;
            if (ccc.type == 9)
            {
                CMN.type = 1;
                CMN.str = ccc.str;
                com.Insert(last_num, CMN);
                com.RemoveAt(last_num + 1);
            }
            else if (ccc.type == 10)
            {
                CMN.type = 2;
                CMN.str = ccc.str;
                com.Insert(last_num, CMN);
                com.RemoveAt(last_num + 1);
            }
            // line is moved here because plctest continues its loop after this call without
            // changing line itself.
            line = f_max_row + 1;
            return 100;
        }
    }
}
