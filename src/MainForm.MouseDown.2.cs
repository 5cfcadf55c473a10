/*
 * Turns each mouse press on the ladder form into an edit or a selection change. Pixels map to a
 * grid of eight 60 px columns and 40 px rows starting at (100, 30) plus the scroll offset, with a
 * label band right of x 580. A double-click on a cell opens the dialog for that element, or for
 * the funList block covering it, whose parameters live in one fixed-width string in column 4 of
 * the block's first row; a changed string sets Change[0]. A left press then moves the selection
 * and stores Row and Col for the next press. A double-click in the label band opens tbox to edit
 * label text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace plcprogram
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region mouse event
        /// <summary>
        /// 响应鼠标左键双击事件，查看是否启动功能模块。
        /// </summary>
        /// <param name="mea"> e.location.x,.y
        /// </param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mea)
        {
            // Every press first hides the inline label editor and gives focus back to textBox1,
            // before any hit test is made, so the editor is closed whatever part of the form was
            // pressed.
            tbox.Hide();
            enter = true;
            textBox1.Focus();
            if (!enter)
            {
                myData[] mydata = (myData[])this.myList[Row];//输入时间和地址格式不对也被更改
                if (mydata[7].type > 0)
                {
                    mydata[7].addr = mydata[7].addr.Substring(0, 7) + tbox.Text;
                }
                if (mydata[4].type == 20)
                {
                    mydata[4].addr = mydata[4].addr.Substring(0, 18) + tbox.Text;
                }
                if (mydata[4].type == 21 || mydata[4].type == 22)
                {
                    mydata[4].addr = mydata[4].addr.Substring(0, 4) + tbox.Text;
                }
                if (mydata[4].type == 34)
                {
                    mydata[4].addr = mydata[4].addr.Substring(0, 9) + tbox.Text;
                }
                tbox.Hide();
                enter = true;
            }
            int x;
            int y;
            // d and e start as the selection held on entry and are only overwritten with the hit
            // cell when the press falls inside the grid, so for a press outside the grid they
            // still equal Row and Col.
            int d = Row;
            int e = Col;
            // AutoScrollPosition is zero or negative while the form is scrolled, so subtracting it
            // adds back the scrolled-off distance. Example: a press at (250, 155) with the view
            // scrolled down 80 px (AutoScrollPosition.Y = -80) gives y = 155 - 30 + 80 = 205,
            // which is row 5.
            y = mea.Y - 30 - this.AutoScrollPosition.Y;
            x = mea.X - 100 - this.AutoScrollPosition.X;//当遮住左边时，送为刚看见处+1
            // The hit test admits only the 480 × RowCount*40 grid area. RowCount is not compared
            // with myList here, so the steps below check row indexes against myList.Count before
            // they index the list.
            if (y > 0 && x > 0 && x < 480 && y < RowCount * 40)
            {
                enter = true;//enter是当显示文本框时，再在行外点击的判别
                d = y / 40;//右击点是否为当前行
                // Integer division maps pixels to cells: x 0–59 is column 0, and x below 480 keeps
                // e in 0–7, the eight entries of a row array. Example: x = 150 and y = 85 give e =
                // 2 and d = 2.
                e = x / 60;
                // The double-click test uses the same 100..580 band as x 0..480 above. WinForms
                // delivers the first press of a double-click with Clicks = 1, and this handler
                // stores Row and Col at its end, so the dialogs below act on that stored selection
                // rather than on d and e.
                if (mea.Clicks == 2 && mea.X - this.AutoScrollPosition.X < 580 && mea.X - this.AutoScrollPosition.X > 100) //双击
                {
                    Retractcopy();
                    // The stored selection must name an existing rung; with an empty list or a Row
                    // outside myList no dialog handling runs at all.
                    if (this.myList.Count > 0 && Row < this.myList.Count && Row >= 0)
                    {
                        for (int k = 0; k < this.myList.Count; k++)
                        {
                            // Only the pass with k == Row does any work, and only when the second
                            // press still lies strictly between the left and right edges of column
                            // Col after scroll. Example: for Col 3 the scroll-adjusted X must be
                            // 281 to 339, that is, above 280 and below 340.
                            if (k == Row && mea.X - this.AutoScrollPosition.X > 100 + Col * 60 &&
                                mea.X - this.AutoScrollPosition.X < 100 + (Col + 1) * 60)
                            {
                                myData[] mydata = (myData[])this.myList[k];
                                for (int i = 0; i < mydata.Length; i++)
                                {
                                    if (i == Col)
                                    {
                                        // Only the contact and coil types 2 to 5 have a dialog of
                                        // their own here; any other type opens nothing in this
                                        // switch and is left to the function-block search below,
                                        // which uses the same Row and Col.
                                        switch (mydata[i].type)
                                        {
                                            case 2:// on
                                                OnComponentDialogBox onDlg = new OnComponentDialogBox(pctype);
                                                // The dialog shows the six characters from index 1
                                                // of the address, so addr must hold at least seven
                                                // characters or Substring throws
                                                // ArgumentOutOfRangeException. changeaddr keeps the
                                                // old value so that a changed address can raise
                                                // Change[0] afterwards.
                                                onDlg.textBox1.Text = mydata[i].addr.Substring(1, 6);
                                                changeaddr = mydata[i].addr;
                                                Retractcopy();
                                                onDlg.ShowDialog();
                                                if (onDlg.DialogResult == DialogResult.OK)
                                                {
                                                    // On OK the dialog text replaces the whole address,
                                                    // including the character at index 0 that was not
                                                    // shown for editing.
                                                    mydata[i].addr = onDlg.textBox1.Text;
                                                }
                                                // The comparison is by string value, so cancelling,
                                                // or confirming the same text, leaves Change[0] as
                                                // it was.
                                                if (changeaddr != mydata[i].addr)
                                                {
                                                    Change[0] = true;
                                                }
                                                break;
                                            case 3:// off
                                                OffComponentDialogBox offDlg = new OffComponentDialogBox(pctype);
                                                // The off contact follows the on-contact flow
                                                // exactly: six characters from index 1 are shown and
                                                // the returned text becomes the whole address.
                                                offDlg.textBox1.Text = mydata[i].addr.Substring(1, 6);
                                                changeaddr = mydata[i].addr;
                                                Retractcopy();
                                                offDlg.ShowDialog();
                                                if (offDlg.DialogResult == DialogResult.OK)
                                                {
                                                    mydata[i].addr = offDlg.textBox1.Text;
                                                }
                                                if (changeaddr != mydata[i].addr)
                                                {
                                                    Change[0] = true;
                                                }
                                                break;
                                            case 4:// out
                                                // The out dialog also receives this form's textBox1.
                                                // Its OK result is written to column 7 of the row
                                                // rather than to the clicked cell, and the repaint
                                                // covers 300 px to the right of the clicked column
                                                // on this row.
                                                OutComponentDialogBox outDlg = new OutComponentDialogBox(textBox1, pctype);
                                                outDlg.textBox1.Text = mydata[i].addr.Substring(1, 6);
                                                changeaddr = mydata[i].addr;
                                                Retractcopy();
                                                outDlg.ShowDialog();
                                                if (outDlg.DialogResult == DialogResult.OK)
                                                {
                                                    mydata[7].addr = outDlg.textBox1.Text;
                                                    this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 300, 40));
                                                }
                                                break;
                                            case 5:// out1
                                                Out1ComponentDialogBox out1Dlg = new Out1ComponentDialogBox(textBox1, pctype);
                                                // Out1 follows the out flow: the result goes into
                                                // column 7's address and the same 300 × 40 strip is
                                                // repainted.
                                                out1Dlg.textBox1.Text = mydata[i].addr.Substring(1, 6);
                                                changeaddr = mydata[i].addr;
                                                Retractcopy();
                                                out1Dlg.ShowDialog();
                                                if (out1Dlg.DialogResult == DialogResult.OK)
                                                {
                                                    mydata[7].addr = out1Dlg.textBox1.Text;
                                                    this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 300, 40));
                                                }
                                                break;
                                            default: break;
                                        }
                                    }
                                }

                                // Each funList entry describes a rectangle of cells by start and
                                // end row and column. A hit needs Row inside the block's rows and
                                // Col from one past the start column up to the end column, so a
                                // press on the start column itself opens no block dialog here.
                                if (funList.Count > 0)
                                {
                                    for (int p = 0; p < funList.Count; p++)
                                    {
                                        DetectRegion region = (DetectRegion)funList[p];
                                        if ((Row >= region.Start.RowRegion &&
                                            Row <= region.End.RowRegion) &&
                                            (Col >= region.Start.ColRegion + 1 &&
                                            Col <= region.End.ColRegion))
                                        {
                                            // A block's parameters are held in a single string in
                                            // column 4 of its first row, whichever row of the
                                            // block was actually clicked, so every case below
                                            // reads and writes regionData[4].addr.
                                            myData[] regionData = (myData[])this.myList[region.Start.RowRegion];
                                            switch (region.type)
                                            {
                                                #region  1
                                                case 15:// time 定时器
                                                    TmrComponentDialogBox tdlg = new TmrComponentDialogBox(pctype);
                                                    // Timer: the first four characters hold the value.
                                                    // On OK the whole string becomes the dialog text
                                                    // left-padded with '0' to four characters, for
                                                    // example '25' becomes '0025'; PadLeft never
                                                    // shortens, so longer input is stored in full.
                                                    tdlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                                    //刷新前变量更新
                                                    changeaddr = regionData[4].addr;

                                                    Retractcopy();
                                                    tdlg.ShowDialog();
                                                    if (tdlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = tdlg.textBox1.Text.PadLeft(4, '0');
                                                    }
                                                    break;
                                                case 16:// dec
                                                    DecComponentDialogBox ddlg = new DecComponentDialogBox(pctype);
                                                    // Dec keeps two four-character fields at indexes 1–4
                                                    // and 5–8. On OK only the second is padded to four
                                                    // digits before the two are joined.
                                                    ddlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    ddlg.textBox2.Text = regionData[4].addr.Substring(5, 4);
                                                    //刷新前变量更新
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    ddlg.ShowDialog();
                                                    if (ddlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = ddlg.textBox1.Text + ddlg.textBox2.Text.PadLeft(4, '0');
                                                    }
                                                    break;
                                                case 17:// counter
                                                    CtrComponentDialogBox uDlg = new CtrComponentDialogBox(pctype);
                                                    // Counter uses the timer layout: four characters at
                                                    // index 0, written back padded to four digits.
                                                    uDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    uDlg.ShowDialog();
                                                    if (uDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = uDlg.textBox1.Text.PadLeft(4, '0');
                                                    }
                                                    break;
                                                case 18:// rot
                                                    RotComponentDialogBox rDlg = new RotComponentDialogBox(pctype);
                                                    // Rot keeps four four-character fields at indexes 0,
                                                    // 5, 10 and 15, one character apart, so the string
                                                    // must hold at least 19 characters. On OK the four
                                                    // texts are joined as entered, with only the first
                                                    // padded to four digits.
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    rDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                                    rDlg.textBox2.Text = regionData[4].addr.Substring(5, 4);
                                                    rDlg.textBox3.Text = regionData[4].addr.Substring(10, 4);
                                                    rDlg.textBox4.Text = regionData[4].addr.Substring(15, 4);
                                                    rDlg.ShowDialog();
                                                    if (rDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = rDlg.textBox1.Text.PadLeft(4, '0') + rDlg.textBox2.Text
                                                                             + rDlg.textBox3.Text + rDlg.textBox4.Text;
                                                    }
                                                    break;
                                                case 19:// code
                                                    CodComponentDialogBox cDlg = new CodComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    // Code: header fields sit at 0, 5 and 10, and the
                                                    // first is the number of table entries, each eight
                                                    // characters long from index 14. Example: '0003'
                                                    // lists entries at 14–21, 22–29 and 30–37, so addr
                                                    // needs at least 14 + 8 × 3 = 38 characters.
                                                    cDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                                    cDlg.textBox2.Text = regionData[4].addr.Substring(5, 4);
                                                    cDlg.textBox3.Text = regionData[4].addr.Substring(10, 4);
                                                    int m;
                                                    int n;
                                                    // int.Parse throws FormatException when the stored
                                                    // count is not a plain number, so a malformed
                                                    // address stops here before the dialog is shown.
                                                    m = int.Parse(cDlg.textBox1.Text);
                                                    cDlg.multiLineListBox1.Items.Clear();
                                                    for (n = 0; n < m; n++)
                                                    {
                                                        cDlg.multiLineListBox1.Items.Add(regionData[4].addr.Substring(14 + 8 * n, 8));
                                                    }
                                                    cDlg.ShowDialog();
                                                    if (cDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        string strdata = "";
                                                        // The count is read again from the edited text box,
                                                        // and each of the first m list items is fetched by
                                                        // selecting it; the list must then hold at least m
                                                        // items, or setting SelectedIndex throws
                                                        // ArgumentOutOfRangeException.
                                                        m = int.Parse(cDlg.textBox1.Text);
                                                        for (int s = 0; s < m; s++)
                                                        {
                                                            cDlg.multiLineListBox1.SelectedIndex = s;
                                                            strdata = strdata + cDlg.multiLineListBox1.SelectedItem.ToString();
                                                        }
                                                        // The new string is the count padded to four digits,
                                                        // the other two header texts as entered, then the
                                                        // entries back to back with nothing between them, so
                                                        // each item must be eight characters long to land in
                                                        // the slots read above.
                                                        regionData[4].addr = cDlg.textBox1.Text.PadLeft(4, '0') + cDlg.textBox2.Text
                                                                             + cDlg.textBox3.Text + strdata;
                                                    }
                                                    break;
                                                #endregion
                                                case 23:// PARI/O
                                                    ParComponentDialogBox pDlg = new ParComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    // Par and the multi-bit read case below show the
                                                    // four characters from index 1 and store the dialog
                                                    // text as the entire address.
                                                    pDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    pDlg.ShowDialog();
                                                    if (pDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = pDlg.textBox1.Text;
                                                    }
                                                    break;
                                                case 24:// multi bit read
                                                    MwrtComponentDialogBox mDlg = new MwrtComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    mDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    mDlg.ShowDialog();
                                                    if (mDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = mDlg.textBox1.Text;
                                                    }
                                                    break;
                                                case 25:// DCNV
                                                    DcnvComponentDialogBox ycDlg = new DcnvComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    // Dcnv reads fields at 1–4 and 6–9, skipping index
                                                    // 5; on OK the two texts are concatenated as
                                                    // entered.
                                                    ycDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    ycDlg.textBox2.Text = regionData[4].addr.Substring(6, 4);
                                                    ycDlg.ShowDialog();
                                                    if (ycDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = ycDlg.textBox1.Text + ycDlg.textBox2.Text;
                                                    }
                                                    break;
                                                case 26:// COMP
                                                    CompComponentDialogBox cpDlg = new CompComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    #region check data type
                                                    // The first character picks the combo entry: a space
                                                    // selects item 1, anything else item 0, so the combo
                                                    // must already hold at least two items. The stored
                                                    // result below is built from the two text boxes.
                                                    if (regionData[4].addr.Substring(0, 1) == " ")
                                                    {
                                                        cpDlg.comboBox1.Text = cpDlg.comboBox1.Items[1].ToString();
                                                    }
                                                    else
                                                    {
                                                        cpDlg.comboBox1.Text = cpDlg.comboBox1.Items[0].ToString();
                                                    }
                                                    #endregion
                                                    cpDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    cpDlg.textBox2.Text = regionData[4].addr.Substring(6, 4);
                                                    cpDlg.ShowDialog();
                                                    if (cpDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = cpDlg.textBox1.Text + cpDlg.textBox2.Text;
                                                    }
                                                    break;
                                                case 27:// COIN
                                                    CoinComponentDialogBox coinDlg = new CoinComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    #region check data type
                                                    // Coin uses the Comp layout: combo chosen by the
                                                    // first character, operands at 1–4 and 6–9, result
                                                    // the two texts joined.
                                                    if (regionData[4].addr.Substring(0, 1) == " ")
                                                    {
                                                        coinDlg.comboBox1.Text = coinDlg.comboBox1.Items[1].ToString();
                                                    }
                                                    else
                                                    {
                                                        coinDlg.comboBox1.Text = coinDlg.comboBox1.Items[0].ToString();
                                                    }
                                                    #endregion
                                                    coinDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    coinDlg.textBox2.Text = regionData[4].addr.Substring(6, 4);
                                                    coinDlg.ShowDialog();
                                                    if (coinDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = coinDlg.textBox1.Text + coinDlg.textBox2.Text;
                                                    }
                                                    break;
                                                case 28:// SUM
                                                    DschComponentDialogBox dshDlg = new DschComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    // Sum uses the Rot layout of four fields at 0, 5, 10
                                                    // and 15, with only the first padded on write-back.
                                                    dshDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                                    dshDlg.textBox2.Text = regionData[4].addr.Substring(5, 4);
                                                    dshDlg.textBox3.Text = regionData[4].addr.Substring(10, 4);
                                                    dshDlg.textBox4.Text = regionData[4].addr.Substring(15, 4);
                                                    dshDlg.ShowDialog();
                                                    if (dshDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = dshDlg.textBox1.Text.PadLeft(4, '0') + dshDlg.textBox2.Text + dshDlg.textBox3.Text + dshDlg.textBox4.Text;
                                                    }
                                                    break;
                                                case 29:// XMOV
                                                    XmovComponentDialogBox xDlg = new XmovComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    // XMOV uses the same four-field layout as Rot and
                                                    // Sum.
                                                    xDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                                    xDlg.textBox2.Text = regionData[4].addr.Substring(5, 4);
                                                    xDlg.textBox3.Text = regionData[4].addr.Substring(10, 4);
                                                    xDlg.textBox4.Text = regionData[4].addr.Substring(15, 4);
                                                    xDlg.ShowDialog();
                                                    if (xDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = xDlg.textBox1.Text.PadLeft(4, '0') + xDlg.textBox2.Text + xDlg.textBox3.Text + xDlg.textBox4.Text;
                                                    }
                                                    break;
                                                case 30:// ADD
                                                    AddComponentDialogBox dAddDlg = new AddComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    // The arithmetic blocks ADD, SUB, MUL and DIV keep
                                                    // three operand fields at 1–4, 6–9 and 11–14; the
                                                    // character at index 5 between the first two picks
                                                    // the combo entry, a space giving item 1. The string
                                                    // must be at least 15 characters.
                                                    if (regionData[4].addr.Substring(5, 1) == " ")
                                                    {
                                                        dAddDlg.comboBox1.Text = dAddDlg.comboBox1.Items[1].ToString();
                                                    }
                                                    else
                                                    {
                                                        dAddDlg.comboBox1.Text = dAddDlg.comboBox1.Items[0].ToString();
                                                    }
                                                    dAddDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    dAddDlg.textBox2.Text = regionData[4].addr.Substring(6, 4);
                                                    dAddDlg.textBox3.Text = regionData[4].addr.Substring(11, 4);

                                                    dAddDlg.ShowDialog();
                                                    if (dAddDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        // On OK the three texts are joined without padding
                                                        // or separators.
                                                        regionData[4].addr = dAddDlg.textBox1.Text + dAddDlg.textBox2.Text + dAddDlg.textBox3.Text;
                                                    }
                                                    break;
                                                case 31:// SUB
                                                    SubComponentDialogBox dSubDlg = new SubComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    dSubDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    // SUB uses the ADD layout and combo rule; only the
                                                    // order in which the controls are filled differs.
                                                    if (regionData[4].addr.Substring(5, 1) == " ")
                                                    {
                                                        dSubDlg.comboBox1.Text = dSubDlg.comboBox1.Items[1].ToString();
                                                    }
                                                    else
                                                    {
                                                        dSubDlg.comboBox1.Text = dSubDlg.comboBox1.Items[0].ToString();
                                                    }
                                                    dSubDlg.textBox2.Text = regionData[4].addr.Substring(6, 4);
                                                    dSubDlg.textBox3.Text = regionData[4].addr.Substring(11, 4);
                                                    dSubDlg.ShowDialog();
                                                    if (dSubDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = dSubDlg.textBox1.Text + dSubDlg.textBox2.Text + dSubDlg.textBox3.Text;
                                                    }
                                                    break;
                                                case 32:// MUL
                                                    MulComponentDialogBox dMulDlg = new MulComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    dMulDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    // MUL uses the ADD layout and combo rule.
                                                    if (regionData[4].addr.Substring(5, 1) == " ")
                                                    {
                                                        dMulDlg.comboBox1.Text = dMulDlg.comboBox1.Items[1].ToString();
                                                    }
                                                    else
                                                    {
                                                        dMulDlg.comboBox1.Text = dMulDlg.comboBox1.Items[0].ToString();
                                                    }
                                                    dMulDlg.textBox2.Text = regionData[4].addr.Substring(6, 4);
                                                    dMulDlg.textBox3.Text = regionData[4].addr.Substring(11, 4);
                                                    dMulDlg.ShowDialog();
                                                    if (dMulDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = dMulDlg.textBox1.Text + dMulDlg.textBox2.Text + dMulDlg.textBox3.Text;
                                                    }
                                                    break;
                                                case 33:// DIV
                                                    DivComponentDialogBox dDivDlg = new DivComponentDialogBox(pctype);
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();
                                                    dDivDlg.textBox1.Text = regionData[4].addr.Substring(1, 4);
                                                    // DIV uses the ADD layout and combo rule.
                                                    if (regionData[4].addr.Substring(5, 1) == " ")
                                                    {
                                                        dDivDlg.comboBox1.Text = dDivDlg.comboBox1.Items[1].ToString();
                                                    }
                                                    else
                                                    {
                                                        dDivDlg.comboBox1.Text = dDivDlg.comboBox1.Items[0].ToString();
                                                    }
                                                    dDivDlg.textBox2.Text = regionData[4].addr.Substring(6, 4);
                                                    dDivDlg.textBox3.Text = regionData[4].addr.Substring(11, 4);
                                                    dDivDlg.ShowDialog();
                                                    if (dDivDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        regionData[4].addr = dDivDlg.textBox1.Text + dDivDlg.textBox2.Text + dDivDlg.textBox3.Text;
                                                    }
                                                    break;
                                                case 35:// DISP
                                                    DispComponentDialogBox dispDlg = new DispComponentDialogBox();
                                                    changeaddr = regionData[4].addr;
                                                    Retractcopy();

                                                    // Disp header: count at 0–3, a second field at 4–7
                                                    // and a third at 9–12, with index 8 skipped; entries
                                                    // are eight characters each from index 13. Example:
                                                    // count 2 reads entries 13–20 and 21–28.
                                                    dispDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                                    dispDlg.textBox2.Text = regionData[4].addr.Substring(4, 4);
                                                    dispDlg.textBox3.Text = regionData[4].addr.Substring(9, 4);
                                                    int numdisp;
                                                    int nD;
                                                    // numdisp and nD are declared in this case, but all
                                                    // cases share one switch-block scope, and the
                                                    // message branch of case 36 assigns and reuses both;
                                                    // renaming or moving them here breaks that case.
                                                    numdisp = int.Parse(dispDlg.textBox1.Text);
                                                    dispDlg.multiLineListBox1.Items.Clear();
                                                    for (nD = 0; nD < numdisp; nD++)
                                                    {
                                                        dispDlg.multiLineListBox1.Items.Add(regionData[4].addr.Substring(13 + 8 * nD, 8));
                                                    }
                                                    dispDlg.ShowDialog();
                                                    if (dispDlg.DialogResult == DialogResult.OK)
                                                    {
                                                        string strdata = "";
                                                        numdisp = int.Parse(dispDlg.textBox1.Text);
                                                        for (int vm = 0; vm < numdisp; vm++)
                                                        {
                                                            dispDlg.multiLineListBox1.SelectedIndex = vm;
                                                            strdata = strdata + dispDlg.multiLineListBox1.SelectedItem.ToString();
                                                        }
                                                        // The string is rebuilt as the padded count, the two
                                                        // header texts and the entries; the count again sets
                                                        // how many list items are read, so it must not
                                                        // exceed the list length.
                                                        regionData[4].addr = dispDlg.textBox1.Text.PadLeft(4, '0') + dispDlg.textBox2.Text + dispDlg.textBox3.Text + strdata;
                                                    }
                                                    break;
                                                case 36:// DispBFun read in form the third parameter automaticly.
                                                    // Case 36 fills 16 display lines from one of two
                                                    // sources: with CNC_TYPE set their numbers come from
                                                    // MDispList; otherwise they are decoded from the
                                                    // stored string, edited as text and encoded back.
                                                    if (CNC_TYPE)
                                                    {
                                                        #region MDispList read from machine
                                                        DispbComponentDialogBox1 dispbDlg = new DispbComponentDialogBox1(MDispList);
                                                        changeaddr = regionData[4].addr;
                                                        Retractcopy();
                                                        // Characters 8–11 hold the display page as four
                                                        // digits; only '0280', '0284', '0288' and '0292'
                                                        // preselect a combo entry, and any other value
                                                        // leaves the combo's default text.
                                                        comboText = regionData[4].addr.Substring(8, 4);// read back comboText = N
                                                        switch (comboText)
                                                        {
                                                            case "0280":
                                                                dispbDlg.comboBox1.Text = "280";
                                                                break;
                                                            case "0284":
                                                                dispbDlg.comboBox1.Text = "284";
                                                                break;
                                                            case "0288":
                                                                dispbDlg.comboBox1.Text = "288";
                                                                break;
                                                            case "0292":
                                                                dispbDlg.comboBox1.Text = "292";
                                                                break;
                                                        }
                                                        dispbDlg.ShowDialog();
                                                        if (dispbDlg.DialogResult == DialogResult.OK)
                                                        {
                                                            // com and t become the first two four-digit fields,
                                                            // so every string written by this branch starts with
                                                            // '00160001' before the page number.
                                                            int com = 16;
                                                            int t = 1;
                                                            int k_ = 0;
                                                            string strdata = "";
                                                            // string display address = N
                                                            if (int.Parse(dispbDlg.comboBox1.Text) == 280)
                                                            {
                                                                // Each page maps to a run of 16 MDispList entries:
                                                                // 280 to 0–15, 284 to 16–31, 288 to 32–47, 292 to
                                                                // 48–63. Any other page text leaves k_ at 0,
                                                                // non-numeric text makes int.Parse throw, and
                                                                // MDispList must hold at least k_ + 16 entries.
                                                                k_ = 0;
                                                            }
                                                            else if (int.Parse(dispbDlg.comboBox1.Text) == 284)
                                                            {
                                                                k_ = 16;
                                                            }
                                                            else if (int.Parse(dispbDlg.comboBox1.Text) == 288)
                                                            {
                                                                k_ = 32;
                                                            }
                                                            else if (int.Parse(dispbDlg.comboBox1.Text) == 292)
                                                            {
                                                                k_ = 48;
                                                            }
                                                            for (int d_ = k_; d_ < k_ + 16; d_++)
                                                            {
                                                                // An entry with no number contributes '0000', so
                                                                // each of the 16 slots adds text; a number that is
                                                                // not four characters long shifts every later slot,
                                                                // since nothing pads it.
                                                                if (MDispList[d_].No == null || MDispList[d_].No == "")
                                                                {
                                                                    strdata = strdata + "0000";
                                                                }
                                                                else
                                                                {
                                                                    strdata = strdata + MDispList[d_].No;
                                                                }
                                                            }
                                                            // Example: page 284 gives '0016' + '0001' + '0284'
                                                            // followed by the sixteen entry numbers of
                                                            // MDispList[16] to MDispList[31].
                                                            regionData[4].addr = com.ToString().PadLeft(4, '0') + t.ToString().PadLeft(4, '0') + dispbDlg.comboBox1.Text.PadLeft(4, '0') + strdata;
                                                        }
                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        #region Message Reading
                                                        // The dialog receives the shared sm line buffer and
                                                        // the dismess page table; sm is filled below before
                                                        // ShowDialog and the edited lines are read back from
                                                        // the dialog's list afterwards.
                                                        CheckDispbStatus = false;
                                                        DispbComponentDialogBox dispbDlg = new DispbComponentDialogBox(sm, dismess, CheckDispbStatus);
                                                        changeaddr = regionData[4].addr;
                                                        Retractcopy();
                                                        // The layout, as the write-back below produces it:
                                                        // total field count at 0–3, fields per line at 4–7,
                                                        // 'R0' at 8–9 and the page digits so that 9–12 read
                                                        // as four digits such as '0280', then the lines from
                                                        // index 13. Each field is four characters plus a
                                                        // space, so a line takes disnum × 5 characters.
                                                        string regionDataF = (regionData[4].addr).Substring(9, 4);
                                                        string ust = "";
                                                        byte[] uscod = new byte[50];
                                                        int nu = 0;
                                                        int nd = 0;
                                                        int disnumF;
                                                        int disnum;
                                                        int countF;
                                                        // Example: '0081' and '0027' mean 81 fields at 27
                                                        // per line, so three lines of 135 characters each,
                                                        // starting at indexes 13, 148 and 283.
                                                        disnumF = int.Parse(regionData[4].addr.Substring(0, 4));
                                                        disnum = int.Parse(regionData[4].addr.Substring(4, 4));
                                                        uscod = new byte[Math.Max(50, disnum * 2)];
                                                        countF = disnum * 5;//累计出现地址
                                                        //刷新变量
                                                        for (int i = 0; i < 16; i++)
                                                        {
                                                            // The outer loop runs i over the 16 display slots,
                                                            // but its first pass decodes every stored line in
                                                            // the while loop and moves i past them, so later
                                                            // passes only write bare labels.
                                                            if (disnumF != 0 || disnum != 0)
                                                            {
                                                                #region 32 per
                                                                // disnumF / disnum is the number of stored lines;
                                                                // when both header fields are zero the while loop is
                                                                // skipped and all 16 slots get labels only.
                                                                while (nu < disnumF / disnum)
                                                                {
                                                                    if (nu < 8)
                                                                    {
                                                                        // Slots 0–7 are labelled with the page's last three
                                                                        // digits and the slot number, slots 8–15 with the
                                                                        // next page number: page '0280' gives '280.0' to
                                                                        // '280.7' and then '281.0' to '281.7'. The line's
                                                                        // first field follows the label unchanged.
                                                                        ust = regionDataF.Substring(1, 3) + "." + nu + " " + regionData[4].addr.Substring(13 + nu * countF, 4);
                                                                    }
                                                                    else
                                                                    {
                                                                        ust = (int.Parse(regionDataF.Substring(1, 3)) + 1) + "." + (nu - 8) + " " + regionData[4].addr.Substring(13 + nu * countF, 4);
                                                                    }
                                                                    // The line's remaining fields hold character codes;
                                                                    // '0000' is padding and is skipped.
                                                                    for (int j = 1; j < disnum; j++)
                                                                    {
                                                                        if (regionData[4].addr.Substring(13 + nu * countF + j * 5, 4) != "0000")
                                                                        {
                                                                            if (regionData[4].addr.Substring(13 + nu * countF + j * 5, 4).Substring(0, 1) == "0")
                                                                            {
                                                                                // A leading '0' marks one byte written as three
                                                                                // digits, for example '0200' gives 200; the
                                                                                // write-back produces this form for bytes above 128.
                                                                                uscod[nd] = byte.Parse(regionData[4].addr.Substring(14 + nu * countF + j * 5, 3));
                                                                                nd++;
                                                                            }
                                                                            else if (regionData[4].addr.Substring(13 + nu * countF + j * 5, 4).Substring(2, 2) == "00")
                                                                            {
                                                                                // A field ending in '00' carries a single two-digit
                                                                                // byte, for example '6500' gives 65.
                                                                                uscod[nd] = byte.Parse(regionData[4].addr.Substring(13 + nu * countF + j * 5, 2));
                                                                                nd++;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Otherwise the field packs two two-digit bytes, for
                                                                                // example '6566' gives 65 and 66.
                                                                                uscod[nd] = byte.Parse(regionData[4].addr.Substring(13 + nu * countF + j * 5, 2));
                                                                                nd++;
                                                                                uscod[nd] = byte.Parse(regionData[4].addr.Substring(13 + nu * countF + j * 5 + 2, 2));
                                                                                nd++;
                                                                            }
                                                                        }
                                                                    }
                                                                    // uscod holds two bytes per field, so one line always
                                                                    // fits. The bytes are read as GB2312, the
                                                                    // same encoding the write-back uses. nd is reset for
                                                                    // the next line.
                                                                    sm[nu] = ust + System.Text.Encoding.GetEncoding("GB2312").GetString(uscod, 0, nd);
                                                                    nd = 0;
                                                                    ust = "";
                                                                    // i is moved to one past the line just decoded, so
                                                                    // after the while loop it equals the line count and
                                                                    // the label-only write below starts at the first
                                                                    // free slot. Example: three lines leave sm[0..2]
                                                                    // decoded and sm[3..15] as bare labels.
                                                                    i = nu + 1;
                                                                    nu++;
                                                                }
                                                                #endregion
                                                            }
                                                            // When lines exist this write targets the slot just
                                                            // past them; with 16 or more lines i reaches 16 and
                                                            // nothing is written.
                                                            if (i < 8)
                                                            {
                                                                sm[i] = regionDataF.Substring(1, 3) + "." + i + " ";
                                                            }
                                                            else if (i < 16)
                                                            {
                                                                sm[i] = (int.Parse(regionDataF.Substring(1, 3)) + 1) + "." + (i - 8) + " ";
                                                            }
                                                        }
                                                        // The stored page preselects the combo with the same
                                                        // four values as the CNC branch.
                                                        switch (regionDataF)
                                                        {
                                                            case "0280":
                                                                dispbDlg.comboBox1.Text = "280";
                                                                break;
                                                            case "0284":
                                                                dispbDlg.comboBox1.Text = "284";
                                                                break;
                                                            case "0288":
                                                                dispbDlg.comboBox1.Text = "288";
                                                                break;
                                                            case "0292":
                                                                dispbDlg.comboBox1.Text = "292";
                                                                break;
                                                        }
                                                        dispbDlg.multiLineListBox1.Items.Clear();
                                                        // m is the variable declared in case 19, reused as
                                                        // the slot counter; all 16 slots of sm are listed,
                                                        // so sm must hold at least 16 entries.
                                                        for (m = 0; m < 16; m++)
                                                        {
                                                            dispbDlg.multiLineListBox1.Items.Add(sm[m]);
                                                        }
                                                        dispbDlg.ShowDialog();
                                                        if (dispbDlg.DialogResult == DialogResult.OK)
                                                        {
                                                            int num = 0;
                                                            int numd = 0;
                                                            int chlen = 0;
                                                            int chimess = 0;
                                                            int comm = 0;
                                                            string chstring = "";
                                                            int[] chnum = new int[2];
                                                            numdisp = 0;
                                                            nD = 16;
                                                            // comm selects the dismess row for the chosen page,
                                                            // 0 to 3; a page text outside the four values keeps
                                                            // row 0.
                                                            switch (dispbDlg.comboBox1.Text)
                                                            {
                                                                case "280":
                                                                    comm = 0;
                                                                    break;
                                                                case "284":
                                                                    comm = 1;
                                                                    break;
                                                                case "288":
                                                                    comm = 2;
                                                                    break;
                                                                case "292":
                                                                    comm = 3;
                                                                    break;
                                                            }
                                                            for (int s = 0; s < 16; s++)
                                                            {
                                                                // The 16 edited lines are stored in dismess for that
                                                                // page before they are encoded.
                                                                dismess[comm, s] = dispbDlg.multiLineListBox1.Items[s].ToString();
                                                            }
                                                            for (int vm = 0; vm < nD; vm++)
                                                            {
                                                                if (CNC_TYPE)
                                                                {
                                                                    numdisp = 1;
                                                                }
                                                                else
                                                                {
                                                                    // numdisp is the number of five-character fields
                                                                    // each encoded line is cut or padded to, and it is
                                                                    // also written as the per-line count at 4–7.
                                                                    numdisp = 27;//MDisNum earlier version must modify into 27
                                                                }
                                                                // Items are expected to begin with a six-character
                                                                // label such as '280.0 ', so each item must be at
                                                                // least six characters long. A slot with nothing
                                                                // after its label produces no line, so stored lines
                                                                // are packed and are labelled by position when read
                                                                // back.
                                                                if (dispbDlg.multiLineListBox1.Items[vm].ToString().Remove(0, 6) != "")
                                                                {
                                                                    // As follows is calculate 输入字符的个数 文本框中字符7~16 表示返回加空的个数 
                                                                    dispbDlg.multiLineListBox1.SelectedIndex = vm;
                                                                    // chimess counts the characters after the label; the
                                                                    // first four of them are copied as the line's first
                                                                    // field, so a non-empty slot needs at least four,
                                                                    // and the rest is the message text.
                                                                    chimess = dispbDlg.multiLineListBox1.SelectedItem.ToString().Length - 6;
                                                                    chstring = chstring + dispbDlg.multiLineListBox1.SelectedItem.ToString().Substring(6, 4);
                                                                    // The message is upper-cased and encoded as GB2312;
                                                                    // upper-casing keeps Latin letters at codes 65–90,
                                                                    // two decimal digits each, which the reader's
                                                                    // two-digit split relies on.
                                                                    byte[] code = System.Text.Encoding.GetEncoding("gb2312").GetBytes(dispbDlg.multiLineListBox1.SelectedItem.ToString().Substring(10, chimess - 4).ToUpper());
                                                                    for (int s = 0; s < code.Length; s++)
                                                                    {
                                                                        // Bytes above 128, the parts of GB2312 double-byte
                                                                        // characters, each become one field of '0' plus
                                                                        // three digits, for example 200 gives ' 0200'.
                                                                        if (code[s] > 128)
                                                                        {
                                                                            chstring = chstring + " " + "0" + (code[s]);
                                                                            chnum[0]++;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (s + 1 < code.Length)
                                                                            {
                                                                                // Two single-byte codes in a row share one field,
                                                                                // for example 'AB' gives ' 6566', and s is advanced
                                                                                // past the second byte.
                                                                                if (code[s + 1] < 128)
                                                                                {
                                                                                    chstring = chstring + " " + code[s].ToString() + code[s + 1].ToString() + "";
                                                                                    s = s + 1;
                                                                                    chnum[1]++;
                                                                                    chnum[1] = chnum[1] + 1;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // A single-byte code followed by a high byte, or
                                                                                    // standing last in the text, is padded with '00',
                                                                                    // for example 'A' gives ' 6500'.
                                                                                    chstring = chstring + " " + code[s].ToString() + "00";
                                                                                    chnum[1] = chnum[1] + 1;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                chstring = chstring + " " + code[s].ToString() + "00";
                                                                                chnum[1] = chnum[1] + 1;
                                                                            }
                                                                        }
                                                                    }
                                                                    chstring = chstring + " ";//文本框与AddStr间有空格使于截取

                                                                    //As follows is calculated the number of white space
                                                                    chlen = chstring.Length;
                                                                    // num counts encoded lines; chstring holds every
                                                                    // line so far, and chlen / 5 is its field count
                                                                    // because each field is five characters.
                                                                    num++;
                                                                    // Pads with '0000 ' up to num × numdisp fields, then
                                                                    // cuts to exactly that many, so each line fills
                                                                    // numdisp × 5 characters even if its text was
                                                                    // longer. Example: a first line with field '0010'
                                                                    // and text 'A' is '0010 6500 ', two fields; 25 pads
                                                                    // bring it to 27 fields, 135 characters.
                                                                    for (int s = 0; s < num * numdisp - chlen / 5; s++)
                                                                    {
                                                                        chstring = chstring + "0000 ";
                                                                    }
                                                                    //去除过多空格
                                                                    chstring = chstring.Substring(0, num * (numdisp * 5));
                                                                }
                                                            }
                                                            // numd is the total field count stored at 0–3, for
                                                            // example three lines × 27 = 81.
                                                            numd = num * numdisp;// call DSHP/B function
                                                            for (int q = 3; q <= 6; q++)
                                                            {
                                                                // The column-4 cell is marked as type 36 and the
                                                                // string rebuilt as numd in four digits, the
                                                                // per-line count, 'R0', the page text and the
                                                                // encoded lines. Example: numd 81 at 27 per line
                                                                // gives '00810027R0280' followed by the lines, the
                                                                // layout the reader above decodes.
                                                                regionData[4].type = 36;
                                                                if (CNC_TYPE)
                                                                {
                                                                    if (numd < 10 && numd >= 0)
                                                                    {
                                                                        regionData[4].addr = "000" + numd + "000" + numdisp + "R0" + dispbDlg.comboBox1.Text + chstring;
                                                                    }
                                                                    if (numd < 100 && numd >= 10)
                                                                    {
                                                                        regionData[4].addr = "00" + numd + "000" + numdisp + "R0" + dispbDlg.comboBox1.Text + chstring;
                                                                    }
                                                                    if (numd <= 432 && numd >= 100)
                                                                    {
                                                                        regionData[4].addr = "0" + numd + "000" + numdisp + "R0" + dispbDlg.comboBox1.Text + chstring;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (numd < 10 && numd >= 0)
                                                                    {
                                                                        regionData[4].addr = "000" + numd + "00" + numdisp + "R0" + dispbDlg.comboBox1.Text + chstring;
                                                                    }
                                                                    if (numd < 100 && numd >= 10)
                                                                    {
                                                                        regionData[4].addr = "00" + numd + "00" + numdisp + "R0" + dispbDlg.comboBox1.Text + chstring;
                                                                    }
                                                                    // A field count above 432, sixteen lines of 27,
                                                                    // matches none of these branches, and the address
                                                                    // keeps its earlier value.
                                                                    if (numd <= 432 && numd >= 100)
                                                                    {
                                                                        regionData[4].addr = "0" + numd + "00" + numdisp + "R0" + dispbDlg.comboBox1.Text + chstring;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        #endregion
                                                    }
                                                    break;
                                                default: break;
                                            }
                                            // Any block edit that altered the parameter string
                                            // marks the program as changed through Change[0].
                                            if (changeaddr != regionData[4].addr)
                                            {
                                                Change[0] = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Second search, for the multi-row instructions MOV, COM, JMP and NUME:
                        // the column must lie strictly between the block's start and end columns.
                        // Unlike the search above, it does not check that the second press landed
                        // in column Col.
                        if (funList.Count > 0)
                        {
                            for (int p = 0; p < funList.Count; p++)
                            {
                                DetectRegion region = (DetectRegion)funList[p];
                                if ((Row >= region.Start.RowRegion &&
                                     Row <= region.End.RowRegion) &&
                                    (Col >= region.Start.ColRegion + 1 &&
                                     Col <= region.End.ColRegion - 1))
                                {
                                    myData[] regionData = (myData[])this.myList[region.Start.RowRegion];
                                    switch (region.type)
                                    {
                                        #region covert
                                        case 20:// MOV
                                            MovComponentDialogBox mDlg = new MovComponentDialogBox(pctype);
                                            changeaddr = regionData[4].addr;
                                            Retractcopy();
                                            // MOV fields sit at 0–3, 4–7, 9–12 and 14–17, and text
                                            // from index 18 is the label edited through tbox. On
                                            // OK the first two fields are padded to four digits
                                            // and joined with the other two.
                                            mDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                            mDlg.textBox2.Text = regionData[4].addr.Substring(4, 4);
                                            mDlg.textBox3.Text = regionData[4].addr.Substring(9, 4);
                                            mDlg.textBox4.Text = regionData[4].addr.Substring(14, 4);
                                            mDlg.ShowDialog();
                                            if (mDlg.DialogResult == DialogResult.OK)
                                            {
                                                regionData[4].addr = mDlg.textBox1.Text.PadLeft(4, '0') + mDlg.textBox2.Text.PadLeft(4, '0') + mDlg.textBox3.Text + mDlg.textBox4.Text;
                                            }
                                            break;
                                        case 21:// COM
                                            ComComponentDialogBox cmDlg = new ComComponentDialogBox();
                                            changeaddr = regionData[4].addr;
                                            Retractcopy();
                                            // COM and JMP keep a four-digit value at 0–3 followed
                                            // by label text; on OK the address becomes the padded
                                            // value alone.
                                            cmDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                            cmDlg.ShowDialog();
                                            if (cmDlg.DialogResult == DialogResult.OK)
                                            {
                                                regionData[4].addr = cmDlg.textBox1.Text.PadLeft(4, '0');
                                            }
                                            break;
                                        case 22:// JMP
                                            JmpComponentDialogBox jmpDlg = new JmpComponentDialogBox();
                                            changeaddr = regionData[4].addr;
                                            Retractcopy();
                                            jmpDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                            jmpDlg.ShowDialog();
                                            if (jmpDlg.DialogResult == DialogResult.OK)
                                            {
                                                regionData[4].addr = jmpDlg.textBox1.Text.PadLeft(4, '0');
                                            }
                                            break;
                                        case 34:// NUME which modify N read data to LC
                                            NumeComponentDialogBox nDlg = new NumeComponentDialogBox(pctype);
                                            changeaddr = regionData[4].addr;
                                            Retractcopy();
                                            // NUME keeps fields at 0–3 and 5–8, with label text
                                            // from index 9; on OK the first is padded to four
                                            // digits and joined with the second.
                                            nDlg.textBox1.Text = regionData[4].addr.Substring(0, 4);
                                            nDlg.textBox2.Text = regionData[4].addr.Substring(5, 4);
                                            nDlg.ShowDialog();
                                            if (nDlg.DialogResult == DialogResult.OK)
                                            {
                                                regionData[4].addr = nDlg.textBox1.Text.PadLeft(4, '0') + nDlg.textBox2.Text;
                                            }
                                            break;
                                        default: break;
                                        #endregion
                                    }
                                    if (changeaddr != regionData[4].addr)
                                    {
                                        Change[0] = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // A left press, single or double, runs the selection update below after any dialog
                // above has closed.
                if (mea.Button == System.Windows.Forms.MouseButtons.Left)//功能块要不同
                {
                    block2 = false;
                    //鼠标左键选择块代码
                    staRow = Row;
                    staCol = Col;
                    ptBeg = new Point(mea.X, mea.Y);
                    bx = ptBeg.X; by = ptBeg.Y; ex = ptBeg.X; ey = ptBeg.Y;
                    // Both the old selection Row and the hit row d must exist in myList; a press
                    // below the last rung changes no selection here.
                    if (this.myList.Count > 0 && this.Row < this.myList.Count && d < this.myList.Count && d >= 0)
                    {
                        myData[] mydata = (myData[])this.myList[Row];
                        if (funList.Count > 0)
                        {
                            bool tCol = true;//要实现不同功能块的变色不同

                            for (int t = 0; t < funList.Count; t++)
                            {
                                DetectRegion dgf = (DetectRegion)funList[t];
                                // If the old cell lies in a function block, FunRegion is called
                                // for that block with 0, the value written to color for a lone
                                // cell; otherwise only that 60 × 40 cell is reset and repainted.
                                if ((Row >= dgf.Start.RowRegion && Row <= dgf.End.RowRegion) && (Col >= dgf.Start.ColRegion
                                                                 && Col <= dgf.End.ColRegion))
                                {
                                    tCol = false;
                                    FunRegion(mydata, dgf.type, Row, Col, dgf.Start.RowRegion, dgf.Start.ColRegion, dgf.End.RowRegion,
                                              dgf.End.ColRegion, 0);
                                }
                            }
                            if (tCol)
                            {
                                mydata[Col].color = 0;
                                //精细化Invalidate的范围
                                this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                            }
                        }
                        else
                        {
                            mydata[Col].color = 0;
                            this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                        }
                        // A block selection, with block and block1 both set, is cleared on all 8
                        // cells of each of its rows and its band repainted; endRow must be inside
                        // myList. The delete-row commands are disabled since nothing is selected
                        // any more.
                        if (block && block1 && myList.Count > endRow)
                        {
                            for (int k = begRow; k <= endRow; k++)
                            {
                                myData[] mydata1 = (myData[])myList[k];
                                for (int n = 0; n < 8; n++)
                                {
                                    mydata1[n].color = 0;
                                }
                            }
                            this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, begRow * 40 + 30 + this.AutoScrollPosition.Y, 480, 40 * (endRow - begRow + 1)));
                            block = false; block1 = false;
                            PopDeleteRow.Enabled = false; DeleteRow.Enabled = false;
                        }
                        // The hit cell (d, e) is highlighted the same way with the value 1,
                        // through FunRegion when it lies inside a block.
                        myData[] mydata2 = (myData[])this.myList[d];
                        if (funList.Count > 0)
                        {
                            bool tCol = true;//tCol = ture 表示选择点不在功能块中此时要变1

                            for (int t = 0; t < funList.Count; t++)
                            {
                                DetectRegion dgf = (DetectRegion)funList[t];//点击也要在功能块范围内才变1
                                if ((d >= dgf.Start.RowRegion && d <= dgf.End.RowRegion) && (e >= dgf.Start.ColRegion
                                                                  && e <= dgf.End.ColRegion))
                                {
                                    tCol = false;
                                    FunRegion(mydata2, dgf.type, d, e, dgf.Start.RowRegion, dgf.Start.ColRegion, dgf.End.RowRegion,
                                              dgf.End.ColRegion, 1);
                                }
                            }
                            if (tCol)
                            {
                                mydata2[e].color = 1;
                                this.Invalidate(new Rectangle(e * 60 + 100 + this.AutoScrollPosition.X, d * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                            }
                        }
                        else
                        {
                            mydata2[e].color = 1;
                            this.Invalidate(new Rectangle(e * 60 + 100 + this.AutoScrollPosition.X, d * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                        }
                        // Storing the hit cell makes it the selection used by the next press,
                        // including the second press of a double-click; textBox1 follows the row,
                        // 70 px below its top.
                        Row = d;
                        Col = e;
                        textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
                    }
                }
            }

            // ivalid1 is true only for a hit above the last grid row, one row less than the range
            // tested earlier.
            if (y > 0 && x > 0 && x < 480 && y < (RowCount - 1) * 40)
            {
                ivalid1 = true;
            }
            else
            {
                ivalid1 = false;
            }
            // Label band: a double-click right of raw X 580; unlike the grid test, this X is not
            // scroll-adjusted.
            if (mea.Clicks == 2 && mea.X > 580)//双击
            {
                // The row under the press must exist in myList; the test uses the same row formula
                // that sets Row below.
                if (mea.Y < 30 + RowCount * 40 + this.AutoScrollPosition.Y && mea.Y > 30 &&
                    (mea.Y - 30 - this.AutoScrollPosition.Y) / 40 < this.myList.Count)
                {
                    enter = false;//退出文本框变黑状态
                    // An existing block selection is cleared and the selection moved to column 7
                    // of its first row before the current cell is reset.
                    if (block && block1)
                    {
                        for (int k = begRow; k <= endRow; k++)
                        {
                            myData[] mydata1 = (myData[])myList[k];
                            for (int n = 0; n < 8; n++)
                            {
                                mydata1[n].color = 0;
                            }
                        }
                        Row = begRow; Col = 7; block = false; block1 = false;
                        PopDeleteRow.Enabled = false; DeleteRow.Enabled = false;
                        this.Invalidate();
                    }
                    myData[] mydata = (myData[])this.myList[Row];
                    //左侧取消选中状态
                    mydata[Col].color = 0;
                    // d and e here are still the Row and Col held on entry, because a press right
                    // of 580 fails the grid test that would overwrite them.
                    this.Invalidate(new Rectangle(e * 60 + 100 + this.AutoScrollPosition.X, d * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));//精细化范围
                    if (funList.Count > 0)
                    {
                        for (int p = 0; p < funList.Count; p++)
                        {
                            DetectRegion region = (DetectRegion)funList[p];
                            // count is the block's height in rows and sets the repaint height at
                            // 40 px per row.
                            int count = (region.End.RowRegion - region.Start.RowRegion) + 1;//Rectangle Height=CYSPACE * count
                            // If the old selection was in columns 4–6 of a block, those columns
                            // are reset on every row of the block.
                            if ((Row >= region.Start.RowRegion && Row <= region.End.RowRegion) && (Col > 3 && Col < 7))
                            {
                                for (int j = region.Start.RowRegion; j <= region.End.RowRegion; j++)
                                {
                                    myData[] mydata1 = (myData[])this.myList[j];
                                    for (int n = 4; n < 7; n++)
                                    {
                                        mydata1[n].color = 0;
                                    }
                                }
                                this.Invalidate(new Rectangle((region.Start.ColRegion + 1) * 60 + 100 + this.AutoScrollPosition.X,
                                                region.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 60 * 3, count * 40));
                            }
                            // For types 13 and 14, when Row is the block's first or second row,
                            // all eight cells of each block row are reset and a 480 px wide band
                            // repainted.
                            if (region.type == 13 || region.type == 14)//左侧单击后功能块变黑的条件
                            {
                                if (Row == region.Start.RowRegion || Row == region.Start.RowRegion + 1)
                                {
                                    for (int j = region.Start.RowRegion; j <= region.End.RowRegion; j++)
                                    {
                                        myData[] mydata1 = (myData[])this.myList[j];
                                        for (int n = 0; n < 8; n++)
                                        {
                                            mydata1[n].color = 0;
                                        }
                                    }
                                    this.Invalidate(new Rectangle(region.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X,
                                                region.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 60 * 8, count * 40));
                                }
                            }
                            //左侧单击后多行编辑指令变黑的条件
                            if (region.type == 20 || region.type == 21 || region.type == 22 || region.type == 34)
                            {
                                // Columns 4–6 of every row of the instruction are reset, and a
                                // band 240 px wide from the start column is repainted.
                                if (Row >= region.Start.RowRegion && Row <= region.End.RowRegion)
                                {
                                    for (int j = region.Start.RowRegion; j <= region.End.RowRegion; j++)
                                    {
                                        myData[] mydata1 = (myData[])this.myList[j];
                                        for (int n = 4; n < 7; n++)
                                        {
                                            mydata1[n].color = 0;
                                        }
                                    }
                                    this.Invalidate(new Rectangle(region.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X,
                                                region.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 60 * 4, count * 40));
                                }
                            }
                        }
                    }
                    //第八列单击标志时其他变白
                    Col = 7;
                    // Example: Y = 155 with no scroll gives Row 3. myList must contain this row,
                    // so a double-click below the last stored rung is ignored by the test above.
                    Row = (mea.Y - 30 - this.AutoScrollPosition.Y) / 40;//标记行不相同
                    // The clicked row's label cell, column 7, gets color 1.
                    myData[] imagedata = (myData[])this.myList[Row];
                    imagedata[7].color = 1;//标签变黑色
                    if (funList.Count > 0)
                    {
                        for (int p = 0; p < funList.Count; p++)
                        {
                            DetectRegion region = (DetectRegion)funList[p];
                            // If the row belongs to a MOV, COM, JMP or NUME instruction, columns
                            // 4–6 on all its rows take the highlight and the label cell goes back
                            // to 0; only the start row's label cell, at x 520 = 100 + 7 × 60, is
                            // repainted.
                            if (region.type == 20 || region.type == 21 || region.type == 22 || region.type == 34)
                            {
                                if (Row >= region.Start.RowRegion && Row <= region.End.RowRegion)
                                {
                                    for (int j = region.Start.RowRegion; j <= region.End.RowRegion; j++)
                                    {
                                        myData[] mydata1 = (myData[])this.myList[j];
                                        for (int n = 4; n < 7; n++)
                                        {
                                            mydata1[n].color = 1;
                                        }
                                    }
                                    imagedata[7].color = 0;
                                    this.Invalidate(new Rectangle(520 + this.AutoScrollPosition.X,
                                                                  region.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                }
                            }
                        }
                    }
                    // A column-0 type above 12 marks an element spanning this row and the next;
                    // both rows are highlighted on all 8 cells, so myList must hold Row + 1.
                    if (imagedata[0].type > 12)
                    {
                        for (int i = Row; i < Row + 2; i++)
                        {
                            myData[] imagedata1 = (myData[])this.myList[i];
                            for (int j = 0; j < 8; j++)
                            {
                                imagedata1[j].color = 1;
                            }
                        }
                        this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
                    }
                    // Likewise, if the row above starts such an element, it and this row are
                    // highlighted; the Row > 0 test keeps Row - 1 in range.
                    if (Row > 0)
                    {
                        myData[] imagedata1 = (myData[])this.myList[Row - 1];
                        if (imagedata1[0].type > 12)
                        {
                            for (int i = Row - 1; i < Row + 1; i++)
                            {
                                myData[] imagedata2 = (myData[])this.myList[i];
                                for (int j = 0; j < 8; j++)
                                {
                                    imagedata2[j].color = 1;
                                }
                            }
                            this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, (Row - 1) * 40 + 30 + this.AutoScrollPosition.Y, 480, 80));
                        }
                    }
                    //创建开关 首单击打开文本框同时处理完毕控制落下产生遮挡，非首单击只打开文本框控制不落下
                    Rectangle trect = new Rectangle(
                                                this.AutoScrollPosition.X + 580 + 12, this.AutoScrollPosition.Y + 30 + 10 + Row * cySpace,
                                                60, this.Font.Height);
                    // The inline editor opens only for rows with a label in column 7 or a MOV,
                    // COM, JMP or NUME instruction in column 4.
                    if (imagedata[7].type > 0 || imagedata[4].type == 20 || imagedata[4].type == 21 ||
                        imagedata[4].type == 22 || imagedata[4].type == 34)
                    {
                        // tbox gets a reference to this form and is added to Controls on each
                        // open; it sits 45 px below the row top, 400 px wide, and accepts at most
                        // 30 characters.
                        tbox.mf = this;
                        this.Controls.Add(tbox);
                        tbox.Location = new Point(trect.X, Row * 40 + 45 + this.AutoScrollPosition.Y);
                        tbox.Size = new Size(trect.Width + 340, trect.Height);
                        tbox.Font = new System.Drawing.Font("ab", 9F);
                        tbox.MaxLength = 30;
                        tbox.SelectAll();
                        tbox.Show();
                        tbox.Focus();
                        // The text is chosen in later-wins order: the column-7 label after its
                        // first 7 characters, then column 0's whole address for a two-row element,
                        // then the label part of a multi-row instruction, after 18, 4 or 9
                        // characters for MOV, COM or JMP, and NUME. Each Substring needs the
                        // address to be at least that long.
                        if (imagedata[7].type > 0)
                        {
                            tbox.Text = imagedata[7].addr.Substring(7, imagedata[7].addr.Length - 7);
                        }
                        if (imagedata[0].type > 12)
                        {
                            tbox.Text = imagedata[0].addr;
                        }
                        if (imagedata[4].type == 20)
                        {
                            tbox.Text = imagedata[4].addr.Substring(18, imagedata[4].addr.Length - 18);
                        }
                        if (imagedata[4].type == 21 || imagedata[4].type == 22)
                        {
                            tbox.Text = imagedata[4].addr.Substring(4, imagedata[4].addr.Length - 4);
                        }
                        if (imagedata[4].type == 34)
                        {
                            tbox.Text = imagedata[4].addr.Substring(9, imagedata[4].addr.Length - 9);
                        }
                        // Calls the base MouseUp handling with the same arguments, which raises
                        // the form's MouseUp event.
                        base.OnMouseUp(mea);//重画

                        // Opening the editor ends any block selection and disables the delete-row
                        // commands; the row's label band is repainted 600 px wide.
                        block = false; block1 = false;
                        PopDeleteRow.Enabled = false; DeleteRow.Enabled = false;
                        this.Invalidate(new Rectangle(this.AutoScrollPosition.X + 580 + 12, this.AutoScrollPosition.Y + 30 + 10 + Row * cySpace, 600, 40));
                        // Here textBox1 moves to 30 px above the row top, whereas a grid press
                        // puts it 70 px below.
                        textBox1.Location = new Point(0, Row * 40 - 30 + this.AutoScrollPosition.Y);
                        //为了删除操作后文本框到行的最下方，否则修改了Column会定位到行下方空白
                    }
                }
            }
        }

        #endregion
    }
}
