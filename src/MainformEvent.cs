/*
 * Prints numbered table entries in titled sections across several pages, loads a program and its
 * side files when the form opens, asks to save on close, and moves or removes the cell highlight
 * in the grid. Printing is driven by PrintRowCount, a field shared across PrintPage calls. The
 * preview and print handlers reset it to zero, printDocument1_PrintPage picks a page routine, and
 * each routine advances the counter until its guard ends the job. The grid lives in myList as
 * arrays of eight cells per row, with Row and Col as the cursor and funList holding multi-row
 * regions. clear() runs before the cursor moves, so the old highlight and any region around it are
 * uncoloured and repainted.
 */
namespace plcprogram
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Printing;
	using System.Resources;
	using System.IO;
	using DevExpress.XtraEditors;
    using DevExpress.XtraBars;

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws one page of the layout used when pctype is 'A'. PrintRowCount says where the job
		/// stands, and count is the row within this page. TableData gets a data index as its first
		/// argument and a page position as its third.
		/// </summary>
		public void PrintdefProcess(System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;
				// Each page handles at most 59 values of PrintRowCount; the count <= 150 test
				// never limits because 59 is lower.
				float LinesPerPage = 59; 
                float yPos = 0;
				int count = 0;
				int x = e.MarginBounds.Left;
				int y = e.MarginBounds.Top;
				string str = "";
				// The job ends here: the call after the last drawn page finds the counter past
				// 200, clears it for the next job and draws nothing.
				if (PrintRowCount > 200)
				{
					e.HasMorePages = false;
					PrintRowCount = 0;
					return;
				}

				Font yFont = new Font("Arial",16, FontStyle.Bold);
				Font vFont = new Font("Arial",8, FontStyle.Bold);
				StringFormat strFormat = new StringFormat();
				strFormat.Alignment = StringAlignment.Center;

				// Each page gets a thick frame sized from the column and row settings before its
				// rows are drawn.
				g.DrawRectangle(new Pen(Color.Black, 3), x+PHMove-30,y-PVMove,PColWidth*PColCount+160,PRowWidth*PRowCount);
				while (count < LinesPerPage && count <= 150)
				{
					// First page (PrintRowCount 0 to 58): counts 0–15 draw indices 0–15, and
					// counts 32–55 draw indices 32–55 at positions 20–43. Counts 16–31 and 56–58
					// draw nothing.
					if(PrintRowCount < 59)
					{
						if(count>=0 && count<=15)
						{
							str="PC→MT";
							TableTitle(0,0,x+PHMove-30,y-PVMove,str,e);
							TableData(count,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						}
						if(count>=32 && count<=55)
						{
							str="MT→PC";
							TableTitle(0,20,x+PHMove-30,y-PVMove,str,e);
							TableData(count,0,count-12,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						}
					}
					// Second page: counts 0–15 draw indices 64–79 under the NC→PC title. Counts
					// 16–40 draw indices 80–104 under PC→NC, offset eight row heights down.
					if(PrintRowCount >= 59 && PrintRowCount < 75)
					{
						str="NC→PC";
						TableTitle(0,0,x+PHMove-30,y-PVMove,str,e);
						TableData(count+64,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
					}
					if(PrintRowCount >= 75 && PrintRowCount < 100)
					{
						str="PC→NC";
						TableTitle(0,20,x+PHMove-30,y-PVMove,str,e);
						TableData(count+64,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*8,e);
						// At count 40 the jump gives 59, so the loop stops after this row and the
						// next section starts on a new page. Every such jump in these routines
						// lands count on 59.
						if(PrintRowCount==99)
							count+=19;
					}
					// Third page: counts 0–22 draw indices 105–127, then RELAY counts 23–44 draw
					// indices 200–221.
					if(PrintRowCount >= 100 && PrintRowCount < 123)
					{
						 TableData(count+105,0,count,x+PHMove-30,y-PVMove+4,e);
					}
					if(PrintRowCount >= 123 && PrintRowCount < 145)
					{
						str="RELAY";
						TableTitle(0,23,x+PHMove-30,y-PVMove,str,e);
						TableData(count+177,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						if(PrintRowCount==144)
							count+=15;
					}
					// Fourth page: counts 0–10 draw indices 222–232, BUBBLE counts 11–12 draw
					// 240–241, then counts 13–44 draw 596–627.
					if(PrintRowCount >= 145 && PrintRowCount < 156)
					{
						TableData(count+222,0,count,x+PHMove-30,y-PVMove+4,e);
					}
					if(PrintRowCount >= 156 && PrintRowCount < 158)
					{
						str="BUBBLE";
						TableTitle(0,11,x+PHMove-30,y-PVMove,str,e);
						TableData(count+229,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
					}
					if(PrintRowCount >= 158 && PrintRowCount < 190)
					{
						TableData(count+583,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						if(PrintRowCount==189)
							count+=15;
					}
					// Fifth page: PrintRowCount 190 to 201 draws indices 628–639. The break below
					// stops the loop once the counter reaches 202, well before 250.
					if(PrintRowCount >= 190 && PrintRowCount < 250)
					{
						TableData(count+628,0,count,x+PHMove-30,y-PVMove+4,e);
					}
					PrintRowCount++;
					count++;
                    if(PrintRowCount > 201)
                    {
                        break;
                    }
				}
				// A normal page ends with count at 59 or 60, so another page is requested. Only
				// the guard at the top ends the job.
				if(count<80)
					e.HasMorePages=true;
				else
					e.HasMorePages=false;
			}
			catch(Exception eg)
			{
				// Outside a zh-CN culture the caption comes from resource key "91"; otherwise a
				// fixed Chinese caption is used.
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(eg.Message, manager.GetString("91"),  MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
				else
				{
					MessageBox.Show(eg.Message, "打印出错",  MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}

		}

		/// <summary>
		/// Same page scheme as PrintdefProcess for other pctype values, with more sections and a
		/// guard at 440. Pages cover PrintRowCount 0–58, 59–99, 100–144, 145–193, 194–238, 239–287,
		/// 288–336, 337–385, and from 386 on.
		/// </summary>
		public void PrintdefProcessB(System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{	
				Graphics g = e.Graphics;
				float LinesPerPage = 59; 
                float yPos = 0;
				int count = 0;
				int x = e.MarginBounds.Left;
				int y = e.MarginBounds.Top;
				string str = "";
				if (PrintRowCount > 440)
				{
					e.HasMorePages = false;
					PrintRowCount = 0;
					return;
				}

				Font yFont = new Font("Arial",16, FontStyle.Bold);
				Font vFont = new Font("Arial",8, FontStyle.Bold);
				StringFormat strFormat = new StringFormat();
				strFormat.Alignment = StringAlignment.Center;

				g.DrawRectangle(new Pen(Color.Black, 3), x+PHMove-30,y-PVMove,PColWidth*PColCount+160,PRowWidth*PRowCount);
				while (count < LinesPerPage && count <= 150)
				{
					if(PrintRowCount < 59)
					{
						if(count>=0 && count<=15)
						{
							str="PC→MT";
							TableTitle(0,0,x+PHMove-30,y-PVMove,str,e);
							TableData(count,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						}
						if(count>=32 && count<=55)
						{
							str="MT→PC";
							TableTitle(0,20,x+PHMove-30,y-PVMove,str,e);
							TableData(count,0,count-12,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						}
					}
					// Second page: counts 0–31 draw indices 64–95, and PC→NC counts 32–40 draw
					// 96–104.
					if(PrintRowCount >= 59 && PrintRowCount < 91)
					{
						str="NC→PC";
						TableTitle(0,0,x+PHMove-30,y-PVMove,str,e);
						TableData(count+64,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
					}
					if(PrintRowCount >= 91 && PrintRowCount < 100)
					{
						str="PC→NC";
						TableTitle(0,36,x+PHMove-30,y-PVMove,str,e);
						TableData(count+64,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*8,e);
						if(PrintRowCount==99)
							count+=19;
					}
					if(PrintRowCount >= 100 && PrintRowCount < 123)
					{
						TableData(count+105,0,count,x+PHMove-30,y-PVMove+4,e);
					}
					if(PrintRowCount >= 123 && PrintRowCount < 145)
					{
						str="RELAY";
						TableTitle(0,23,x+PHMove-30,y-PVMove,str,e);
						TableData(count+177,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						if(PrintRowCount==144)
							count+=15;
					}
					// Fourth page: counts 0–48 draw indices 222–270, and the jump at 193 takes
					// count from 48 to 59.
					if(PrintRowCount >= 145 && PrintRowCount < 194)
					{
						TableData(count+222,0,count,x+PHMove-30,y-PVMove+4,e);
						if(PrintRowCount==193)
							count+=11;
					}
					if(PrintRowCount >= 194 && PrintRowCount < 219)
					{
						TableData(count+271,0,count,x+PHMove-30,y-PVMove+4,e);
					}
					// Fifth page: counts 0–24 draw indices 271–295, then BUBBLE counts 25–44 draw
					// 560–579.
					if(PrintRowCount >= 219 && PrintRowCount < 239)
					{
						str="BUBBLE";
						TableTitle(0,25,x+PHMove-30,y-PVMove,str,e);
						TableData(count+535,0,count,x+PHMove-30,y-PVMove+4+PRowWidth*4,e);
						if(PrintRowCount==238)
							count+=15;
					}
					if(PrintRowCount >= 239 && PrintRowCount < 288)
					{
						TableData(count+580,0,count,x+PHMove-30,y-PVMove+4,e);
						if(PrintRowCount==287)
							count+=11;
					}
					if(PrintRowCount >= 288 && PrintRowCount < 337)
					{
						TableData(count+629,0,count,x+PHMove-30,y-PVMove+4,e);
						if(PrintRowCount==336)
							count+=11;
					}
					if(PrintRowCount >= 337 && PrintRowCount < 386)
					{
						TableData(count+678,0,count,x+PHMove-30,y-PVMove+4,e);
						if(PrintRowCount==385)
							count+=11;
					}
					// Last page: counts 0–8 draw indices 727–735. Later rows match no range and
					// draw nothing, until the counter passes 440 at count 55.
					if(PrintRowCount >= 386 && PrintRowCount < 395)
					{
						TableData(count+727,0,count,x+PHMove-30,y-PVMove+4,e);
					}
					PrintRowCount++;
					count++;
                    if(PrintRowCount > 440)
                    {
                        break;
                    }
				}
				if(count<80)
					e.HasMorePages=true;
				else
					e.HasMorePages=false;
			}
			catch(Exception eg)
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(eg.Message, manager.GetString("91"),  MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
				else
				{
					MessageBox.Show(eg.Message, "打印出错",  MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}

		}

		/// <summary>
		/// Chooses the page routine. PrintSelectMode 0 uses PrintlddProcess, and mode 1 uses the
		/// routine that matches pctype; any other mode draws nothing.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{         
			// Mono's GDI+ places the text it draws for a printer in points, while lines stay in
			// hundredths of an inch: in points scaled to hundredths of an inch both agree.
			if(Type.GetType("Mono.Runtime") != null && !printDocument1.PrintController.IsPreview)
			{
				e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
				// 0.72 turns hundredths of an inch into points: 100 units × 0.72 = 72 points, one
				// inch.
				e.Graphics.ScaleTransform(0.72f, 0.72f);
			}
			if(PrintSelectMode == 0)
			{
				PrintlddProcess(e);
			}
			if(PrintSelectMode == 1)
			{
				if(pctype=='A')
				{
					PrintdefProcess(e);
				}
				else
				{
					PrintdefProcessB(e);
				}
			}
		}

		private void PrintPreview_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Zeroing the shared counter makes the preview start from the first section, whatever
			// an earlier job left.
			PrintRowCount = 0;
			// The print dialog and the preview each leave a controller of theirs on the document,
			// and the next job would go through it (the preview to the printer, the print into
			// the last preview): each job starts from the standard controller.
			printDocument1.PrintController = new StandardPrintController();
			printPreviewDialog1.Document = printDocument1;
			try
			{
				
				printPreviewDialog1.ShowDialog();
				
			}
			catch(Exception ee)
			{
				if(ci.ToString()!="zh-CN")
				{
					MessageBox.Show(ee.Message, manager.GetString("91"),  MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
				else
				{
					MessageBox.Show(ee.Message, "打印出错",  MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}

		private void Print_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Same reset as the preview, so a print after a preview starts at the first section.
			PrintRowCount = 0;
			printDocument1.PrintController = new StandardPrintController();
			printDialog1.Document = printDocument1;
			if(printDialog1.ShowDialog()==DialogResult.OK)
			{
				try
				{
					printDocument1.Print();
				}
				catch(Exception ee)
				{
					if(ci.ToString()!="zh-CN")
					{
						MessageBox.Show(ee.Message, manager.GetString("91"),  MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else
					{
						MessageBox.Show(ee.Message, "打印出错",  MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}
			}
			
		}

		/// <summary>
		/// Opens one of three modal table dialogs by pctype and CNC_TYPE. Each gets the shared
		/// adList and Change, and the CNC variant also gets the notes loaded from the DGN file. The
		/// form is repainted after the dialog closes.
		/// </summary>
		private void menuAddressTable_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)//符号表
		{
			if(pctype=='A')
			{
				AddressTable adtable = new AddressTable(adList,Change);
				adtable.ShowDialog();
			}
			else
			{
				if(CNC_TYPE)
				{
					AddressTableMe adtable = new AddressTableMe(adList,Change,mNote);
					adtable.ShowDialog();
				}
				else
				{
					AddressTableB adtable = new AddressTableB(adList,Change);
					adtable.ShowDialog();
				}
			}
			this.Invalidate();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			if(CheckUpdateLDD)
			{
				// Keeps the text after the first '@'. For example, "abc@xyz" gives IndexOf 3 and
				// Substring(4, 3) = "xyz"; with no '@', IndexOf is -1 and the whole string is
				// kept.
				ctype_M = cver_M.Substring(cver_M.IndexOf("@")+1, (cver_M.Length-cver_M.IndexOf("@")-1));
			}
			if(File.Exists(fileName))
			{
				myList.Clear();
				FileStream fs = new FileStream(fileName,FileMode.Open, FileAccess.Read);
				BinaryReader r = new BinaryReader(fs);
				try
				{
					// The two header strings are only read from the file when they did not already
					// come from cver_M.
					if(!CheckUpdateLDD)
					{
						ctype_M = r.ReadString();
						cver_M = r.ReadString();
					}
					Row = r.ReadInt32();
					Col = r.ReadInt32();
					RowCount = r.ReadInt32();
					InitialSize = r.ReadInt32();
					// Eleven integers follow the header; they are read only to advance the stream,
					// so scrollstart ends with the last one.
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

					// Rows of eight cells are read until the next character is '#'. At least one
					// row is always read, and each cell holds type, row, column, address string
					// and node.
					do
					{
						myData[] mydata = new myData[8];
						for(int i=0; i<mydata.Length; i++)
						{
							mydata[i].type = r.ReadInt32();
							mydata[i].Row = r.ReadInt32();
							mydata[i].Col = r.ReadInt32();
							mydata[i].addr = r.ReadString();
							mydata[i].node = r.ReadInt32();
						}
						myList.Add(mydata);
					}
					while(r.PeekChar() != '#');
					r.ReadChar();
					// A zero character right after '#' means no regions; otherwise region records
					// are read until '.'.
					if(r.PeekChar() != Convert.ToChar(0))
					{
						do
						{
							DetectRegion Func = new DetectRegion();
							Func.type = r.ReadInt32();
							Func.Start.RowRegion = r.ReadInt32();
							Func.Start.ColRegion = r.ReadInt32();
							Func.End.RowRegion = r.ReadInt32();
							Func.End.ColRegion = r.ReadInt32();
							funList.Add(Func);
						}
						while(r.PeekChar() != '.');
					}
				}
				finally
				{
					r.Close();
					fs.Close();
				}
				
				myData[]mydata2 = (myData[])myList[Row];
				// A first-cell type above 12 is highlighted together with the row below it. The
				// next check covers a cursor on the second of such a pair.
				if(mydata2[0].type>12)
				{
					for(int j=Row; j<Row+2; j++)
					{
						myData[]mydata3 = (myData[])myList[j];
						for(int i=0; i<8; i++)
						{
							mydata3[i].color = 1;
						}
					}
				}
				if(Row>0)
				{
					myData[]mydata4 = (myData[])myList[Row-1];
					if(mydata4[0].type>12)
					{
						for(int j=Row-1; j<Row+1; j++)
						{
							myData[]mydata3 = (myData[])myList[j];
							for(int i=0; i<8; i++)
							{
								mydata3[i].color = 1;
							}
						}
					}
				}
				mydata2[0].color = 1;
				Col = 0;
				_album.FileName = fileName;
				_bAlbumChanged = false;
				this.AutoScrollMinSize = new Size(800, InitialSize);
				// Rows are 40 pixels tall, so the view scrolls to the saved cursor row.
				this.AutoScrollPosition = new System.Drawing.Point(0,Row*40);
				block = false;
				block1 = false;
				PopDeleteRow.Enabled = false;
				DeleteRow.Enabled = false;
				block2 = true;
				this.Invalidate();
			}
			// Remove(Length-4, 4) drops a four-character extension, so "prog.ldd" becomes
			// "prog.DEF". The same derivation is used for the ALM and DGN files.
			if(File.Exists(fileName.Remove(fileName.Length-4,4)+".DEF"))
			{
				FileStream read = new FileStream(fileName.Remove(fileName.Length-4,4)+".DEF",FileMode.Open, FileAccess.Read);
				BinaryReader lsread = new BinaryReader(read);
				try
				{
					// Each pass fills eight strings into each of the first 1000 adList entries, so
					// adList must hold at least 1000. Passes repeat until '.', and each pass
					// overwrites the same entries.
					do
					{
						for(int i=0; i<1000; i++)
						{
							ClassAddressTable clstable = (ClassAddressTable)adList[i];
							clstable.C0 = lsread.ReadString();
							clstable.C1 = lsread.ReadString();
							clstable.C2 = lsread.ReadString();
							clstable.C3 = lsread.ReadString();
							clstable.C4 = lsread.ReadString();
							clstable.C5 = lsread.ReadString();
							clstable.C6 = lsread.ReadString();
							clstable.C7 = lsread.ReadString();
						}
					}
					while(lsread.PeekChar() != '.');

				}
				finally
				{
					lsread.Close();
					read.Close();
				}
			}

			if(File.Exists(fileName.Remove(fileName.Length-4,4)+".ALM"))
			{
				StreamReader sr = new StreamReader(fileName.Remove(fileName.Length-4,4)+".ALM");
				try
				{
					string alarmholdstr = "";
					// One line is read per alarmNote entry, so the file needs at least that many
					// lines, each at least four characters long.
					for(int i=0; i<alarmNote.Length; i++)
					{
						alarmholdstr = sr.ReadLine().ToString();
						// The first four characters are the number, and "####" means none.
						if(alarmholdstr.Substring(0,4) == "####")
						{
							alarmNote[i].No = "";
						}
						else
						{
							alarmNote[i].No = alarmholdstr.Substring(0, 4);
						}
						// Remove returns a string, so M always gets the text after the first four
						// characters.
						if(alarmholdstr.Remove(0,4)==null)
						{
							alarmNote[i].No = "";
						}
						else
						{
							alarmNote[i].M = alarmholdstr.Remove(0,4);
						}
					}
				}
				finally
				{
					if(sr!=null) ((IDisposable)sr).Dispose();
				}
			}
			if(File.Exists(fileName.Remove(fileName.Length-4,4)+".DGN"))
			{
				StreamReader sr = new StreamReader(fileName.Remove(fileName.Length-4,4)+".DGN");
				try
				{
					for(int i=0; i<9546; i++)
					{
						// The DGN file must have at least 9546 lines, one per note. The first six characters of
						// each line are dropped.
						mNote[i] = sr.ReadLine().Remove(0,6);
					}
				}
				finally
				{
					if(sr!=null) ((IDisposable)sr).Dispose();
				}
			}
			textBox1.Focus();
		}

		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			// Change[0] is the modified flag checked here. Answering Yes hands the save to
			// menuSaveAs_Click with null arguments.
			if(Change[0])
			{
				DialogResult res;
				if(ci.ToString()!="zh-CN")
				{
					res = MessageBox.Show(fileName+manager.GetString("73"), manager.GetString("10"),  MessageBoxButtons.YesNo, MessageBoxIcon.Question );
				}
				else
				{
					res = MessageBox.Show(fileName+"文件已经修改!是否保存文件？", "提示",  MessageBoxButtons.YesNo, MessageBoxIcon.Question );
				}
				if(res == DialogResult.Yes)
				{
					menuSaveAs_Click(null, null);
				}
			}
			text.Text = "";
		}

		private void menuItem4_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Text = "";
			// Closing raises MainForm_Closed, which may ask to save first.
			this.Close();
		}

		private void menuItem2_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// checkwin allows only one search window; it is set here, and the window is shown
			// modeless.
			if(!checkwin)
			{
				textBox1.Text = "";
				serch ser = new serch(textBox1,pctype);
				myData[]mydata = (myData[])myList[Row];
				// Cell types 2–5 preselect combo items 0–3, so type 4 selects Items[2]. Characters
				// 1–6 of the address fill the search text, so addr must be at least seven
				// characters.
				if(mydata[Col].type==2)
				{
					ser.comboBox1.Text = ser.comboBox1.Items[0].ToString();
					ser.textBox1.Text = mydata[Col].addr.Substring(1,6);
				}
				if(mydata[Col].type==3)
				{
					ser.comboBox1.Text = ser.comboBox1.Items[1].ToString();
					ser.textBox1.Text = mydata[Col].addr.Substring(1,6);
				}
				if(mydata[Col].type==4)
				{
					ser.comboBox1.Text = ser.comboBox1.Items[2].ToString();
					ser.textBox1.Text = mydata[Col].addr.Substring(1,6);
				}
				if(mydata[Col].type==5)
				{
					ser.comboBox1.Text = ser.comboBox1.Items[3].ToString();
					ser.textBox1.Text = mydata[Col].addr.Substring(1,6);
				}
				checkwin = true;
				ser.Show();
			}
		}

		private void menuItem8_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			clear();
			Row = 0;
			Col = 0;
			myData[]mydata = (myData[])myList[Row];
			// As on load, a first-cell type above 12 highlights row 0 and row 1 in full.
			if(mydata[Col].type>12)
			{
				myData[]mydata2 = (myData[])myList[Row];
				myData[]mydata3 = (myData[])myList[Row+1];
				for(int i=0; i<8; i++)
				{
					mydata2[i].color = 1;
					mydata3[i].color = 1;
				}
			}
			else
			{
				mydata[Col].color = 1;
			}
			// AutoScrollPosition.Y is negative when scrolled, so adding it maps row 0 to its
			// on-screen position.
			textBox1.Location = new Point(0,Row*40+this.AutoScrollPosition.Y);
		}

		private void checkend_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			clear();
			// With RowCount 10, the box goes to y = 9×40+70 = 430, plus the scroll offset.
			textBox1.Location = new Point(0,(RowCount-1)*40+70+this.AutoScrollPosition.Y);
			Row = RowCount-1;
			Col = 0;
			myData[]mydata = (myData[])myList[Row];
			mydata[Col].color = 1;
		}
		
		/// <summary>
		/// Removes highlights and repaints them. The grid is drawn with cells 60 pixels wide
		/// starting at x=100, and rows 40 pixels tall starting at y=30, all shifted by the scroll
		/// position.
		/// </summary>
		public void clear()
		{
			// A block selection is uncoloured in all eight cells of rows begRow to endRow, and the
			// cursor returns to its first row.
			if(block==true && block1==true)
			{
				for(int j=begRow; j<=endRow; j++)
				{
					myData[]mydata2 = (myData[])myList[j];
					for(int i=0; i<8; i++)
					{
						mydata2[i].color = 0;
					}
				}
				this.Invalidate(new Rectangle(100+this.AutoScrollPosition.X,begRow*40+30+this.AutoScrollPosition.Y,480,(endRow+1)*40));
				block = false;
				block1 = false;
				PopDeleteRow.Enabled = false;
				DeleteRow.Enabled = false;
				Row = begRow;
				Col = 0;
			}
			myData[]mydata = (myData[])myList[Row];
			mydata[Col].color = 0;
			// For Row 2 and Col 3, the repainted cell is at (280, 110) before scrolling.
			this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
			if(funList.Count>0)
			{
				for(int j=0; j<funList.Count; j++)
				{
					DetectRegion Func = (DetectRegion)funList[j];
					// kk is the region's row count; Start 5 and End 7 give 3 rows and a repaint
					// height of 120.
					int kk = Func.End.RowRegion-Func.Start.RowRegion+1;
					// A cursor in columns 4–6 inside a region uncolours those three columns on
					// every region row and moves Row to the region's last row. Later regions are
					// then tested against the new Row.
					if(Row>=Func.Start.RowRegion && Row<=Func.End.RowRegion && Col>3 && Col<7)
					{
						for(int jj=Func.Start.RowRegion; jj<=Func.End.RowRegion; jj++)
						{
							myData[]mydata2 = (myData[])myList[jj];
							for(int i=4; i<7; i++)
							{
								mydata2[i].color = 0;
							}
						}
						Row = Func.End.RowRegion;
						this.Invalidate(new Rectangle((Func.Start.ColRegion+1)*60+100+this.AutoScrollPosition.X,Func.Start.RowRegion*40+30+this.AutoScrollPosition.Y,180,kk*40));
					}
					// Types 13 and 14 uncolour all eight cells of the region's rows.
					if((Func.type == 13 || Func.type == 14) && (Row>=Func.Start.RowRegion && Row<=Func.End.RowRegion))
					{

						for(int jj=Func.Start.RowRegion; jj<=Func.End.RowRegion; jj++)
						{
							myData[]mydata2 = (myData[])myList[jj];
							for(int i=0; i<8; i++)
							{
								mydata2[i].color = 0;
							}
						}

						this.Invalidate(new Rectangle(Func.Start.ColRegion*60+100+this.AutoScrollPosition.X,Func.Start.RowRegion*40+30+this.AutoScrollPosition.Y,480,kk*40));
						Row = Func.End.RowRegion;
					}
					// These types also accept column 7 but still uncolour only columns 4–6.
					if((Func.type == 20 || Func.type == 21 || Func.type == 22 || Func.type == 34) && (Row>=Func.Start.RowRegion && Row<=Func.End.RowRegion && Col>3 && Col<8))
					{
						for(int jj=Func.Start.RowRegion; jj<=Func.End.RowRegion; jj++)
						{
							myData[]mydata2 = (myData[])myList[jj];
							for(int i=4; i<7; i++)
							{
								mydata2[i].color = 0;
							}
						}
						this.Invalidate(new Rectangle(Func.Start.ColRegion*60+100+this.AutoScrollPosition.X,Func.Start.RowRegion*40+30+this.AutoScrollPosition.Y,480,kk*40));
						Row = Func.End.RowRegion;
					}
				}
			}
		}
	}
}
