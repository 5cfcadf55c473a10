/*
 * Prints the cell table over several pages in fixed row ranges and handles MainForm's print,
 * preview, file-load, close, navigation and highlight-clearing actions. Each PrintPage call picks
 * up where the last stopped through the shared PrintRowCount field. printDocument1_PrintPage
 * routes each page to PrintlddProcess, PrintdefProcess or PrintdefProcessB, and both print
 * handlers zero that counter first so a job starts at the first range. Loading fills myList and
 * funList from a binary file, then optional side files that share its base name. Highlighting is
 * kept in each cell's color field, and clear() resets it before navigation moves Row and Col.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using Manning.MyPhotoAlbum;
using System.Resources;
using System.Drawing.Printing;
using DevExpress.XtraBars;


namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form

	{
        /// <summary>
        /// Prints one page per call. The local count is the row on the current page, while
        /// PrintRowCount is the running row across the whole job and picks which block of data is
        /// drawn. A page ends when count reaches 59, or earlier when a block's last row pushes
        /// count up. Traced: page 1 covers running rows 0–58, page 2 rows 59–99, page 3 rows
        /// 100–144, page 4 rows 145–189, page 5 rows 190–201, and the sixth call ends the job.
        /// </summary>
        public void PrintdefProcess(PrintPageEventArgs   e)
        {
            
            try
            {
                Graphics e1 = e.Graphics;
       
                // Row limit per page. When the loop stops, count is usually 59 or 60 (after a
                // jump) and decides HasMorePages below.
                float linesPerPage = (float)59;
                
                int count = 0;
                int left = e.MarginBounds.Left; 
                int top = e.MarginBounds.Top;
              string printtitle="";               

                // Runs on the call after the last drawn row. It returns before drawing anything,
                // sets HasMorePages false and zeroes PrintRowCount so a later job starts over.
                if (PrintRowCount > 200)
                {
                    e.HasMorePages = false;
                 
                    PrintRowCount = 0;
                    return;
                }


                Font printFont = new Font("Arial", (float)16, FontStyle.Bold);
                Font printFont1 = new Font("Arial", 8, FontStyle.Bold);

           
                StringFormat sf = new StringFormat();                
                sf.Alignment = StringAlignment.Center;
          


                // Outer border, drawn at the same place on every page before any rows. Its height
                // is PRowWidth * PRowCount, whatever this page holds.
                e1.DrawRectangle(new Pen( Color.Black,3),left + PHMove - 30, top -PVMove, PColWidth * PColCount +160, PRowWidth * PRowCount);
                // With linesPerPage at 59, the count <= 150 test never decides the exit. The jumps
                // inside and the PrintRowCount break are what end a page early.
                while (count < linesPerPage && count <= 150)
                {
                    // On page 1 the running row and count are equal, so only count 0–15 and 32–55
                    // draw anything. Rows 16–31 and 56–58 are passed over but still use up running
                    // rows.
                    if (PrintRowCount < 59)
                    {
                        if ((count >= 0) && (count <= 15))
                        {
                            printtitle = "PC→MT";
                            TableTitle(0, 0,  left + PHMove - 30, top - PVMove, printtitle, e);

                            // For this block the data index, the second number passed and the page
                            // row are all count.
                            TableData(count, 0 , count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        }
                        if ((count >= 32) && (count <= 55))
                        {
                            printtitle = "MT→PC";
                            TableTitle(0, 20,  left + PHMove - 30, top - PVMove, printtitle, e);

                            // The data index stays count, but the third argument is count − 12. So
                            // count 32 draws data 32 on row 20, the same second argument given to
                            // this block's TableTitle.
                            TableData(count, 0 , count-12, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        }
                    }
                    // Page 2 starts at running row 59 with count 0, so this block draws data 64–79
                    // on page rows 0–15.
                    if ((PrintRowCount >= 59) && (PrintRowCount < 75))
                    {
                        printtitle = "NC→PC";
                        TableTitle(0, 0,  left + PHMove - 30, top - PVMove, printtitle, e);
                        // Data index is count + 64. With count 0 at running row 59, index 64 comes
                        // first.
                        TableData(count + 64, 0 , count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);

                    }
                    if ((PrintRowCount >= 75) && (PrintRowCount < 100))
                    {
                        // Running rows 75–99 are count 16–40 on page 2. Their data 80–104
                        // continues the same index run as the block above, but sits lower because
                        // of the PRowWidth * 8 offset.
                        printtitle = "PC→NC";
                        TableTitle(0, 20,  left + PHMove - 30, top - PVMove, printtitle, e);
                        TableData(count + 64, 0 , count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 8, e);

                        // At running row 99, count is 40. Adding 19 gives 59, and the increment
                        // below makes 60, so the page ends and running row 100 starts page 3.
                        if (PrintRowCount == 99) count = count + 19;
                    }
                    // Page 3, count 0–22: data 105–127, drawn from the top offset with no title.
                    if ((PrintRowCount >= 100 )&& (PrintRowCount <123))
                    {
                        TableData(count + 105, 0 , count, left + PHMove - 30, top - PVMove + 4 , e);
                    }

                    // Count here is 23–44 (running rows 123–144), so count + 177 gives data
                    // 200–221.
                    if ((PrintRowCount >= 123) && (PrintRowCount < 145))
                    {                 
                        printtitle = "RELAY";
                        TableTitle(0, 23,  left + PHMove - 30, top - PVMove, printtitle, e);
                        TableData(count + 177, 0 , count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        // Count is 44 at running row 144. Adding 15 makes 59, then 60, which ends
                        // page 3.
                        if (PrintRowCount == 144) count = count + 15;
                    }

                    // Page 4 opens with count 0–10 drawing data 222–232.
                    if ((PrintRowCount >= 145) && (PrintRowCount < 156))
                    {
                        TableData(count + 222, 0 , count, left + PHMove - 30, top - PVMove + 4, e);

                    }


                    // Only running rows 156–157 (count 11–12) fall here, giving data 240–241 under
                    // the title.
                    if ((PrintRowCount >= 156 )&&(PrintRowCount < 158))
                    {
                        printtitle = "BUBBLE";
                        TableTitle(0, 11,  left + PHMove - 30, top - PVMove, printtitle, e);
                        TableData(count + 229, 0 , count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                    }

                    // Count 13–44 on page 4, so count + 583 gives data 596–627.
                    if ((PrintRowCount >= 158) && (PrintRowCount < 190))
                    {
                        TableData(count + 583, 0 , count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        // Count 44 becomes 60 after this jump and the increment, ending page 4 at
                        // running row 189.
                        if (PrintRowCount == 189) count = count + 15;
                    }
                    // The range reaches 249, but the break below stops the loop after running row
                    // 201. Page 5 therefore draws only count 0–11, data 628–639.
                    if ((PrintRowCount >= 190) && (PrintRowCount < 250))
                    {
                        TableData(count + 628, 0 , count, left + PHMove - 30, top - PVMove + 4, e);

                    }



                    // Both counters move on every pass, whether or not a block drew. Running rows
                    // with no matching block are skipped without drawing.
                    PrintRowCount++;
                    count =count+ 1;
                    // Increment first, then test, so running row 201 is the last one drawn.
                    // PrintRowCount is then 202, which trips the > 200 guard on the next call.
                    if (PrintRowCount > 201) break;
                }
                // Both exits leave count below 80, so another page is requested. Ending the job is
                // left to the PrintRowCount guard at the top of the next call.
                if (count < 80) e.HasMorePages = true;
                else e.HasMorePages = false;
 
            }
            catch (Exception ex)
            {
                // Non-Chinese cultures take the caption from resource "91". zh-CN uses a fixed
                // Chinese caption. The job carries on with whatever was drawn.
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(ex.Message, manager.GetString("91"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }


        /// <summary>
        /// Runs the same per-page scheme as PrintdefProcess over a longer layout that ends at
        /// running row 440. Pages break at running rows 59, 100, 145, 194, 239, 288, 337 and 386,
        /// and the call after that page ends the job.
        /// </summary>
        public void PrintdefProcessB(PrintPageEventArgs       e)
        {

            try
            {
                Graphics e1 = e.Graphics;

                float linesPerPage = (float)59;

                int count = 0;
                int left = e.MarginBounds.Left;
                int top = e.MarginBounds.Top;
                string printtitle = "";

                // Same end-of-job guard as the other layout, but at 440. It runs on the call that
                // follows page 9.
                if (PrintRowCount > 440)
                {
                    e.HasMorePages = false;

                    PrintRowCount = 0;
                    return;
                }


                Font printFont = new Font("Arial", (float)16, FontStyle.Bold);
                Font printFont1 = new Font("Arial", 8, FontStyle.Bold);


                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;



                e1.DrawRectangle(new Pen(Color.Black, 3), left + PHMove - 30, top - PVMove,PColWidth * PColCount + 160, PRowWidth * PRowCount);
                while (count < linesPerPage && count <= 150)
                {
                    if (PrintRowCount < 59)
                    {
                        if ((count >= 0) && (count <= 15))
                        {
                            printtitle = "PC→MT";
                            TableTitle(0, 0, left + PHMove - 30, top - PVMove, printtitle, e);

                            TableData(count, 0, count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        }
                        if ((count >= 32) && (count <= 55))
                        {
                            printtitle = "MT→PC";
                            TableTitle(0, 20, left + PHMove - 30, top - PVMove, printtitle, e);

                            TableData(count, 0, count - 12, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        }
                    }
                    // On page 2, running rows 59–90 are count 0–31, drawing data 64–95.
                    if ((PrintRowCount >= 59) && (PrintRowCount < 91))
                    {
                        printtitle = "NC→PC";
                        TableTitle(0, 0, left + PHMove - 30, top - PVMove, printtitle, e);
                        TableData(count + 64, 0, count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);

                    }
                    // Running rows 91–99 are count 32–40, drawing data 96–104 lower on the page.
                    // The title is given 36 where the other layout gives 20.
                    if ((PrintRowCount >= 91) && (PrintRowCount < 100))
                    {
                        printtitle = "PC→NC";
                        TableTitle(0, 36, left + PHMove - 30, top - PVMove, printtitle, e);
                        TableData(count + 64, 0, count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 8, e);

                        // Count 40 plus 19 is 59, then 60, which ends page 2 at running row 99 as
                        // in the other layout.
                        if (PrintRowCount == 99) count = count + 19;
                    }
                    if ((PrintRowCount >= 100) && (PrintRowCount < 123))
                    {
                        TableData(count + 105, 0, count, left + PHMove - 30, top - PVMove + 4, e);
                    }

                    if ((PrintRowCount >= 123) && (PrintRowCount < 145))
                    {
                        printtitle = "RELAY";
                        TableTitle(0, 23, left + PHMove - 30, top - PVMove, printtitle, e);
                        TableData(count + 177, 0, count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        if (PrintRowCount == 144) count = count + 15;
                    }

                    // Page 4, count 0–48: data 222–270.
                    if ((PrintRowCount >= 145) && (PrintRowCount <194))
                    {
                        TableData(count + 222, 0, count, left + PHMove - 30, top - PVMove + 4, e);
                         // Count 48 plus 11 reaches 59, then 60, so running row 194 starts page 5.
                         if (PrintRowCount == 193) count = count + 11;

                    }

                    // Page 5, count 0–24: data 271–295, which follows straight on from data 270
                    // above.
                    if ((PrintRowCount >= 194) && (PrintRowCount < 219))
                    {
                        TableData(count + 271, 0, count, left + PHMove - 30, top - PVMove + 4, e);

                    }
                    if ((PrintRowCount >= 219) && (PrintRowCount < 239))
                    {
                        printtitle = "BUBBLE";
                        TableTitle(0, 25, left + PHMove - 30, top - PVMove, printtitle, e);
                        // Count here is 25–44, so count + 535 gives data 560–579. The next block
                        // starts at 580.
                        TableData(count + 535, 0, count, left + PHMove - 30, top - PVMove + 4 + PRowWidth * 4, e);
                        // Count 44 plus 15 ends page 5 after running row 238.
                        if (PrintRowCount == 238) count = count + 15;
                    }

                    if ((PrintRowCount >= 239) && (PrintRowCount < 288))
                    {
                        // Pages 6–8 each draw 49 rows (count 0–48) and end through the +11 jump.
                        // This one covers data 580–628, the next 629–677, then 678–726.
                        TableData(count + 580, 0, count, left + PHMove - 30, top - PVMove + 4, e);
                        if (PrintRowCount == 287) count = count + 11;
                    }

                    if ((PrintRowCount >= 288) && (PrintRowCount < 337))
                    {
                        TableData(count + 629, 0, count, left + PHMove - 30, top - PVMove + 4, e);
                        if (PrintRowCount == 336) count = count + 11;
                    }

                    if ((PrintRowCount >= 337) && (PrintRowCount < 386))
                    {
                        TableData(count + 678, 0, count, left + PHMove - 30, top - PVMove + 4, e);
                        if (PrintRowCount == 385) count = count + 11;
                    }

                    // Page 9 draws data 727–735 for count 0–8. Running rows 395–440 match no
                    // block, so the rest of the page stays blank until the break.
                    if ((PrintRowCount >= 386) && (PrintRowCount < 395))
                    {
                        TableData(count + 727, 0, count, left + PHMove - 30, top - PVMove + 4, e);
                    }



                    PrintRowCount++;
                    count = count + 1;
                    // The break happens after running row 440, with count at 55. The next call
                    // then finds PrintRowCount at 441 and stops.
                    if (PrintRowCount > 440) break;
                }
                // Count is below 80 whenever a page finishes, so another page is always requested
                // here. The 440 guard ends the job.
                if (count < 80) e.HasMorePages = true;
                else e.HasMorePages = false;

            }
            catch (Exception ex)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(ex.Message, manager.GetString("91"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }



        /// <summary>
        /// Invoked for each page. A PrintSelectMode of 0 uses PrintlddProcess. A mode of 1 picks a
        /// layout by pctype: 'A' uses the 200-row layout and any other value the 440-row one. Other
        /// modes draw nothing.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (PrintSelectMode == 0)
             PrintlddProcess(e);
             if (PrintSelectMode == 1)
             {
                 if (pctype == 'A')
                     PrintdefProcess(e);
                 else
                     PrintdefProcessB(e);
             }
                

        }

	
        private void PrintPreview_Click(object sender,DevExpress .XtraBars .ItemClickEventArgs  e)
        {
            // The page handlers resume from PrintRowCount, so it is zeroed before each preview. A
            // preview therefore starts at the first range even after an earlier job.
            PrintRowCount = 0;
            printPreviewDialog1.Document = printDocument1;
            try
            {
                // The preview dialog runs the full page sequence through printDocument1_PrintPage.
                // Exceptions from that are shown in the localized message box below.
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(ex.Message, manager.GetString("91"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
         
        private void Print_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reset before the printer dialog for the same reason as in preview. The counter is
            // zeroed even if the dialog is cancelled.
            PrintRowCount = 0;
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Print starts the page loop. It runs until a page handler leaves HasMorePages
                    // false.
                    printDocument1.Print();
                }
                catch (Exception ex)
                {
                    if (ci.ToString() != "zh-CN")
                    {
                        MessageBox.Show(ex.Message, manager.GetString("91"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }
        
	
		/// <summary>
		/// Opens one of three address-table dialogs, chosen by pctype and then CNC_TYPE. Each
		/// receives the shared adList and Change objects; only the CNC_TYPE dialog is also given
		/// mNote.
		/// </summary>
		private void menuAddressTable_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            if (pctype == 'A')
            {
                AddressTable atable = new AddressTable(adList, Change);
                atable.ShowDialog();
            }
            else
            {
                if (CNC_TYPE)
                {
                    AddressTableMe atable = new AddressTableMe(adList, Change, mNote);
                    atable.ShowDialog();
                }
                else
                {
                    AddressTableB atable = new AddressTableB(adList, Change);
                    atable.ShowDialog();
                }
            }
			// Repaints the whole form after the modal dialog closes, so any edits made through the
			// shared objects appear.
			this.Invalidate();
		}
		
        /// <summary>
        /// Restores the editor from fileName, then from optional .DEF, .ALM and .DGN files that
        /// share its base name. Each side file is read only if it exists.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (CheckUpdateLDD)
            {
                // Keeps the text after the first '@' in cver_M. For "V1@K2" that gives "K2". If no
                // '@' is present, IndexOf is −1 and the whole string is kept.
                ctype_M = cver_M.Substring(cver_M.IndexOf("@") + 1, cver_M.Length - cver_M.IndexOf("@") - 1);
            }

            // The main file is binary. It holds two optional header strings, then Row, Col,
            // RowCount and InitialSize, then eleven more Int32 values. After those come rows of
            // eight cell records up to a '#' marker, and then optional region records up to '.'.
            if (File.Exists(fileName))
            {
                //打开文件
                myList.Clear();
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                //创建二进制读取器
                BinaryReader r = new BinaryReader(fs);
                try
                {
                    //读取第一行保存的string
                    if (CheckUpdateLDD == false)
                    {
                        ctype_M = r.ReadString();
                        cver_M = r.ReadString();
                    }
                    Row = r.ReadInt32();
                    Col = r.ReadInt32();
                    RowCount = r.ReadInt32();
                    InitialSize = r.ReadInt32();
                    // These eleven reads all go into scrollstart, so the reader moves past 44
                    // bytes and only the last value is kept.
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    scrollstart = r.ReadInt32();
                    // Do-while, so at least one eight-cell row is read. Each row is a new
                    // myData[8] added to myList, and reading stops when the next character is '#'.
                    do
                    {
                        myData[] mydata;
                        mydata = new myData[8];
                        for (int i = 0; i < mydata.Length; i++)
                        {
                            // Each cell record is an Int32 type, Int32 row, Int32 column, a
                            // length-prefixed string address and an Int32 node, read in that
                            // order.
                            mydata[i].type = r.ReadInt32();
                            mydata[i].Row = r.ReadInt32();
                            mydata[i].Col = r.ReadInt32();
                            mydata[i].addr = r.ReadString();
                            mydata[i].node = r.ReadInt32();
                        }                    
                        myList.Add(mydata); 
                    } while (r.PeekChar() != '#');
                    // Consumes the '#' so the region records that follow start on a field
                    // boundary.
                    r.ReadChar();
                    
                    // A zero right after '#' means there are no region records. Otherwise each
                    // region is five Int32s (type, start row/col, end row/col), repeated until
                    // '.'.
                    if (r.PeekChar() != 0) 
                    {
                        do
                        {
                            DetectRegion detectregion = new DetectRegion();
                            detectregion.type = r.ReadInt32();
                            detectregion.Start.RowRegion = r.ReadInt32();
                            detectregion.Start.ColRegion = r.ReadInt32();
                            detectregion.End.RowRegion = r.ReadInt32();
                            detectregion.End.ColRegion = r.ReadInt32();
                            funList.Add(detectregion); 
                        } while (r.PeekChar() != '.');
                    }
                }
                finally
                {
                    // The finally block closes the reader and stream even when a read throws. The
                    // exception still leaves MainForm_Load, and the highlight code below is
                    // skipped.
                    r.Close();
                    fs.Close();
                }
                // The saved Row must index an existing myList row. A first-cell type above 12
                // marks a two-row element, so both rows starting at Row get all eight cells
                // highlighted.
                myData[] mydata1 = (myData[])myList[Row];
                if (mydata1[0].type > 12)
                {
                    for (int i = Row; i < Row + 2; i++)
                    {
                        myData[] data = (myData[])myList[i];
                        for (int j = 0; j < 8; j++)
                        {
                            data[j].color = 1;
                        }
                    }
                }
                // If the row above starts a two-row element, the current row is its second half,
                // so Row − 1 and Row are highlighted together.
                if (Row > 0)
                {
                    myData[] mydata2 = (myData[])myList[Row - 1];
                    if (mydata2[0].type > 12)
                    {
                        for (int i = Row - 1; i < Row + 1; i++)
                        {
                            myData[] data = (myData[])myList[i];
                            for (int j = 0; j < 8; j++)
                            {
                                data[j].color = 1;
                            }
                        }
                    }
                }
                // The first cell of Row is highlighted whatever happened above. Col is then reset
                // to 0 to match.
                mydata1[0].color = 1;
                Col = 0;
                _album.FileName = fileName;
                _bAlbumChanged = false;
                this.AutoScrollMinSize = new Size(800, InitialSize);
                // Rows are 40 pixels tall, so saved Row 5 scrolls to y = 200.
                AutoScrollPosition = new Point(0, Row * 40);
                block = false;
                block1 = false;
                this.PopDeleteRow.Enabled = false;
                this.DeleteRow.Enabled = false;
                // Block selection is left off (block, block1) and the delete items disabled.
                // block2 is set true.
                block2 = true;

                this.Invalidate();
            }
          
            // The side file name replaces the last four characters of fileName, for example ".xyz"
            // becomes ".DEF". fileName therefore needs at least four characters.
            if (File.Exists(fileName.Remove(fileName.Length - 4, 4) + ".DEF"))
            {
                FileStream fs = new FileStream(fileName.Remove(fileName.Length - 4, 4) + ".DEF", FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(fs);

                try
                {
                    do
                    {
                        // Overwrites columns C0–C7 of the first 1000 entries already in adList, in
                        // place. adList must hold at least 1000 ClassAddressTable objects. After
                        // each pass of 1000, reading repeats unless the next character is '.'.
                        for (int k = 0; k < 1000; k++)
                        {
                            ClassAddressTable classTable = (ClassAddressTable)adList[k];
                            classTable.C0 = r.ReadString();
                            classTable.C1 = r.ReadString();
                            classTable.C2 = r.ReadString();
                            classTable.C3 = r.ReadString();
                            classTable.C4 = r.ReadString();
                            classTable.C5 = r.ReadString();
                            classTable.C6 = r.ReadString();
                            classTable.C7 = r.ReadString();
                        }
                    } while (r.PeekChar() != '.');
                }
                finally
                {
                    r.Close();
                    fs.Close();
                }
            }

            if (File.Exists(fileName.Remove(fileName.Length - 4, 4) + ".ALM"))
            {
                string tmp;            
                using (StreamReader sr = new StreamReader(fileName.Remove(fileName.Length - 4, 4) + ".ALM"))
                {
                    tmp = "";
                    // One line per alarmNote entry. Each line needs at least four characters: the
                    // first four become No ("####" stores an empty No), and the rest becomes M.
                    for (int k = 0; k < alarmNote.Length; k++)
                    {
                        tmp = sr.ReadLine().ToString();
                        if (tmp.Substring(0, 4) == "####")
                        {
                            alarmNote[k].No = "";
                        }
                        else
                        {
                            alarmNote[k].No = tmp.Substring(0, 4);
                        }

                        if (tmp.Remove(0, 4) == null)
                        {
                            alarmNote[k].No = "";
                        }
                        else
                        {
                            alarmNote[k].M = tmp.Remove(0, 4);
                        }
                    }
                }
            }  //读取报警备注

          
            if (File.Exists(fileName.Remove(fileName.Length - 4, 4) + ".DGN"))
            {
                string tmp;              
                using (StreamReader sr = new StreamReader(fileName.Remove(fileName.Length - 4, 4) + ".DGN"))
                {
                    // Reads exactly 9516 lines, dropping the first six characters of each into
                    // mNote. The file must have that many lines, each at least six characters
                    // long.
                    for (int k = 0; k < 9516; k++)
                    {
                        tmp = sr.ReadLine();
                        mNote[k] = tmp.Remove(0, 6) ;
                    }

                }
            }
            
            // Focus goes to textBox1 once loading is done, including when no files were found.
            this.textBox1.Focus();
        }

        private void MainForm_Closed(object sender, EventArgs e)
        {
            // Change[0] is the modified flag shared with the address-table dialogs. When set, the
            // user is asked to save. The prompt text comes from resources "73" and "10" unless the
            // culture is zh-CN.
            if (Change[0])
            {
                DialogResult dlg;
                if (ci.ToString() != "zh-CN")
                {
                    dlg = MessageBox.Show(fileName + manager.GetString("73"), manager.GetString("10"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    dlg = MessageBox.Show(fileName + "文件已经修改!是否保存文件？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (dlg == DialogResult.Yes)
                    menuSaveAs_Click(null, null);
            }
            text.Text = "";
        }
        private void menuItem4_Click(object sender, DevExpress .XtraBars .ItemClickEventArgs  e)
        {
            // Clears the caption, then closes the form, which raises the form's close events.
            this.Text = "";
            this.Close();
        }

        private void menuItem2_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // checkwin stops a second search window from opening. It is set true here just before
            // Show, and this handler does not reset it.
            if (checkwin == false)
            {
                textBox1.Text = "";
                // The search form is given textBox1 and pctype. For cell types 2–5 it is preset
                // below to combo items 0–3 and to six address characters.
                serch menus = new serch(textBox1, pctype);
                 
                myData[] mData = (myData[])myList[Row];
                if (mData[Col].type == 2)
                {
                    menus.comboBox1.Text = menus.comboBox1.Items[0].ToString();
                    // Takes six characters starting after the first, so "X000123" gives "000123".
                    // The address must have at least seven characters.
                    menus.textBox1.Text = mData[Col].addr.Substring(1, 6);
                }
                if (mData[Col].type == 3)
                {
                    menus.comboBox1.Text = menus.comboBox1.Items[1].ToString();
                    menus.textBox1.Text = mData[Col].addr.Substring(1, 6);
                }
                if (mData[Col].type == 4)
                {
                    menus.comboBox1.Text = menus.comboBox1.Items[2].ToString();
                    menus.textBox1.Text = mData[Col].addr.Substring(1, 6);
                }
                if (mData[Col].type == 5)
                {
                    menus.comboBox1.Text = menus.comboBox1.Items[3].ToString();
                    menus.textBox1.Text = mData[Col].addr.Substring(1, 6);
                }
                checkwin = true;
                menus.Show();
            }
        }

        private void menuItem8_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clears any highlight and selection before jumping to the first cell. Otherwise the
            // old highlight would stay set in myList.
            clear();
            Row = 0;
            Col = 0;
            myData[] mydata = (myData[])myList[Row];
            // A first cell with type above 12 spans two rows, so rows 0 and 1 are both highlighted
            // across all eight columns. Otherwise only cell (0, 0) is highlighted.
            if (mydata[Col].type > 12)
            {
                myData[] mydata1 = (myData[])myList[Row];
                myData[] mydata2 = (myData[])myList[Row + 1];
                for (int i = 0; i < 8; i++)
                {
                    mydata1[i].color = 1;
                    mydata2[i].color = 1;
                }
            }
            else
            {
                mydata[Col].color = 1;
            }
            // AutoScrollPosition.Y is zero or negative while scrolled, so adding it turns row
            // position into screen position. At Row 0 scrolled by 200, y is −200.
            textBox1.Location = new System.Drawing.Point(0, Row * 40 + this.AutoScrollPosition.Y);
        }

        private void checkend_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            clear();
            // Puts textBox1 at the last row with an extra 70-pixel offset. With RowCount 10 and no
            // scrolling, y = 9 * 40 + 70 = 430. RowCount must be at least 1 so that Row stays a
            // valid index.
            textBox1.Location = new System.Drawing.Point(0, (RowCount - 1) * 40 + 70 + this.AutoScrollPosition.Y);
            Row = RowCount - 1;
            Col = 0;
            myData[] mydata = (myData[])myList[Row];
            mydata[Col].color = 1;
        }

        /// <summary>
        /// Removes highlighting and repaints only the changed areas. Cells sit at x = Col * 60 +
        /// 100 and y = Row * 40 + 30, shifted by the scroll offset. This can move Row to the end or
        /// start of a region, so callers should set Row and Col after calling it.
        /// </summary>
        public void clear()
        {
            // Only when both block flags are set is a selection active. Every cell in rows begRow
            // to endRow is then cleared, the selection flags and delete items are reset, and the
            // cursor goes to begRow, column 0.
            if (block == true && block1 == true)
            {
                for (int i = begRow; i <= endRow; i++)
                {
                    myData[] mydata = (myData[])myList[i];
                    for (int j = 0; j < 8; j++)
                    {
                        mydata[j].color = 0;
                    }
                }
                this.Invalidate(new Rectangle(100 + this.AutoScrollPosition.X, begRow * 40 + 30 + this.AutoScrollPosition.Y, 480, (endRow + 1) * 40));
                block = false;
                block1 = false;
                PopDeleteRow.Enabled = false;
                DeleteRow.Enabled = false;
                Row = begRow;
                Col = 0;
            }
            myData[] myData = (myData[])myList[Row];
            myData[Col].color = 0;
            // Repaints the single 60×40 cell. For Col 2 and Row 3 with no scroll, the cell is at
            // (220, 150).
            this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
      
            if (funList.Count > 0)
            {
                // Regions are checked in funList order, and a match can move Row to that region's
                // end row. A later region is then tested against the new Row, so list order
                // matters.
                for (int h = 0; h < funList.Count; h++)
                {
                    DetectRegion detectregion = (DetectRegion)funList[h];
                    int rows = detectregion.End.RowRegion - detectregion.Start.RowRegion + 1;
                    // Applies to any region type. If the cursor is in columns 4–6 of the region's
                    // rows, those three columns are cleared in every row of the region, and a
                    // 180-wide strip starting one column past Start.ColRegion is repainted.
                    if (Row >= detectregion.Start.RowRegion && Row <= detectregion.End.RowRegion && Col > 3 && Col < 7)
                    {
                        for (int h1 = detectregion.Start.RowRegion; h1 <= detectregion.End.RowRegion; h1++)
                        {
                            myData[] mydata2 = (myData[])myList[h1];
                            for (int h2 = 4; h2 < 7; h2++) mydata2[h2].color = 0;
                        }
                        Row = detectregion.End.RowRegion;
                        this.Invalidate(new Rectangle((detectregion.Start.ColRegion + 1) * 60 + 100 + this.AutoScrollPosition.X, detectregion.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 180, rows * 40));
                    }
                    // Types 13 and 14 clear all eight cells of every row in the region whenever
                    // Row is inside it, whatever the column. The full 480-pixel width is
                    // repainted.
                    if (detectregion.type == 13 || detectregion.type == 14)
                    {
                        if (Row >= detectregion.Start.RowRegion && Row <= detectregion.End.RowRegion)
                        {
                            for (int h1 = detectregion.Start.RowRegion; h1 <= detectregion.End.RowRegion; h1++)
                            {
                                myData[] mydata2 = (myData[])myList[h1];
                                for (int h2 = 0; h2 < 8; h2++) mydata2[h2].color = 0;
                            }
                            this.Invalidate(new Rectangle(detectregion.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, detectregion.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, rows * 40));
                            Row = detectregion.End.RowRegion;
                        }
                    }
                    // For these four types the column test reaches 7, but only columns 4–6 are
                    // cleared. The repaint still covers the full 480-pixel width.
                    if (detectregion.type == 20 || detectregion.type == 21 || detectregion.type == 22 || detectregion.type == 34)
                    {
                        if (Row >= detectregion.Start.RowRegion && Row <= detectregion.End.RowRegion && Col > 3 && Col < 8)
                        {
                            for (int h1 = detectregion.Start.RowRegion; h1 <= detectregion.End.RowRegion; h1++)
                            {
                                myData[] mydata2 = (myData[])myList[h1];
                                for (int h2 = 4; h2 < 7; h2++) mydata2[h2].color = 0;
                            }
                            this.Invalidate(new Rectangle(detectregion.Start.ColRegion * 60 + 100 + this.AutoScrollPosition.X, detectregion.Start.RowRegion * 40 + 30 + this.AutoScrollPosition.Y, 480, rows * 40));
                            Row = detectregion.End.RowRegion;
                        }
                    }
                }
            }
        }
    }
}
