/*
 * Handles the toolbar clicks that place elements in an editable grid held in myList, where each
 * row is an array of eight myData cells and the fields Row and Col act as the cursor. Each *_Click
 * handler calls Retractcopy and then refuses the edit with a message box when block and block1 are
 * both set, when the cursor falls inside a region that refunlist recorded in funList, or when the
 * column is not allowed; otherwise it calls the matching *Data method. The *Data methods write
 * type, addr, node and color into the cells, call NewAddRow and increment RowCount when the last
 * row holds something, advance the cursor and invalidate only the affected screen area. After the
 * data method returns, the handler moves textBox1 below the cursor row and sets Change[0].
 * check_pc_type fills pctype from an INI file, and pctype is passed to every dialog the data
 * methods open.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using BarItem = DevExpress.XtraBars.BarItem;
using BarManager = DevExpress.XtraBars.BarManager;
using ImageCollection = DevExpress.Utils.ImageCollection;

namespace plcprogram
{
    /// <summary>
    /// MainForm 的摘要说明。
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form

    {
        /// <summary>
        /// Gates placement of the element written by OnComponentData: a blocked editor, a cursor
        /// inside any recorded region, or a cursor in column 7 or beyond shows a message and leaves
        /// the grid unchanged.
        /// </summary>
        private void OnComponent_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs before any check, so it happens even when the edit is refused below.
            Retractcopy();

            // Both flags must be true to refuse; either one alone lets the edit through.
            if (block == true && block1 == true)
            {
                // Non-Chinese cultures get the message from the resource manager under key "53";
                // zh-CN gets the built-in Chinese text. Every position refusal in this file
                // follows the same pattern with key "54".
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("53")); 
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }

            if (funList.Count > 0)
            {
                for (int i = 0; i < funList.Count; i++)
                {
                    DetectRegion reg = (DetectRegion)funList[i];
                    // A region blocks the cursor when Row lies between its start and end rows and
                    // Col is at or right of its start column; the end column is not checked. For a
                    // region from row 4, column 2 to row 5, column 6, the cursor (5, 3) is refused
                    // and (5, 1) is accepted.
                    if (Row <= reg.End.RowRegion && Row >= reg.Start.RowRegion && Col >= reg.Start.ColRegion)
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("54")); 
                        }
                        else
                        {
                            MessageBox.Show("不能在此位置编辑器件！");
                        }
                        return;
                    }
                }
            }
            // Column 7 is the last cell of a row and is filled only by the Out handlers, so
            // contacts are accepted only in columns 0 to 6.
            if (Col < 7) OnComponentData(sender, e);
            else
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("54")); 
                }
                else
                {
                    MessageBox.Show("不能在此位置编辑器件！");
                }
                return;
            }

            // Places the text box one row below the top of the cursor row: row cells start at y =
            // 30 and are 40 high, so Row 2 with no scrolling gives y = 2 * 40 + 70 = 150. This
            // uses Row after the data method has advanced it.
            textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
            // Set even when the dialog was cancelled, since the data method's result is not
            // checked.
            Change[0] = true;

        }

        /// <summary>
        /// Same gate as OnComponent_Click, but on success the cell is filled through
        /// OffComponentData.
        /// </summary>
        private void OffComponent_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();

            if (block == true && block1 == true)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("53")); 
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }

            if (funList.Count > 0)
            {
                for (int i = 0; i < funList.Count; i++)
                {
                    DetectRegion reg = (DetectRegion)funList[i];
                    if (Row <= reg.End.RowRegion && Row >= reg.Start.RowRegion && Col >= reg.Start.ColRegion)
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("54")); 
                        }
                        else
                        {
                            MessageBox.Show("不能在此位置编辑器件！");
                        }
                        return;
                    }
                }
            }
            // Columns 0 to 6 only; column 7 is left to the Out handlers.
            if (Col < 7) OffComponentData(sender, e);
            else
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("54")); 
                }
                else
                {
                    MessageBox.Show("不能在此位置编辑器件！");
                }
                return;
            }
            textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
            Change[0] = true;
        }

        /// <summary>
        /// Same gate as OnComponent_Click; on success HlineData writes the cell directly, with no
        /// dialog.
        /// </summary>
        private void Hline_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();

            if (block == true && block1 == true)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("53")); 
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }

            if (funList.Count > 0)
            {
                for (int i = 0; i < funList.Count; i++)
                {
                    DetectRegion reg = (DetectRegion)funList[i];
                    if (Row <= reg.End.RowRegion && Row >= reg.Start.RowRegion && Col >= reg.Start.ColRegion)
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("54")); 
                        }
                        else
                        {
                            MessageBox.Show("不能在此位置编辑器件！");
                        }
                        return;
                    }
                }
            }
            if (Col < 7) HlineData(sender, e);
            else
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("54")); 
                }
                else
                {
                    MessageBox.Show("不能在此位置编辑器件！");
                }
                return;
            }
            textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
            Change[0] = true;
        }

        /// <summary>
        /// Gate for vertical links, which VlineData stores on the cell left of the cursor, so
        /// column 0 is refused, and the region rules differ from the other handlers because a link
        /// joins Row to Row + 1.
        /// </summary>
        private void Vline_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();

            if (block == true && block1 == true)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("53")); 
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }

            // A vertical link at column 0 would need a cell at column -1, so the position is
            // refused outright.
            if (Col == 0)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("54")); 
                }
                else
                {
                    MessageBox.Show("不能在此位置编辑器件！");
                }
                return;
            }
            if (funList.Count > 0)
            {
                for (int i = 0; i < funList.Count; i++)
                {
                    DetectRegion reg = (DetectRegion)funList[i];
                    // For region types above 12 the link may not end on the row just above the
                    // region: with a region starting at row 4, a cursor on row 3 is refused in any
                    // column.
                    if (reg.type > 12 && Row == (reg.Start.RowRegion - 1))
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("54")); 
                        }
                        else
                        {
                            MessageBox.Show("不能在此位置编辑器件！");
                        }
                        return;
                    }
                    // The three branches split the region types: this first one takes every type
                    // except 16, 20, 28, 35 and 36, the next takes 16, 20, 35 and 36, and the last
                    // is reached only for type 28.
                    if (reg.type != 16 && reg.type != 28 && reg.type != 20 && reg.type != 35 && reg.type != 36)
                    {
                        if (reg.End.RowRegion - reg.Start.RowRegion == 1)
                        {
                            // For a two-row region the link may not touch its rows right of the
                            // start column. Region rows 4 to 5, columns 2 to 6: cursor (3, 3)
                            // gives Row + 1 = 4 inside the rows and column 3 between 3 and 6, so
                            // it is refused; cursor (3, 2) passes because column 2 is not above
                            // the start column.
                            if (Row <= reg.End.RowRegion && Row + 1 >= reg.Start.RowRegion && Col >= reg.Start.ColRegion + 1 && Col <= reg.End.ColRegion)
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    
                                    MessageBox.Show(manager.GetString("54"));
                                    
                                }
                                else
                                {
                                    MessageBox.Show("不能在此位置编辑器件！");
                                }
                                return;
                            }
                        }
                        else
                        {
                            // For taller regions the first test also refuses any column up to the
                            // end column while the link would stay above row End - 2; the second
                            // test is the same rule used for two-row regions.
                            if ((Row <= reg.End.RowRegion - 2 && Row + 1 >= reg.Start.RowRegion && Col <= reg.End.ColRegion) || (Row <= reg.End.RowRegion && Row + 1 >= reg.Start.RowRegion && Col >= reg.Start.ColRegion + 1 && Col <= reg.End.ColRegion))
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    MessageBox.Show(manager.GetString("54")); 
                                }
                                else
                                {
                                    MessageBox.Show("不能在此位置编辑器件！");
                                }
                                return;
                            }
                        }
                    }
                    else if (reg.type == 16 || reg.type == 20 || reg.type == 35 || reg.type == 36)
                    {
                        // Types 16, 20, 35 and 36 use only the column-inside rule, however many
                        // rows the region spans.
                        if (Row <= reg.End.RowRegion && Row + 1 >= reg.Start.RowRegion && Col >= reg.Start.ColRegion + 1 && Col <= reg.End.ColRegion)
                        {
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("54")); 
                            }
                            else
                            {
                                MessageBox.Show("不能在此位置编辑器件！");
                            }
                            return;
                        }
                    }
                    else
                    {
                        // Reached only for type 28; it matches the first branch except that the
                        // full-width refusal stops at row End - 3 instead of End - 2.
                        if (reg.End.RowRegion - reg.Start.RowRegion == 1)
                        {
                            if (Row <= reg.End.RowRegion && Row + 1 >= reg.Start.RowRegion && Col >= reg.Start.ColRegion + 1 && Col <= reg.End.ColRegion)
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    MessageBox.Show(manager.GetString("54")); 
                                }
                                else
                                {
                                    MessageBox.Show("不能在此位置编辑器件！");
                                }
                                return;
                            }
                        }
                        else
                        {
                            if ((Row <= reg.End.RowRegion - 3 && Row + 1 >= reg.Start.RowRegion && Col <= reg.End.ColRegion) || (Row <= reg.End.RowRegion && Row + 1 >= reg.Start.RowRegion && Col >= reg.Start.ColRegion + 1 && Col <= reg.End.ColRegion))
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    MessageBox.Show(manager.GetString("54")); 
                                }
                                else
                                {
                                    MessageBox.Show("不能在此位置编辑器件！");
                                }
                                return;
                            }
                        }
                    }
                }
            }
            // No check on Col above column 7 is made here, since VlineData only touches Col - 1
            // and Col of the cursor row.
            VlineData(sender, e);
            textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
            Change[0] = true;
        }

        /// <summary>
        /// Gates placement of an output at the end of the cursor row: the cursor must be clear of
        /// every region's columns and the cells from Col to 6 must hold nothing but empty cells or
        /// horizontal lines.
        /// </summary>
        private void Out_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();

            if (block == true && block1 == true)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("53")); 
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }
            if (funList.Count > 0)
            {
                for (int i = 0; i < funList.Count; i++)
                {
                    DetectRegion reg = (DetectRegion)funList[i];
                    // Unlike the contact handlers, this refuses a cursor at or left of a region's
                    // end column on any of its rows, since the output fills everything from Col
                    // rightward.
                    if (Row <= reg.End.RowRegion && Row >= reg.Start.RowRegion && Col <= reg.End.ColRegion)
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("54")); 
                        }
                        else
                        {
                            MessageBox.Show("不能在此位置编辑器件！");
                        }
                        return;
                    }
                }
            }
            // The loop only acts when i equals Row, so it inspects just the cursor row, and does
            // nothing when Row is past the end of myList.
            for (int i = 0; i < myList.Count; i++)
            {
                if (i == Row)
                {
                    myData[] arr = (myData[])myList[i];
                    // Types 0 and 1 (what HlineData writes) may be overwritten; any higher type
                    // between Col and column 6 blocks the output. Column 7 itself is not checked,
                    // so an existing output there can be replaced.
                    for (int m = Col; m < 7; m++)
                    {
                        if (arr[m].type > 1)
                        {
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("54")); 
                            }
                            else
                            {
                                MessageBox.Show("不能在此位置编辑器件！");
                            }
                            return;
                        }
                    }
                }
            }
            // OutCircleData fills the gap with lines and writes the output into column 7.
            OutCircleData(sender, e);
            textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
            Change[0] = true;
        }
        /// <summary>
        /// Identical gate to Out_Click; only the data method differs.
        /// </summary>
        private void Out1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Retractcopy();

            if (block == true && block1 == true)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("53")); 
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }
            if (funList.Count > 0)
            {
                for (int i = 0; i < funList.Count; i++)
                {
                    DetectRegion reg = (DetectRegion)funList[i];
                    if (Row <= reg.End.RowRegion && Row >= reg.Start.RowRegion && Col <= reg.End.ColRegion)
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("54")); 
                        }
                        else
                        {
                            MessageBox.Show("不能在此位置编辑器件！");
                        }
                        return;
                    }
                }
            }
            for (int i = 0; i < myList.Count; i++)
            {
                if (i == Row)
                {
                    myData[] arr = (myData[])myList[i];
                    for (int m = Col; m < 7; m++)
                    {
                        if (arr[m].type > 1)
                        {
                            if (ci.ToString() != "zh-CN")
                            {
                                MessageBox.Show(manager.GetString("54")); 
                            }
                            else
                            {
                                MessageBox.Show("不能在此位置编辑器件！");
                            }
                            return;
                        }
                    }
                }
            }
            Out1CircleData(sender, e);
            textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
            Change[0] = true;
        }

        /// <summary>
        /// 类别：常开按钮、保持线圈。。。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnComponentData(object sender, System.EventArgs e)
        {
            // pctype, filled by check_pc_type, is handed to the dialog.
            OnComponentDialogBox dlg = new OnComponentDialogBox(pctype);

            // ShowDialog blocks until the dialog closes; only an OK result changes the grid.
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                // Only myList[Row] is touched, and within it only the cell at Col.
                for (int i = 0; i < myList.Count; i++)
                {
                    if (i == Row)
                    {
                        myData[] arr = (myData[])myList[i];
                        for (int a = 0; a < arr.Length; a++)
                        {
                            if (a == Col)
                            {
                                // Invalidate only marks the cell for a later paint, so the paint
                                // sees the values written below. Row 2, Col 3 with no scrolling
                                // maps to x = 3 * 60 + 100 = 280, y = 2 * 40 + 30 = 110, a 60 by
                                // 40 cell.
                                this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));

                                // The address typed in the dialog is stored as text with type 2.
                                arr[a].type = 2;
                                arr[a].addr = dlg.textBox1.Text;
                                // Both branches leave node as it was, so a vertical link recorded
                                // on this cell survives the overwrite.
                                if (arr[a].node != 0)
                                {
                                    arr[a].node = arr[a].node;
                                }
                                else
                                {
                                    arr[a].node = 0;
                                }
                                // The color flag is cleared here and set on the next cell, moving
                                // it one step right; for column 7 there is no next cell in the
                                // row.
                                arr[a].color = 0;
                                if (a + 1 < 8)
                                {
                                    arr[a + 1].color = 1;
                                }                                
                            }
                        }
                    }
                }
                // Checks all eight cells of the last row; if any has a type, NewAddRow is called
                // and RowCount is kept in step with it.
                myData[] MarketArray = (myData[])myList[myList.Count - 1];
                if (MarketArray[0].type != 0 || MarketArray[1].type != 0 || MarketArray[2].type != 0 || MarketArray[3].type != 0 || MarketArray[4].type != 0 || MarketArray[5].type != 0 || MarketArray[6].type != 0 || MarketArray[7].type != 0)
                {
                    NewAddRow();
                    RowCount++;
                }
                // With Col at 7 the cursor wraps to column 0 of the next row, which must already
                // exist in myList because it is read at once; otherwise it moves one column right.
                if (Col == 7)
                {
                    myData[] arr = (myData[])myList[Row + 1];
                    arr[0].color = 1;
                    Col = 0;
                    Row++;
                }
                else
                {
                    Col++;
                }

            }
            // Runs whether or not the dialog was confirmed, repainting the cell now under the
            // cursor.
            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
        }

        /// <summary>
        /// Same flow as OnComponentData, with OffComponentDialogBox and type 3.
        /// </summary>
        public void OffComponentData(object sender, System.EventArgs e)
        {
            OffComponentDialogBox dlg = new OffComponentDialogBox(pctype);

            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < myList.Count; i++)
                {
                    if (i == Row)
                    {
                        myData[] arr = (myData[])myList[i];
                        for (int a = 0; a < arr.Length; a++)
                        {
                            if (a == Col)
                            {
                                this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
                                // The same node, color and cursor handling as OnComponentData
                                // follows.
                                arr[a].type = 3;
                                arr[a].addr = dlg.textBox1.Text;
                                if (arr[a].node != 0)
                                {
                                    arr[a].node = arr[a].node;
                                }
                                else
                                {
                                    arr[a].node = 0;
                                }
                                arr[a].color = 0;
                                if (a + 1 < 8)
                                {
                                    arr[a + 1].color = 1;
                                }
                            }
                        }
                    }
                }
                myData[] MarketArray = (myData[])myList[myList.Count - 1];
                if (MarketArray[0].type != 0 || MarketArray[1].type != 0 || MarketArray[2].type != 0 || MarketArray[3].type != 0 || MarketArray[4].type != 0 || MarketArray[5].type != 0 || MarketArray[6].type != 0 || MarketArray[7].type != 0)
                {
                    NewAddRow();
                    RowCount++;
                }

                if (Col == 7)
                {
                    myData[] arr = (myData[])myList[Row + 1];
                    arr[0].color = 1;
                    Col = 0;
                    Row++;
                }
                else
                {
                    Col++;
                }

            }
            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
        }

        /// <summary>
        /// Writes a type 1 cell at the cursor without a dialog, then applies the same row-append
        /// and cursor-advance steps as OnComponentData.
        /// </summary>
        public void HlineData(object sender, System.EventArgs e)
        {
            for (int i = 0; i < myList.Count; i++)
            {
                if (i == Row)
                {
                    myData[] arr = (myData[])myList[i];
                    for (int a = 0; a < arr.Length; a++)
                    {
                        if (a == Col)
                        {
                            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
                            // No addr is written, so any address already in the cell is left in
                            // place.
                            arr[a].type = 1;
                            if (arr[a].node != 0)
                            {
                                arr[a].node = arr[a].node;
                            }
                            else
                            {
                                arr[a].node = 0;
                            }
                            arr[a].color = 0;
                            if (a + 1 < 8)
                            {
                                arr[a + 1].color = 1;
                            }
                        }
                    }
                }
            }

            // Same check as in OnComponentData: any typed cell in the last row calls NewAddRow.
            myData[] RowArray = (myData[])myList[myList.Count - 1];
            if (RowArray[0].type != 0 || RowArray[1].type != 0 || RowArray[2].type != 0 || RowArray[3].type != 0 || RowArray[4].type != 0 || RowArray[5].type != 0 || RowArray[6].type != 0 || RowArray[7].type != 0)
            {
                NewAddRow();
                RowCount++;
            }
            // Column 7 wraps to column 0 of Row + 1; a type 1 cell there is what lets Out_Click
            // accept an output later in the row.
            if (Col == 7)
            {
                myData[] arr = (myData[])myList[Row + 1];
                arr[0].color = 1;
                Col = 0;
                Row++;
            }
            else
            {
                Col++;
            }
            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
        }

        /// <summary>
        /// Records a vertical link from the cursor row down to the next one by setting node to 1 on
        /// the cell left of the cursor, then moves the cursor down one row in the same column.
        /// Example: Row 3, Col 2 sets node on (3, 1) if it was 0, clears color on (3, 2), sets
        /// color on (4, 2), and leaves the cursor at (4, 2).
        /// </summary>
        public void VlineData(object sender, System.EventArgs e)

        {

            // On the last row, a row with no node in any of its eight cells calls NewAddRow before
            // myList[Row + 1] is read below; Col 0 is skipped because nothing is written then.
            if (Row == myList.Count - 1)
            {
                myData[] MarketArray = (myData[])myList[Row];
                if (MarketArray[0].node == 0 && MarketArray[1].node == 0 && MarketArray[2].node == 0 && MarketArray[3].node == 0 && MarketArray[4].node == 0 && MarketArray[5].node == 0 && MarketArray[6].node == 0 && MarketArray[7].node == 0 && Col != 0)
                {
                    NewAddRow();
                    RowCount++;
                }
            }
            for (int i = 0; i < myList.Count; i++)
            {
                if (i == Row)
                {
                    myData[] arr = (myData[])myList[i];
                    for (int a = 0; a < arr.Length; a++)
                    {
                        // Only the cell at Col - 1 matches, and the second test keeps Col 0 from
                        // matching anything.
                        if (a == Col - 1 && (Col - 1) >= 0)
                        {
                            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));

                            arr[Col].color = 0;
                            // An existing non-zero node is kept; only a zero node becomes 1.
                            if (arr[Col - 1].node != 0)
                            {
                                arr[Col - 1].node = arr[Col - 1].node;
                            }
                            else
                            {
                                arr[Col - 1].node = 1;
                            }
                            // Reads the row below, so Row + 1 must be inside myList at this point.
                            myData[] arrnode = (myData[])myList[Row + 1];
                            arrnode[Col].color = 1;
                        }
                    }

                }
            }
            // The cursor moves down only when a link was written, that is, when Col is not 0.
            if (Col != 0)
            {
                Row++;
                // After the move, the second-to-last row is checked for a node of 1; if one is
                // there, NewAddRow is called again.
                myData[] RowArray = (myData[])myList[myList.Count - 2];
                if (RowArray[0].node == 1 || RowArray[1].node == 1 || RowArray[2].node == 1 || RowArray[3].node == 1 || RowArray[4].node == 1 || RowArray[5].node == 1 || RowArray[6].node == 1 || RowArray[7].node == 1)
                {
                    NewAddRow();
                    RowCount++;
                }
            }

            // Repaints the cell at the new cursor position, one row below where the link was
            // drawn.
            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
        }


        /// <summary>
        /// Asks for an output address, fills the cells from Col to column 6 with type 1, puts a
        /// type 4 cell with that address in column 7, then moves the cursor to column 0 of the next
        /// row.
        /// </summary>
        public void OutCircleData(object sender, System.EventArgs e)
        {
            // Used to erase cells straight on screen in the loop below; it is disposed at the end
            // of the method.
            Graphics mydata = this.CreateGraphics();
            OutComponentDialogBox dlg = new OutComponentDialogBox(textBox1, pctype);
            // Pre-fills the dialog's address box before it is shown.
            dlg.textBox1.Text = "0000.0";
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < myList.Count; i++)
                {
                    if (i == Row)
                    {
                        myData[] arr = (myData[])myList[i];
                        // When the cursor is already on column 7 only that cell is written; the
                        // 600-wide invalidate starts at x = 7 * 60 + 100 = 520.
                        if (Col == 7)
                        {
                            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 600, 40));
                            arr[7].type = 4;
                            arr[7].addr = dlg.textBox1.Text;
                            arr[7].node = 0;
                            arr[7].color = 0;
                        }
                        else
                        {

                            for (int j = Col; j < 7; j++)
                            {
                                // Fills the cell with the form's back color at once, instead of
                                // waiting for a paint, using cxCol and cySpace as the cell size.
                                mydata.FillRectangle(
                                new SolidBrush(this.BackColor), this.AutoScrollPosition.X + 100 + j * cxCol, this.AutoScrollPosition.Y + 30 + i * cySpace, cxCol, cySpace);


                                // Overwrites whatever was in these cells; Out_Click has already
                                // refused the call if any of them held a type above 1.
                                arr[j].type = 1;

                                if (arr[j].node != 0)
                                {
                                    arr[j].node = arr[j].node;
                                }
                                else
                                {
                                    arr[j].node = 0;
                                }
                                arr[j].color = 0;
                                if (j + 1 < 8)
                                {
                                    arr[j + 1].color = 1;
                                }
                            }
                            // The output always goes into the last cell of the row, whatever
                            // column the cursor was on.
                            arr[7].type = 4;
                            arr[7].addr = dlg.textBox1.Text;
                            arr[7].node = 0;
                            arr[7].color = 0;
                        }
                    }
                }
                // Same last-row check as the other data methods: any typed cell there calls
                // NewAddRow.
                myData[] RowArray = (myData[])myList[myList.Count - 1];
                if (RowArray[0].type != 0 || RowArray[1].type != 0 || RowArray[2].type != 0 || RowArray[3].type != 0 || RowArray[4].type != 0 || RowArray[5].type != 0 || RowArray[6].type != 0 || RowArray[7].type != 0)
                {
                    NewAddRow();
                    RowCount++;
                }

                // After a confirmed dialog column 7 of the cursor row was just set to 4, so the
                // color flag moves to the next row.
                myData[] RowArray1 = (myData[])myList[Row];
                if (RowArray1[7].type != 0)
                {
                    myData[] arr = (myData[])myList[Row + 1];
                    // If the next row starts with a type 13 or 14 cell, all eight cells of rows
                    // Row + 1 and Row + 2 get the color flag, so both rows must exist; otherwise
                    // only the first cell of Row + 1 does.
                    if (arr[0].type == 13 || arr[0].type == 14)
                    {
                        myData[] arr1 = (myData[])myList[Row + 2];
                        for (int a = 0; a < 8; a++)
                        {
                            arr[a].color = 1;
                            arr1[a].color = 1;
                        }
                    }
                    else
                    {
                        arr[0].color = 1;
                    }
                }

                // The cursor always moves to the start of the next row after an output.
                Row++;
                Col = 0;

            }
            // Repaints from column 7 (x = 520) across 360 pixels on row Row - 1; after a confirmed
            // dialog that is the row just written, since Row has already advanced.
            this.Invalidate(new Rectangle(520 + AutoScrollPosition.X, (Row - 1) * 40 + 30 + AutoScrollPosition.Y, 360, 40));
            // Releases the Graphics created at the start, on both the confirmed and the cancelled
            // path.
            mydata.Dispose();
        }
        /// <summary>
        /// Same flow as OutCircleData, with Out1ComponentDialogBox and type 5 in column 7.
        /// </summary>
        public void Out1CircleData(object sender, System.EventArgs e)
        {
            Graphics mydata = this.CreateGraphics();
            Out1ComponentDialogBox dlg = new Out1ComponentDialogBox(textBox1, pctype);
            dlg.textBox1.Text = "0000.0";
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < myList.Count; i++)
                {
                    if (i == Row)
                    {
                        myData[] arr = (myData[])myList[i];
                        if (Col == 7)
                        {
                            // Unlike OutCircleData, only the 60-wide cell at column 7 is marked
                            // for repaint here.
                            this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
                            arr[7].type = 5;
                            arr[7].addr = dlg.textBox1.Text;
                            arr[7].node = 0;
                            arr[7].color = 0;
                        }
                        else
                        {

                            for (int j = Col; j < 7; j++)
                            {
                                mydata.FillRectangle(
                                new SolidBrush(this.BackColor), this.AutoScrollPosition.X + 100 + j * cxCol, this.AutoScrollPosition.Y + 30 + i * cySpace, cxCol, cySpace);

                                arr[j].type = 1;
                                if (arr[j].node != 0)
                                {
                                    arr[j].node = arr[j].node;
                                }
                                else
                                {
                                    arr[j].node = 0;
                                }
                                arr[j].color = 0;
                                if (j + 1 < 8)
                                {
                                    arr[j + 1].color = 1;
                                }
                            }
                            // The output cell is written after the loop, so it replaces the type 1
                            // and color the loop left on column 7.
                            arr[7].type = 5;
                            arr[7].addr = dlg.textBox1.Text;
                            arr[7].node = 0;
                            arr[7].color = 0;
                        }
                    }
                }
                myData[] RowArray = (myData[])myList[myList.Count - 1];
                if (RowArray[0].type != 0 || RowArray[1].type != 0 || RowArray[2].type != 0 || RowArray[3].type != 0 || RowArray[4].type != 0 || RowArray[5].type != 0 || RowArray[6].type != 0 || RowArray[7].type != 0)
                {
                    NewAddRow();
                    RowCount++;
                }

                myData[] RowArray1 = (myData[])myList[Row];
                if (RowArray1[7].type != 0)
                {
                    myData[] arr = (myData[])myList[Row + 1];
                    if (arr[0].type == 13 || arr[0].type == 14)
                    {
                        myData[] arr1 = (myData[])myList[Row + 2];
                        for (int a = 0; a < 8; a++)
                        {
                            arr[a].color = 1;
                            arr1[a].color = 1;
                        }
                    }
                    else
                    {
                        arr[0].color = 1;
                    }
                }
                Row++;
                Col = 0;

            }
            // Same repaint of column 7 onward for the row just left as in OutCircleData.
            this.Invalidate(new Rectangle(520 + AutoScrollPosition.X, (Row - 1) * 40 + 30 + AutoScrollPosition.Y, 360, 40));
            mydata.Dispose();
        }

        /// <summary>
        /// 记录梯形图中与指令相关块的信息(行列连接信息、指令类型)
        /// </summary>
        /// <param name="type">指令类型</param>
        /// <param name="sRow">所在行的起始Row值</param>
        /// <param name="sCol">所在行的起始Col值</param>
        /// <param name="eRow">所在行的结束Row值</param>
        /// <param name="eCol">所在行的结束Col值</param>
        public void refunlist(int type, int sRow, int sCol, int eRow, int eCol)
        {
            // Each call adds a new DetectRegion to funList, even if an identical one is already
            // there; the *_Click gates then test the cursor against every entry.
            DetectRegion reg = new DetectRegion();
            reg.type = type;
            reg.Start.RowRegion = sRow;
            reg.Start.ColRegion = sCol;
            reg.End.RowRegion = eRow;
            reg.End.ColRegion = eCol;

            funList.Add(reg);
        }

        /// <summary>
        /// 用于区分目前的NC属于哪种控制器类型，以区分其A/B性。
        /// </summary>
        public void check_pc_type()
        {
            // Both counts come from the same NcVer.INI file in the application's base directory.
            int banA_Count = 0;
            int banB_Count = 0;
            // int.Parse throws FormatException if the TypeCount value is missing or not a number.
            banA_Count = int.Parse(IniReadValue("pcaType", "TypeCount", AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
            banB_Count = int.Parse(IniReadValue("pcbType", "TypeCount", AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
            // The bound is inclusive, so a TypeCount of 3 compares ctype_M with keys "0" through
            // "3".
            for (int i = 0; i <= banA_Count; i++)
            {
                // A match in the pcaType section sets pctype to 'A', which the dialogs receive
                // through their constructors.
                if (ctype_M == IniReadValue("pcaType", i.ToString(), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
                {
                    pctype = 'A';
                    // SysSelect becomes 0 only when the cncTypeT entry at the same index also
                    // equals ctype_M; it is never set to another value here.
                    if (ctype_M == IniReadValue("cncTypeT", i.ToString(), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
                    {
                        SysSelect = 0;
                    }
                }

            }
            // Runs after the A loop, so a ctype_M listed in both sections ends with pctype 'B';
            // with no match in either, pctype is left as it was.
            for (int i = 0; i <= banB_Count; i++)
            {
                // Keys are read by index, exactly as for the pcaType section.
                if (ctype_M == IniReadValue("pcbType", i.ToString(), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
                {
                    pctype = 'B';
                }
            }
        }
    }
}
