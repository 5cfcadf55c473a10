/*
 * Handles menu actions in a ladder-style grid editor, where myList holds one myData[8] array per
 * row and Row/Col track the highlighted cell. Highlighting is carried in each cell's color field,
 * and cell screen positions come from Col*60+100 and Row*40+30 offset by the scroll position.
 * copy_Click fills copyList with copyData rows and sets cp, which enables the paste menu items.
 * copyfun later writes copyList entries back into the grid starting at the current Row. node_Click
 * clears a node flag and can move the highlight down a row; refresh_ItemClick resets all
 * highlighting and selection state.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;

namespace plcprogram
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void node_Click(object sender, ItemClickEventArgs e)
        {
            Retractcopy();
            // The last row is skipped because the code below reads myList[Row + 1].
            if (Row < RowCount - 1)
            {
                myData[] po1 = (myData[])myList[Row];
                myData[] po2 = (myData[])myList[Row + 1];
                // The node checked sits one column left of the cursor, so Col must be 1..7 to
                // index po1[Col - 1] within the 8-cell row.
                if (Col > 0 && Col <= 7 && po1[Col - 1].node == 1)
                {
                    myData[] po = (myData[])myList[Row];
                    po[Col - 1].node = 0;
                    this.Invalidate(new Rectangle((Col - 1) * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, ((Col - 1) * 60 + 100 + this.AutoScrollPosition.X), (Row + 1) * 40 + 30 + this.AutoScrollPosition.Y));
                    // If the row below has a node in the same column, the highlight moves down
                    // with it. For example, Col 2 and Row 3 becomes Row 4, and the 60x80 repaint
                    // starts at x=220, y=150 to cover both rows.
                    if (po2[Col - 1].node == 1)
                    {
                        myData[] po3 = (myData[])myList[Row];
                        po3[Col].color = 0;
                        Row = Row + 1;
                        myData[] po4 = (myData[])myList[Row];
                        po4[Col].color = 1;
                        this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, ((Row - 1) * 40) + 30 + this.AutoScrollPosition.Y, 60, 80));
                    }
                }
            }
            textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
            // Records that the diagram changed.
            Change[0] = true;
        }

        private void refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clears the highlight from all 8 cells of every row before the cursor cell is chosen
            // again.
            for (int i = 0; i <= myList.Count - 1; i++)
            { //清除绿色数据
                myData[] po = (myData[])myList[i];
                for (int j = 0; j < 8; j++)
                {
                    po[j].color = 0;
                }
            }
            block = false;
            block1 = false;
            PopDeleteRow.Enabled = false;
            DeleteRow.Enabled = false;
            // Drops any block selection, which copy_Click relies on when block and block1 are both
            // set.
            begRow = endRow = 0;
            Col = 0;
            // Col was just reset to 0, so po[Col] here is the first cell of the row.
            if (Row == RowCount - 1)
            {
                myData[] po = (myData[])myList[Row];
                po[Col].color = 1;
            }
            else if (Row > 0)
            {
                myData[] po = (myData[])myList[Row];
                myData[] po1 = (myData[])myList[Row - 1];
                // A first-cell type above 12 is treated as spanning this row and the next, so both
                // rows are highlighted and Row moves to the lower one.
                if (po[0].type > 12)
                {
                    for (int i = Row; i <= Row + 1; i++)
                    {
                        myData[] po2 = (myData[])myList[i];
                        for (int j = 0; j < 8; j++)
                        {
                            po2[j].color = 1;
                        }
                    }
                    Row++;
                }

                // po1 is the row above the original Row, so a two-row element that ends here
                // highlights that row together with the current Row.
                if (po1[0].type > 12)
                {
                    for (int i = Row - 1; i <= Row; i++)
                    {
                        myData[] po2 = (myData[])myList[i];
                        for (int j = 0; j < 8; j++)
                        {
                            po2[j].color = 1;
                        }
                    }
                }
                if (po[0].type < 12 && po1[0].type < 12)
                {
                    po[0].color = 1;
                }
            }
            else
            {
                myData[] po = (myData[])myList[Row];
                po[Col].color = 1;
                // On row 0 a two-row element also highlights row 1. po1 and po2 are rows 0 and 1.
                if (po[0].type > 12)
                {
                    myData[] po1 = (myData[])myList[Row];
                    myData[] po2 = (myData[])myList[Row + 1];
                    for (int j = 0; j < 8; j++)
                    {
                        po1[j].color = 1;
                        po2[j].color = 1;
                    }
                }
            }
            Invalidate();
            textBox1.Location = new Point(0, Row * 40 + this.AutoScrollPosition.Y);
        }

        private void copy_Click(object sender, ItemClickEventArgs e)
        {
            copyList.Clear();
            cp1 = false;
            cp = false;
            if (block && block1)
            {
                // The block is inclusive. For example, begRow 2 and endRow 4 gives range 2 and
                // copies rows 2, 3 and 4 as three entries.
                range = endRow - begRow;
                for (int i = begRow; i <= begRow + range; i++)
                {
                    myData[] po = (myData[])myList[i];
                    copyData[] cd = new copyData[8];
                    for (int j = 0; j < 8; j++)
                    {
                        cd[j].addr = po[j].addr;
                        cd[j].node = po[j].node;
                        cd[j].type = po[j].type;
                    }
                    copyList.Add(cd);
                }
            }
            else
            {
                // Without a block, each region in funList that contains the cursor is copied row
                // by row. Only cells within the region's column span are filled, and node is not
                // copied in this path.
                for (int i = 0; i < funList.Count; i++)
                {
                    DetectRegion fun = (DetectRegion)funList[i];
                    if (((Row >= fun.Start.RowRegion) && (Row <= fun.End.RowRegion)) && ((Col >= fun.Start.ColRegion) && (Col <= fun.End.ColRegion)))
                    {
                        for (int k = fun.Start.RowRegion; k <= fun.End.RowRegion; k++)
                        {
                            myData[] po = (myData[])myList[k];
                            copyData[] cd = new copyData[8];
                            for (int j = fun.Start.ColRegion; j <= fun.End.ColRegion; j++)
                            {
                                cd[j].addr = po[j].addr;
                                cd[j].type = po[j].type;
                            }
                            copyList.Add(cd);
                        }
                        cp1 = true;
                    }
                }
                // The cursor cell is always appended as a single-cell entry at index 0, so after a
                // region copy it follows the region's rows in copyList.
                myData[] po1 = (myData[])myList[Row];
                copyData[] cd1 = new copyData[8];
                cd1[0].addr = po1[Col].addr;
                cd1[0].type = po1[Col].type;
                copyList.Add(cd1);
                cp1 = true;
            }
            cp = true;
            paste.Enabled = true;
            poppaste.Enabled = true;
            // The text control is set to "1" after every copy.
            text.Text = "1";
        }

        /// <summary>
        /// Overwrites columns 3 to 6 of rows Row through Row+count from copyList entries 0 through
        /// count. copyList therefore needs at least count+1 entries, and myList must have rows up
        /// to Row+count.
        /// </summary>
        private void copyfun(int count)
        {
            for (int i = Row; i <= Row + count; i++)
            {
                myData[] po = (myData[])myList[i];
                copyData[] cd = (copyData[])copyList[i - this.Row];
                for (int j = 3; j < 7; j++)
                {
                    po[j].addr = cd[j].addr;
                    po[j].node = cd[j].node;
                    po[j].type = cd[j].type;
                }
            }
        }
    }
}
