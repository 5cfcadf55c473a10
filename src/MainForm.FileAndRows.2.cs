/*
 * Loads and saves a ladder diagram, restores undo snapshots, inserts rows and deletes the element
 * at the cursor, all on state shared across MainForm. The document lives in myList, which holds
 * rows of eight myData cells, and funList, which holds DetectRegion blocks spanning rows and
 * columns. Row/Col form the cursor, RowCount and InitialSize track diagram height, and
 * block/block1 with begRow/endRow mark a row selection. Openfile reads the exact byte layout that
 * Savefun writes. Savefun also writes .DEF, .ALM and .DGN companion files. Edits call Retractcopy
 * before changing anything and set Change[0]; retract_Click copies one of five snapshot lists back
 * into myList and funList.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Resources;
using DevExpress.Utils;
using Manning.MyCommon;
using Manning.MyPhotoAlbum;
using Manning.MyDialog.MyChangeDialog;


namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{



		public void Openfile()
		{
			// Shows the open dialog; on OK it replaces myList and funList with the file's contents
			// and clears the unsaved-changes flag.
			OpenFileDialog objDlg_SaveFile = new OpenFileDialog ();

			if(ci.ToString() != "zh-CN")
				objDlg_SaveFile.Title = manager.GetString("79");
			else
				objDlg_SaveFile.Title = "打开梯形图";

			objDlg_SaveFile.Filter = "LDD files(*.ldd)|*.ldd|All files(*.*)|*.*";
			objDlg_SaveFile.InitialDirectory = PhotoAlbum.DefaultDir;
			objDlg_SaveFile.RestoreDirectory = true;
			
			if (objDlg_SaveFile.ShowDialog () == DialogResult.OK)
			{

				// Both lists are emptied before the file is opened, so if reading throws, the
				// previous diagram is already gone.
				myList.Clear ();
				funList.Clear();

				FileStream openfs = new FileStream(objDlg_SaveFile.FileName, FileMode.Open, FileAccess.Read );
				BinaryReader openarray = new BinaryReader (openfs);
					
				try
				{
					// The header is read in the order Savefun writes it: two strings, then Row,
					// Col, RowCount and InitialSize.
					ctype_M = openarray.ReadString ();

					cver_M = openarray.ReadString ();
					
					Row = openarray.ReadInt32 ();						
						
					Col = openarray.ReadInt32 ();

					RowCount = openarray.ReadInt32 ();

					InitialSize = openarray.ReadInt32 ();						
						
					// Eleven ints follow the layout values, and each overwrites scrollstart, so only
					// the last one is kept.
					scrollstart = openarray.ReadInt32 ();

					scrollstart = openarray.ReadInt32 ();
						
					scrollstart = openarray.ReadInt32 ();

					scrollstart = openarray.ReadInt32 ();

					scrollstart = openarray.ReadInt32 ();
						
					scrollstart = openarray.ReadInt32 ();
						
					scrollstart = openarray.ReadInt32 ();

					scrollstart = openarray.ReadInt32 ();

					scrollstart = openarray.ReadInt32 ();
						
					scrollstart = openarray.ReadInt32 ();
						
					scrollstart = openarray.ReadInt32 ();

						
					do
					{
						// Each row is stored as eight cells of type, Row, Col, addr and node. The
						// cell's color is not saved, so every loaded cell starts uncolored.
						myData [] item = new myData[8];
						
						for(int a=0;a<item.Length;a++)
						{
							item[a].type = openarray.ReadInt32();
							item[a].Row = openarray.ReadInt32();
							item[a].Col = openarray.ReadInt32();
							item[a].addr = openarray.ReadString();
							item[a].node = openarray.ReadInt32();
							item[a].color = 0;
						}
						myList.Add(item);



					}while(openarray.PeekChar()!='#');

					// Consumes the '#' so the region records begin at the current position.
					openarray.ReadChar();

					// When funList was empty, Savefun writes an Int32 0 after '#', so a zero next
					// byte means the file has no regions.
					if(openarray.PeekChar()!= 0)
					{
						do
						{
							DetectRegion p = new DetectRegion();
							

							p.type= openarray.ReadInt32();
							p.Start.RowRegion = openarray.ReadInt32();
							p.Start.ColRegion = openarray.ReadInt32();
							p.End.RowRegion = openarray.ReadInt32();
							p.End.ColRegion = openarray.ReadInt32();
							funList.Add (p);





						}while(openarray.PeekChar()!='.');
						
					}



				}
				finally
				{
					openarray.Close();
					openfs.Close();
				}
				

				// Records the opened path so later Save calls write back to it. The loaded
				// document counts as unchanged.
				_album.FileName = objDlg_SaveFile.FileName;
				_bAlbumChanged = false;
				Invalidate();
			}

			objDlg_SaveFile.Dispose();	
			
			// This runs even when the dialog was cancelled, so Cancel still resets the scroll area
			// to 800 wide by InitialSize tall and scrolls to the top.
			AutoScrollMinSize= new Size (800,InitialSize);
			AutoScrollPosition= new Point (0,0);

			Invalidate();
		}

		

		

		private void menuItem2open_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Before opening, an already-named document with unsaved changes is saved in place. A
			// changed document without a file name is not saved.
			if(_bAlbumChanged && _album.FileName != null)
			{
				menuItem3save_Click (sender,e);
			}

			// When MFormCount is positive, the open is skipped, even though the save above may
			// already have run.
			if(MFormCount>0)
			{
				return;
			}


			Openfile();			

		}

		/// <summary>
		/// Writes the diagram to _album.FileName, then writes companion files with the same base
		/// name. Any exception from any of these writes ends in the same warning box, and the dirty
		/// flags stay set.
		/// </summary>
		public void Savefun()
		{
			

			try
			{
				// FileMode.Create truncates an existing file, so a failure partway through leaves
				// a partial file.
				FileStream fs = new FileStream(_album.FileName,FileMode.Create,FileAccess.ReadWrite);
				BinaryWriter w = new BinaryWriter (fs);

				
				try
				{
					
					
					w.Write(ctype_M);
					w.Write(cver_M);

					w.Write(Row);
					w.Write(Col);

					w.Write(RowCount);

					w.Write(InitialSize);

					// scrollstart is written eleven times to fill the eleven Int32 slots Openfile
					// expects after InitialSize.
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);
					w.Write(scrollstart);


					for(int a=0;a<myList.Count;a++)
					{
						myData[] item = (myData[])myList[a];
						for(int b=0;b<item.Length;b++)
						{
							w.Write(item[b].type);
							w.Write(item[b].Row);
							w.Write(item[b].Col);
							// Cell color is not written. Openfile resets it to 0.
							w.Write(item[b].addr);
							w.Write(item[b].node);
							
						}
						
						

					}

					// The '#' character marks the end of the rows for Openfile's read loop.
					w.Write('#');

					if(funList.Count==0)
					{
						// With no regions, an Int32 0 takes their place. Openfile checks for that
						// zero byte after '#'.
						w.Write(0);
					}
					else
					{
						for(int a=0;a<funList.Count;a++)
						{
							DetectRegion p = (DetectRegion)funList[a];
							
							w.Write(p.type);
							w.Write(p.Start.RowRegion);
							w.Write(p.Start.ColRegion);
							w.Write(p.End.RowRegion);
							w.Write(p.End.ColRegion);
							
						}
					}

					// The '.' terminator ends Openfile's region loop.
					w.Write('.');

					
					

				}
				finally
				{
					w.Close();
					fs.Close();
				}

				// The companion file's name drops the last four characters of the path and adds
				// ".DEF"; for example, "x.ldd" becomes "x.DEF". This assumes a four-character
				// extension.
				FileStream fs1 = new FileStream(_album.FileName.Remove(_album.FileName.Length-4,4) + ".DEF",FileMode.Create,FileAccess.ReadWrite);
				BinaryWriter w1 = new BinaryWriter (fs1);

				try
				{
					// Exactly 1000 adList entries are written, eight fields each. An adList
					// shorter than that throws, and Savefun shows its warning.
					for(int a=0;a<1000;a++)
					{
						ClassAddressTable item = (ClassAddressTable)adList[a];
						w1.Write(item.C0);
						w1.Write(item.C1);
						w1.Write(item.C2);
						w1.Write(item.C3);
						w1.Write(item.C4);
						w1.Write(item.C5);
						w1.Write(item.C6);
						w1.Write(item.C7);

					}

					w1.Write('.');
				}
				finally
				{
					w1.Close();
					fs1.Close();
				}

				if(CNC_TYPE)
				{
					// Each .ALM line holds an alarm's No followed by its M text. An empty or null
					// No is written as "####" so every line keeps a prefix.
					using(StreamWriter sw = new StreamWriter(_album.FileName.Remove(_album.FileName.Length-4,4) + ".ALM"))
					{
						for(int a=0;a<alarmNote.Length;a++)
						{
							if(alarmNote[a].No== null || alarmNote[a].No=="")
							{
								sw.Write("####");
							}
							else
							{
								sw.Write(alarmNote[a].No);
							}
							sw.WriteLine(alarmNote[a].M);
						}
					}
					// Each .DGN line is a label followed by one mNote entry. The label comes from
					// the entry's offset within a block of 3182 entries.
					using(StreamWriter sw1 = new StreamWriter(_album.FileName.Remove(_album.FileName.Length-4,4) + ".DGN"))
					{
						int k =0;
						int k1=0;
						while(k<mNote.Length)
						{
							// k1 is the start of the 3182-entry block containing k (0, 3182 or
							// 6364), so k-k1 is the offset inside that block. The k1++ below is
							// overwritten here on the next pass while k is under 9546.
							if(k<3182)
							{
								k1 = 0;
							}
							else if(k>=3182 && k<6364)
							{
								k1 = 3182;
							}
							else if(k>=6364 && k<9546)
							{
								k1 = 6364;
							}
							if(k<k1+128)
							{
								
								// Offsets below 128 are written as byte.bit; for example, offset
								// 10 gives 10/8=1 and 10%8=2, written "0001.2".
								sw1.Write((((int)((int)k-(int)k1)/8)).ToString().PadLeft(4,'0') + "." + (((int)((int)k-(int)k1)%8)).ToString());
							}
							else if(k>=k1+128 && k<k1+320)
							{
								// This band adds 16 to the byte number; for example, offset 130
								// gives 16+16=32 and bit 2, written "0032.2".
								sw1.Write((16+((int)((int)k-(int)k1)/8)).ToString().PadLeft(4,'0') + "." + (((int)((int)k-(int)k1)%8)).ToString());
							}
							else if(k>=k1+320 && k<k1+576)
							{
								sw1.Write((24+((int)((int)k-(int)k1)/8)).ToString().PadLeft(4,'0') + "." + (((int)((int)k-(int)k1)%8)).ToString());
							}
							else if(k>=k1+576 && k<k1+832)
							{
								sw1.Write((24+((int)((int)k-(int)k1)/8)).ToString().PadLeft(4,'0') + "." + (((int)((int)k-(int)k1)%8)).ToString());
							}
							else if(k>=k1+832 && k<k1+1600)
							{
								sw1.Write((96+((int)((int)k-(int)k1)/8)).ToString().PadLeft(4,'0') + "." + (((int)((int)k-(int)k1)%8)).ToString());
							}
							else if(k>=k1+1600 && k<k1+3008)
							{
								sw1.Write((360+((int)((int)k-(int)k1)/8)).ToString().PadLeft(4,'0') + "." + (((int)((int)k-(int)k1)%8)).ToString());
							}
							else if(k>=k1+3008 && k<k1+3048)
							{
								// From offset 3008 on, labels are plain six-digit numbers; for
								// example, offset 3010 gives 3010-3008+1001=1003, written
								// "001003".
								sw1.Write(((int)((int)k-(int)k1-3008+1001)).ToString().PadLeft(6,'0'));
							}
							else if(k>=k1+3048 && k<k1+3058)
							{
								sw1.Write(((int)((int)k-(int)k1-3048+2001)).ToString().PadLeft(6,'0'));
							}
							else if(k>=k1+3058 && k<k1+3068)
							{
								sw1.Write(((int)((int)k-(int)k1-3058+2101)).ToString().PadLeft(6,'0'));
							}
							else if(k>=k1+3068 && k<k1+3082)
							{
								sw1.Write(((int)((int)k-(int)k1-3068+3001)).ToString().PadLeft(6,'0'));
							}
							else if(k>=k1+3082 && k<k1+3182)
							{
								sw1.Write(((int)((int)k-(int)k1-3082+4000)).ToString().PadLeft(6,'0'));
							}

							sw1.WriteLine(mNote[k]);
							k++;
							k1++;
						}
					}
				}


					
				// The dirty flags are cleared only after every file has been written. An exception
				// jumps to the catch block and leaves them set.
				_bAlbumChanged = false;
				Change[0] = false;
			}	
			catch
			{
				// This warning is shown for any exception in the save, not only for a read-only
				// file.
				if(ci.ToString() != "zh-CN")
					System.Windows.Forms.MessageBox.Show(manager.GetString("80"),manager.GetString("81"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				else
					System.Windows.Forms.MessageBox.Show("文件属性只读！不能保存！","错误",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			



		}

		private void menuItem3save_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A document without a file name goes through Save As. That handler sets the name and
			// calls back into this method, which then takes the Savefun branch. Cancelling the
			// dialog saves nothing.
			if(_album.FileName == null)
			{
				menuSaveAs_Click (sender,e);

				
			}
			else
			{
				

				Savefun();

			}
			Invalidate();
		}

		private void menuSaveAs_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SaveFileDialog objDlg_SaveAs = new SaveFileDialog ();

			if(ci.ToString() != "zh-CN")
				objDlg_SaveAs.Title = manager.GetString("82");
			else
				objDlg_SaveAs.Title = "保存梯形图";

			objDlg_SaveAs.DefaultExt = "ldd";
			objDlg_SaveAs.Filter="LDD files(*.ldd)|*.ldd|All files|*.*";
			objDlg_SaveAs.InitialDirectory = PhotoAlbum.DefaultDir;
			objDlg_SaveAs.RestoreDirectory = true;
			// The dialog starts from the last name used by Save As.
			objDlg_SaveAs.FileName = fileName;
			if(objDlg_SaveAs.ShowDialog () == DialogResult.OK)
			{

				// The name must be set before the save call, or menuItem3save_Click would open
				// Save As again.
				_album.FileName = objDlg_SaveAs.FileName;
				menuItem3save_Click(sender,e);
				// The title and fileName are updated even if Savefun failed, because Savefun
				// handles its own exceptions.
				this.Text = objDlg_SaveAs.FileName;
				fileName = objDlg_SaveAs.FileName;


			}

			objDlg_SaveAs.Dispose();	
		
		}


		/// <summary>
		/// Undo: retractNum is clamped to 5 and then decremented, so the result picks snapshot 1 to
		/// 5 for cases 0 to 4. For example, 7 becomes 5, then 4, which restores retractList5. A
		/// starting value of 0 or less matches no case, and nothing is restored.
		/// </summary>
		private void retract_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(retractNum>5)
			{
				retractNum = 5;
			}
			retractNum-=1;
			switch(retractNum)
			{
				case 0:
					// When the snapshot is empty, "5" is shown and the method returns. retractNum
					// has already been decremented to 0.
					if(retractList1.Count==0)
					{
						text.Text = "5";
						return;
					}
					// Each case rebuilds the document the same way: clear(), empty the lists, then
					// copy every snapshot cell and region field by field into new arrays. The
					// snapshot arrays are therefore never shared with myList.
					clear();


					myList.Clear ();
					funList.Clear();

					for(int a=0;a<retractList1.Count;a++)
					{
						myData1[] item1 = (myData1[])retractList1[a];
						myData[] item = new myData[8];
						for(int s=0;s<8;s++)
						{
							item[s].addr = item1[s].addr;
							item[s].Col = item1[s].Col;
							item[s].color = item1[s].color;
							item[s].node = item1[s].node;
							item[s].Row = item1[s].Row;
							item[s].type = item1[s].type;
						}
						myList.Add(item);



					}


					for(int a=0;a<retractfunList1.Count;a++)
					{
						DetectRegion1 p1 = (DetectRegion1)retractfunList1[a];
						DetectRegion p = new DetectRegion();

						p.End.ColRegion = p1.End.ColRegion;
						p.End.RowRegion = p1.End.RowRegion;
						p.Start.ColRegion = p1.Start.ColRegion;
						p.Start.RowRegion = p1.Start.RowRegion;
						p.type = p1.type;
						funList.Add (p);



					}




					Invalidate ();





					// The cursor, row count, selection and scroll height are restored from the
					// same snapshot as the cells, so they stay consistent with the rows.
					RowCount = retractRowCount1;
					Row = retractRow1;
					Col = retractCol1;
					endRow = retractendRow1;
					begRow = retractbegRow1;
					block = retractblock_1;
					block1 = retractblock1_1;
					InitialSize = retractInitialSize1;
					// Only this first snapshot disables the undo buttons, resets the counter
					// display to "4" and clears retractaction. Cases 1 to 4 leave them as they
					// are.
					retract.Enabled = false;
					popundo.Enabled = false;
					// Rows are 40 pixels tall and start 70 pixels down. For example, Row 3 with no
					// scrolling puts the box at y=190.
					textBox1.Location = new Point (0,Row*40+70+AutoScrollPosition.Y);
					text.Text = "4";
					retractaction = false;
					break;
				case 1:
					clear();


					myList.Clear ();
					funList.Clear();

					for(int a=0;a<retractList2.Count;a++)
					{
						myData1[] item1 = (myData1[])retractList2[a];
						myData[] item = new myData[8];
						for(int s=0;s<8;s++)
						{
							item[s].addr = item1[s].addr;
							item[s].Col = item1[s].Col;
							item[s].color = item1[s].color;
							item[s].node = item1[s].node;
							item[s].Row = item1[s].Row;
							item[s].type = item1[s].type;
						}
						myList.Add(item);



					}


					for(int a=0;a<retractfunList2.Count;a++)
					{
						DetectRegion1 p1 = (DetectRegion1)retractfunList2[a];
						DetectRegion p = new DetectRegion();

						p.End.ColRegion = p1.End.ColRegion;
						p.End.RowRegion = p1.End.RowRegion;
						p.Start.ColRegion = p1.Start.ColRegion;
						p.Start.RowRegion = p1.Start.RowRegion;
						p.type = p1.type;
						funList.Add (p);



					}




					Invalidate ();





					RowCount = retractRowCount2;
					Row = retractRow2;
					Col = retractCol2;
					endRow = retractendRow2;
					begRow = retractbegRow2;
					block = retractblock_2;
					block1 = retractblock1_2;
					InitialSize = retractInitialSize2;
					textBox1.Location = new Point (0,Row*40+70+AutoScrollPosition.Y);
					break;
				case 2:
					clear();


					myList.Clear ();
					funList.Clear();

					for(int a=0;a<retractList3.Count;a++)
					{
						myData1[] item1 = (myData1[])retractList3[a];
						myData[] item = new myData[8];
						for(int s=0;s<8;s++)
						{
							item[s].addr = item1[s].addr;
							item[s].Col = item1[s].Col;
							item[s].color = item1[s].color;
							item[s].node = item1[s].node;
							item[s].Row = item1[s].Row;
							item[s].type = item1[s].type;
						}
						myList.Add(item);



					}


					for(int a=0;a<retractfunList3.Count;a++)
					{
						DetectRegion1 p1 = (DetectRegion1)retractfunList3[a];
						DetectRegion p = new DetectRegion();

						p.End.ColRegion = p1.End.ColRegion;
						p.End.RowRegion = p1.End.RowRegion;
						p.Start.ColRegion = p1.Start.ColRegion;
						p.Start.RowRegion = p1.Start.RowRegion;
						p.type = p1.type;
						funList.Add (p);



					}




					Invalidate ();





					RowCount = retractRowCount3;
					Row = retractRow3;
					Col = retractCol3;
					endRow = retractendRow3;
					begRow = retractbegRow3;
					block = retractblock_3;
					block1 = retractblock1_3;
					InitialSize = retractInitialSize3;
					textBox1.Location = new Point (0,Row*40+70+AutoScrollPosition.Y);
					break;
				case 3:
					clear();


					myList.Clear ();
					funList.Clear();

					for(int a=0;a<retractList4.Count;a++)
					{
						myData1[] item1 = (myData1[])retractList4[a];
						myData[] item = new myData[8];
						for(int s=0;s<8;s++)
						{
							item[s].addr = item1[s].addr;
							item[s].Col = item1[s].Col;
							item[s].color = item1[s].color;
							item[s].node = item1[s].node;
							item[s].Row = item1[s].Row;
							item[s].type = item1[s].type;
						}
						myList.Add(item);



					}


					for(int a=0;a<retractfunList4.Count;a++)
					{
						DetectRegion1 p1 = (DetectRegion1)retractfunList4[a];
						DetectRegion p = new DetectRegion();

						p.End.ColRegion = p1.End.ColRegion;
						p.End.RowRegion = p1.End.RowRegion;
						p.Start.ColRegion = p1.Start.ColRegion;
						p.Start.RowRegion = p1.Start.RowRegion;
						p.type = p1.type;
						funList.Add (p);



					}




					Invalidate ();





					RowCount = retractRowCount4;
					Row = retractRow4;
					Col = retractCol4;
					endRow = retractendRow4;
					begRow = retractbegRow4;
					block = retractblock_4;
					block1 = retractblock1_4;
					InitialSize = retractInitialSize4;
					textBox1.Location = new Point (0,Row*40+70+AutoScrollPosition.Y);
					break;
				case 4:
					clear();


					myList.Clear ();
					funList.Clear();

					for(int a=0;a<retractList5.Count;a++)
					{
						myData1[] item1 = (myData1[])retractList5[a];
						myData[] item = new myData[8];
						for(int s=0;s<8;s++)
						{
							item[s].addr = item1[s].addr;
							item[s].Col = item1[s].Col;
							item[s].color = item1[s].color;
							item[s].node = item1[s].node;
							item[s].Row = item1[s].Row;
							item[s].type = item1[s].type;
						}
						myList.Add(item);



					}


					for(int a=0;a<retractfunList5.Count;a++)
					{
						DetectRegion1 p1 = (DetectRegion1)retractfunList5[a];
						DetectRegion p = new DetectRegion();

						p.End.ColRegion = p1.End.ColRegion;
						p.End.RowRegion = p1.End.RowRegion;
						p.Start.ColRegion = p1.Start.ColRegion;
						p.Start.RowRegion = p1.Start.RowRegion;
						p.type = p1.type;
						funList.Add (p);



					}




					Invalidate ();





					RowCount = retractRowCount5;
					Row = retractRow5;
					Col = retractCol5;
					endRow = retractendRow5;
					begRow = retractbegRow5;
					block = retractblock_5;
					block1 = retractblock1_5;
					InitialSize = retractInitialSize5;
					textBox1.Location = new Point (0,Row*40+70+AutoScrollPosition.Y);
					break;
			}
		}

		/// <summary>
		/// Identical to insert_Click except that it takes no undo snapshot first.
		/// </summary>
		private void insert_Click1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		
			
			if(funList.Count>0)
			{
				for(int a=0;a<funList.Count;a++)
				{
					DetectRegion p = (DetectRegion)funList[a];
					// The insert is refused when the cursor is on a region's lower rows but
					// outside its columns, since a row cannot be placed across the region.
					if(Row>p.Start.RowRegion && Row<=p.End.RowRegion)
					{
						if(Col>p.End.ColRegion || Col <p.Start.ColRegion)
						{
							if(ci.ToString() != "zh-CN")
								System.Windows.Forms.MessageBox.Show(manager.GetString("83"));
							else
								System.Windows.Forms.MessageBox.Show("不能在此插入一行");
							return;
						}
					}
					// When the cursor is inside a region, Row moves to the region's first row, so
					// the new row goes above the whole region.
					if(Row >= p.Start.RowRegion && Row<= p.End.RowRegion && Col <= p.End.ColRegion && Col >= p.Start.ColRegion)
					{
						Row = p.Start.RowRegion;
					}
				}
			}

			myData[] item2 = (myData[])myList[Row];
			item2[Col].color = 0;


			// funNewRow1's last argument is 1 when cell 0 or 4 of the cursor row has a type above
			// 12, and 0 otherwise.
			if(item2[4].type > 12 || item2[0].type > 12)
			{
				funNewRow1(1,Row,1);
			}
			else
			{
				funNewRow1(1,Row,0);
				if(funList.Count ==0);
				else
				{
					for(int a=0;a<funList.Count;a++)
					{
						DetectRegion p = (DetectRegion)funList[a];
						DetectRegion p1 = (DetectRegion)funList[a];						
						
						// Regions starting at or below the inserted row move down one row. The
						// updated region is inserted at index a and the old entry, now at a+1, is
						// removed, so the list keeps its order and length.
						if(p.Start.RowRegion >= Row)
						{
							p.type = p1.type;
							p.Start.ColRegion = p1.Start.ColRegion;
							p.End.ColRegion = p1.End.ColRegion;

							p.Start.RowRegion +=1;
							p.End.RowRegion +=1;

							funList.Insert(a,p);

							funList.RemoveAt(a+1);
						}
					}
				}
			}


			// Highlights the cursor cell and grows the scroll height by one 40-pixel row. Any row
			// selection is dropped and the delete-row commands are disabled.
			myData[] item1 = (myData[])myList[Row];
			item1[Col].color = 1;
			InitialSize +=40;					
			AutoScrollMinSize = new Size (800,InitialSize);
			block = false;
			block1 = false;
			PopDeleteRow.Enabled = false;
			DeleteRow.Enabled = false;
			Change[0] = true;
		}



		private void insert_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Takes the undo snapshot first, then performs the same insert as insert_Click1.
			Retractcopy();







			if(funList.Count>0)
			{
				for(int a=0;a<funList.Count;a++)
				{
					DetectRegion p = (DetectRegion)funList[a];
					if(Row>p.Start.RowRegion && Row<=p.End.RowRegion)
					{
						if(Col>p.End.ColRegion || Col <p.Start.ColRegion)
						{
							if(ci.ToString() != "zh-CN")
								System.Windows.Forms.MessageBox.Show(manager.GetString("83"));
							else
								System.Windows.Forms.MessageBox.Show("不能在此插入一行");
							return;
						}
					}
					if(Row >= p.Start.RowRegion && Row<= p.End.RowRegion && Col <= p.End.ColRegion && Col >= p.Start.ColRegion)
					{
						Row = p.Start.RowRegion;
					}
				}
			}

			myData[] item2 = (myData[])myList[Row];
			item2[Col].color = 0;


			if(item2[4].type > 12 || item2[0].type > 12)
			{
				funNewRow1(1,Row,1);
			}
			else
			{
				funNewRow1(1,Row,0);
				if(funList.Count ==0);
				else
				{
					for(int a=0;a<funList.Count;a++)
					{
						DetectRegion p = (DetectRegion)funList[a];
						DetectRegion p1 = (DetectRegion)funList[a];						
						
						if(p.Start.RowRegion >= Row)
						{
							p.type = p1.type;
							p.Start.ColRegion = p1.Start.ColRegion;
							p.End.ColRegion = p1.End.ColRegion;

							p.Start.RowRegion +=1;
							p.End.RowRegion +=1;

							funList.Insert(a,p);

							funList.RemoveAt(a+1);
						}
					}
				}
			}


			myData[] item1 = (myData[])myList[Row];
			item1[Col].color = 1;
			InitialSize +=40;					
			AutoScrollMinSize = new Size (800,InitialSize);
			block = false;
			block1 = false;
			PopDeleteRow.Enabled = false;
			DeleteRow.Enabled = false;
			Change[0] = true;
		}
		/// <summary>
		/// Deletes the element under the cursor and moves the cursor forward. If a row block is
		/// selected, it also removes those rows and renumbers the rows and regions after them.
		/// </summary>
		private void element_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();


			// A one-step snapshot of the cells, regions, cursor and block flags is kept in
			// retractList and retractfunList before anything changes. The undo button is then
			// enabled.
			retractList.Clear ();
			retractfunList.Clear();

			for(int a=0;a<myList.Count;a++)
			{
				myData1[] item1 = new myData1[8];
				myData[] item = (myData[])myList[a];
				for(int s=0;s<8;s++)
				{
					item1[s].addr = item[s].addr;
					item1[s].Col = item[s].Col;
					item1[s].color = item[s].color;
					item1[s].node = item[s].node;
					item1[s].Row = item[s].Row;
					item1[s].type = item[s].type;
				}
				retractList.Add(item1);



			}



			for(int a=0;a<funList.Count;a++)
			{
				DetectRegion1 p1 = new DetectRegion1();
				DetectRegion p = (DetectRegion)funList[a];
						

				p1.End.ColRegion = p.End.ColRegion;
				p1.End.RowRegion = p.End.RowRegion;
				p1.Start.ColRegion = p.Start.ColRegion;
				p1.Start.RowRegion = p.Start.RowRegion;
				p1.type = p.type;
				retractfunList.Add (p1);



			}
			retractRow = Row;
			retractCol = Col;
			retractRowCount = RowCount;
			retractblock = block;
			retractblock1 = block1;
			retract.Enabled = true;








			if(funList.Count>0)
			{
				for(int a=0;a<funList.Count;a++)
				{
					DetectRegion p = (DetectRegion)funList[a];
					// When the cursor lies inside a region, every cell in the region's rectangle
					// is reset and the region is removed.
					if(Row>=p.Start.RowRegion && Row<=p.End.RowRegion && Col >= p.Start.ColRegion && Col <= p.End.ColRegion)
					{
						for(int v=p.Start.RowRegion;v<=p.End.RowRegion;v++)
						{
							myData[] item = (myData[])myList[v];
							for(int s=p.Start.ColRegion;s<=p.End.ColRegion;s++)
							{
								item[s].type = 0;
								item[s].color = 0;
								item[s].node = 0;
								item[s].addr = "";
							}
						}
						funList.RemoveAt(a);
						// Cells are 60 pixels wide, start at x=100, and rows start at y=30. For
						// example, Col 2, Row 1 maps to (220, 70) before scrolling.
						Invalidate(new Rectangle(p.Start.ColRegion*60+100 + AutoScrollPosition.X,
																	   p.Start.RowRegion*40+30 + AutoScrollPosition.Y,
																	   p.End.ColRegion*60+100 + AutoScrollPosition.X,
																       (p.End.RowRegion+1)*40 + 30 + AutoScrollPosition.Y ));

					}
				}
			}







			myData[] item2 = (myData[])myList[Row];
			item2[Col].type = 0;
			item2[Col].color = 0;


			Invalidate(new Rectangle(Col*60+100+AutoScrollPosition.X,
								           Row*40+30+AutoScrollPosition.Y,
					               120,
								     80));
			item2[Col].node=0;
			item2[Col].addr="";
			// On the last cell of the last row, the cursor stays put and is highlighted again.
			if(Row == RowCount-1 && Col ==7)
			{
				Col=7;
				item2[Col].color=1;
			}
			if(Col < 7)
			{
				Col++;
				item2[Col].color=1;
			}

			else if(Col ==7 && Row <RowCount-1)
			{
				Invalidate(new Rectangle(Col*60+100+AutoScrollPosition.X,
										 Row*40+30+AutoScrollPosition.Y,
										 360,
										 40));
				Row++;
				Col =0;
				myData[] item3 = (myData[])myList[Row];

				// When the next row's first cell has type 12 or more, all eight cells of that row
				// and the following row are highlighted instead of one cell.
				if(item3[0].type <12)
				{
					item3[Col].color=1;
				}
				else
				{
					for(int v=Row;v<=Row+1;v++)
					{
						myData[] item5 = (myData[])myList[v];
						for(int s=0;s<8;s++)
						{
							item5[s].color = 1;
						}
					}
				}
			}

			Invalidate(new Rectangle(Col*60+100+AutoScrollPosition.X,
									 Row*40+30+AutoScrollPosition.Y,
									 120,
									 80));






			// Block deletion removes rows begRow through endRow. For example, with begRow 2 and
			// endRow 4, rows 2 to 4 go and the later rows' Row fields drop by 3.
			if(block && block1 && myList.Count > endRow)
			{

				if(endRow < myList.Count-1)
				{
					for( int s=endRow+1;s<myList.Count;s++)
					{
						myData [] item = (myData[])myList[s];
						for(int a=0;a<8;a++)
						{
							item[a].Row -= (endRow - begRow + 1);
						}
					}
					for( int v=begRow;v<=endRow;v++)
					{
						// The index stays at begRow because each removal shifts the next row into
						// that slot.
						myList.RemoveAt(begRow);

						RowCount -=1;
						// The scroll height shrinks by 40 per row only while it is above 640.
						if(InitialSize>640)
						{
							InitialSize -=40;
						}
						AutoScrollMinSize = new Size (800,InitialSize+AutoScrollPosition.Y);
					
						textBox1.Location = new Point (0,Row*40+AutoScrollPosition.Y);
					
					}
				}
				else
				{
					// When endRow is the last row, that row is kept and becomes row begRow with
					// its colors cleared. Only the endRow-begRow rows before it are removed; for
					// example, with begRow 2 and endRow 4, rows 2 and 3 go.
					myData [] item = (myData[])myList[endRow];
					for(int a=0;a<8;a++)
					{
						item[a].Row -= (endRow - begRow);
						item[a].color = 0;
					}
					for( int v=begRow;v<endRow;v++)
					{
						myList.RemoveAt(begRow);

						RowCount -=1;
						InitialSize -=40;
						AutoScrollMinSize = new Size (800,InitialSize);
					
						textBox1.Location = new Point (0,Row*40+AutoScrollPosition.Y);
					
					}
				}
				if(funList.Count>0)
				{
					for(int a=0;a<funList.Count;a++)
					{
						DetectRegion p = (DetectRegion)funList[a];
						// Regions starting inside the deleted range are dropped. a-- re-checks the
						// entry that slid into the freed index.
						if(p.Start.RowRegion >= begRow && p.Start.RowRegion <=endRow)
						{
							funList.RemoveAt(a);
							a--;
						}
					}
				
					for(int a=0;a<funList.Count;a++)
					{
						DetectRegion p = (DetectRegion)funList[a];
						DetectRegion p1 = (DetectRegion)funList[a];						
						
						// Regions starting after the block move up by the number of deleted rows,
						// using the same insert-then-remove replacement as in insert_Click1.
						if(p.Start.RowRegion > endRow)
						{
							p.type = p1.type;
							p.Start.ColRegion = p1.Start.ColRegion;
							p.End.ColRegion = p1.End.ColRegion;

							p.Start.RowRegion -= (endRow - begRow+1);
							p.End.RowRegion -= (endRow - begRow+1);

							funList.Insert(a,p);

							funList.RemoveAt(a+1);
						}
					}
				}
				Row = begRow;
				item2[Col].color = 0;
				Col = 0;
				// After the block is removed, the cursor goes to column 0 of begRow, and every
				// node value in the row above is reset to 0.
				if(Row >0)
				{
					myData[] item1 = (myData[])myList[Row-1];
				
					for(int s=0;s<8;s++)
					{
						if(item1[s].node!=0)
						{
							item1[s].node=0;						
						}
					}
				}
				for(int a=0;a<funList.Count;a++)
				{
					DetectRegion p = (DetectRegion)funList[a];
					if(p.Start.RowRegion == Row)
					{
						// A region of type 13 or 14 starting at the cursor row highlights both of
						// its rows.
						if(p.type ==13 || p.type ==14)
						{
							myData[] item4 = (myData[])myList[Row];
							myData[] item5 = (myData[])myList[Row+1];
							for(int v=0;v<8;v++)
							{
								item4[v].color = 1;
								item5[v].color = 1;
							}
						}
					}
				}
				myData[] item3 = (myData[])myList[Row];
				item3[Col].color = 1;
				block = false;
				block1 = false;
				PopDeleteRow.Enabled = false;
				DeleteRow.Enabled = false;

				Invalidate();

			}


			// Moves the edit box to the cursor row, 70 pixels down plus 40 per row, and marks the
			// document changed.
			textBox1.Location = new Point (0,Row*40+70+AutoScrollPosition.Y);
			Change[0] = true;
		}
	}
}
