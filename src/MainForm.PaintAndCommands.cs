/*
 * Draws the editing grid, gives hotkey entry points, checks address formats and inserts multi-row
 * instructions into the grid. The grid is myList, a list of rows where each row is an array of
 * eight myData cells. Rows taken by an instruction are recorded in funList as DetectRegion entries
 * with a start and an end row and column. The four insert commands (menuend1_Click,
 * menuend2_Click, menutmr_Click, menudec_Click) follow one order: call Retractcopy, refuse when
 * block and block1 are both set, check the target and neighbour rows, and grow the list with
 * funNewRow, which also sets tempRow. They then open rows through insert_Click1 with Row moved
 * temporarily, write cells, record the region, and finally move the cursor to tempRow and set
 * Change[0]. Row, Col, RowCount and tempRow are form state that these methods read and change in
 * turn.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraBars;
using Microsoft.Win32;
using DevExpress.XtraEditors;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		// 对面板进行重绘



		protected override void OnPaint(PaintEventArgs pea)

		{
			// All drawing of the panel goes through circledata, which gets the paint event args
			// unchanged.
			circledata(pea);
		}
		/// <summary>
		/// 以下是Hotkey类所需要调用的函数
		/// </summary>
		internal void ClickOnComponentMenu() { OnComponent_Click(null, null); }
		/// <summary>
		/// Each wrapper calls the matching handler with a null sender and null event args. Handlers
		/// reached this way get those nulls; for example, menuend1_Click forwards its sender and
		/// args to insert_Click1.
		/// </summary>
		internal void ClickOffComponentMenu() { OffComponent_Click(null, null); }
		internal void ClickVline() { Vline_Click(null, null); }
		internal void Clicknode() { node_Click(null, null); }
		internal void Clickelement() { element_Click(null, null); }
		internal void ClickHline() { Hline_Click(null, null); }
		internal void Clicktranslate() { translate_Click(null, null); }
		internal void ClickAlarmessage() { AlarmessItem_ItemClick(null, null); }
		internal void ClickActivated() { MainForm_Activated(null, null); }
		internal void Clickldouttabel() { }
		internal void ClickOut() { Out_Click(null, null); }
		internal void ClickOut1() { Out1_Click(null, null); }
		internal void Clickmenucod() { menucod_Click(null, null); }
		internal void Clickmenuend1() { menuend1_Click(null, null); }
		internal void Clickmenuend2() { menuend2_Click(null, null); }
		internal void Clickmenutmr() { menutmr_Click(null, null); }
		internal void Clickmenudec() { menudec_Click(null, null); }
		internal void Clickmenuctr() { menuctr_Click(null, null); }
		internal void Clickmenurot() { menurot_Click(null, null); }
		internal void Clickmenumove() { menumove_Click(null, null); }
		internal void Clickmenucom() { menucom_Click(null, null); }
		internal void Clickmenujmp() { menujmp_Click(null, null); }
		internal void Clickmenupari() { menupari_Click(null, null); }
		internal void Clickmenumwrt() { menumwrt_Click(null, null); }
		internal void Clickmenudcnv() { menudcnv_Click(null, null); }
		internal void Clickmenucomp() { menucomp_Click(null, null); }
		internal void Clickmenucoin() { menucoin_Click(null, null); }
		internal void Clickmenudsch() { menudsch_Click(null, null); }
		internal void Clickmenuxmov() { menuxmov_Click(null, null); }
		internal void Clickmenuadd() { menuadd_Click(null, null); }
		internal void Clickmenusub() { menusub_Click(null, null); }
		internal void Clickmenumul() { menumul_Click(null, null); }
		internal void Clickmenudiv() { menudiv_Click(null, null); }
		internal void Clickmenunume() { menunume_Click(null, null); }
		internal void Clickmenudisp() { menudisp_Click(null, null); }
		internal void Clickmenudispb() { menudispb_Click(null, null); }

        /// <summary>
        /// These wrappers call the edit-toolbar handlers (copy, paste, cut, save and the others) in
        /// the same way, with null arguments.
        /// </summary>
        internal void ClickBarCopy() { copy_Click(null, null); }
        internal void ClickBarPaste() { paste_Click(null, null); }
        internal void ClickBarCut() { cut_Click(null, null); }
        internal void ClickBarSave() { menuItem3save_Click(null, null); }
        internal void ClickBarDef() { menuAddressTable_Click(null, null); }
        internal void ClickBarfine() { menuItem2_Click(null, null); }
        internal void Clickreundo() { retract_Click(null, null); }
		internal void Clickrefresh() { refresh_ItemClick(null, null); }
		/// <summary>
		/// 地址合法性检查
		/// </summary>


		private bool IsValidAdress(string strIn)
		{
			// Needs one letter, up to four digits, a dot, and exactly one digit from 0 to 7.
			// "X12.3" and "X.0" pass. "X12.8" fails because 8 is outside 0–7, and "X12345.1" fails
			// on the digit count.
			return Regex.IsMatch(strIn, @"^[A-Za-z][0-9]{0,4}?(\.)[0-7]{1,1}$");
		}
		private bool IsValidNumAdress(string strIn)
		{
			// Passes only strings made entirely of digits, such as "0" or "123". "-1" and "1.5"
			// fail because of the sign and the dot.
			return Regex.IsMatch(strIn, @"^\d+$");
		}


        /// <summary>
        /// Needs one letter followed by one to four digits, with no dot. "Y1" and "y9999" pass,
        /// while "Y12345" and "Y1.2" fail. IsValidOutAdress below applies the same pattern.
        /// </summary>
        private bool IsValidOnAdress(string strIn) { return Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$"); }

        private bool IsValidOutAdress(string strIn) { return Regex.IsMatch(strIn, @"^[a-zA-Z][0-9]{1,4}$"); }



        #region 新增行
        //需要增加的行数为R
        public void funNewRow(int funRowCount, int tempRowCount)//funRowCount是功能指令需要的行数;tempRowCount是程序原有的行数
        {
            // RowCount - Row is the number of rows from the cursor to the end. The expression is
            // how many rows must be appended so that funRowCount rows plus one spare row exist
            // below the cursor. Example: RowCount 10, Row 9, funRowCount 2 gives 2 - 1 + 1 = 2
            // rows appended. With Row 3 it gives -4, so nothing is appended.
            if ((funRowCount - (tempRowCount - Row) + 1) >= 0)
            {
                for (int i = 0; i < funRowCount - (tempRowCount - Row) + 1; i++)
                {
                    // NewAddRow adds the row; RowCount is then increased by hand so that it stays
                    // in step with the list.
                    NewAddRow();
                    RowCount++;
                }
                // tempRow is set in both branches to the row just after the instruction. Callers
                // later move the cursor there. With Row 9 and funRowCount 2, tempRow is 11.
                tempRow = Row + funRowCount;
            }
            else
            {
                tempRow = Row + funRowCount;//tempRow已是留出空行的行数
            }
            //更新滚动条滚动范围;更新滚动条大小
            this.AutoScrollMinSize = new Size(800, InitialSize);//改变画布大小,AutoScrollMinSize为当前滚动条能滚动的最小范围
        }

        //新插入行
        public void funNewRow1(int funRowCount, int tempRowCount, int addRowCount)//funRowCount是功能指令需要的行数;tempRowCount是程序原有的行数
        {
            // sty is the insertion index. It starts at the old row count and moves forward with
            // each inserted row, so the new rows stay in order.
            int sty = tempRowCount;
            // The test includes +1 but the loop below does not, so one row fewer is inserted than
            // the test's value. Example: tempRowCount 10, Row 9, funRowCount 3 passes with 3 and
            // inserts 2 rows, at indices 10 and 11.
            if ((funRowCount - (tempRowCount - Row) + 1) >= 0)
            {
                for (int i = 0; i < funRowCount - (tempRowCount - Row); i++)
                {
                    // Cells are filled field by field straight after the array is allocated. This
                    // works because myData elements are value-type slots inside the array.
                    myData[] g = new myData[8];
                    for (int j = 0; j < 8; j++)
                    {
                        // Each cell carries its own Row and Col, so a new row is stamped with the
                        // index it is inserted at and its column 0–7.
                        g[j].Row = sty;
                        g[j].Col = j;
                        g[j].color = 0;
                        g[j].type = 0;
                        g[j].node = 0;
                        g[j].addr = "";
                    }
                    myList.Insert(sty++, g);
                    RowCount++;
                }
                // Rows from tempRowCount + funRowCount onward have their stored Row moved forward
                // by funRowCount and their color cleared. The arrays are modified in place through
                // the references held in myList.
                for (int j = tempRowCount + funRowCount; j < myList.Count; j++)
                {
                    myData[] g = (myData[])myList[j];
                    for (int k = 0; k < g.Length; k++)
                    {
                        g[k].Row += funRowCount;
                        g[k].color = 0;
                    }
                }

                // Only regions that start at or below the cursor row are moved, by addRowCount
                // rows. Regions above the cursor keep their position.
                if (funList.Count > 0)
                {
                    for (int k = 0; k < funList.Count; k++)
                    {
                        DetectRegion dr = (DetectRegion)funList[k];
                        DetectRegion fr = (DetectRegion)funList[k];
                        // dr and fr are read from the same list entry, so copying type and columns
                        // from fr leaves them as they were. Only the start and end rows change.
                        if (dr.Start.RowRegion >= Row)
                        {
                            dr.type = fr.type;
                            dr.Start.ColRegion = fr.Start.ColRegion;
                            dr.End.ColRegion = fr.End.ColRegion;
                            dr.Start.RowRegion = dr.Start.RowRegion + addRowCount;
                            dr.End.RowRegion = dr.End.RowRegion + addRowCount;
                            // Inserting the shifted region at k and removing the old entry, which
                            // is now at k+1, writes the update back at the same index and keeps
                            // the list length unchanged.
                            funList.Insert(k, dr);
                            funList.RemoveAt(k + 1);
                        }
                    }
                }
            }
            //更新滚动条滚动范围;更新滚动条大小
            this.AutoScrollMinSize = new Size(800, InitialSize);//改变画布大小,AutoScrollMinSize为当前滚动条能滚动的最小范围
            // Invalidating the whole form makes the shifted rows redraw at their new positions.
            this.Invalidate(); // 使窗口失效，引发窗口重绘
        }
        #endregion

        #region 新增功能指令函数区域

        //功能指令初次绘制//差值出行数功能指令计算的行数
        private void funRange2(int type, int staR)
        {
            // Maps an instruction type to its column span and row count, starting at the given
            // row. Types 13 and 14 take all columns 0–7 for one extra row. The others take columns
            // 3–6 or 3–7 with 1 to 6 extra rows, and an unlisted type defaults to columns 3–6 and
            // 4 rows.
            switch (type)
            {
                case 13:
                    funRange1(13, 0, 7, staR, 1);
                    break;
                case 14:
                    funRange1(14, 0, 7, staR, 1);
                    break;
                case 15:
                    funRange1(15, 3, 6, staR, 1);
                    break;
                case 16:
                    funRange1(16, 3, 6, staR, 2);
                    break;
                case 18:
                    funRange1(18, 3, 6, staR, 6);
                    break;
                case 19:
                    funRange1(19, 3, 6, staR, 3);
                    break;
                case 20:
                    funRange1(20, 3, 7, staR, 4);
                    break;
                case 21:
                    funRange1(21, 3, 7, staR, 1);
                    break;
                case 22:
                    funRange1(22, 3, 7, staR, 1);
                    break;
                case 23:
                    funRange1(23, 3, 6, staR, 3);
                    break;
                case 24:
                    funRange1(24, 3, 6, staR, 2);
                    break;
                case 26:
                    funRange1(26, 3, 6, staR, 3);
                    break;
                case 27:
                    funRange1(27, 3, 6, staR, 3);
                    break;
                case 34:
                    funRange1(34, 3, 7, staR, 2);
                    break;
                case 35:
                    funRange1(35, 3, 6, staR, 3);
                    break;
                case 36:
                    funRange1(36, 3, 6, staR, 3);
                    break;
                default:
                    funRange1(type, 3, 6, staR, 4);
                    break;
            }


        }
        //功能指令重绘
        private void funRange(int type, int statCol, int endCol, int rowCount)
        {
            // Records a region anchored at the current Row. The end row is Row + rowCount, so
            // funRange(15, 3, 6, 1) at Row 5 covers rows 5–6 and columns 3–6.
            DetectRegion dr = new DetectRegion();
            dr.type = type;
            dr.Start.RowRegion = Row;
            dr.Start.ColRegion = statCol;
            dr.End.RowRegion = Row + rowCount;
            dr.End.ColRegion = endCol;
            funList.Add(dr);
        }
        //行数有整体平移，改变该功能指令第一行值
        private void funRange1(int type, int statCol, int endCol, int statRow, int rowCount)
        {
            // Same as funRange, except that the first row is passed in rather than read from Row,
            // for use after rows have been moved.
            DetectRegion dr = new DetectRegion();
            dr.type = type;
            dr.Start.RowRegion = statRow;
            dr.Start.ColRegion = statCol;
            dr.End.RowRegion = statRow + rowCount;
            dr.End.ColRegion = endCol;
            funList.Add(dr);
        }
        #endregion
        #region 判断能否插入功能指令的函数
        //功能指令区域之后一行//注意行数范围正确性
        private int funlimit()
        {
            // Returns 1 to refuse and 0 to allow. When funList is empty, the method allows without
            // reading myList.
            if (funList.Count > 0)
            {
                int i = 0;
                for (; i < funList.Count; i++)
                {
                    DetectRegion dr = (DetectRegion)funList[i];
                    // The start row is excluded from this test, so only rows strictly after a
                    // region's start up to its end are refused. Example: a region spanning rows
                    // 4–6 refuses Row 5 and Row 6 here, while Row 4 goes on to the next check.
                    if (Row > dr.Start.RowRegion && Row <= dr.End.RowRegion)
                    {
                        // When the culture ci is anything other than "zh-CN", the message comes
                        // from the resource manager under key "75". Otherwise an inline Chinese
                        // string is shown. The other refusal messages in this file follow the same
                        // pattern.
                        if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("75"));//不能在此添加功能指令
                        else MessageBox.Show("不能在此添加功能指令");
                        return 1;
                    }
                }
                // A row whose first cell holds type 13 or 14 (written by the two END commands) is
                // refused. This also covers the start row of such a region, which the loop above
                // lets through.
                myData[] md = (myData[])myList[Row];
                if (md[0].type == 13 || md[0].type == 14)
                {
                    if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("75"));//不能在此添加功能指令
                    else MessageBox.Show("不能在此添加功能指令");
                    return 1;
                }
                else return 0;
            }
            else return 0;
        }
        //上一行为空行检查
        private int funlimit1()
        {
            // Row 0 has no previous row and is always allowed. Otherwise all eight cells of the
            // row above must have node 0, or the method returns 1.
            if (Row > 0)
            {
                myData[] md = (myData[])myList[Row - 1];
                if (md[0].node != 0 || md[1].node != 0 || md[2].node != 0 || md[3].node != 0 || md[4].node != 0 || md[5].node != 0 || md[6].node != 0 || md[7].node != 0)
                {
                    if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("75"));//不能在此添加功能指令
                    else MessageBox.Show("不能在此添加功能指令");
                    return 1;
                }
                else return 0;
            }
            else return 0;
        }
        #endregion
        #region END指令、空
        /// <summary>
        /// Inserts a type 13 entry in column 0 of an empty row and reserves that row and the next
        /// as a region spanning columns 0–7.
        /// </summary>
        private void menuend1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Retractcopy runs before every check, so it still happens when the command is refused
            // below.
            Retractcopy();
            if (block && block1)
            {
                if (ci.ToString() != "zh-CN")
                 MessageBox.Show(manager.GetString("76"));//不能编辑器件，请先确定编辑位置
                else
                 MessageBox.Show("不能编辑器件，请先确定编辑位置");
            }
            else
            {
                #region 判断能否插入指令
                // This repeats funlimit's region test but shows message "77" and returns directly,
                // instead of returning a flag.
                if (funList.Count > 0)
                {
                    int i = 0;
                    for (; i < funList.Count; i++)
                    {
                        DetectRegion dr = (DetectRegion)funList[i];
                        if (Row > dr.Start.RowRegion && Row <= dr.End.RowRegion)
                        {
                            if (ci.ToString() != "zh-CN")
                             MessageBox.Show(manager.GetString("77"));//不能在此添加END，请先清除该行器件
                            else
                             MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
                            
                            return;
                        }
                    }
                }
                int nstart, num2add;
                int nRemainderpower = myList.Count - Row;
                // The cursor row must be completely empty: every cell has type 0 and node 0. Any
                // filled cell refuses the command without changing the grid.
                myData[] columnobj = (myData[])myList[Row];
                if (columnobj[0].type != 0 || columnobj[1].type != 0 || columnobj[2].type != 0 || columnobj[3].type != 0 || columnobj[4].type != 0 || columnobj[5].type != 0 || columnobj[6].type != 0 || columnobj[7].type != 0 || columnobj[0].node != 0 || columnobj[1].node != 0 || columnobj[2].node != 0 || columnobj[3].node != 0 || columnobj[4].node != 0 || columnobj[5].node != 0 || columnobj[6].node != 0 || columnobj[7].node != 0)
                {
                    if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("77"));//不能在此添加END，请先清除该行器件
                    else MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
                }
                else
                {
                    // The row above is checked only when the list has more than one row and the
                    // cursor is not on row 0. Any nonzero node there refuses the command.
                    if (myList.Count > 1)
                    {
                        if (Row > 0)
                        {
                            myData[] myDataArray1 = (myData[])myList[(this.Row - 1)];
                            if (myDataArray1[0].node != 0 || myDataArray1[1].node != 0 || myDataArray1[2].node != 0 || myDataArray1[3].node != 0 || myDataArray1[4].node != 0 || myDataArray1[5].node != 0 || myDataArray1[6].node != 0 || myDataArray1[7].node != 0)
                            {
                                if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("77"));
                                else MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
                                return;
                            }
                        }
                    }
                    // This ensures at least two rows plus a spare below the cursor and sets
                    // tempRow = Row + 2. That is why Row + 1 can be read safely just below.
                    funNewRow(2, RowCount); //如果后面还有程序将会出现一向行数
                    #endregion
                    myData[] columnobj1 = (myData[])myList[(this.Row + 1)];
                    // If the row after the cursor has any content, nstart becomes 1 and one row is
                    // opened before it. If it is empty, that row is reused.
                    if (columnobj1[0].type != 0 || columnobj1[1].type != 0 || columnobj1[2].type != 0 || columnobj1[3].type != 0 || columnobj1[4].type != 0 || columnobj1[5].type != 0 || columnobj1[6].type != 0 || columnobj1[7].type != 0 || columnobj1[0].node != 0 || columnobj1[1].node != 0 || columnobj1[2].node != 0 || columnobj1[3].node != 0 || columnobj1[4].node != 0 || columnobj1[5].node != 0 || columnobj1[6].node != 0 || columnobj1[7].node != 0)
                    {
                        nstart = 1;
                        num2add = 0;
                    }
                    else
                    {
                        nstart = 0;
                        num2add = 0;
                    }
                    // insert_Click1 works at the current Row. Row is moved to Row + 1 for the
                    // insertion and moved back afterwards, so the following code still uses the
                    // original cursor row. num2add is 0 in both branches, so the removal loop
                    // below does not run.
                    this.Row += 2 - nstart;
                    for (int n = 0; n < nstart; n++)
                    {
                        this.insert_Click1(sender, e);
                    }
                    this.Row -= 2 - nstart;
                    for (int n = 0; n < num2add; n++)
                    {
                        myList.RemoveAt(myList.Count - 1);
                        RowCount--;
                    }
                    // The loop visits every row but acts only at n == Row, so the work happens
                    // exactly once on the cursor row.
                    for (int n = 0; n < myList.Count; n++)
                    {
                        if (n == this.Row)
                        {
                            // The recorded region is the cursor row and the row below, across
                            // columns 0–7.
                            funRange(13, 0, 7, 1);
                            myData[] localobj1 = (myData[])myList[n];
                            myData[] localobj2 = (myData[])myList[(n + 2 - nstart)];
                            myData[] localobj3 = (myData[])myList[(n + 2)];
                            int num6 = 0;
                            for (; num6 <= 7; num6++)
                            {
                                localobj1[0].type = 13;
                                // The invalidated rectangle is one 60×40 cell at x = Col*60 + 100
                                // and y = Row*40 + 30, shifted by the scroll position. Col 0, Row
                                // 3 with no scrolling gives (100, 150, 60, 40).
                                this.Invalidate(new System.Drawing.Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //重绘行
                                localobj1[this.Col].color = 0;
                            }
                            localobj2[this.Col].color = 0;
                            // localobj3 is the first row after the two reserved rows. If it starts
                            // another type 13 or 14 entry, all eight cells of it and of the row
                            // after it get color 1. Otherwise only its first cell does.
                            if (localobj3[0].type == 13 || localobj3[0].type == 14)
                            {
                                myData[] localobj5 = (myData[])myList[n + 3];
                                for (num6 = 0; num6 < 8; num6++)
                                {
                                    localobj3[num6].color = 1;
                                    localobj5[num6].color = 1;
                                }
                            }
                            else
                            {
                                localobj3[0].color = 1;
                            }
                        }
                    }
                        // The cursor moves to tempRow, column 0. textBox1 is placed at that row's
                        // y position (Row*40 + 70 plus scroll) and Change[0] is set.
                        this.Row = this.tempRow;
                        this.Col = 0;
                        this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
                        this.Change[0] = true; //2016.7.15重绘之前已经存储
                }
            }
        }

        /// <summary>
        /// Same steps as menuend1_Click, but it writes type 14 and records a type 14 region.
        /// </summary>
        private void menuend2_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();
            if (block && block1)
            {

                if (ci.ToString() != "zh-CN")
                    MessageBox.Show(manager.GetString("76"));
                else
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
            }
            else
            {
                #region 判断能否插入指令
                if (funList.Count > 0)
                {
                    int i = 0;
                    for (; i < funList.Count; i++)
                    {
                        DetectRegion dr = (DetectRegion)funList[i];
                        if (Row > dr.Start.RowRegion && Row <= dr.End.RowRegion)
                        {
                            if (ci.ToString() != "zh-CN")
                                MessageBox.Show(manager.GetString("77"));//不能在此添加END，请先清除该行器件
                            else
                                MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
                            return;
                        }
                    }
                }
                int nstart, num2add;
                int nRemainderpower = myList.Count - Row;
                // Both the type and the node of all eight cells on the cursor row must be 0, or
                // message "77" is shown and nothing is changed.
                myData[] columnobj = (myData[])myList[this.Row];
                if (columnobj[0].type != 0 || columnobj[1].type != 0 || columnobj[2].type != 0 || columnobj[3].type != 0 || columnobj[4].type != 0 || columnobj[5].type != 0 || columnobj[6].type != 0 || columnobj[7].type != 0 || columnobj[0].node != 0 || columnobj[1].node != 0 || columnobj[2].node != 0 || columnobj[3].node != 0 || columnobj[4].node != 0 || columnobj[5].node != 0 || columnobj[6].node != 0 || columnobj[7].node != 0)
                {
                    if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("77"));//不能在此添加END，请先清除该行器件
                    else MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
                }
                else
                {
                    if (myList.Count > 1)
                    {
                        if (this.Row > 0)
                        {
                            myData[] myDataArray = (myData[])myList[this.Row - 1];
                            if (myDataArray[0].node != 0 || myDataArray[1].node != 0 || myDataArray[2].node != 0 || myDataArray[3].node != 0 || myDataArray[4].node != 0 || myDataArray[5].node != 0 || myDataArray[6].node != 0 || myDataArray[7].node != 0)
                            {
                                if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("77"));
                                else MessageBox.Show("不能在此添加END功能指令！请先清空所在行器件！");
                                return;
                            }
                        }
                    }
                    // funNewRow sets tempRow to Row + 2, the row the cursor moves to at the end.
                    funNewRow(2, RowCount);
                    #endregion
                    myData[] columnobj1 = (myData[])myList[this.Row + 1];
                    if (columnobj1[0].type != 0 || columnobj1[1].type != 0 || columnobj1[2].type != 0 || columnobj1[3].type != 0 || columnobj1[4].type != 0 || columnobj1[5].type != 0 || columnobj1[6].type != 0 || columnobj1[7].type != 0 || columnobj1[0].node != 0 || columnobj1[1].node != 0 || columnobj1[2].node != 0 || columnobj1[3].node != 0 || columnobj1[4].node != 0 || columnobj1[5].node != 0 || columnobj1[6].node != 0 || columnobj1[7].node != 0)
                    {
                        nstart = 1;
                        num2add = 0;
                    }
                    else
                    {
                        nstart = 0;
                        num2add = 0;
                    }
                    // As in menuend1_Click, Row is moved only for the insert_Click1 calls and is
                    // back at the cursor row before the cells are written.
                    this.Row = this.Row + 2 - nstart;
                    int n = 0;
                    for (; n < nstart; n++)
                    {
                        this.insert_Click1(sender, e);
                    }
                    this.Row -= 2 - nstart;
                    n = 0;
                    for (; n < num2add; n++)
                    {
                        this.myList.RemoveAt(myList.Count - 1);
                        RowCount--;
                    }
                    n = 0;
                    for (; n < myList.Count; n++)
                    {
                        if (n == this.Row)
                        {
                            // Records the type 14 region from Row to Row + 1 across columns 0–7
                            // before the row cells are changed.
                            funRange(14, 0, 7, 1);
                            myData[] localobj1 = (myData[])myList[n];
                            myData[] localobj2 = (myData[])myList[n + 2 - nstart];
                            myData[] localobj3 = (myData[])myList[n + 2];
                            int num6 = 0;
                            for (; num6 <= 7; num6++)//8位
                            {
                                localobj1[0].type = 14;
                                this.Invalidate(new System.Drawing.Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //重绘行
                                localobj1[this.Col].color = 0;
                            }
                            localobj2[this.Col].color = 0;
                            // If the first row after the pair is itself type 13 or 14, that row
                            // and the next get color 1 across all eight cells; otherwise only cell
                            // 0 gets color 1.
                            if (localobj3[0].type == 13 || localobj3[0].type == 14)
                            {
                                myData[] localobj5 = (myData[])myList[n + 3];
                                for (num6 = 0; num6 < 8; num6++)
                                {
                                    localobj3[num6].color = 1;
                                    localobj5[num6].color = 1;
                                }
                            }
                            else
                                localobj3[0].color = 1;
                        }
                    }
                    this.Row = this.tempRow;
                    this.Col = 0;
                    this.textBox1.Location = new Point(0, this.Row * 40 + 70 + this.AutoScrollPosition.Y);
                    this.Change[0] = true; //2016.7.15重绘之前已经存储
                }
            }
        }
        #endregion
        #region 定时器指令
        /// <summary>
        /// Places a type 15 entry at column 4 using the address from TmrComponentDialogBox, and
        /// reserves the cursor row and the row below in columns 3–6.
        /// </summary>
        private void menutmr_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();
            if (block && block1)
            {

                if (ci.ToString() != "zh-CN")
                    MessageBox.Show(manager.GetString("76"));
                else
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
            }
            else
            {
                #region 是否可以插入定时器指令
                // Both checks may show a message. funlimit1 runs only when funlimit allows,
                // because || stops at the first 1.
                if (funlimit() == 1 || funlimit1() == 1)
                    return;
                #endregion
                // Only cursor columns 0–3 are accepted. The entry is written at column 4 and cells
                // Col..2 are filled, so a cursor further right is refused with message "78".
                if (Col < 4)
                {
                    TmrComponentDialogBox cd = new TmrComponentDialogBox(pctype);
                    cd.ShowDialog();
                    if (cd.DialogResult == DialogResult.OK)
                    {
                        // Longer input keeps only its last four characters, so "12345" becomes
                        // "2345". Shorter input is padded later.
                        if (cd.textBox1.Text.Length > 4)
                        {
                            cd.textBox1.Text = cd.textBox1.Text.Substring(cd.textBox1.Text.Length - 4, 4);
                        }
                        int nRCol = 2;
                        int nHRow;
                        // The count of rows from the cursor to the end is taken before funNewRow
                        // appends rows. With 10 rows and Row 8 it is 2.
                        int nRemainderpower = myList.Count - Row;
                        funNewRow(2, RowCount);
                        myData[] myDataArray = (myData[])myList[Row];
                        myData[] myDataArray1 = (myData[])myList[Row + 1];

                        // If columns 3–7 of the cursor row hold anything, nHRow is 2 and two rows
                        // are opened. nRCol is 1 only when the cursor was on the second-to-last
                        // row and the next row has no types; one trailing row is then dropped to
                        // make up for those funNewRow added.
                        if (myDataArray[3].type != 0 || myDataArray[4].type != 0 || myDataArray[5].type != 0 || myDataArray[6].type != 0 || myDataArray[7].type != 0 || myDataArray[3].node != 0 || myDataArray[4].node != 0 || myDataArray[5].node != 0 || myDataArray[6].node != 0 || myDataArray[7].node != 0)
                        {
                            nHRow = 2;
                            if (nRemainderpower == 2 && myDataArray1[0].type == 0 && myDataArray1[1].type == 0 && myDataArray1[2].type == 0 && myDataArray1[3].type == 0 && myDataArray1[4].type == 0 && myDataArray1[5].type == 0 && myDataArray1[6].type == 0 && myDataArray1[7].type == 0)
                            {
                                nRCol = 1;
                            }
                            else
                            {
                                nRCol = 0;
                            }
                        }
                        else if (myDataArray1[3].type != 0 || myDataArray1[4].type != 0 || myDataArray1[5].type != 0 || myDataArray1[6].type != 0 || myDataArray1[7].type != 0 || myDataArray1[0].type > 12 || myDataArray1[4].node != 0 || myDataArray1[5].node != 0 || myDataArray1[6].node != 0 || myDataArray1[3].node != 0 || myDataArray1[7].node != 0)
                        {
                            nHRow = 1;
                            nRCol = 0;
                        }
                        else
                        {
                            nHRow = 0;
                            nRCol = 0;
                        }
                        // Row is moved past the rows being kept, to Row + 2 - nHRow, so that
                        // insert_Click1 opens rows there. It is then restored before the cells are
                        // written.
                        Row += 2 - nHRow;
                        for (int n = 0; n < nHRow; n++)
                        {
                            this.insert_Click1(sender, e);
                        }
                        Row -= 2 - nHRow;
                        //删除末尾多出的行
                        for (int n = 0; n < nRCol; n++)
                        {
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }
                        for (int n = 0; n < myList.Count; n++)
                        {
                            if (n == Row)
                            {
                                funRange(15, 3, 6, 1);
                                myData[] localobj1 = (myData[])myList[n];
                                myData[] localobj2 = (myData[])myList[n + 2 - nHRow];
                                myData[] localobj3 = (myData[])myList[n + 2];

                                // The address is padded on the left with zeros to four characters,
                                // so "7" is stored as "0007".
                                localobj1[4].type = 15;
                                localobj1[4].addr = cd.textBox1.Text.PadLeft(4, '0');

                                this.Invalidate(new System.Drawing.Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //重绘行
                                localobj1[this.Col].color = 0;

                                // Cells from the cursor column up to column 2 with a type below 2
                                // are set to type 1. Cells already holding a larger type keep it.
                                for (int k = Col; k < 3; k++)
                                {
                                    if (localobj1[k].type < 2)
                                    {
                                        localobj1[k].type = 1;
                                    }
                                }
                                // This loop runs only for k == Row, so it sets cell 3 of the
                                // cursor row to type 1.
                                for (int k = Row; k < Row + 1; k++)
                                {
                                    myData[] TempmyDataArray = (myData[])myList[k];
                                    TempmyDataArray[3].type = 1;
                                }
                                localobj2[this.Col].color = 0;

                                // Same coloring as the END commands: if the row just after the
                                // reserved pair starts a type 13 or 14 entry, that row and the
                                // next are colored across all cells. Otherwise only the first cell
                                // is.
                                if (localobj3[0].type == 13 || localobj3[0].type == 14)//下一行是功能指令时
                                {
                                    myData[] localobj5 = (myData[])myList[n + 3];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        localobj3[j].color = 1;
                                        localobj5[j].color = 1;
                                    }
                                }
                                else//下一行不是功能指令时
                                {
                                    localobj3[0].color = 1;
                                }
                            }
                        }
                        // The cursor moves to tempRow (Row + 2), column 0, only when the dialog
                        // returned OK.
                        Row = tempRow;
                        Col = 0;
                    }
                }
                else
                {
                    if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("78"));//不能在此添加定时器
                    else MessageBox.Show("不能在此处编辑！");
                }
                // textBox1 placement and Change[0] also run when the dialog is cancelled or the
                // column is refused. They do not run when funlimit or funlimit1 refuse.
                this.textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
                this.Change[0] = true; //2016.7.15重绘之前已经存储
            }
        }
        #endregion
        #region 计数器指令
        /// <summary>
        /// Places a type 16 entry at column 4 using two fields from DecComponentDialogBox, and
        /// reserves the cursor row plus two rows below in columns 3–6.
        /// </summary>
        private void menudec_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();
            if (block && block1)
            {
                if (ci.ToString() != "zh-CN")
                    MessageBox.Show(manager.GetString("76"));
                else
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
            }
            else
            {
                #region 是否可以插入计数器指令 
                if (funlimit() == 1 || funlimit1() == 1)
                    return;
                #endregion
                // As for the timer, only cursor columns 0–3 are accepted; any other column shows
                // message "78".
                if (Col < 4)
                {
                    DecComponentDialogBox dd = new DecComponentDialogBox(pctype);
                    dd.ShowDialog();

                    if (dd.DialogResult == DialogResult.OK)
                    {
                        int nRCol;
                        int nHRow;
                        int nRemainderpower = myList.Count - Row;
                        // funNewRow(3, …) makes Row + 1 and Row + 2 valid indices and sets tempRow
                        // to Row + 3.
                        funNewRow(3, RowCount);
                        myData[] myDataArray = (myData[])myList[Row];
                        myData[] myDataArray1 = (myData[])myList[Row + 1];
                        myData[] myDataArray2 = (myData[])myList[Row + 2];
                        // nHRow is how many of the three rows must be opened. It is 3 if the
                        // cursor row is busy in columns 3–7, 2 if only the next row is, 1 if only
                        // the row after that is, and 0 otherwise. A next row whose first cell has
                        // a type above 12 also counts as busy.
                        if (myDataArray[3].type != 0 || myDataArray[4].type != 0 || myDataArray[5].type != 0 || myDataArray[6].type != 0 || myDataArray[7].type != 0 || myDataArray[3].node != 0 || myDataArray[4].node != 0 || myDataArray[5].node != 0 || myDataArray[6].node != 0 || myDataArray[7].node != 0)
                        {
                            nHRow = 3;//第一行为空,但原行数大于1,增加三行
                            // nRCol counts trailing rows to drop when the cursor was near the end
                            // and the spare rows are empty. With two rows left it is 2; with three
                            // rows left and an empty third row it is 1.
                            if (nRemainderpower == 2 && myDataArray1[0].type == 0 && myDataArray1[1].type == 0 && myDataArray1[2].type == 0 && myDataArray1[3].type == 0 && myDataArray1[4].type == 0 && myDataArray1[5].type == 0 && myDataArray1[6].type == 0)
                            {
                                nRCol = 2;
                            }
                            else if (nRemainderpower == 3 && myDataArray2[0].type == 0 && myDataArray2[1].type == 0 && myDataArray2[2].type == 0 && myDataArray2[3].type == 0 && myDataArray2[4].type == 0 && myDataArray2[5].type == 0 && myDataArray2[6].type == 0 && myDataArray2[7].type == 0)
                            {
                                nRCol = 1;
                            }
                            else
                            {
                                nRCol = 0;
                            }
                        }
                        else if (myDataArray1[3].type != 0 || myDataArray1[4].type != 0 || myDataArray1[5].type != 0 || myDataArray1[6].type != 0 || myDataArray1[0].type > 12 || myDataArray1[3].node != 0 || myDataArray1[4].node != 0 || myDataArray1[5].node != 0 || myDataArray1[6].node != 0 || myDataArray1[7].node != 0)
                        {
                            nHRow = 2;
                            if (nRemainderpower == 3 && myDataArray2[0].type == 0 && myDataArray2[1].type == 0 && myDataArray2[2].type == 0 && myDataArray2[3].type == 0 && myDataArray2[4].type == 0 && myDataArray2[5].type == 0 && myDataArray2[6].type == 0)
                            {
                                nRCol = 1;
                            }
                            else
                            {
                                nRCol = 0;
                            }
                        }
                        else if (myDataArray2[3].type != 0 || myDataArray2[4].type != 0 || myDataArray2[5].type != 0 || myDataArray2[6].type != 0 || myDataArray2[0].type > 12 || myDataArray2[3].node != 0 || myDataArray2[4].node != 0 || myDataArray2[5].node != 0 || myDataArray2[6].node != 0 || myDataArray2[7].node != 0)
                        {
                            nHRow = 1;
                            nRCol = 0;
                        }
                        else
                        {
                            nHRow = 0;
                            nRCol = 0;
                        }
                        // Row is moved to Row + 3 - nHRow for the insert_Click1 calls and then
                        // restored, as in the timer command.
                        Row += 3 - nHRow;
                        for (int n = 0; n < nHRow; n++)
                        {
                            this.insert_Click1(sender, e);
                        }
                        Row -= 3 - nHRow;
                        for (int n = 0; n < nRCol; n++)
                        {
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }
                        for (int n = 0; n < myList.Count; n++)
                        {
                            if (n == Row)
                            {
                                funRange(16, 3, 6, 2);
                                myData[] localobj1 = (myData[])myList[n];
                                myData[] localobj2 = (myData[])myList[n + 3 - nHRow];
                                myData[] localobj3 = (myData[])myList[n + 3];
                                // The body does not depend on m, so repeating it writes the same
                                // type, address and color each time.
                                for (int m = 3; m <= 6; m++)
                                {
                                    localobj1[4].type = 16;//设置器件编程器地址
                                    // The address is textBox1's text followed by textBox2's text
                                    // padded to four digits. "A" and "5" give "A0005". Unlike the
                                    // timer, neither part is cut to a maximum length.
                                    localobj1[4].addr = dd.textBox1.Text + dd.textBox2.Text.PadLeft(4, '0');
                                    this.Invalidate(new System.Drawing.Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40)); //重绘行
                                    localobj1[this.Col].color = 0;
                                }
                                // Fills cells from the cursor column up to column 2 with type 1
                                // where their type is below 2, and then sets cell 3 of the cursor
                                // row to type 1.
                                for (int k = Col; k < 3; k++)
                                {
                                    if (localobj1[k].type < 2)
                                        localobj1[k].type = 1;
                                }
                                for (int k = Row; k < Row + 1; k++)
                                {
                                    myData[] TempmyDataArray = (myData[])myList[k];
                                    TempmyDataArray[3].type = 1;
                                }
                                localobj2[this.Col].color = 0;//去强调
                                // localobj3 is the first row after the three reserved rows. If it
                                // starts a type 13 or 14 entry, it and the following row are
                                // colored in all eight cells.
                                if (localobj3[0].type == 13 || localobj3[0].type == 14)
                                {
                                    myData[] localobj5 = (myData[])myList[n + 4];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        localobj3[j].color = 1;
                                        localobj5[j].color = 1;
                                    }
                                }
                                else//下一行不是功能指令时
                                {
                                    localobj3[0].color = 1;
                                }
                            }
                        }
                        // The cursor moves to tempRow (Row + 3), column 0.
                        Row = tempRow;
                        Col = 0;
                    }
                }
                else
                {
                    if (ci.ToString() != "zh-CN") MessageBox.Show(manager.GetString("78"));//不能在此添加
                    else MessageBox.Show("不能在此处编辑！");
                }
                // As in the timer command, the text box and Change[0] are updated whatever the
                // dialog result.
                this.textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
                this.Change[0] = true; //2016.7.15重绘之前已经存储
            }
        }
        #endregion
    }
}
