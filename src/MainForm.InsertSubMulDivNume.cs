/*
 * Four menu-click handlers on MainForm each place one multi-row element into the grid of rows held
 * in myList. Each row is a myData[] of at least eight cells, and each cell carries type, node,
 * addr and color. Every handler follows the same path. It clears the copy state, refuses to run
 * while block and block1 are both set or while funlimit or funlimit1 reports 1, and opens its
 * dialog. On OK it calls funNewRow, then works out how many rows to insert (i) and how many
 * trailing rows to trim (j) so the block has free space below the current Row. It then writes code
 * 31, 32, 33 or 34 with the dialog's address text into cell 4 and sets column 3 along the block.
 * menusub_Click, menumul_Click and menudiv_Click differ only in dialog class and code and use a
 * five-row window; menunume_Click uses a three-row window, a padded address and one more column.
 * All four read and change the shared fields Row, Col, RowCount, myList and Change, and finish by
 * restoring Row from tempRow and setting Col to 0.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace plcprogram
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Handler that places element code 31 from SubComponentDialogBox, occupying cell 4 of the
        /// current row and column 3 of the four rows from Row down, inside a five-row window
        /// starting at Row.
        /// </summary>
        private void menusub_Click(object sender, ItemClickEventArgs e)
        {
            // Retractcopy runs before any check, so it runs even when the edit is refused below.
            Retractcopy();
            // Both flags set means no edit position is chosen: only a message is shown, and
            // Change[0] and textBox1 are left untouched.
            if (block && block1)
            {
                // Non-Chinese cultures get resource string "76" from manager; zh-CN gets the
                // inline Chinese text instead.
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("76"));
                }//if(ci.ToString()!="zh-CN")
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
            }
            else
            {
                // If either limit check returns 1 the handler exits at once, skipping the textBox1
                // move and the Change[0] flag at the end.
                if (funlimit() == 1 || funlimit1() == 1) return;

                // Only columns 0 to 3 may start the element; Col 4 or more falls through to the
                // "78" message.
                if (Col < 4)
                {
                    // The dialog gets pctype and is shown modally; only DialogResult.OK changes
                    // myList, and a cancel still reaches the textBox1 move and Change[0] below.
                    SubComponentDialogBox dlg = new SubComponentDialogBox(this.pctype);
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        int i, j;

                        // temp is the number of rows from Row to the end of myList before
                        // funNewRow runs; for example 12 rows with Row at 10 gives temp 2.
                        int temp = myList.Count - Row;
                        // funNewRow runs before the window rows are read, because the reads below
                        // go up to index Row + 4.
                        funNewRow(5, RowCount); 

                        // The five consecutive rows Row to Row + 4 form the window whose occupancy
                        // decides how many rows to insert.
                        myData[] myram1, myram2, myram3, myram4, myram5;
                        myram1 = ((myData[])myList[Row]);
                        myram2 = ((myData[])myList[Row + 1]);
                        myram3 = ((myData[])myList[Row + 2]);
                        myram4 = ((myData[])myList[Row + 3]);
                        myram5 = ((myData[])myList[Row + 4]);
                

                        // Row 1 counts as occupied if any of types 3 to 6 is set or any of nodes 0
                        // to 6 is set. Rows 2 and 3 also count a type above 12 in cell 0. Rows 4
                        // and 5 test types 3 to 6, cell 0's type above 12, and only nodes 3 to 6.
                        // The first occupied row fixes i at 5, 4, 3, 2 or 1, and an empty window
                        // gives 0.
                        if (myram1[3].type != 0 || myram1[4].type != 0 || myram1[5].type != 0 ||
                            myram1[6].type != 0 || myram1[0].node != 0 || myram1[1].node != 0 || myram1[2].node != 0 ||
                            myram1[3].node != 0 || myram1[4].node != 0 || myram1[5].node != 0 || myram1[6].node != 0)
                        {
                            // i = 5 minus the count of leading free window rows, so rows are only
                            // inserted for the occupied part of the window.
                            i = 5;
                            // j is set only when the last row that existed before funNewRow
                            // (window offset temp - 1) comes after the first occupied row and has
                            // all types zero in cells 0 to 6; it then equals 6 - temp. Example:
                            // Row 10 in a 12-row list gives temp 2, and a blank row 11 gives j =
                            // 4.
                            if (temp == 2 && myram2[0].type == 0 && myram2[1].type == 0 && myram2[2].type == 0 && myram2[3].type == 0 && myram2[4].type == 0 && myram2[5].type == 0 && myram2[6].type == 0)
                            {
                                j = 4;
                            }
                            else if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0)
                            {
                                j = 3;
                            }
                            else if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }

                        }
                        else if (myram2[3].type != 0 || myram2[4].type != 0 || myram2[5].type != 0 ||
                                    myram2[6].type != 0 || myram2[0].type > 12 || myram2[0].node != 0 || myram2[1].node != 0 || myram2[2].node != 0 ||
                                    myram2[3].node != 0 || myram2[4].node != 0 || myram2[5].node != 0 || myram2[6].node != 0)
                        {
                            // The second row is the first occupied one, so four rows are inserted
                            // and only temp values of 3 to 5 can still set j.
                            i = 4;
                            if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0)
                            {
                                j = 3;
                            }
                            else if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram3[3].type != 0 || myram3[4].type != 0 || myram3[5].type != 0 ||
                                    myram3[6].type != 0 || myram3[0].type > 12 || myram3[0].node != 0 || myram3[1].node != 0 || myram3[2].node != 0 ||
                                    myram3[3].node != 0 || myram3[4].node != 0 || myram3[5].node != 0 || myram3[6].node != 0)
                        {
                            i = 3;
                            if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram4[3].type != 0 || myram4[4].type != 0 || myram4[5].type != 0 ||
                                    myram4[6].type != 0 || myram4[0].type > 12 || myram4[3].node != 0 || myram4[4].node != 0 || myram4[5].node != 0 ||
                                    myram4[6].node != 0)
                        {
                            // Here the fourth row is the first occupied one. For rows 4 and 5,
                            // nodes 0 to 2 are not tested, so links in those cells alone do not
                            // block reuse.
                            i = 2;
                            if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram5[3].type != 0 || myram5[4].type != 0 || myram5[5].type != 0 ||
                                    myram5[6].type != 0 || myram5[0].type > 12 || myram5[3].node != 0 || myram5[4].node != 0 || myram5[5].node != 0 ||
                                    myram5[6].node != 0)
                        {
                            // Only the last window row is occupied: one row is inserted and no
                            // trailing row is trimmed.
                            i = 1;
                            j = 0;
                        }
                        else
                        {
                            // All five window rows are free, so nothing is inserted or removed and
                            // the element uses them as they are.
                            i = 0;
                            j = 0;
                        }
                        // Row is moved to the first occupied window row while insert_Click1 runs i
                        // times. Example: i = 3 moves Row down by 2 and inserts three rows there.
                        Row += 5 - i;
                        for (int m = 0; m < i; m++)
                        {
                            insert_Click1(sender, e);
                        }
                        // Row is restored so the writes below start at the original position.
                        Row -= 5 - i;
                        // j rows are removed from the end of myList and RowCount is lowered once
                        // for each, so the two stay in step.
                        for (int m = 0; m < j; m++)
                        {
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }

                        // The loop only does work for k == Row, so its body runs at most once, and
                        // not at all if Row is not below myList.Count.
                        for (int k = 0; k < myList.Count; ++k)
                        {
                            if (k == Row)
                            {
                                // funRange is given the code 31 with 3, 6 and 4; these match the
                                // column range 3 to 6 of the loop below and the four rows marked
                                // in column 3.
                                funRange(31, 3, 6, 4);
                                myData[] myram1_temp = (myData[])myList[k];
                                // myram2_temp is the row where the occupied content now begins
                                // after the insertions, at offset 5 - i. myram3_temp is the first
                                // row below the five-row block.
                                myData[] myram2_temp = (myData[])myList[k + (5 - i)];
                                myData[] myram3_temp = (myData[])myList[k + 5];
                                // The body does not use n, so each pass writes the same cell 4 and
                                // repaints the same cell rectangle.
                                for (int n = 3; n <= 6; ++n)
                                {
                                    myram1_temp[4].type = 31;
                                    // The address is the plain concatenation of the dialog's three
                                    // text boxes, with no padding or separator.
                                    myram1_temp[4].addr = dlg.textBox1.Text + dlg.textBox2.Text + dlg.textBox3.Text;
                                    // The cell rectangle is 60 by 40 pixels, offset 100 across and
                                    // 30 down and shifted by the scroll position. For Col 2, Row 3
                                    // and no scroll it is (220, 150, 60, 40).
                                    this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                    myram1_temp[Col].color = 0;
                                }

                                // Cells from Col up to column 2 get type 1 when their type is 0 or
                                // 1; types of 2 or more are kept. Example: Col 0 with types 0, 5,
                                // 1 becomes 1, 5, 1.
                                for (int n = Col; n < 3; ++n)
                                {
                                    if (myram1_temp[n].type < 2)
                                    {
                                        myram1_temp[n].type = 1;

                                    }
                                }
                                // Column 3 of the four rows from Row down gets type 1. This needs
                                // myList to hold at least Row + 4 rows here.
                                for (int n = Row; n < Row + 4; ++n)
                                {
                                    myData[] tem2 = (myData[])myList[n];
                                    tem2[3].type = 1;
                                }
                                // Clears the color of the Col cell in the row where the
                                // pushed-down content starts.
                                myram2_temp[Col].color = 0;
                                // If the row below the block has type 13 or 14 in cell 0, color 1
                                // goes on all eight cells of that row and of the row after it,
                                // which must exist at k + 6. Otherwise only cell 0 of the row
                                // below is colored.
                                if (myram3_temp[0].type == 13 || myram3_temp[0].type == 14)
                                {
                                    myData[] myram4_temp = (myData[])myList[k + 6];
                                    for (int n = 0; n < 8; ++n)
                                    {
                                        myram3_temp[n].color = 1;

                                        myram4_temp[n].color = 1;
                                    }
                                }
                                else
                                    myram3_temp[0].color = 1;

                            }
                        }
                        // Row returns to tempRow, a field set outside these handlers, and Col to
                        // 0. This happens only on the OK path.
                        Row = tempRow;
                        Col = 0;

                    }
                }
                else
                {
                    // Message for a start column of 4 or more: resource "78", or the inline
                    // Chinese text under zh-CN.
                    if (ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(manager.GetString("78"));
                    }//if(ci.ToString()!="zh-CN")
                    else
                    {
                        MessageBox.Show("不能在此处编辑！");
                    }
                }
                // textBox1 is moved to x 0 and y = Row * 40 + 70 plus the vertical scroll offset.
                // It runs after OK, cancel or the column refusal, and uses whichever Row is
                // current then.
                textBox1.Location = new System.Drawing.Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
                // Change[0] is set even when the dialog was cancelled or the column was refused.
                Change[0] = true;
            }

        }

        /// <summary>
        /// Same flow as menusub_Click, but with MulComponentDialogBox and element code 32 written
        /// into cell 4.
        /// </summary>
        private void menumul_Click(object sender, ItemClickEventArgs e)
        {
            // Runs before the guards, so it runs even when the edit is refused.
            Retractcopy();
            if (block && block1)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("76"));
                }//if(ci.ToString()!="zh-CN")
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
            }
            else
            {
                // A limit hit returns early, so textBox1 and Change[0] are not updated.
                if (funlimit() == 1 || funlimit1() == 1) return;

                if (Col < 4)
                {
                    // Built with pctype; only an OK result changes myList.
                    MulComponentDialogBox dlg = new MulComponentDialogBox(this.pctype);
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        int i, j;

                        // Rows from Row to the end before funNewRow; j below is derived from this
                        // count.
                        int temp = myList.Count - Row;
                        // Called before reading Row to Row + 4 from myList.
                        funNewRow(5, RowCount); 

                        myData[] myram1, myram2, myram3, myram4, myram5;
                        myram1 = ((myData[])myList[Row]);
                        myram2 = ((myData[])myList[Row + 1]);
                        myram3 = ((myData[])myList[Row + 2]);
                        myram4 = ((myData[])myList[Row + 3]);
                        myram5 = ((myData[])myList[Row + 4]);

                        // The first occupied row of the five-row window decides i (5 down to 1, or
                        // 0 when all are free), using the same occupancy tests as menusub_Click.
                        if (myram1[3].type != 0 || myram1[4].type != 0 || myram1[5].type != 0 ||
                            myram1[6].type != 0 || myram1[0].node != 0 || myram1[1].node != 0 || myram1[2].node != 0 ||
                            myram1[3].node != 0 || myram1[4].node != 0 || myram1[5].node != 0 || myram1[6].node != 0)
                        {
                            i = 5;
                            // j = 6 - temp when the last original row falls in the window after
                            // the first occupied row and has all types zero in cells 0 to 6.
                            if (temp == 2 && myram2[0].type == 0 && myram2[1].type == 0 && myram2[2].type == 0 && myram2[3].type == 0 && myram2[4].type == 0 && myram2[5].type == 0 && myram2[6].type == 0)
                            {
                                j = 4;
                            }
                            else if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0)
                            {
                                j = 3;
                            }
                            else if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }

                        }
                        else if (myram2[3].type != 0 || myram2[4].type != 0 || myram2[5].type != 0 ||
                                    myram2[6].type != 0 || myram2[0].type > 12 || myram2[0].node != 0 || myram2[1].node != 0 || myram2[2].node != 0 ||
                                    myram2[3].node != 0 || myram2[4].node != 0 || myram2[5].node != 0 || myram2[6].node != 0)
                        {
                            i = 4;
                            if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0)
                            {
                                j = 3;
                            }
                            else if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram3[3].type != 0 || myram3[4].type != 0 || myram3[5].type != 0 ||
                                    myram3[6].type != 0 || myram3[0].type > 12 || myram3[0].node != 0 || myram3[1].node != 0 || myram3[2].node != 0 ||
                                    myram3[3].node != 0 || myram3[4].node != 0 || myram3[5].node != 0 || myram3[6].node != 0)
                        {
                            i = 3;
                            if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram4[3].type != 0 || myram4[4].type != 0 || myram4[5].type != 0 ||
                                    myram4[6].type != 0 || myram4[0].type > 12 || myram4[3].node != 0 || myram4[4].node != 0 || myram4[5].node != 0 ||
                                    myram4[6].node != 0)
                        {
                            i = 2;
                            if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram5[3].type != 0 || myram5[4].type != 0 || myram5[5].type != 0 ||
                                    myram5[6].type != 0 || myram5[0].type > 12 || myram5[3].node != 0 || myram5[4].node != 0 || myram5[5].node != 0 ||
                                    myram5[6].node != 0)
                        {
                            i = 1;
                            j = 0;
                        }
                        else
                        {
                            i = 0;
                            j = 0;
                        }
                        // Insertions happen with Row moved to the first occupied window row, and
                        // Row is restored right after.
                        Row += 5 - i;
                        for (int m = 0; m < i; m++)
                        {
                            insert_Click1(sender, e);
                        }
                        Row -= 5 - i;
                        // Trailing rows are dropped from myList, with RowCount lowered for each
                        // one.
                        for (int m = 0; m < j; m++)
                        {
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }

                        for (int k = 0; k < myList.Count; ++k)
                        {
                            if (k == Row)
                            {
                                // funRange gets code 32 with the same 3, 6, 4 arguments as
                                // menusub_Click.
                                funRange(32, 3, 6, 4);
                                myData[] myram1_temp = (myData[])myList[k];
                                // These are the rows at offsets 5 - i and 5 from Row, used for the
                                // color updates further down.
                                myData[] myram2_temp = (myData[])myList[k + (5 - i)];
                                myData[] myram3_temp = (myData[])myList[k + 5];
                                for (int n = 3; n <= 6; ++n)
                                {
                                    // Repeated four times with no use of n; cell 4 ends with type
                                    // 32 and the joined three-box address.
                                    myram1_temp[4].type = 32;
                                    myram1_temp[4].addr = dlg.textBox1.Text + dlg.textBox2.Text + dlg.textBox3.Text;
                                    this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                    myram1_temp[Col].color = 0;
                                }

                                // Fills types 0 or 1 with 1 from Col to column 2, keeping stronger
                                // types.
                                for (int n = Col; n < 3; ++n)
                                {
                                    if (myram1_temp[n].type < 2)
                                    {
                                        myram1_temp[n].type = 1;

                                    }
                                }
                                // Sets column 3 to type 1 on the four rows of the block.
                                for (int n = Row; n < Row + 4; ++n)
                                {
                                    myData[] tem2 = (myData[])myList[n];
                                    tem2[3].type = 1;
                                }
                                myram2_temp[Col].color = 0;
                                // A type of 13 or 14 in cell 0 of the next row colors eight cells
                                // in two rows; otherwise only that single cell is colored.
                                if (myram3_temp[0].type == 13 || myram3_temp[0].type == 14)
                                {
                                    myData[] myram4_temp = (myData[])myList[k + 6];
                                    for (int n = 0; n < 8; ++n)
                                    {
                                        myram3_temp[n].color = 1;

                                        myram4_temp[n].color = 1;
                                    }
                                }
                                else
                                    myram3_temp[0].color = 1;

                            }
                        }
                        // Resets the cursor to tempRow and column 0 once the element is placed.
                        Row = tempRow;
                        Col = 0;

                    }
                }
                else
                {
                    // Refusal for a start column past 3, localized the same way as the other
                    // messages.
                    if (ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(manager.GetString("78"));
                    }//if(ci.ToString()!="zh-CN")
                    else
                    {
                        MessageBox.Show("不能在此处编辑！");
                    }
                }
                // Repositions textBox1 from the current Row and scroll offset on every path except
                // the early returns.
                textBox1.Location = new System.Drawing.Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
                Change[0] = true;
            }
        }

        /// <summary>
        /// Same flow as menusub_Click, but with DivComponentDialogBox and element code 33 written
        /// into cell 4.
        /// </summary>
        private void menudiv_Click(object sender, ItemClickEventArgs e)
        {
            // Runs first, before the block and limit checks.
            Retractcopy();
            if (block && block1)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("76"));
                }//if(ci.ToString()!="zh-CN")
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
            }
            else
            {
                // Returning here skips both the textBox1 update and Change[0].
                if (funlimit() == 1 || funlimit1() == 1) return;

                if (Col < 4)
                {
                    // Modal dialog built with pctype; cancel leaves myList unchanged.
                    DivComponentDialogBox dlg = new DivComponentDialogBox(this.pctype);
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        int i, j;

                        // Counted before funNewRow so that j can compare against the list's
                        // original length.
                        int temp = myList.Count - Row;
                        funNewRow(5, RowCount); 

                        myData[] myram1, myram2, myram3, myram4, myram5;
                        myram1 = ((myData[])myList[Row]);
                        myram2 = ((myData[])myList[Row + 1]);
                        myram3 = ((myData[])myList[Row + 2]);
                        myram4 = ((myData[])myList[Row + 3]);
                        myram5 = ((myData[])myList[Row + 4]);

                        // Works out i from the first occupied row of the five-row window and j
                        // from a blank last original row, exactly as in menusub_Click.
                        if (myram1[3].type != 0 || myram1[4].type != 0 || myram1[5].type != 0 ||
                            myram1[6].type != 0 || myram1[0].node != 0 || myram1[1].node != 0 || myram1[2].node != 0 ||
                            myram1[3].node != 0 || myram1[4].node != 0 || myram1[5].node != 0 || myram1[6].node != 0)
                        {
                            i = 5;
                            if (temp == 2 && myram2[0].type == 0 && myram2[1].type == 0 && myram2[2].type == 0 && myram2[3].type == 0 && myram2[4].type == 0 && myram2[5].type == 0 && myram2[6].type == 0)
                            {
                                j = 4;
                            }
                            else if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0)
                            {
                                j = 3;
                            }
                            else if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }

                        }
                        else if (myram2[3].type != 0 || myram2[4].type != 0 || myram2[5].type != 0 ||
                                    myram2[6].type != 0 || myram2[0].type > 12 || myram2[0].node != 0 || myram2[1].node != 0 || myram2[2].node != 0 ||
                                    myram2[3].node != 0 || myram2[4].node != 0 || myram2[5].node != 0 || myram2[6].node != 0)
                        {
                            i = 4;
                            if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0)
                            {
                                j = 3;
                            }
                            else if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram3[3].type != 0 || myram3[4].type != 0 || myram3[5].type != 0 ||
                                    myram3[6].type != 0 || myram3[0].type > 12 || myram3[0].node != 0 || myram3[1].node != 0 || myram3[2].node != 0 ||
                                    myram3[3].node != 0 || myram3[4].node != 0 || myram3[5].node != 0 || myram3[6].node != 0)
                        {
                            i = 3;
                            if (temp == 4 && myram4[0].type == 0 && myram4[1].type == 0 && myram4[2].type == 0 && myram4[3].type == 0 && myram4[4].type == 0 && myram4[5].type == 0 && myram4[6].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram4[3].type != 0 || myram4[4].type != 0 || myram4[5].type != 0 ||
                                    myram4[6].type != 0 || myram4[0].type > 12 || myram4[3].node != 0 || myram4[4].node != 0 || myram4[5].node != 0 ||
                                    myram4[6].node != 0)
                        {
                            i = 2;
                            if (temp == 5 && myram5[0].type == 0 && myram5[1].type == 0 && myram5[2].type == 0 && myram5[3].type == 0 && myram5[4].type == 0 && myram5[5].type == 0 && myram5[6].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram5[3].type != 0 || myram5[4].type != 0 || myram5[5].type != 0 ||
                                    myram5[6].type != 0 || myram5[0].type > 12 || myram5[3].node != 0 || myram5[4].node != 0 || myram5[5].node != 0 ||
                                    myram5[6].node != 0)
                        {
                            i = 1;
                            j = 0;
                        }
                        else
                        {
                            i = 0;
                            j = 0;
                        }
                        // Row is temporarily moved down by 5 - i so the i insertions start at the
                        // first occupied row.
                        Row += 5 - i;
                        for (int m = 0; m < i; m++)
                        {
                            insert_Click1(sender, e);
                        }
                        Row -= 5 - i;
                        for (int m = 0; m < j; m++)
                        {
                            // Each removal from the end of myList is matched by RowCount--.
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }

                        for (int k = 0; k < myList.Count; ++k)
                        {
                            if (k == Row)
                            {
                                // funRange gets code 33 and the same range arguments as the other
                                // five-row handlers.
                                funRange(33, 3, 6, 4);
                                myData[] myram1_temp = (myData[])myList[k];
                                myData[] myram2_temp = (myData[])myList[k + (5 - i)];
                                myData[] myram3_temp = (myData[])myList[k + 5];
                                for (int n = 3; n <= 6; ++n)
                                {
                                    // Cell 4 of the current row gets type 33 and the three dialog
                                    // texts joined in order.
                                    myram1_temp[4].type = 33;
                                    myram1_temp[4].addr = dlg.textBox1.Text + dlg.textBox2.Text + dlg.textBox3.Text;
                                    this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                    myram1_temp[Col].color = 0;
                                }

                                // Cells before column 3 from Col onward get type 1 only where
                                // their type is below 2.
                                for (int n = Col; n < 3; ++n)
                                {
                                    if (myram1_temp[n].type < 2)
                                    {
                                        myram1_temp[n].type = 1;

                                    }
                                }
                                // Marks column 3 with type 1 down the four rows of the element.
                                for (int n = Row; n < Row + 4; ++n)
                                {
                                    myData[] tem2 = (myData[])myList[n];
                                    tem2[3].type = 1;
                                }
                                myram2_temp[Col].color = 0;
                                // The row at k + 6 is read only when cell 0 of the row below the
                                // block has type 13 or 14.
                                if (myram3_temp[0].type == 13 || myram3_temp[0].type == 14)
                                {
                                    myData[] myram4_temp = (myData[])myList[k + 6];
                                    for (int n = 0; n < 8; ++n)
                                    {
                                        myram3_temp[n].color = 1;

                                        myram4_temp[n].color = 1;
                                    }
                                }
                                else
                                    myram3_temp[0].color = 1;

                            }
                        }
                        // Row and Col are reset only after a confirmed dialog.
                        Row = tempRow;
                        Col = 0;

                    }
                }
                else
                {
                    if (ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(manager.GetString("78"));
                    }//if(ci.ToString()!="zh-CN")
                    else
                    {
                        MessageBox.Show("不能在此处编辑！");
                    }
                }
                // Runs after the column refusal as well as after OK or cancel.
                textBox1.Location = new System.Drawing.Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
                Change[0] = true;
            }
        }

        /// <summary>
        /// Handler that places element code 34 from NumeComponentDialogBox in a three-row window,
        /// occupying cell 4 of the current row and column 3 of two rows.
        /// </summary>
        private void menunume_Click(object sender, ItemClickEventArgs e)
        {
            // Runs before any check, as in the other handlers.
            Retractcopy();
            if (block && block1)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("76"));
                }//if(ci.ToString()!="zh-CN")
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
            }
            else
            {
                // The early return leaves textBox1 and Change[0] as they were.
                if (funlimit() == 1 || funlimit1() == 1) return;

                if (Col < 4)
                {
                    // Only an OK result from this dialog changes myList.
                    NumeComponentDialogBox dlg = new NumeComponentDialogBox(this.pctype);
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        int i, j;

                        // Rows from Row to the end before funNewRow; here j comes out as 4 - temp.
                        int temp = myList.Count - Row;
                        // Asks for three rows, matching the three window rows read next up to Row
                        // + 2.
                        funNewRow(3, RowCount); 

                        myData[] myram1, myram2, myram3;
                        myram1 = ((myData[])myList[Row]);
                        myram2 = ((myData[])myList[Row + 1]);
                        myram3 = ((myData[])myList[Row + 2]);

                        // Row 1 counts as occupied if any of types 3 to 7 is set or any of nodes 0
                        // to 6 is set. Row 2 tests types 3 to 7, cell 0's type above 12, and nodes
                        // 3 to 6. Row 3 tests types 3 to 6, cell 0's type above 12, and nodes 3 to
                        // 6.
                        if (myram1[3].type != 0 || myram1[4].type != 0 || myram1[5].type != 0 ||
                            myram1[6].type != 0 || myram1[7].type != 0 || myram1[0].node != 0 || myram1[1].node != 0 || myram1[2].node != 0 ||
                            myram1[3].node != 0 || myram1[4].node != 0 || myram1[5].node != 0 || myram1[6].node != 0)
                        {
                            // The first window row is occupied, so all three rows are inserted.
                            i = 3;
                            // A blank here means all types in cells 0 to 7 are zero. Example: temp
                            // 2 with an empty row at Row + 1 gives j = 2; temp 3 with an empty Row
                            // + 2 gives j = 1.
                            if (temp == 2 && myram2[0].type == 0 && myram2[1].type == 0 && myram2[2].type == 0 && myram2[3].type == 0 && myram2[4].type == 0 && myram2[5].type == 0 && myram2[6].type == 0 && myram2[7].type == 0)
                            {
                                j = 2;
                            }
                            else if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0 && myram3[7].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }

                        }
                        else if (myram2[3].type != 0 || myram2[4].type != 0 || myram2[5].type != 0 ||
                                    myram2[6].type != 0 || myram2[7].type != 0 || myram2[0].type > 12 || myram2[3].node != 0 || myram2[4].node != 0 || myram2[5].node != 0 ||
                                    myram2[6].node != 0)
                        {
                            // Only the second and third rows need inserting; j can only be 1, and
                            // only if the third row is the blank last original row.
                            i = 2;
                            if (temp == 3 && myram3[0].type == 0 && myram3[1].type == 0 && myram3[2].type == 0 && myram3[3].type == 0 && myram3[4].type == 0 && myram3[5].type == 0 && myram3[6].type == 0 && myram3[7].type == 0)
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 0;
                            }
                        }
                        else if (myram3[3].type != 0 || myram3[4].type != 0 || myram3[5].type != 0 ||
                                    myram3[6].type != 0 || myram3[0].type > 12 || myram3[3].node != 0 || myram3[4].node != 0 || myram3[5].node != 0 ||
                                    myram3[6].node != 0)
                        {
                            // Only the last window row is occupied: one row is inserted and none
                            // trimmed.
                            i = 1;
                            j = 0;
                        }
                        else
                        {
                            // All three rows are free, so myList keeps its length.
                            i = 0;
                            j = 0;
                        }
                        // Same move-insert-restore pattern as the five-row handlers, with an
                        // offset of 3 - i.
                        Row += 3 - i;
                        for (int m = 0; m < i; m++)
                        {
                            insert_Click1(sender, e);
                        }
                        Row -= 3 - i;
                        for (int m = 0; m < j; m++)
                        {
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }

                        for (int k = 0; k < myList.Count; ++k)
                        {
                            if (k == Row)
                            {
                                // funRange gets code 34 with 3, 7 and 2, matching the column loop
                                // 3 to 7 below and the two rows marked in column 3.
                                funRange(34, 3, 7, 2);
                                myData[] myram1_temp = (myData[])myList[k];
                                myData[] myram2_temp = (myData[])myList[k + (3 - i)];
                                myData[] myram3_temp = (myData[])myList[k + 3];
                                for (int n = 3; n <= 7; ++n)
                                {
                                    myram1_temp[4].type = 34;
                                    // textBox1 is left-padded with '0' to at least four
                                    // characters, then textBox2 is appended. For "12" and "5" the
                                    // address is "00125"; longer input is not cut.
                                    myram1_temp[4].addr = dlg.textBox1.Text.PadLeft(4, '0') + dlg.textBox2.Text;

                                    this.Invalidate(new Rectangle(this.Col * 60 + 100 + this.AutoScrollPosition.X, this.Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                    myram1_temp[Col].color = 0;
                                }

                                for (int n = Col; n < 3; ++n)
                                {
                                    if (myram1_temp[n].type < 2)
                                    {
                                        myram1_temp[n].type = 1;

                                    }
                                }
                                // Only two rows, Row and Row + 1, get type 1 in column 3.
                                for (int n = Row; n < Row + 2; ++n)
                                {
                                    myData[] tem2 = (myData[])myList[n];
                                    tem2[3].type = 1;
                                }
                                myram2_temp[Col].color = 0;
                                // myram3_temp is the row just below the three-row block; for type
                                // 13 or 14 both it and the row at k + 4 are colored across eight
                                // cells.
                                if (myram3_temp[0].type == 13 || myram3_temp[0].type == 14)
                                {
                                    // This row must exist in myList whenever the type 13 or 14
                                    // branch is taken.
                                    myData[] myram4_temp = (myData[])myList[k + 4];
                                    for (int n = 0; n < 8; ++n)
                                    {
                                        myram3_temp[n].color = 1;

                                        myram4_temp[n].color = 1;
                                    }
                                }
                                else
                                    myram3_temp[0].color = 1;
                            }
                        }
                        // Restores Row from tempRow and puts Col back at column 0 after placement.
                        Row = tempRow;
                        Col = 0;
                    }
                }
                else
                {
                    if (ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(manager.GetString("78"));
                    }//if(ci.ToString()!="zh-CN")
                    else
                    {
                        MessageBox.Show("不能在此处编辑！");
                    }
                }
                // textBox1 is placed at y = Row * 40 + 70 plus the scroll offset, whichever branch
                // ran, and Change[0] is set after it.
                textBox1.Location = new System.Drawing.Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
                Change[0] = true;
            }
        }
    }
}
