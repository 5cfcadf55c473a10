/*
 * Translates a ladder diagram, held as rows of eight cells, into a list of PMC stack instructions.
 * It writes that list as a text listing and as a binary .PMC file, then redraws the ladder from
 * the instructions. plctest copies the caller's rows into the lad grid and checks the END1/END2
 * layout. It then walks the grid one logic block at a time, splitting each block recursively into
 * columns and rows and pushing instructions into comm1. After a stack folding pass, lad is cleared
 * and Code_To_Ladder rebuilds a normalized drawing from comm1, using p_array frames. The rebuilt
 * rows replace the caller's list, and failures return a negative code with details in err_data.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.IO; 
using System.Collections;

namespace plcprogram
{
    //------------------------------------------------------------
    #region 将ARRAYLIST列表转换为PMC代码

    // ARRAYLIST转PMC代码
    //------------------------------------------------------------
    public class Translate_A
    {
        /// <summary>
        /// Column 7 (LAD_COL_MAX - 1) is the coil column read by Check_Out and Out_To_Command, and
        /// LAD_COL_MAX - 2 is the cell just left of it. Passing LAD_COL_MAX as a column to
        /// Array_Comm gives an instruction with an empty operand.
        /// </summary>
        private const int LAD_COL_MAX = 8;				// 梯形图最大列数
        /// <summary>
        /// plctest rejects a row_num of 2000 or more with code -15 before copying anything, because
        /// lad has exactly this many rows.
        /// </summary>
        private const int LAD_ROW_MAX = 2000;   			// 梯形图最大行数
        /// <summary>
        /// Every push into comm1 is followed by a check of num against this limit. Reaching 3000
        /// fails with -15, and err_data[3] gets a location code that tells which push overflowed.
        /// </summary>
        private const int COMM_NUM_MAX = 3000;			// PMC指令最大行数

        private const int func_left = 3;					// 功能块指令左侧最大列数
        /// <summary>
        /// plctest scans columns 0 to 6 of a row for a type above 12 to decide whether the row
        /// opens a function block or an END marker. Column 7 is left out because it holds coils.
        /// </summary>
        private const int func_right = 6;				// 功能块指令右侧最大列数
        /// <summary>
        /// Holds nine frames of six values, and frame n starts at n * 6. Offset 0 is the branch's
        /// top row, 1 the lowest row reached, 2 its left column, 3 the rightmost column reached, 4
        /// the current row and 5 the current column. Comm_To_Sinlad switches frames through
        /// rd_count, and Max widens offsets 1 and 3.
        /// </summary>
        private int[] p_array = new int[54];			// 梯形图转换过程(合流分流)中重要标记数组
        /// <summary>
        /// Next free row of the redrawn grid during Code_To_Ladder; each drawn block or END marker
        /// moves it below the rows it used. Func_To_Sinlad reads it as the row where a function
        /// block starts.
        /// </summary>
        private int start_row;					        // 逻辑块起始行
        /// <summary>
        /// Last row of the redrawn ladder. Code_To_Ladder and Comm_To_Sinlad set it from start_row,
        /// plctest copies rows 0 to end_row back to the caller, and funNewRowCount raises it when
        /// it appends rows.
        /// </summary>
        private int end_row = 0;							// 逻辑块终止行
        /// <summary>
        /// Index of the last input row; Judge_SinLadder stops searching for a block end here.
        /// </summary>
        private int total;								// 文档总行数
        /// <summary>
        /// Row where the forward pass resumes; plctest moves it past each plain block and Func_Lad
        /// past each function block.
        /// </summary>
        private int line;								// 转换进行标志行
        /// <summary>
        /// Counts RD.STK pushes in the current block that no AND.STK or OR.STK has matched yet.
        /// Easy_Row and Easy_Column raise it and fail with -6 once it passes 9.
        /// SinLadder_To_Command lowers it after each stack merge, and plctest resets it per block.
        /// </summary>
        private int stackcount = 0;						// 转换过程反复使用到堆栈层数计数
        /// <summary>
        /// Current frame in p_array while Comm_To_Sinlad redraws a block; a push moves to the next
        /// frame, and AND.STK or OR.STK return to the previous one.
        /// </summary>
        private int rd_count = 0;						// 堆栈指令嵌套层数
        /// <summary>
        /// Copy of comm1.Count taken after each push. Besides the limit check, plctest and Func_Lad
        /// read it on entry as the index where the block's first instruction will land.
        /// </summary>
        private int num = 0;								// comm1中的指令数
        /// <summary>
        /// Output names are built by dropping the last four characters of this name and adding .txt
        /// or .PMC, so it needs at least four characters.
        /// </summary>
        private string TfileName;                       // 文件名            

        /// <summary>
        /// Failure details: [0] is the negative code that is returned, [1] and [2] are the 1-based
        /// row and column the check points at, and [3] is a code naming the check. A failure that
        /// sets only some slots leaves the others as an earlier failure set them.
        /// </summary>
        private int[] err_data = new int[4];
        /// <summary>
        /// Working grid. Type 1 is a wire, 2 and 3 are contacts, 4 and 5 are coils, 13 and 14 are
        /// the END markers, and higher values are function blocks. link 1 marks a vertical
        /// connection from that cell down to the row below, and str holds the operand. The grid
        /// carries the input during translation and the redrawn ladder afterwards.
        /// </summary>
        private ladder[,] lad = new ladder[LAD_ROW_MAX, LAD_COL_MAX];
        /// <summary>
        /// Ordered instruction list. Each entry carries a type number, whose mnemonic Build_Code
        /// writes out, and an operand string copied from a grid cell.
        /// </summary>
        private ArrayList comm1 = new ArrayList();

        //------------------------------------------------------------
        // Translate_A  类构造函数
        //------------------------------------------------------------
        public Translate_A(string CfileName)
        {
            // Only stores the name; no file is opened until plctest runs Build_Code and Build_Pmc.
            TfileName = CfileName;
        }
        //------------------------------------------------------------
        //具体错误信息  指出具体错误信息 无论那种错误信息均可通过该函数获得
        //------------------------------------------------------------
        public void Plc_Error(int[] disp_err)
        {
            // Copies all four slots, so disp_err needs at least four elements; the values describe
            // the most recent failure.
            for (int k = 0; k <= 3; k++)
            {
                disp_err[k] = err_data[k];
            }
        }

        //****************************************************************
        //      本函数用来向comm1中压入PMC指令
        //      type 是指令类型
        //      row 是梯形图梯画文档中的行号
        //      col 是梯形图梯画文档中的列号
        //****************************************************************
        private void Array_Comm(int type, int row, int col)
        {
            // Appends one instruction whose operand comes from grid cell (row, col); the caller
            // refreshes num and checks the limit afterwards.
            command pmc_command = new command();
            pmc_command.type = type;
            // Callers pass column LAD_COL_MAX for AND.STK, OR.STK and the END markers, which carry
            // no operand, so the row argument is not read in that case.
            if(col>=LAD_COL_MAX)
            {
                pmc_command.str = "";
            }
            else
                pmc_command.str = lad[row, col].str;
            comm1.Add(pmc_command);
        }
      
       
        //************************************************
        // 启动转换程序
        // 输入参数：int row_num      作为转换的行数
        //           ArrayList ladder 需要转换的梯形图链表
        //************************************************
        public int plctest(ArrayList ladder, int row_num)
        {
            int a;
            // left and right bound the logic columns that Check_Error checks; column 7 is outside
            // that range because it holds coils.
            int left = 0;
            int right = 6;
            int i, j, x, y, k, l, flag;
            int code_num;
            int flag_1 = 0;
            int flag_2 = 0;

            command recom;

            //梯形图行数不能大于2000
            if (row_num >= LAD_ROW_MAX)
            {
                // The row limit is tested before any row is copied, so the grid is never indexed
                // past its 2000 rows.
                err_data[0] = -15;
                err_data[3] = -990;
                return err_data[0];
            }
            //开始 读取梯形图中的所有数据
            for (i = 0; i <= row_num; ++i)       //i为行数
            {
                // Each list element must be a myData array of at least eight cells. Because
                // row_num is inclusive, the list needs row_num + 1 rows. node becomes link, and
                // addr becomes str.
                myData[] iladder = (myData[])ladder[i];
                for (j = 0; j < LAD_COL_MAX; ++j)   //j为列数
                {
                    lad[i, j].type = iladder[j].type;
                    lad[i, j].link = iladder[j].node;
                    lad[i, j].str = iladder[j].addr;
                }
            }
            //检查END1/END2指令
            if (Check_End(row_num) < 0)
            {
                // Check_End has already filled err_data, so its code is returned unchanged.
                return err_data[0];
            }
            // total bounds the Judge_SinLadder searches, and line starts the forward pass at row
            // 0.
            total = row_num;
            line = 0;


            // Each pass handles one block starting at line: an END marker row, a function block
            // with its inputs and coils, or a plain block of rows joined by links.
            while (line <= total)
            {

                // y keeps the index where this block's first instruction will land, so that
                // instruction can be rewritten once the block is translated.
                stackcount = 0;
                y = num;
                l = line;

                // Leaves i at the first of columns 0 to 6 holding a type above 12, or at 7 when
                // there is none.
                for (i = 0; i <= func_right; ++i)     //判断该行是否包含功能块
                {
                    if (lad[l, i].type > 12)
                        break;
                }

                if (i <= func_right)
                {
                    // An END1 row pushes one instruction with an empty operand. The row below it
                    // is skipped unread, which matches the two rows Code_To_Ladder gives each END
                    // marker.
                    if (lad[l, 0].type == 13)
                    {
                        Array_Comm(lad[l, 0].type, l, 8); //数组链表化
                        num = comm1.Count;

                        if (num >= COMM_NUM_MAX)
                        {
                            err_data[0] = -15;
                            err_data[3] = -991;
                            return err_data[0];
                        }

                        line = l + 2;
                    }

                    else if (lad[l, 0].type == 14)
                    {
                        // END2 ends the forward pass; Check_End has already rejected any non-empty
                        // cell below it.
                        Array_Comm(lad[l, 0].type, l, 8);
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
                        //包含功能块指令的情况
                        if (Func_Lad(l) < 0)
                            return err_data[0];
                    }
                }
                else
                {
                    //不包含功能块指令的情况
                    x = Judge_SinLadder(l, LAD_COL_MAX - 1);
                    // x is the block's last row: the first row from l with no link in columns 0 to
                    // 7. A value of -100 means every row down to total carries a link.
                    if (x < 0)
                    {
                        err_data[0] = x;
                        err_data[3] = -1000;
                        return err_data[0];
                    }
                    // A block of one row whose cells are all empty pushes nothing and is skipped.
                    if (l == x)
                    {
                        for (i = 0; i <= LAD_COL_MAX - 1; ++i)
                        {
                            if (lad[l, i].type != 0) break;
                        }
                        if (i == LAD_COL_MAX)
                        {
                            line = x + 1;
                            continue;
                        }
                    }

                    // Check_Error runs before anything for this block is pushed, and it checks
                    // only columns 0 to 6.
                    flag = Check_Error(left, right, l, x);
                    if (flag < 0)
                    {
                        return err_data[0];
                    }

                    /*这里开始使用判断单一线路的右端的输出线圈的数量*/
                    a = Check_Out(l, x);
                    // a is Check_Out's result: 20 when the block has one coil, otherwise the first
                    // column of the area where the coil branches split.
                    if (a < 0)
                    {
                        return err_data[0];
                    }
                   
                    // With a single coil, all of columns 0 to 6 are input logic.
                    if (a == 20)
                    {
                        k = right;
                    }
                    else
                    {
                        // 0 means Check_Out found no column that cleanly separates the logic from
                        // the coil branches.
                        if (a == 0)
                        {
                            err_data[0] = -7;
                            err_data[1] = l + 1;
                            err_data[2] = left + 1;
                            err_data[3] = -1001;
                            return err_data[0];
                        }
                        // Input logic ends just left of the coil area. For example, a = 7 gives
                        // logic columns 0 to 6 and leaves column 7 to Out_Divide.
                        k = a - 1;
                    }
                    // Pushes the instructions for the block's logic; the coils are pushed
                    // afterwards by Out_To_Command.
                    flag_1 = SinLadder_To_Command(left, k, l, x);
                    if (flag_1 < 0)
                    {
                        return err_data[0];
                    }
                    //转换成PMC指令 结束

                    //comm1部分指令化简 开始
                    recom = (command)comm1[y];
                    // A block's first instruction normally comes from Easy_Row or Easy_Column as
                    // RD.STK or RD.NOT.STK. Nothing is on the stack at block start, so it is
                    // rewritten as RD or RD.NOT. Insert followed by RemoveAt(y + 1) replaces the
                    // entry in place without shifting the rest.
                    command readlogic = new command();

                    if (recom.type == 9)
                    {
                        readlogic.type = 1;
                        readlogic.str = recom.str;
                        comm1.Insert(y, readlogic);
                        comm1.RemoveAt(y + 1);
                    }
                    else if (recom.type == 10)
                    {
                        readlogic.type = 2;
                        readlogic.str = recom.str;
                        comm1.Insert(y, readlogic);
                        comm1.RemoveAt(y + 1);
                    }

                    // With several coils, Out_Divide checks the layout of the coil area from
                    // column a to column 7; it pushes no instructions.
                    if (a != 20)
                    {
                        flag_2 = Out_Divide(a, LAD_COL_MAX - 1, l, x);
                        if (flag_2 < 0)
                        {
                            return err_data[0];
                        }
                    }

                    //当元素符号为线圈时 此函数会调用Array_Comm函数 将指令完成
                    if (Out_To_Command(l, x) < 0)
                    {
                        return err_data[0];
                    }
                    // The coil instructions follow the logic in row order, and the next block
                    // starts below x.
                    line = x + 1;
                }
            }

            // Check folds each RD.STK that is closed by an OR.STK into plain ORs before the list
            // is redrawn or written.
            Check();
            // Index of the last instruction; Code_To_Ladder, Build_Code and Build_Pmc all run up
            // to it inclusive.
            code_num = comm1.Count - 1;
            // The grid is cleared in full because Code_To_Ladder writes only the cells it draws;
            // otherwise the input drawing would remain under the new one.
            for (i = 0; i < LAD_ROW_MAX; i++)
            {
                for (j = 0; j < LAD_COL_MAX; j++)
                {
                    lad[i, j].type = 0;
                    lad[i, j].link = 0;
                    lad[i, j].str = "";
                }
            }
            // Redraws from comm1 alone, so the caller gets back a layout derived from the
            // instructions rather than its own drawing.
            if (Code_To_Ladder(code_num) < 0)
            {
                return err_data[0];
            }
            // Writes the text listing and then the binary file from the same instructions; both
            // overwrite existing files of those names.
            Build_Code(code_num);
            Build_Pmc(code_num);

            // The caller's list is replaced only when it is non-empty; an empty list gets no rows
            // back, although both files are still written.
            if (ladder.Count > 0)
            {
                ladder.RemoveRange(0, ladder.Count);

                // Copies rows 0 to end_row of the redrawn grid into fresh rows, with Row and Col
                // set to the cell position and color reset to 0.
                for (int i1 = 0; i1 <= end_row; i1++)
                {
                    myData[] temp = new myData[8];
                    for (int j1 = 0; j1 < 8; j1++)
                    {
                        temp[j1].Row = i1;
                        temp[j1].Col = j1;
                        temp[j1].color = 0;
                        temp[j1].type = lad[i1, j1].type;
                        temp[j1].node = lad[i1, j1].link;
                        temp[j1].addr = lad[i1, j1].str;
                    }
                    ladder.Add(temp);
                }
                int row_num_a = 0;
                int cel_num_a ;
                //如果找到梯图中的功能指令，则行数变换，增加行数
                for (row_num_a = 0; row_num_a < ladder.Count; row_num_a++)
                {
                    // Walks the copied rows and reads ladder.Count on each pass, because rows may
                    // be appended. For each cell above type 12 it makes sure enough rows exist
                    // below for the block's height, which matches Func_Lad's row_count. It also
                    // puts wire in the column left of the block on as many rows as Func_Lad's
                    // in_count for that type.
                    myData[] temp = (myData[])ladder[row_num_a];
                    //功能函数所在行重定位
                    for (cel_num_a = 0; cel_num_a < temp.Length; cel_num_a++)
                    {
                        if (temp[cel_num_a].type > 12)
                        {
                            switch (temp[cel_num_a].type)
                            {
                                // END markers are treated as two-row blocks; rows are checked
                                // unconditionally and no wire is added, since they sit in column
                                // 0.
                                case 13:
                                    {
                                        funNewRowCount(ladder, 2, temp[cel_num_a].Row, end_row);
                                    }
                                    break;
                                case 14:
                                    {
                                        funNewRowCount(ladder, 2, temp[cel_num_a].Row, end_row);
                                    }
                                    break;
                                case 15:
                                    {
                                        // Every block type follows this pattern: when Row plus
                                        // height minus one passes end_row, funNewRowCount appends
                                        // rows. For example, a type 15 block on row 9 with end_row
                                        // 9 gives 10 > 9, so rows are added.
                                        if (temp[cel_num_a].Row + 1 > end_row)
                                        {
                                            funNewRowCount(ladder, 2, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 0);
                                    }
                                    break;
                                case 16:
                                    {
                                        if (temp[cel_num_a].Row + 2 > end_row)
                                        {
                                            funNewRowCount(ladder, 3, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 0);
                                    }
                                    break;
                                // Type 18 needs seven rows and gets wire on its six input rows.
                                case 18:
                                    {
                                        if (temp[cel_num_a].Row + 6 > end_row)
                                        {
                                            funNewRowCount(ladder, 7, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 5);
                                    }
                                    break;
                                case 19:
                                    {
                                        if (temp[cel_num_a].Row + 3 > end_row)
                                        {
                                            funNewRowCount(ladder, 4, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 2);
                                    }
                                    break;
                                case 20:
                                    {
                                        if (temp[cel_num_a].Row + 4 > end_row)
                                        {
                                            funNewRowCount(ladder, 5, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 0);
                                    }
                                    break;
                                case 21:
                                    {
                                        if (temp[cel_num_a].Row + 1 > end_row)
                                        {
                                            funNewRowCount(ladder, 2, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 0);
                                    }
                                    break;
                                case 22:
                                    {
                                        if (temp[cel_num_a].Row + 1 > end_row)
                                        {
                                            funNewRowCount(ladder, 2, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 0);
                                    }
                                    break;
                                case 23:
                                    {
                                        if (temp[cel_num_a].Row + 3 > end_row)
                                        {
                                            funNewRowCount(ladder, 4, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 2);
                                    }
                                    break;
                                case 24:
                                    {
                                        if (temp[cel_num_a].Row + 2 > end_row)
                                        {
                                            funNewRowCount(ladder, 3, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 1);
                                    }
                                    break;
                                case 26:
                                    {
                                        if (temp[cel_num_a].Row + 3 > end_row)
                                        {
                                            funNewRowCount(ladder, 4, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 2);
                                    }
                                    break;
                                case 27:
                                    {
                                        if (temp[cel_num_a].Row + 3 > end_row)
                                        {
                                            funNewRowCount(ladder, 4, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 2);
                                    }
                                    break;
                                case 28:
                                    {
                                        if (temp[cel_num_a].Row + 4 > end_row)
                                        {
                                            funNewRowCount(ladder, 5, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 2);
                                    }
                                    break;
                                case 34:
                                    {
                                        if (temp[cel_num_a].Row + 2 > end_row)
                                        {
                                            funNewRowCount(ladder, 3, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 1);
                                    }
                                    break;
                                // The remaining types (17, 25 and 29 to 33 in Func_Lad's table)
                                // need five rows and get wire on four input rows.
                                default:
                                    {
                                        if (temp[cel_num_a].Row + 4 > end_row)
                                        {
                                            funNewRowCount(ladder, 5, temp[cel_num_a].Row, end_row);
                                        }
                                        retypevalue(ladder, temp[cel_num_a].Row, cel_num_a, 3);
                                    }
                                    break;
                            }
                        }
                    }
                }
                // After the expansion, one empty row is appended below end_row.
                myData[] temp1 = new myData[8];
                //末尾追加一行空行
                for (int j1 = 0; j1 < 8; j1++)
                {
                    temp1[j1].Row = end_row + 1;
                    temp1[j1].Col = j1;
                    temp1[j1].color = 0;
                    temp1[j1].type = 0;
                    temp1[j1].node = 0;
                    temp1[j1].addr = "";
                }
                // Only column 0 of the appended row gets color 1; every other cell written here
                // has color 0.
                temp1[0].color = 1;
                ladder.Add(temp1);
            }
            // 100 signals success; each failure path above returns a negative err_data[0].
            return 100;
        }

        /***********************************************************/
        //函数名：  Translate_ANewAddRow(ArrayList ladder1,int tempRow)
        //功能：    在链表末尾增加一行
        //输入参数： ArrayList ladder1  tempRow 为endrow的大小  
        //返回值：   无
        /***********************************************************/
        public void Translate_ANewAddRow(ArrayList ladder1, int tempRow)
        {

            // The new row's cells carry Row tempRow + 1 and are empty; the caller advances its own
            // row counter.
            myData[] temp = new myData[8];
            for (int j = 0; j < 8; j++)
            {
                temp[j].Row = tempRow + 1; //endrow = tempRow + 1
                temp[j].Col = j;
                temp[j].color = 0;
                temp[j].type = 0;
                temp[j].node = 0;
                temp[j].addr = "";
            }
            ladder1.Add(temp);  //加Row
        }


        /// <summary>
        /// Appends rows until funRowcount + 1 rows remain from funcurrRow, adding funRowcount -
        /// (Count - funcurrRow) + 1 rows. For example, with Count 10, a block on row 9, funRowcount
        /// 2 and endrowcount 9, it adds rows numbered 10 and 11, and end_row becomes 11. When the
        /// count works out to zero, nothing is added but end_row is still set.
        /// </summary>
        public void funNewRowCount(ArrayList ladder2, int funRowcount, int funcurrRow, int endrowcount)
        {
            // funRowcount 每个指令需要占用的行数；
            // 每一次处理ARRAYLIST的一个条件前判断当前指令类型的行是否够用
            if (funRowcount - (ladder2.Count - funcurrRow) + 1 >= 0) //不够界面的格子则进入循环
            {
                for (int i = 0; i < (funRowcount - (ladder2.Count - funcurrRow) + 1); i++)
                {
                    Translate_ANewAddRow(ladder2, endrowcount);
                    endrowcount++;
                }
                // end_row follows the rows just appended, so later blocks measure their space
                // against the new last row.
                end_row = endrowcount;

            }
        }

        /// <summary>
        /// Sets the cell left of funcurrCol to wire on rows funcurrRow to funcurrRow +
        /// Rowcountvalue. funcurrCol must be at least 1, and those rows must already be in the
        /// list.
        /// </summary>
        public void retypevalue(ArrayList ladder2, int funcurrRow, int funcurrCol, int Rowcountvalue)
        {
            for (int i = funcurrRow; i <= funcurrRow + Rowcountvalue; i++)
            {
                myData[] temp = (myData[])ladder2[i];

                temp[funcurrCol - 1].type = 1;
            }

        }

        //************************************************
        // 检查END1/END2指令是否正确
        //************************************************
        private int Check_End(int end_line)
        {
            // Checks the END markers in column 0 of rows 0 to end_line. There must be exactly one
            // END1 (type 13) and at least one END2 (type 14), no END2 may come before the END1,
            // and no cell may be filled after an END2. The results are tested in that order, so an
            // input with several of these problems reports only the first.
            int m;
            int j;
            int k;
            int i = 0;
            int flag = 0;
            int flag_3 = 0;
            int flag_4 = 0;

            for (m = 0; m <= end_line; m++)
            {
                // i counts END1 rows. flag records any END2, flag_3 an END2 above every END1, and
                // flag_4 a non-empty cell after an END2.
                if (lad[m, 0].type == 13)
                    i++;
                else if (lad[m, 0].type == 14)
                {
                    flag = 1;
                    if (i == 0)
                    {
                        flag_3 = 1;
                    }
                    // All eight columns of every row below this END2 are scanned.
                    j = m + 1;
                    for (; j <= end_line; j++)
                    {
                        for (k = 0; k <= 7; k++)
                        {
                            if (lad[j, k].type != 0)
                            {
                                flag_4 = 1;
                            }
                        }
                    }
                }
            }

            // The codes are -10 for no END1, -14 for more than one END1, -11 for no END2, -12 for
            // an END2 before the END1 and -13 for content after an END2; 100 means the layout
            // passed.
            if (i == 0)
            {
                err_data[0] = -10;
                err_data[3] = -1050;
                return err_data[0];
            }
            else
            {
                if (i > 1)
                {
                    err_data[0] = -14;
                    err_data[1] = m + 1;
                    err_data[3] = -1054;
                    return err_data[0];
                }

                if (flag == 0)
                {
                    err_data[0] = -11;
                    err_data[3] = -1051;
                    return err_data[0];
                }
                else if (flag_3 == 1)
                {
                    err_data[0] = -12;
                    err_data[3] = -1052;
                    return err_data[0];
                }
                else if (flag_4 == 1)
                {
                    err_data[0] = -13;
                    err_data[3] = -1053;
                    return err_data[0];
                }
                else
                    return 100;
            }
        }

        //************************************************
        // 检查  化简堆栈指令
        //************************************************
        private void Check()
        {
            // Folds a push that a later OR.STK merges. When an RD.STK or RD.NOT.STK is followed
            // only by OR or OR.NOT entries and then an OR.STK, the OR.STK is removed and the push
            // becomes OR or OR.NOT. For example, RD x, RD.STK a, OR b, OR.STK becomes RD x, OR a,
            // OR b.
            command recommand, nextcommand;
            int i = 0;
            while (i < comm1.Count)
            {
                recommand = (command)comm1[i];
                if (recommand.type == 9 || recommand.type == 10)
                {
                    //LOAD STACK，LOAD NOT STACK型指令后是堆栈指令
                    int j = i + 1;
                    for (; j < comm1.Count; ++j)
                    {
                        nextcommand = (command)comm1[j];
                        // The OR.STK is removed first, so the index i of the push is unaffected
                        // when the push is then replaced in place.
                        if (nextcommand.type == 12)
                        {
                            comm1.RemoveAt(j);
                            command wcom = new command();
                            if (recommand.type == 9)
                                wcom.type = 7;
                            else
                                wcom.type = 8;
                            wcom.str = recommand.str;

                            comm1.Insert(i, wcom);
                            comm1.RemoveAt(i + 1);
                            // After RemoveAt(j), index j holds the entry that followed the removed
                            // OR.STK, so scanning resumes there.
                            i = j;
                            break;
                        }
                        // Any other instruction after the push ends the search, and scanning
                        // resumes at that instruction.
                        if (nextcommand.type != 7 && nextcommand.type != 8)
                        {
                            i = j;
                            break;
                        }
                    }
                    // A push that reaches the end of the list without a match stops the whole
                    // pass.
                    if (j == comm1.Count)
                        break;
                }
                else
                    i++;
            }
            // num is updated to match the shortened list.
            num = comm1.Count;
        }

        //************************************************
        // 
        //************************************************
        private void Max()
        {


            // Widens the current frame: its lowest row (offset 1) grows to the current row (offset
            // 4), and its rightmost column (offset 3) to the current column (offset 5). For
            // example, a frame with bottom 3 and current row 4 gets bottom 4.
            if (p_array[(rd_count * 6) + 4] > p_array[(rd_count * 6) + 1])
            {
                p_array[(rd_count * 6) + 1] = p_array[(rd_count * 6) + 4];
            }
            if (p_array[(rd_count * 6) + 5] > p_array[(rd_count * 6) + 3])
            {
                p_array[(rd_count * 6) + 3] = p_array[(rd_count * 6) + 5];
            }
        }

        //************************************************
        // lad_type     指令的类型    
        // comm_num     添加所有pmc码的中的标号
        // lad_row      图形当前的行
        // lad_col      图形当前的列
        //************************************************
        private void Trans(int lad_type, int comm_num, int lad_row, int lad_col)
        {
            // Draws one cell with the given type and the operand of comm1[comm_num]; the cell's
            // link is left as it was.
            lad[lad_row, lad_col].type = lad_type;
            command temp_command = (command)comm1[comm_num];
            lad[lad_row, lad_col].str = temp_command.str;
        }

        //************************************************
        // 从int_command的输入
        //      int num_start   逻辑块起始行序号，对应int_command
        //      int num_max     最大行序号   
        //      int flag        标志位    
        //================================================
        // 将逻辑块的PMC指令转换为梯形图
        //************************************************
        private int Comm_To_Sinlad(int num_start, int num_max, int flag)
        {
            int i;
            int j;
            int t;
            int k;
            command inttemp;
            // rd_count always restarts at frame 0. With flag 0 every frame is zeroed, while flag 1
            // keeps the frame that Func_To_Sinlad prepared.
            rd_count = 0;

            if (flag == 0)
            {
                for (i = 0; i <= 53; i++)
                {
                    p_array[i] = 0;
                }
            }
            // Walks instructions from num_start until a group of WRITEs, or a function block
            // without coils, ends the block. It returns the index of the first instruction after
            // the block, or -100 when it passes num_max first.
            for (i=num_start; i <= num_max; ++i)
            {
                command int_command = (command)comm1[i];
                //转换第一条语句
                command star_com = (command)comm1[num_start];
                
                if (int_command.type < 15)//每个逻辑块的转换 
                {
                    switch (int_command.type)
                    {
                        // A load draws its contact at column 0 of start_row, using the operand of
                        // the block's first instruction. It sets the frame so that its top, bottom
                        // and current row are start_row and all its columns are 0.
                        case 1:  //装载指令
                        case 2:
                        {
                            if (star_com.type == 1)
                                lad[start_row, 0].type = 2; //逻辑块条件是否合取
                            else
                                lad[start_row, 0].type = 3;

                            lad[start_row, 0].str = star_com.str;
                            p_array[(rd_count * 6) + 4] = start_row;
                            p_array[(rd_count * 6) + 1] = start_row;
                            p_array[(rd_count * 6)] = start_row;
                            p_array[(rd_count * 6) + 5] = 0;   //记录列
                            p_array[(rd_count * 6) + 3] = 0;
                            p_array[(rd_count * 6) + 2] = 0;
                        }
                        break;
                        // Coils go in column 7 from start_row down. The first coil gets wire from
                        // just right of the frame's rightmost column to column 6.
                        case 3://输出
                        case 4:
                            if (int_command.type == 3)
                                Trans(4, i, start_row, 7); //生成梯形图二元数组
                            else
                                Trans(5, i, start_row, 7);
                            for (j = p_array[(rd_count * 6) + 3] + 1; j < 7; j++)
                            {
                                lad[start_row, j].type = 1;
                            }

                            k = i + 1;
                            inttemp = (command)comm1[k];
                            // Each further WRITE in an unbroken run is drawn on the next row, and
                            // column 6 of the row above is linked to it. Coils at rows r, r + 1
                            // and r + 2 get links at (r, 6) and (r + 1, 6). k ends at the first
                            // entry that is not a coil.
                            for (k = i + 1; (inttemp.type == 3) || (inttemp.type == 4); ++k)
                            {

                                inttemp = (command)comm1[k];
                                if (inttemp.type == 3)
                                    Trans(4, k, start_row + k - i, 7);
                                else
                                    Trans(5, k, start_row + k - i, 7);
                                lad[start_row + k - i - 1, 6].link = 1;
                                inttemp = (command)comm1[k + 1];
                            }
                            //k-i-1 :  输出线圈的行数
                            if ((p_array[(rd_count * 6) + 1] - start_row) >= (k - i - 1))
                                start_row = p_array[(rd_count * 6) + 1] + 1;
                            else
                                start_row += k - i;
                            // start_row has just moved below both the contacts and the coils. For
                            // example, three coils (k - i - 1 = 2) with contacts on start_row and
                            // start_row + 1 move it down by three. end_row is the last row this
                            // block used.
                            end_row = start_row - 1;
                            // Returns the index after the coils, where Code_To_Ladder continues.
                            return k;
                        case 5: //AND指令
                        case 6:
                            {
                                // AND adds a contact in series. After OR, OR.NOT or a stack merge,
                                // the parallel group is complete, so the contact goes on the
                                // frame's top row just right of its rightmost column, and that
                                // cell becomes the current position.
                                inttemp = (command)comm1[i - 1];
                                //i前一条指令是AND STACK/OR STACK或者是OR指令
                                
                                if ((inttemp.type == 7) || (inttemp.type == 8) ||
                                    (inttemp.type == 11) || (inttemp.type == 12))
                                {
                                    if (int_command.type == 5)
                                        Trans(2, i, p_array[(rd_count * 6)], p_array[(rd_count * 6) + 3] + 1);
                                    else
                                        Trans(3, i, p_array[(rd_count * 6)], p_array[(rd_count * 6) + 3] + 1);
                                    p_array[(rd_count * 6) + 4] = p_array[(rd_count * 6)];
                                    p_array[(rd_count * 6) + 5] = p_array[(rd_count * 6) + 3] + 1;
                                }
                                else
                                {
                                    // Otherwise the contact continues the current row one column
                                    // to the right; a current position of (4, 2) puts it at (4,
                                    // 3).
                                    if (int_command.type == 5)
                                        Trans(2, i, p_array[(rd_count * 6) + 4], p_array[(rd_count * 6) + 5] + 1);
                                    else
                                        Trans(3, i, p_array[(rd_count * 6) + 4], p_array[(rd_count * 6) + 5] + 1);
                                    p_array[(rd_count * 6) + 5]++;
                                }
                                // Max keeps the frame's bottom and right edge covering the new
                                // cell.
                                Max();
                            }
                            break;
                        case 7://OR指令
                        case 8:
                            {
                                // OR adds a contact in parallel. After AND, OR or a stack merge,
                                // the branch spans the whole frame. The contact goes on the row
                                // below the frame at its left column, and wire runs to the frame's
                                // right edge.
                                inttemp = (command)comm1[i - 1];

                                //i前一条指令是AND指令（5,6）  堆栈指令,或者是OR指令
                                if ((inttemp.type == 5) || (inttemp.type == 6) || (inttemp.type == 7) ||
                                    (inttemp.type == 8) || (inttemp.type == 11) || (inttemp.type == 12))
                                {
                                    if (int_command.type == 7)
                                        Trans(2, i, p_array[(rd_count * 6) + 1] + 1, p_array[(rd_count * 6) + 2]);
                                    else
                                        Trans(3, i, p_array[(rd_count * 6) + 1] + 1, p_array[(rd_count * 6) + 2]);

                                    for (j = p_array[(rd_count * 6) + 2] + 1; j <= p_array[(rd_count * 6) + 3]; j++)
                                        lad[p_array[(rd_count * 6) + 1] + 1, j].type = 1;
                                    // Every frame row gets a link at the column left of the frame
                                    // (skipped when the frame starts at column 0) and at its right
                                    // edge. For example, a frame on row 2 spanning columns 0 to 3
                                    // gets a contact at (3, 0), wire at (3, 1) to (3, 3) and a
                                    // link at (2, 3).
                                    for (j = p_array[(rd_count * 6)]; j <= p_array[(rd_count * 6) + 1]; j++)
                                    {
                                        if (p_array[(rd_count * 6) + 2] != 0)
                                            lad[j, p_array[(rd_count * 6) + 2] - 1].link = 1;
                                        lad[j, p_array[(rd_count * 6) + 3]].link = 1;
                                    }
                                    p_array[(rd_count * 6) + 4] = p_array[(rd_count * 6) + 1] + 1;
                                    p_array[(rd_count * 6) + 5] = p_array[(rd_count * 6) + 2];
                                }
                                else
                                {
                                    // Right after a load, the branch wraps only the current cell:
                                    // the contact goes on the row below it, links are set at the
                                    // current column and the one to its left, and the current row
                                    // moves down one.
                                    if (int_command.type == 7)
                                        Trans(2, i, p_array[(rd_count * 6) + 4] + 1, p_array[(rd_count * 6) + 5]);
                                    else
                                        Trans(3, i, p_array[(rd_count * 6) + 4] + 1, p_array[(rd_count * 6) + 5]);
                                    if (p_array[(rd_count * 6) + 5] != 0)
                                        lad[p_array[(rd_count * 6) + 4], (p_array[(rd_count * 6) + 5] - 1)].link = 1;
                                    lad[(p_array[(rd_count * 6) + 4]), (p_array[(rd_count * 6) + 5])].link = 1;
                                    p_array[(rd_count * 6) + 4]++;
                                }
                                Max();
                            }
                            break;
                        case 9://LOADSTK
                        case 10:
                            //装入栈指令
                            {
                                // A push opens a nested frame, and its placement depends on the
                                // merge that will close it. t rises on each push and falls on each
                                // AND.STK or OR.STK, and the entry that brings t back to 0 is the
                                // match.
                                t = 0;
                                for (j = i; j <= num_max; ++j)
                                {
                                    inttemp = (command)comm1[j];
                                    if ((inttemp.type == 9) || (inttemp.type == 10))
                                    {
                                        t++;
                                        continue;
                                    }
                                    else if ((inttemp.type == 11) || (inttemp.type == 12))
                                    {
                                        t--;
                                        if (t == 0)
                                        {
                                            if (inttemp.type == 11)
                                            {
                                                // When AND.STK closes the push, the contact goes
                                                // right of the parent's rightmost column on the
                                                // parent's top row. The new frame starts there, one
                                                // cell wide and one row high.
                                                if (int_command.type == 9)
                                                    Trans(2, i, p_array[(rd_count * 6) + 0], p_array[(rd_count * 6) + 3] + 1);
                                                else
                                                    Trans(3, i, p_array[(rd_count * 6) + 0], p_array[(rd_count * 6) + 3] + 1);

                                                rd_count++;
                                                p_array[(rd_count * 6) + 4] = p_array[(rd_count - 1) * 6];
                                                p_array[(rd_count * 6) + 1] = p_array[(rd_count - 1) * 6];
                                                p_array[(rd_count * 6) + 0] = p_array[(rd_count - 1) * 6];
                                                p_array[(rd_count * 6) + 5] = p_array[(rd_count - 1) * 6 + 3] + 1;
                                                p_array[(rd_count * 6) + 3] = p_array[(rd_count - 1) * 6 + 3] + 1;
                                                p_array[(rd_count * 6) + 2] = p_array[(rd_count - 1) * 6 + 3] + 1;

                                            }
                                            else
                                            {
                                                // When OR.STK closes the push, the contact goes
                                                // below the parent frame at the parent's left
                                                // column, and the new frame starts there.
                                                if (int_command.type == 9)
                                                    Trans(2, i, p_array[(rd_count * 6) + 1] + 1, p_array[(rd_count * 6) + 2]);
                                                else
                                                    Trans(3, i, p_array[(rd_count * 6) + 1] + 1, p_array[(rd_count * 6) + 2]);
                                                rd_count++;
                                                p_array[(rd_count * 6) + 4] = p_array[(rd_count - 1) * 6 + 1] + 1;
                                                p_array[(rd_count * 6) + 1] = p_array[(rd_count - 1) * 6 + 1] + 1;
                                                p_array[(rd_count * 6) + 0] = p_array[(rd_count - 1) * 6 + 1] + 1;
                                                p_array[(rd_count * 6) + 5] = p_array[(rd_count - 1) * 6 + 2];
                                                p_array[(rd_count * 6) + 3] = p_array[(rd_count - 1) * 6 + 2];
                                                p_array[(rd_count * 6) + 2] = p_array[(rd_count - 1) * 6 + 2];


                                            }
                                            break;
                                        }
                                    }
                                }
                                // When no matching merge exists before num_max, the function
                                // returns -102, which Code_To_Ladder reports with location -1002.
                                if (j == num_max + 1)
                                    return -102;
                            }
                            break;
                        case 11:
                            //AND STACK
                            rd_count--;
                            // AND.STK returns to the parent frame. The parent's right edge becomes
                            // the child's, and the parent's bottom grows to the child's bottom
                            // when that is lower.
                            p_array[(rd_count * 6) + 3] = p_array[((rd_count + 1) * 6) + 3];

                            if (p_array[(rd_count * 6) + 1] < p_array[((rd_count + 1) * 6) + 1])
                                p_array[(rd_count * 6) + 1] = p_array[((rd_count + 1) * 6) + 1];
                            break;

                        case 12://OR STACK
                            rd_count--;
                            // OR.STK returns to the parent and evens out the widths. Whichever top
                            // row ends further left, the child's or the parent's, is padded with
                            // wire up to the wider right edge. Every parent row is then linked at
                            // the column left of the parent (unless it starts at 0) and at the
                            // shared right edge, which closes the branch below on both sides.
                            if (p_array[(rd_count * 6) + 3] >= p_array[((rd_count + 1) * 6) + 3])
                            {
                                for (j = (p_array[((rd_count + 1) * 6) + 3] + 1); j <= p_array[(rd_count * 6) + 3]; j++)
                                    lad[p_array[((rd_count + 1) * 6)], j].type = 1;
                                for (j = p_array[(rd_count * 6)]; j <= p_array[(rd_count * 6) + 1]; j++)
                                {
                                    if (p_array[(rd_count * 6) + 2] != 0)
                                        lad[j, p_array[(rd_count * 6) + 2] - 1].link = 1;
                                    lad[j, p_array[(rd_count * 6) + 3]].link = 1;
                                }
                            }
                            else if (p_array[(rd_count * 6) + 3] < p_array[((rd_count + 1) * 6) + 3])
                            {
                                for (j = p_array[(rd_count * 6) + 3] + 1; j <= p_array[((rd_count + 1) * 6) + 3]; j++)
                                    lad[p_array[(rd_count * 6)], j].type = 1;
                                for (j = p_array[(rd_count * 6)]; j <= p_array[(rd_count * 6) + 1]; j++)
                                {
                                    if (p_array[(rd_count * 6) + 2] != 0)
                                        lad[j, p_array[(rd_count * 6) + 2] - 1].link = 1;
                                    lad[j, p_array[((rd_count + 1) * 6) + 3]].link = 1;
                                }
                                p_array[(rd_count * 6) + 3] = p_array[((rd_count + 1) * 6) + 3];
                            }
                            // The parent's bottom becomes the child's bottom; a frame closed by
                            // OR.STK started one row below its parent.
                            p_array[(rd_count * 6) + 1] = p_array[((rd_count + 1) * 6) + 1];
                            break;
                    }
                }
                else
                {
                    // A function block's box goes at column 4 of start_row. The frame's top row
                    // gets wire up to column 2, and the frame's right edge is set to 6, so a
                    // following WRITE adds no wire before column 7.
                    Trans(int_command.type, i, start_row, 4);
                    for (j = p_array[(rd_count * 6) + 3] + 1; j < 3; j++)
                    {
                        lad[p_array[(rd_count * 6)], j].type = 1;
                    }
                    p_array[(rd_count * 6) + 3] = 6;  //指向功能模块的右端最后一格

                    // Types 20 to 22 and 34 take no coil, as Func_Lad also allows, so the block
                    // ends here and start_row moves below the frame.
                    if (int_command.type >= 20 && int_command.type <= 22 || (int_command.type == 34))
                    {
                        start_row = p_array[(rd_count * 6) + 1] + 1;
                        end_row = start_row - 1;
                        return i + 1;
                    }
                }
            }


            // Reached only when the instructions run out before the block ends.
            return -100;
        }

        //************************************************
        // 功能块的PMC指令转换为梯形图
        //      int num_start   逻辑块起始行序号，对应int_command
        //      int num_max     最大行序号   
        //      int func_type   功能块PMC的类型值
        //      int in_count    功能块输入条件行数
        //************************************************
        private int Func_To_Sinlad(int num_start, int num_max, int func_type, int in_count)
        {
            // Redraws a block whose function box has in_count input rows. The first in_count - 1
            // rows are drawn here as plain series rows, and the last input row, together with the
            // box and the coils, is passed to Comm_To_Sinlad.
            int i = 0;
            //k表示当前行  j表示当前列
            int j;
            int k;
            int rd = 0;
            int ex = 0;
            int t;
            int flag = 0;
            int last_row = 0;
            last_row = start_row;
            k = start_row;
            j = 0;

            // With one input row, the whole block is an ordinary Comm_To_Sinlad block.
            if (in_count == 1)
            {
                ex = Comm_To_Sinlad(num_start, num_max, 0);
            }
            else
            {
                for (i = num_start; flag == 0; ++i)
                {
                    command temp_command = (command)comm1[i];
                    switch (temp_command.type)
                    {
                        // RD and RD.NOT start the first input row at start_row; AND and AND.NOT
                        // extend the current row k by one column.
                        case 1://装载指令
                            Trans(2, i, start_row, j);
                            break;
                        case 2:
                            Trans(3, i, start_row, j);
                            break;
                        case 5:
                            j++;
                            Trans(2, i, k, j);
                            break;
                        case 6:
                            j++;
                            Trans(3, i, k, j);
                            break;
                        // Each push starts the next input row. The current row is padded with wire
                        // up to column 2, and the pushed contact is drawn at column 0 of the next
                        // row. For example, a row with contacts in columns 0 and 1 gets wire in
                        // column 2.
                        case 9://装载栈指令  换行另起一列
                            for (t = (j + 1); t < 3; t++)
                                lad[k, t].type = 1;
                            rd++;
                            k++;
                            j = 0;
                            Trans(2, i, k, 0);
                            if (rd == (in_count - 1))
                            {
                                // Once the last input row is reached, frame 0 is set to that row
                                // at column 0. The rest of the block goes to Comm_To_Sinlad with
                                // flag 1, so this frame is kept.
                                p_array[4] = last_row + in_count - 1;
                                p_array[1] = last_row + in_count - 1;
                                p_array[0] = last_row + in_count - 1;
                                p_array[5] = 0;
                                p_array[3] = 0;
                                p_array[2] = 0;
                                
                                ex = Comm_To_Sinlad(i + 1, num_max, 1);
                                flag = 1;
                            }
                            break;

                        case 10:
                            for (t = (j + 1); t < 3; t++)
                                lad[k, t].type = 1;
                            rd++;
                            k++;
                            j = 0;
                            Trans(3, i, k, 0);
                            if (rd == (in_count - 1))
                            {
                                p_array[4] = last_row + in_count - 1;
                                p_array[1] = last_row + in_count - 1;
                                p_array[0] = last_row + in_count - 1;
                                p_array[5] = 0;
                                p_array[3] = 0;
                                p_array[2] = 0;
                                ex = Comm_To_Sinlad(i + 1, num_max, 1);
                                flag = 1;
                            }
                            break;
                    }
                }
            }

            // Makes the next block start below the whole box even when the inputs and coils used
            // fewer rows; the heights match Func_Lad's row_count. For example, a type 18 box drawn
            // from row 20 with start_row left at 25 moves start_row to 27.
            switch (func_type)
            {
                case 15:
                case 21:
                case 22:
                    if (start_row - last_row < 2)
                        start_row = last_row + 2;
                    break;
                case 16:
                case 24:
                case 34:
                    if (start_row - last_row < 3)
                        start_row = last_row + 3;
                    break;
                case 19:
                case 23:
                case 26:
                case 27:
                    if (start_row - last_row < 4)
                        start_row = last_row + 4;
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
                    if (start_row - last_row < 5)
                        start_row = last_row + 5;
                    break;
                case 18:
                    if (start_row - last_row < 7)
                        start_row = last_row + 7;
                    break;
            }
            // ex is Comm_To_Sinlad's result: the index of the next instruction, or a negative
            // code.
            return ex;
        }

        //************************************************
        // 将PMC指令转换为梯形图
        //************************************************
        private int Code_To_Ladder(int num_max)
        {
            int i;
            int s = 0;
            int flag = 0;
            int j, k;

            // Draws comm1 from row 0 down, one END marker or block at a time, and stops at END2 or
            // past num_max.
            start_row = 0;
            i = 0;

            while (i <= num_max)
            {
                flag = 0;
                command temp_command = (command)comm1[i];

                //遇到END2就不用继续转换了
                if (temp_command.type == 14)
                {
                    // An END marker takes its own row plus one blank row, and end_row is left on
                    // the marker row.
                    lad[start_row, 0].type = 14;
                    start_row += 2;
                    end_row = start_row - 2;
                    break;
                }
                else if (temp_command.type == 13)
                {
                    lad[start_row, 0].type = 13;
                    start_row += 2;
                    end_row = start_row - 2;
                    i++;
                }

                //其他指令转换
                else
                {
                    // Looks ahead to the first coil or function block. k counts pushes minus
                    // merges on the way. A block's first load is a plain read, so the function's
                    // input row count is k + 1. For example, RD a, RD.STK b, RD.STK c followed by
                    // a function gives three input rows.
                    k = 0;
                    //获取从当前行至功能指令之间的STK指令数目；遇到输出指令时停止查找
                    for (j = i; j <= num_max; j++)
                    {
                        command temp_command1 = (command)comm1[j];

                        if (temp_command1.type > 14)
                        {
                            flag = 1;
                            s = temp_command1.type;
                            break;
                        }
                        else if (temp_command1.type == 9 || temp_command1.type == 10)
                            k++;
                        else if (temp_command1.type == 11 || temp_command1.type == 12)
                            k--;
                        else if (temp_command1.type == 3 || temp_command1.type == 4)
                            break;

                    }

                    // Both calls return the index where the next block begins, so i jumps past the
                    // block just drawn.
                    if (flag == 1) i = Func_To_Sinlad(i, num_max, s, (k + 1));
                    else i = Comm_To_Sinlad(i, num_max, 0);
                    if (i < 0)
                    {
                        // Drawing errors such as -100 and -102 are stored with location -1002.
                        err_data[0] = i;
                        err_data[3] = -1002;
                        return err_data[0];
                    }

                }
            }
            return 100;
        }


      
        //************************************************
        // 生成PMC二进制文件
        //************************************************
        private void Build_Pmc(int code_num)
        {
            int i, j;

            UInt16 param, jj, prm;
            UInt32 head;

            byte first = 0;
            byte second;
            byte bit_addr = 0;
            byte functype;

            UInt16 valueflag = 0;

            string PMCCode;
            // The .PMC name replaces the last four characters of TfileName, and FileMode.Create
            // overwrites an existing file.
            PMCCode = TfileName.Remove(TfileName.Length - 4, 4) + ".PMC";
            FileStream fsPMC = new FileStream(PMCCode, FileMode.Create, FileAccess.ReadWrite);
            BinaryWriter bwPMC = new BinaryWriter(fsPMC);

            //PMC代码
            for (i = 0; i <= code_num; ++i)
            {
                command wcommand = (command)comm1[i];
                // Bit instructions (types 1 to 10) share one operand layout, which is decoded once
                // before the switch.
                if (wcommand.type <= 10)
                {
                    // Characters 1 to 4 of str give a number n, and character 6 gives a digit d;
                    // characters 0 and 5 are not read. first is the low byte of n, and bit_addr is d
                    // shifted left 4 and ORed with the high byte of n. Example: n = 300 and d = 5
                    // give first = 0x2C and bit_addr = 0x51.
                    param = UInt16.Parse(wcommand.str.Substring(1, 4));
                    // valueflag becomes 1 only once END1 has been written, so this remapping touches only
                    // operands after END1. Numbers 32 to 55 are raised by 114, to 146 to 169.
                    // Numbers 64 to 79 are raised by 66, to 130 to 145. The first result lies
                    // outside the second test, so no number is moved twice. Example: 40 becomes
                    // 154.
                    if (valueflag == 1)
                    {
                        if (param >= 0x20 && param <= 0x37)
                            param += 0x72;
                        if (param >= 0x40 && param <= 0x4F)
                            param += 0x42;
                    }
                    jj = param;

                    first = (byte)(jj & 0x00ff);
                    second = (byte)(param >> 8);
                    bit_addr = byte.Parse(wcommand.str.Substring(6, 1));
                    bit_addr = (byte)(bit_addr << 4 | second);
                }
                switch (wcommand.type)
                {
                    // In each plain/NOT pair, only the plain form sets bit 7 of the last byte; the
                    // rest of the entry is the same. Example: bit_addr = 0x51 is written as 0xD1 for
                    // RD and stays 0x51 for RD.NOT.
                    case 1:
                        bit_addr |= 128;
                        functype = 160;
                        bwPMC.Write(functype);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    case 2:
                        functype = 160;
                        bwPMC.Write(functype);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    case 3:
                        bit_addr |= 128;
                        functype = 162;
                        bwPMC.Write(functype);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    case 4:
                        functype = 162;
                        bwPMC.Write(functype);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    // RD.STK and RD.NOT.STK write a 2-byte prefix followed by the 3-byte RD
                    // layout, five bytes in all, while RD itself is three bytes. BinaryWriter
                    // writes UInt16 and UInt32 values low byte first.
                    case 9:
                        bit_addr |= 128;
                        jj = 57553;
                        functype = 160;
                        bwPMC.Write(jj);
                        bwPMC.Write(functype);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    // The AND and OR forms write a 2-byte opcode word followed by the two operand
                    // bytes, four bytes each.
                    case 5:
                        bit_addr |= 128;
                        jj = 1570;
                        bwPMC.Write(jj);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    case 6:
                        jj = 1570;
                        bwPMC.Write(jj);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    case 7:
                        bit_addr |= 128;
                        jj = 1546;
                        bwPMC.Write(jj);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    case 8:
                        jj = 1546;
                        bwPMC.Write(jj);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    case 10:
                        jj = 57553;
                        functype = 160;
                        bwPMC.Write(jj);
                        bwPMC.Write(functype);
                        bwPMC.Write(first);
                        bwPMC.Write(bit_addr);
                        break;
                    // The stack merges carry no operand and write two 16-bit words.
                    case 11:
                        jj = 52432;
                        bwPMC.Write(jj);
                        jj = 50210;
                        bwPMC.Write(jj);
                        break;
                    case 12:
                        jj = 52432;
                        bwPMC.Write(jj);
                        jj = 50186;
                        bwPMC.Write(jj);
                        break;
                    case 13:
                        jj = 12028;
                        bwPMC.Write(jj);
                        jj = 9983;
                        bwPMC.Write(jj);
                        jj = 4;
                        bwPMC.Write(jj);
                        // Every bit operand after END1 goes through the valueflag remapping above.
                        valueflag = 1;
                        break;
                    // END2 writes two words and one byte, five bytes in all.
                    case 14:
                        jj = 4330;
                        bwPMC.Write(jj);
                        jj = 0;
                        bwPMC.Write(jj);
                        functype = 24;
                        bwPMC.Write(functype);
                        break;
                    // Each function block entry writes a 4-byte header word and a zero byte, then
                    // its parameters as 16-bit values parsed from fixed positions of str. A field
                    // that is not numeric makes UInt16.Parse throw.
                    case 15:
                        head = 102170406u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        break;
                    case 16:
                        head = 135724838u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        jj = UInt16.Parse(wcommand.str.Substring(5, 4));
                        bwPMC.Write(jj);
                        break;
                    case 17:
                        head = 169279270u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        break;
                    case 18:
                        head = 202833702u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        param = UInt16.Parse(wcommand.str.Substring(5, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(10, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(15, 4));
                        bwPMC.Write(param);
                        break;
                    case 19:
                        head = 236388134u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        param = UInt16.Parse(wcommand.str.Substring(5, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(10, 4));
                        bwPMC.Write(param);
                        // The first field, jj, gives the number of table values, and value j is
                        // read at position j * 8 + 18; jj = 3 reads positions 18, 26 and 34.
                        for (j = 0; j < jj; j++)
                        {
                            prm = UInt16.Parse(wcommand.str.Substring(j * 8 + 18, 4));
                            bwPMC.Write(prm);
                        }
                        break;
                    case 20:
                        head = 269942566u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        jj = UInt16.Parse(wcommand.str.Substring(4, 4));
                        bwPMC.Write(jj);
                        param = UInt16.Parse(wcommand.str.Substring(9, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(14, 4));
                        bwPMC.Write(param);
                        break;
                    case 21:
                        head = 303496998u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        break;
                    case 22:
                        head = 337051430u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        break;
                    case 23:
                        head = 370605862u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        break;
                    case 24:
                        head = 404160294u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        break;
                    case 25:
                        head = 471269158u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(6, 4));
                        bwPMC.Write(param);
                        break;
                    case 26:
                        head = 504823590u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(6, 4));
                        bwPMC.Write(param);
                        break;
                    case 27:
                        head = 538378022u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(6, 4));
                        bwPMC.Write(param);
                        break;
                    case 28:
                        head = 571932454u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        param = UInt16.Parse(wcommand.str.Substring(5, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(10, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(15, 4));
                        bwPMC.Write(param);
                        break;
                    case 29:
                        head = 605486886u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        param = UInt16.Parse(wcommand.str.Substring(5, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(10, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(15, 4));
                        bwPMC.Write(param);
                        break;
                    case 30:
                        head = 639041318u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(6, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(11, 4));
                        bwPMC.Write(param);
                        break;
                    case 31:
                        head = 672595750u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(6, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(11, 4));
                        bwPMC.Write(param);
                        break;
                    case 32:
                        head = 706150182u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(6, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(11, 4));
                        bwPMC.Write(param);
                        break;
                    case 33:
                        head = 739704614u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        param = UInt16.Parse(wcommand.str.Substring(1, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(6, 4));
                        bwPMC.Write(param);
                        param = UInt16.Parse(wcommand.str.Substring(11, 4));
                        bwPMC.Write(param);
                        break;
                    case 34:
                        head = 773259046u;
                        bwPMC.Write(head);
                        functype = 0;
                        bwPMC.Write(functype);
                        jj = UInt16.Parse(wcommand.str.Substring(0, 4));
                        bwPMC.Write(jj);
                        param = UInt16.Parse(wcommand.str.Substring(5, 4));
                        bwPMC.Write(param);
                        break;
                } //switch

            }//for (i = 0; i <= code_num; ++i)

            // Closing the writer flushes the buffered bytes to the file.
            bwPMC.Close();
            fsPMC.Close();   //文件流处理
        }//Build_Pmc

        //************************************************
        // 发送指令到INSTRUCTION LIST文件TXT
        //************************************************
        private void Build_Code(int code_num)
        {
            int j;

            //数据结构是 ＋命令类型＋语句内容
            command comstr;

            // Writes one line per instruction, or several for function blocks, to TfileName minus
            // its last four characters plus .txt; the using block closes the file.
            using (var writer = new StreamWriter(TfileName.Remove(TfileName.Length - 4, 4) + ".txt"))
            {
                for (int k = 0; k <= code_num; ++k)
                {
                    comstr = (command)comm1[k];
                    switch (comstr.type)
                    {
                        case 1:
                            writer.Write("RD      ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 2:
                            writer.Write("RD.NOT  ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 3:
                            writer.Write("WRITE   ");
                            // For coils, only the first seven operand characters are listed.
                            writer.WriteLine(comstr.str.Substring(0, 7));
                            break;
                        case 4:
                            writer.Write("WRITE.NOT   ");
                            writer.WriteLine(comstr.str.Substring(0, 7));
                            break;
                        case 9:
                            writer.Write("RD.STK  ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 5:
                            writer.Write("AND     ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 6:
                            writer.Write("AND.NOT ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 7:
                            writer.Write("OR      ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 8:
                            writer.Write("OR.NOT ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 10:
                            writer.Write("RD.NOT.STK ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 11:
                            writer.WriteLine("AND.STK ");
                            break;
                        case 12:
                            writer.WriteLine("OR.STK    ");
                            break;
                        case 13:
                            writer.WriteLine("END1   ");
                            break;
                        case 14:
                            writer.WriteLine("END2   ");
                            break;
                        case 15:
                            writer.Write("TMR    ");
                            writer.WriteLine(comstr.str);
                            break;
                        case 16:
                            writer.Write("DEC    ");
                            // DEC lists the first five characters, then a four-character parameter
                            // from position 5.
                            writer.WriteLine(comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 4));
                            break;
                        case 17:
                            writer.WriteLine("CTR    ");
                            writer.WriteLine("PMR    " + comstr.str);
                            break;
                        case 18:
                            writer.WriteLine("ROT    ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(4, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(9, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(14, 5));
                            break;
                        case 19:
                            writer.WriteLine("COD    ");
                            // k11, the count held in the first four characters, sets how many
                            // table lines follow, and line j takes three characters from position
                            // j * 7 + 18; k11 = 2 lists positions 18 and 25.
                            UInt16 k11 = UInt16.Parse(comstr.str.Substring(0, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(4, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(9, 5));
                            for (j = 0; j < k11; ++j)
                            {
                                writer.WriteLine("PMR    " + comstr.str.Substring(j * 7 + 18, 3));
                            }
                            break;
                        case 20:
                            writer.WriteLine("MOVE   ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(4, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(8, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(13, 5));
                            break;
                        case 21:
                            writer.WriteLine("COM    ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            break;
                        case 22:
                            writer.WriteLine("JMP    ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            break;
                        case 23:
                            writer.WriteLine("PARI   ");
                            writer.WriteLine("PMR    " + comstr.str);
                            break;
                        case 24:
                            writer.WriteLine("MWRT   ");
                            writer.WriteLine("PMR    " + comstr.str);
                            break;
                        case 25:
                            writer.WriteLine("DCNV   ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 5));
                            break;
                        case 26:
                            writer.WriteLine("COMP   ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 5));
                            break;
                        case 27:
                            writer.WriteLine("COIN   ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 5));
                            break;
                        case 28:
                            writer.WriteLine("DSCH   ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(4, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(9, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(14, 5));
                            break;
                        case 29:
                            writer.WriteLine("XMOV   ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(4, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(9, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(14, 5));
                            break;
                        case 30:
                            writer.WriteLine("ADD    ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(10, 5));
                            break;
                        case 31:
                            writer.WriteLine("SUB    ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(10, 5));
                            break;
                        case 32:
                            writer.WriteLine("MUL    ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(10, 5));
                            break;
                        case 33:
                            writer.WriteLine("DIV    ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(5, 5));
                            writer.WriteLine("PMR    " + comstr.str.Substring(10, 5));
                            break;
                        case 34:
                            writer.WriteLine("MUME   ");
                            writer.WriteLine("PMR    " + comstr.str.Substring(0, 4));
                            writer.WriteLine("PMR    " + comstr.str.Substring(4, 5));
                            break;
                    }
                }//for
            }
        }//Build_Code

        //************************************************
        // 输出线圈检测
        //************************************************
        private int Check_Out(int top, int under)
        {
            int k;
            int j = 0;
            int i = top;
            // Checks the coil column of rows top to under and returns 20 when the block has one
            // coil. With several coils it returns the column where the coil branches begin, or 0
            // when no column separates them; failures return a negative code.
            int errorrow = 20;

            // Row 0 has no row above, so its coil needs only a non-empty cell in column 6.
            if (top == 0)
            {
                if (lad[top, LAD_COL_MAX - 1].type == 4 || lad[top, LAD_COL_MAX - 1].type == 5)
                {
                    j++;
                    if (lad[top, LAD_COL_MAX - 2].type == 0)
                    {
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = LAD_COL_MAX - 1;
                        err_data[3] = -1003;
                        return err_data[0];
                    }
                }
                i++;
            }
            for (k = i; k <= under; ++k)
            {
                if (lad[k, LAD_COL_MAX - 1].type == 4 || lad[k, LAD_COL_MAX - 1].type == 5)
                {
                    j++;
                    // A coil on a lower row must connect to column 6, through a cell there, a link
                    // down from its own column 6, or a link from the row above.
                    if ((lad[k, LAD_COL_MAX - 2].type == 0) &&
                     (lad[k, LAD_COL_MAX - 2].link == 0)
                    && (lad[k - 1, LAD_COL_MAX - 2].link == 0))
                    {
                        //输出错误原因  输出错误的地方
                        err_data[0] = -1;
                        err_data[1] = k + 1;
                        err_data[2] = LAD_COL_MAX - 1;
                        err_data[3] = -1004;
                        return err_data[0];
                    }
                }
            }
            // A block with no coil fails with -4.
            if (j == 0)
            {
                err_data[0] = -4;
                err_data[1] = top + 1;
                err_data[2] = LAD_COL_MAX;
                err_data[3] = -1005;
                return err_data[0];
            }
            else
            {
                // The block's top row must end in a coil, otherwise it fails with -1.
                if (lad[top, LAD_COL_MAX - 1].type == 0)
                {
                    err_data[0] = -1;
                    err_data[1] = top + 1;
                    err_data[2] = LAD_COL_MAX;
                    err_data[3] = -1006;
                    return err_data[0];
                }
                else
                {
                    if (j > 1)
                    {
                        // Searches leftward from column 6 for a column that splits the coil
                        // branches from the logic. A contact in the column just right of the
                        // candidate fails with -5, and the scan stops where Judge_SinColumn
                        // reports 1 or 2. For example, coils on rows 3 and 4 joined by a link at
                        // (3, 6) stop the scan at column 6, so 7 is returned.
                        for (i = (LAD_COL_MAX - 2); i >= 0; i--)
                        {
                            for (k = top; k <= under; ++k)
                            {
                                //对多线圈进行判断
                                if (lad[k, i + 1].type == 2 || lad[k, i + 1].type == 3)
                                {
                                    err_data[0] = -5;
                                    err_data[1] = k + 1;
                                    err_data[2] = i + 2;
                                    err_data[3] = -1007;
                                    return err_data[0];
                                }
                            }
                            k = Judge_SinColumn(i, top, under);
                            if ((k == 1) || (k == 2)) break;
                        }
                        // Without a split column the loop ends at -1, so 0 is returned.
                        errorrow = i + 1;
                        // Columns from the split up to column 6 must not hold contacts; any found
                        // fails with -5.
                        for (i = errorrow; i <= LAD_COL_MAX - 2; ++i)
                        {
                            for (k = top; k <= under; ++k)
                            {
                                if (lad[k, i].type == 2 || lad[k, i].type == 3)
                                {
                                    err_data[0] = -5;
                                    err_data[1] = k + 1;
                                    err_data[2] = i + 2;
                                    err_data[3] = -1008;
                                    return err_data[0];
                                }
                            }
                        }
                    }
                    return errorrow;
                }
            }
        }

        //************************************************
        // 错误检测
        //************************************************
        private int Check_Error(int left, int right, int top, int under)
        {
            int j, i;
            // Checks that every cell in columns left to right of rows top to under connects on
            // both sides, and that each link reaches something below. Row 0 is handled first
            // because it has no row above. Returns 100, or -1 with a location.
            if (top == 0)
            {
                for (i = left; i <= right; ++i)
                {
                    if (lad[0, i].type != 0)
                    {
                        // A non-empty cell needs a non-empty right neighbour. Column right + 1 is
                        // read for this, so right must stay below 7.
                        if (lad[0, i + 1].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = i + 2;
                            err_data[0] = -1;
                            err_data[3] = -1009;
                            return err_data[0];
                        }
                        // Except in column 0, a non-empty cell also needs a non-empty left
                        // neighbour.
                        if (i > 0)
                        {
                            if (lad[0, i - 1].type == 0)
                            {
                                err_data[1] = 1;
                                err_data[2] = i;
                                err_data[0] = -1;
                                err_data[3] = -1010;
                                return err_data[0];
                            }
                        }
                    }
                    // A link on row 0 must sit on a non-empty cell with a non-empty right
                    // neighbour, and row 1 must continue it with a cell, a link or a right
                    // neighbour.
                    if (lad[0, i].link == 1)
                    {
                        if (lad[0, i].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = i + 1;
                            err_data[0] = -1;
                            err_data[3] = -1011;
                            return err_data[0];
                        }
                        if (lad[0, i + 1].type == 0)
                        {
                            err_data[1] = 1;
                            err_data[2] = i + 2;
                            err_data[0] = -1;
                            err_data[3] = -1111;
                            return err_data[0];
                        }
                        if (lad[1, i].type == 0 && lad[1, i].link == 0
                             && lad[1, i + 1].type == 0)
                        {
                            err_data[1] = 2;
                            err_data[2] = i + 2;
                            err_data[0] = -1;
                            err_data[3] = -1012;
                            return err_data[0];
                        }
                    }
                }
                // The remaining rows can safely read row j - 1.
                top++;
            }
            for (i = left; i <= right; ++i)
            {
                for (j = top; j <= under; ++j)
                {
                    if (lad[j, i].type != 0)
                    {
                        // On lower rows, a link from the row above in the same column counts as
                        // the right-hand connection, and a link from the row above in the column
                        // to the left counts as the left-hand one.
                        if ((lad[j - 1, i].link == 0)
                            && (lad[j, i + 1].type == 0))
                        {
                            err_data[1] = j + 1;
                            err_data[2] = i + 2;
                            err_data[0] = -1;
                            err_data[3] = -1013;
                            return err_data[0];
                        }
                        if (i > 0)
                        {
                            if ((lad[j - 1, i - 1].link == 0)
                                && (lad[j, i - 1].type == 0))
                            {
                                err_data[1] = j + 1;
                                err_data[2] = i;
                                err_data[0] = -1;
                                err_data[3] = -1014;
                                return err_data[0];
                            }
                        }
                    }
                    // A link not fed from above needs its own cell or the cell to its right
                    // filled. Every link needs row j + 1 to continue it with a cell, a link or a
                    // right neighbour.
                    if (lad[j, i].link == 1)
                    {
                        if (lad[j - 1, i].link == 0)
                        {
                            if (lad[j, i].type == 0
                                && lad[j, i + 1].type == 0)
                            {
                                err_data[2] = i + 1;
                                err_data[1] = j + 1;
                                err_data[0] = -1;
                                err_data[3] = -1015;
                                return err_data[0];
                            }
                        }
                        if (lad[j + 1, i].type == 0
                            && lad[j + 1, i].link == 0
                            && lad[j + 1, i + 1].type == 0)
                        {
                            err_data[1] = j + 2;
                            err_data[2] = i + 1;
                            err_data[0] = -1;
                            err_data[3] = -1016;
                            return err_data[0];
                        }
                    }
                }
            }
            return 100;
        }

        //************************************************
        //  找到逻辑块的最后一行
        //************************************************
        private int Judge_SinLadder(int starow, int endcol)
        {
            int i;
            int j;
            // Returns the first row from starow to total with no link in columns 0 to endcol,
            // which is the row that closes the block, or -100 when every row has a link. For
            // example, links only on rows 3 and 4, starting at 3, give 5.
            int k = -100;
            for (i = starow; i <= total; ++i)
            {
                for (j = 0; j <= endcol; ++j)
                {
                    if (lad[i, j].link != 0) break;
                }
                if (j == (endcol + 1))
                {
                    k = i;
                    break;
                }
            }
            return k;
        }

        //************************************************
        // 把单纯的横着的线形图转换为PMC指令
        //************************************************
        private int Easy_Row2(int left, int right, int top)
        {

            int i;
            // Pushes one row left to right as a series: contacts become AND or AND.NOT, coils
            // WRITE or WRITE.NOT, wires push nothing, and an empty cell fails with -1.
            for (i = left; i <= right; ++i)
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
                if(num>=COMM_NUM_MAX)
                {
                    err_data[0] = -15;
                    err_data[3] = -993;
                    return err_data[0];
                }

            }
            return 100;
        }

        //************************************************
        // 节点判断  统计一行中的触点数量
        //************************************************
        private int Judge_SinNode_Row(int left, int right, int top)
        {
            int i;
            int j = 0;
            // Counts the contacts in one row from left to right. Wires add nothing, and any empty
            // cell fails with -1.
            for (i = left; i <= right; ++i)
            {
                switch (lad[top, i].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = i + 1;
                        err_data[3] = -1018;
                        return err_data[0];
                    case 2:
                    case 3:
                        j++;
                        break;
                }
            }
            return j;
        }

        //************************************************
        //  统计一列中的元素数量
        //************************************************
        private int Judge_SinNode_Column(int left, int top, int under)
        {
            int i;
            int j = 0;
            // Counts wires and contacts in one column from top to under. An empty top cell fails
            // with -1, while empty cells lower down are allowed.
            for (i = top; i <= under; ++i)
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
                    case 2:
                    case 3:
                        j++;
                        break;
                }
            }
            return j;
        }

        //************************************************
        // 一行中只有一个触点时生成OR指令
        //************************************************
        private void Easy_Row_SinNode(int left, int right, int top)
        {
            int i;
            // Pushes only the first contact in the row, as OR or OR.NOT; SinLadder_To_Command
            // calls it when Judge_SinNode_Row counted exactly one contact.
            for (i = left; i <= right; ++i)
            {
                if (lad[top, i].type == 2)
                {
                    Array_Comm(7, top, i);
                    num = comm1.Count;
                    break;
                }
                if (lad[top, i].type == 3)
                {
                    Array_Comm(8, top, i);
                    num = comm1.Count;
                    break;
                }
            }
            return;
        }

        //************************************************
        // 一列中只有一个触点时生成AND指令
        //************************************************
        private void Easy_Column_SinNode(int left, int top, int under)
        {
            int i;
            // Pushes only the first contact in the column, as AND or AND.NOT; a column whose
            // single element is a wire pushes nothing.
            for (i = top; i <= under; ++i)
            {
                if (lad[i, left].type == 2)
                {
                    Array_Comm(5, i, left);
                    num = comm1.Count;
                    break;
                }
                if (lad[i, left].type == 3)
                {
                    Array_Comm(6, i, left);
                    num = comm1.Count;
                    break;
                }
            }
            return;
        }

        //************************************************
        // 进入条件条件为只有一行的情况
        //************************************************
        private int Easy_Row(int left, int right, int top, int under)
        {
            int incoil;
            int i;
            int j;

            // Translates a one-row region. Leading wires are skipped, the first contact is pushed
            // as RD.STK or RD.NOT.STK, and the rest of the row follows in series. For example,
            // wire, a, wire, b gives RD.STK a, AND b.
            incoil = 0;
            for (j = left; j <= right; ++j)
            {
                int hasElement = 0;
                switch (lad[top, j].type)
                {
                    case 0:
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1022;
                        return err_data[0];
                    // A wire keeps the scan going; any other cell ends it after this column.
                    case 1:
                        incoil++;
                        hasElement = 1;
                        break;
                    // Each push raises stackcount, and more than nine open pushes fail with -6.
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
                if(num>=COMM_NUM_MAX)
                {
                    err_data[0] = -15;
                    err_data[3] = -994;
                    return err_data[0];
                }
                if (hasElement == 0)
                    break;
            }

            //整行都是连线
            if (incoil == (right - left + 1))
            {
                // A row made only of wires has nothing to read and fails with -2.
                err_data[0] = -2;
                err_data[1] = top + 1;
                err_data[2] = left + 1;
                err_data[3] = -1025;
                return err_data[0];
            }
            else
            {
                // Continues right of the first contact: contacts become AND forms, coils WRITE
                // forms, wires are skipped, and an empty cell fails with -1.
                for (i = (j + 1);  i<= right; i++)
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
                    if(num>=COMM_NUM_MAX)
                    {
                        err_data[0] = -15;
                        err_data[3] = -995;
                        return err_data[0];
                    }
                }
                return 100;
            }
        }

        //************************************************
        //  进入条件条件为只有一列的情况
        //************************************************
        private int Easy_Column(int left, int right, int top, int under)
        {
            int i;

            // Translates a one-column region as parallel contacts. The top cell must be a contact
            // and is pushed, each lower contact becomes OR or OR.NOT, and empty lower cells are
            // skipped. A wire anywhere fails with -2. For example, a over b over c gives RD.STK a,
            // OR b, OR c.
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
            if(num>=COMM_NUM_MAX)
            {
                err_data[0] = -15;
                err_data[3] = -996;
                return err_data[0];
            }
            for (i = (top + 1); i <= under; ++i)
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
                if(num>=COMM_NUM_MAX)
                {
                    err_data[0] = -15;
                    err_data[3] = -997;
                    return err_data[0];
                }

            }
            return 100;
        }

        //************************************************
        // 横线离散判断
        //************************************************
        private int Judge_SinRow(int left, int right, int top, int under)
        {
            int i = top;
            int j = left;
            int flag;
            int k = left;

            // Returns 1 when row top has no link in columns left to right - 1, so nothing branches
            // down inside the region; the right column itself is not checked.
            for (k = left; k < right; ++k)
            {
                if (lad[i, k].link != 0)
                {
                    break;
                }
            }
            if (k == right)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            return flag;
        }

        //************************************************
        //竖线离散
        //************************************************
        private int Judge_SinColumn(int left, int top, int under)
        {
            int i = top, j = left;
            int flag;
            int k = top;
            // k becomes the first row from top whose cell in this column has no link.
            for (k = top; k < under; ++k)
            {
                if (lad[k, j].link == 0) break;
            }
            // When links run unbroken from top down to the row above under, the result is 1.
            if (k == under) flag = 1;
            else
            {
                // Otherwise the column below the break must be empty. The result is 1 when the
                // break is below top, 2 when the top cell itself has no link, and 0 when something
                // lies below the break. For example, top 2, under 4, a link only at (2, c) and an
                // empty (4, c) give 1.
                int l = k + 1;
                for (; l <= under; ++l)
                {
                    if (lad[l, j].type != 0) break;
                }
                if (l == (under + 1))
                {
                    if (k == top) flag = 2;
                    else flag = 1;
                }
                else flag = 0;
            }
            return flag;
        }

        //************************************************
        //横线分开处理
        //************************************************
        private int Divide_Row(int left, int right, int top, int under)
        {
            int i, j = 0;
            // Returns the first row from top whose cells from left to right - 1 carry no link,
            // which closes the first horizontal band, or under when every row has a link.
            for (i = top; i <= under; ++i)
            {
                if (Judge_SinRow(left, right, i, under) == 1)
                {
                    j = i;
                    break;
                }
                j = under;
            }
            return j;
        }

        //************************************************
        // 查找可以切分图形的竖线
        //************************************************
        private int Divide_Column(int left, int right, int top, int under)
        {
            int i;
            int l = 0, k = 0;
            // Returns the first column from left that Judge_SinColumn rates 1, or right when none
            // does. When a column rated 2 comes before it, 12 is added as a marker; since columns
            // stop at 7, any result above 11 carries the marker. For example, column 1 rated 2 and
            // column 3 rated 1 give 15.
            for (i = left; i <= right; ++i)
            {
                int flag = Judge_SinColumn(i, top, under);
                if (flag == 1)
                {
                    k = i;
                    break;
                }
                if (flag == 2) { l = 1; }
                k = right;
            }
            if (l == 1) k = k + 12;
            return k;
        }

        //************************************************
        //  输出线圈区域的检查
        //************************************************
        private int Out_Divide(int left, int right, int top, int under)
        {
            // Checks the coil branch area without pushing anything, splitting it the same way
            // SinLadder_To_Command splits the logic area.
            int i, j, k;
            int lefttemp = 0;
            int lowtemp = 0;
            int x, y;
            int count;
            int[] columntemp = new int[12];
            int[] rowtemp = new int[30];
            int ck = 0;
            int col = 0;
            int k2 = 0;
            int o = 0;
            //竖线处理
            if (right - left == 0)
            {
                // A single-column area may not hold wires; one found fails with -2.
                for (i = top; i <= under; ++i)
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
            {
                // A single-row area made only of wires fails with -2.
                col = 0;
                for (j = left; j <= right; ++j)
                {
                    if (lad[top, j].type == 1) col++;
                }
                if (col == (right - left + 1))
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
			{
            x = left;
            y = top;
            i = 0;
            //列链表处理
            for (; lefttemp < right; ++i)
            {
                // Collects the column splits, stripping the +12 marker before the next search
                // starts.
                lefttemp = Divide_Column(x, right, top, under);
                columntemp[i] = lefttemp;
                if (lefttemp > 11) lefttemp = lefttemp - 12;
                x = lefttemp + 1;
            }
            // With no inner column split, the area is cut into row bands; a single band that
            // cannot be cut fails with -3.
            if (i == 1)
            {
                i = 0;
                for (; lowtemp != under; ++i)
                {
                    lowtemp = Divide_Row(left, right, y, under);
                    rowtemp[i] = lowtemp;
                    y = lowtemp + 1;
                }
                if (i == 1)
                {
                    err_data[0] = -3;
                    err_data[1] = top + 1;
                    err_data[2] = left + 1;
                    err_data[3] = -1034;
                    return err_data[0];
                }
                count = i;
                o = Out_Divide(left, right, top, rowtemp[0]);
                // A first band of one row must not be entirely empty, otherwise it fails with -1.
                if (top == rowtemp[0])
                {
                    ck = 0;
                    for (j = left; j <= right; ++j)
                    {
                        if (lad[top, j].type == 0) ck++;
                    }
                    if (ck == (right - left + 1))
                    {
                        err_data[0] = -1;
                        err_data[1] = top + 1;
                        err_data[2] = j + 1;
                        err_data[3] = -1035;
                        return err_data[0];
                    }
                }
                else
                {
                    o = Out_Divide(left, right, top, rowtemp[0]);
                    if (o < 0)
                    {
                        return err_data[0];
                    }
                }
                // Further bands consisting of one empty row are skipped, and the other bands are
                // checked recursively.
                for (i = 0; i < (count - 1); ++i)
                {
                    if (rowtemp[i + 1] - rowtemp[i] - 1 == 0)
                    {
                        ck = 0;
                        for (j = left; j <= right; ++j)
                        {
                            if (lad[rowtemp[i + 1], j].type == 0) ck++;
                        }
                        if (ck == (right - left + 1)) continue;
                    }
                    o = Out_Divide(left, right, rowtemp[i] + 1, rowtemp[i + 1]);
                    if (o < 0)
                    {
                        return err_data[0];
                    }
                }
            }
            else
            {
                count = i;
                for (i = 0; i < count; ++i)
                {
                    // Segments marked with +12 are not checked, and a one-column segment with a
                    // single element is accepted as it is; every other segment is checked
                    // recursively.
                    if (columntemp[i] > 11)
                    {
                        //恢复正确的边缘
                        columntemp[i] = columntemp[i] - 12;
                    }
                    else
                    {
                        //对每个竖线范围里判断边缘线
                        if (i > 0)
                        {
                            k = columntemp[i - 1] + 1;
                        }
                        else k = left;

                        if (columntemp[i] - k == 0)
                        {
                            k2 = Judge_SinNode_Column(columntemp[i], top, under);
                            if (k2 < 0)
                            {
                                return err_data[0];
                            }
                            if (k2 == 1)
                            {
                                continue;
                            }
                            else
                            {
                                o = Out_Divide(k, columntemp[i], top, under);
                                if (o < 0)
                                {
                                    return err_data[0];
                                }
                            }
                        }
                        else
                        {
                            o = Out_Divide(k, columntemp[i], top, under);
                            if (o < 0)
                            {
                                return err_data[0];
                            }
                        }
                    }
                }
            }
            return 100;
			}
        }

        //************************************************
        // 输出指令comm段 超过3000行就报错
        //************************************************
        private int Out_To_Command(int top, int under)
        {
            int i;
            // Pushes a WRITE or WRITE.NOT for each coil in column 7, from top to under in row
            // order.
            for (i = top; i <= under; ++i)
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
            return 100;
        }

        //************************************************
        // 将一个逻辑块的梯形图（不含输出线圈）转换为PMC指令
        //************************************************
        private int SinLadder_To_Command(int left, int right, int top, int under)
        {
            // Turns the logic area (columns left to right, rows top to under) into stack
            // instructions by recursive splitting. One column becomes parallel contacts and one
            // row a series. Wider areas are cut at columns into series parts joined with AND.STK,
            // or else at rows into parallel bands joined with OR.STK.
            int i, j, k;
            int lefttemp = 0;
            int lowtemp = 0;
            int x, y;
            int[] columntemp = new int[12];
            int[] rowtemp = new int[30];
            int ck = 0;
            int rownode = 0;
            int colnode = 0;
            int flag_row = 0;
            int flag_col = 0;
            int o = 0;

            // A single column is translated by Easy_Column.
            if (right - left == 0)
            {
                flag_col = Easy_Column(left, right, top, under);
                if (flag_col < 0)
                {
                    return err_data[0];
                }
            }
            else if (under - top == 0)
            {
                // A single row is translated by Easy_Row.
                flag_row = Easy_Row(left, right, top, under);
                if (flag_row < 0)
                {
                    return err_data[0];
                }
            }
            else
            {
                x = left;
                y = top;
                i = 0;
                //按竖线切分
                for (; lefttemp != right; ++i)
                {
                    // Collects column splits until one reaches right. columntemp keeps each split,
                    // still carrying +12 when Divide_Column marked it.
                    lefttemp = Divide_Column(x, right, top, under);
                    columntemp[i] = lefttemp;
                    if (lefttemp > 11) lefttemp = lefttemp - 12;
                    x = lefttemp + 1;
                }
                // A single column part means there is no inner vertical split, so the area is cut
                // into row bands instead; one band that cannot be cut fails with -3.
                if (i == 1)
                {
                    //按横线切分
                    i = 0;
                    for (; lowtemp != under; ++i)
                    {
                        lowtemp = Divide_Row(left, right, y, under);
                        rowtemp[i] = lowtemp;
                        y = lowtemp + 1;
                    }
                    if (i == 1)
                    {
                        err_data[0] = -3;
                        err_data[1] = top + 1;
                        err_data[2] = left + 1;
                        err_data[3] = -1036;
                        return err_data[0];
                    }
                    // The first band is translated on its own, and the bands below it are ORed
                    // onto it.
                    o = SinLadder_To_Command(left, right, top, rowtemp[0]);
                    if (o < 0)
                    {
                        return err_data[0];
                    }
                    for (k = 0; k < (i - 1); ++k)
                    {
                        // For a one-row band, an all-empty row is skipped, and a row with exactly
                        // one contact becomes a single OR without a push. Any other one-row band
                        // is translated and closed with OR.STK, which lowers stackcount.
                        if (rowtemp[k + 1] - rowtemp[k] - 1 == 0)
                        {
                            ck = 0;
                            for (j = left; j <= right; ++j)
                            {
                                if (lad[rowtemp[k + 1], j].type == 0) ck++;
                            }
                            if (ck == (right - left + 1)) continue;

                            rownode = Judge_SinNode_Row(left, right, rowtemp[k] + 1);
                            if (rownode < 0)
                            {
                                return err_data[0];
                            }
                            if (rownode == 1)
                            {
                                Easy_Row_SinNode(left, right, rowtemp[k] + 1);
                                if (num >= COMM_NUM_MAX)
                                {
                                    err_data[0] = -15;
                                    err_data[3] = -980;
                                    return err_data[0];
                                }
                            }
                            else
                            {
                                o = SinLadder_To_Command(left, right, rowtemp[k] + 1, rowtemp[k + 1]);
                                if (o < 0)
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
                        else
                        {
                            // Bands of more than one row are translated recursively and closed
                            // with OR.STK.
                            o = SinLadder_To_Command(left, right, rowtemp[k] + 1, rowtemp[k + 1]);
                            if (o < 0)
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
                    // When the first column part is marked, only its top row is translated.
                    if (columntemp[0] > 11)
                    {
                        columntemp[0] = columntemp[0] - 12;
                        o = SinLadder_To_Command(left, columntemp[0], top, top);
                        if (o < 0)
                        {
                            return err_data[0];
                        }
                    }
                    else
                    {
                        o = SinLadder_To_Command(left, columntemp[0], top, under);
                        if (o < 0)
                        {
                            return err_data[0];
                        }
                    }
                    // Each following part is ANDed in series. Marked parts go through Easy_Row2 on
                    // the top row, a one-column part with a single element becomes a single AND,
                    // and anything else is translated and closed with AND.STK. For example, splits
                    // 2 and 5 translate columns 0 to 2, then 3 to 5, and push AND.STK.
                    for (k = 0; k < (i - 1); ++k)
                    {
                        if (columntemp[k + 1] > 11)
                        {
                            columntemp[k + 1] = columntemp[k + 1] - 12;
                            if (Easy_Row2(columntemp[k] + 1, columntemp[k + 1], top) < 0)
                            {
                                return err_data[0];
                            }
                        }
                        else
                        {
                            if (columntemp[k + 1] - columntemp[k] - 1 == 0)
                            {
                                colnode = Judge_SinNode_Column(columntemp[k] + 1, top, under);
                                if (colnode < 0)
                                {
                                    return err_data[0];
                                }
                                if (colnode == 1)
                                {
                                    Easy_Column_SinNode(columntemp[k] + 1, top, under);
                                    if (num >= COMM_NUM_MAX)
                                    {
                                        err_data[0] = -15;
                                        err_data[3] = -983;
                                        return err_data[0];
                                    }
                                }
                                else
                                {
                                    o = SinLadder_To_Command(columntemp[k] + 1, columntemp[k + 1], top, under);
                                    if (o < 0)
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
                                o = SinLadder_To_Command(columntemp[k] + 1, columntemp[k + 1], top, under);
                                if (o < 0)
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
            }
            return 100;
        }

        //************************************************
        // 包含功能块指令的逻辑块转换为PMC指令
        //      int func_top    功能块所在的起始行
        //************************************************
        private int Func_Lad(int func_top)
        {
            int i, j;
            // y is where the block's first instruction will go, so it can be turned into a plain
            // read at the end.
            int y = num;
            int func_end, end_line, x, out_row;
            int in_count = 0;      // 功能块输入条件行数
            int row_count = 0;     // 功能块占用行数

            // The box sits in column 4 of func_top. in_count is its number of input rows and
            // row_count its height; a type outside this table leaves both at 0.
            switch (lad[func_top, 4].type)
            {
                case 15:
                case 21:
                case 22:
                    in_count = 1;
                    row_count = 2;
                    break;
                case 16:
                    in_count = 1;
                    row_count = 3;
                    break;
                case 24:
                case 34:
                    in_count = 2;
                    row_count = 3;
                    break;
                case 19:
                case 23:
                case 26:
                case 27:
                    in_count = 3;
                    row_count = 4;
                    break;
                case 20:
                    in_count = 1;
                    row_count = 5;
                    break;
                case 28:
                    in_count = 3;
                    row_count = 5;
                    break;
                case 17:
                case 25:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                    in_count = 4;
                    row_count = 5;
                    break;
                case 18:
                    in_count = 6;
                    row_count = 7;
                    break;
            }
            // func_end is the box's last row; for example, a type 19 box on row 10 ends on row 13.
            func_end = func_top + row_count - 1;

            //前面的输入条件行只能是单行
            for (i = 0; i < in_count - 1; i++)
            {
                // Every input row except the last must be a single row. A link in columns 0 to 2
                // fails with -8, and the row is pushed by Easy_Row as a series that starts with a
                // push.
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
                if (Easy_Row(0, 2, func_top + i, func_top + i) < 0)
                {
                    return err_data[0];
                }
            }

            // The last input row may branch, and x is the row where its links in columns 0 to 2
            // end.
            x = Judge_SinLadder(func_top + in_count - 1, 2);
            if (x < 0)
            {
                return err_data[0];
            }

            // out_row is the first row from func_top with no link in column 6, where the run of
            // joined coils ends.
            for (i = func_top; i <= LAD_ROW_MAX; i++)
            {
                if (lad[i, 6].link == 0)
                    break;
            }
            out_row = i;
            // The block reaches down to the lowest of three rows: the end of the input branches,
            // the end of the coil run and the box's last row.
            if (x < out_row)
                end_line = out_row;
            else
                end_line = x;
            if (end_line < func_end)
                end_line = func_end;

            // Wiring is checked only in the input columns 0 to 2, from the last input row down.
            if (Check_Error(0, 2, func_top + in_count - 1, end_line) < 0)
            {
                return err_data[0];
            }

            //功能块下方不能有其他元素
            for (i = func_end + 1; i <= end_line; i++)
            {
                // Below the box, columns 3 to 6 must be empty and columns 3 to 5 unlinked,
                // otherwise it fails with -9; column 6 may still carry coil links.
                for (j = 3; j <= 6; j++)
                {
                    if (lad[i, j].type != 0)
                    {
                        err_data[0] = -9;
                        err_data[1] = i + 1;
                        err_data[2] = j + 1;
                        err_data[3] = -1037;
                        return err_data[0];
                    }
                    if (j != 6)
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

            // Pushes the last input row's logic, then the box instruction with the operand string
            // of its cell.
            if (SinLadder_To_Command(0, 2, func_top + in_count - 1, end_line) < 0)
            {
                return err_data[0];
            }

            Array_Comm(lad[func_top, 4].type, func_top, 4);
            num = comm1.Count;
            if (num >= COMM_NUM_MAX)
            {
                err_data[0] = -15;
                err_data[3] = -986;
                return err_data[0];
            }

            // Types 20 to 22 and 34 take no coil. Every other type needs a coil in column 7 of
            // func_top, otherwise it fails with -1, and all the block's coils are then pushed.
            if (lad[func_top, 4].type < 20 || (lad[func_top, 4].type > 22 && lad[func_top, 4].type != 34))
            {
                if (lad[func_top, 7].type != 4 && lad[func_top, 7].type != 5)
                {
                    err_data[0] = -1;
                    err_data[1] = func_top + 1;
                    err_data[2] = 8;
                    err_data[3] = -1039;
                    return err_data[0];
                }
                if (Out_To_Command(func_top, end_line) < 0)
                {
                    return err_data[0];
                }
            }

            //输出线圈连线检查
            for (i = func_top + 1; i <= end_line; i++)
            {
                // Coils in column 7 must hang from an unbroken chain of column 6 links. Below a
                // link, each row needs a coil or another link (-1040). Once the chain stops, no
                // row further down may have a coil or a link there (-1041).
                if (lad[i - 1, 6].link == 1)
                {
                    if (lad[i, 7].type == 0 && lad[i, 6].link == 0)
                    {
                        err_data[0] = -1;
                        err_data[1] = i + 1;
                        err_data[2] = 8;
                        err_data[3] = -1040;
                        return err_data[0];
                    }
                }
                else if (lad[i - 1, 6].link == 0)
                {
                    for (j = i; j <= end_line; j++)
                    {
                        if (lad[j, 6].link != 0 || lad[j, 7].type != 0)
                        {
                            err_data[0] = -1;
                            err_data[1] = j + 1;
                            err_data[2] = 8;
                            err_data[3] = -1041;
                            return err_data[0];
                        }
                    }
                }
            }

            //逻辑块第一条堆栈指令化简为读指令
            command recom = (command)comm1[y];
            // As in plctest, a leading push becomes RD or RD.NOT, since the stack is empty at
            // block start.
            command readlogic;
            if (recom.type == 9)
            {
                readlogic = new command();
                readlogic.type = 1;
                readlogic.str = recom.str;
                comm1.Insert(y, readlogic);
                comm1.RemoveAt(y + 1);
            }
            else if (recom.type == 10)
            {
                readlogic = new command();
                readlogic.type = 2;
                readlogic.str = recom.str;
                comm1.Insert(y, readlogic);
                comm1.RemoveAt(y + 1);
            }
            // The forward pass resumes below the whole block.
            line = end_line + 1;
            return 100;
        }

    } // Translate_A class
    #endregion
}
