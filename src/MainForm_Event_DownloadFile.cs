/*
 * Three bar-item click handlers place a multi-cell instruction at the cursor cell (Row, Col) of
 * the myList grid, using type codes 19, 35 and 36. Each follows the same path: guard checks, a
 * modal dialog, then a scan of the four rows from Row. That scan decides how many rows to add
 * through insert_Click1 and how many trailing rows to drop, before the instruction type and an
 * encoded addr string are written into column 4 of row Row. They share form state: myList, Row,
 * Col, RowCount, tempRow, the culture ci with the resource manager for messages, and Change[0],
 * which each sets on exit. The third handler builds its addr either from MDispList or by encoding
 * the dialog's sixteen message lines as GB2312 byte tokens.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Resources;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region 添加功能指令

		/// <summary>
		/// Places the type-19 instruction chosen in CodComponentDialogBox at the cursor; the count
		/// in the dialog's textBox1 selects how many list entries are appended to addr, and column
		/// 3 of three rows is set to type 1.
		/// </summary>
		private void menucod_Click(object sender, ItemClickEventArgs e)
		{
            // Runs before every guard, so it takes effect even when the click is then refused.
            Retractcopy();
            // With both flags set there is no fixed edit position; the handler shows a message and
            // exits without moving textBox1 or touching Change[0].
            if (block && block1)
            {
                // Any culture other than zh-CN reads message 76 from the resource manager; zh-CN
                // shows the built-in Chinese text instead.
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("76"));
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }
			// Either check returning 1 ends the handler silently; funlimit1 is not called when
			// funlimit already returned 1.
			if(funlimit()==1 || funlimit1() == 1)
			{
				return;
				
			}
			// Only cursor columns 0 to 3 may start this instruction; from column 4 on, message 78
			// is shown instead.
			if(Col<4)
			{
				CodComponentDialogBox dialog=new CodComponentDialogBox(pctype);
				dialog.ShowDialog();
				// Cancel skips all list edits but still falls through to the textBox1 move and the
				// Change[0] flag at the end.
				if(dialog.DialogResult==DialogResult.OK)
				{
					// Keeps only the last four characters, e.g. 12345 becomes 2345, so PadLeft(4)
					// below always yields exactly four characters.
					if(dialog.textBox1.Text.Length>4)
						dialog.textBox1.Text=dialog.textBox1.Text.Substring(dialog.textBox1.Text.Length-4,4);

					int bNewDec,AddDec;
					// StepNum counts the rows from Row to the end of myList as they stand before
					// funNewRow runs; the AddDec tests below compare it with 2, 3 and 4.
					int StepNum = myList.Count-Row;
					// Must come before the four reads below, which index Row+1 to Row+3 and fail
					// if myList is shorter.
					funNewRow(4,RowCount);
					myData[] data1 = (myData[])myList[Row];
					myData[] data2 = (myData[])myList[Row+1];
					myData[] data3 = (myData[])myList[Row+2];
					myData[] data4 = (myData[])myList[Row+3];
					// bNewDec ends up as four minus the offset of the first occupied row among
					// Row..Row+3, or 0 if none is occupied; row Row counts as occupied if any of
					// its columns 3 to 6 has a nonzero type or any of columns 0 to 6 a nonzero
					// node.
					if(data1[3].type!=0 || data1[4].type!=0 || data1[5].type!=0 || data1[6].type!=0 || data1[0].node!=0 || data1[1].node!=0 || data1[2].node!=0 || data1[3].node!=0 || data1[4].node!=0 || data1[5].node!=0 || data1[6].node!=0 )
					{
						bNewDec = 4;
						// AddDec counts trailing rows to drop after the insert: with bNewDec 4,
						// StepNum 3 and row Row+2 blank in columns 0 to 6, AddDec is 2.
						if(StepNum==2 && data2[0].type==0 && data2[1].type==0 && data2[2].type==0&& data2[3].type==0 && data2[4].type==0 && data2[5].type==0 && data2[6].type==0 )
							AddDec=3;
						else if(StepNum==3 && data3[0].type==0 && data3[1].type==0 && data3[2].type==0&& data3[3].type==0 && data3[4].type==0 && data3[5].type==0 && data3[6].type==0 )
							AddDec=2;
						else if(StepNum==4 && data4[0].type==0 && data4[1].type==0 && data4[2].type==0&& data4[3].type==0 && data4[4].type==0 && data4[5].type==0 && data4[6].type==0 )
							AddDec=1;
						else
							AddDec=0;
					}
					else if(data2[3].type!=0 || data2[4].type!=0 || data2[5].type!=0 || data2[6].type!=0 ||data2[0].type>12 || data2[0].node!=0 || data2[1].node!=0 || data2[2].node!=0 || data2[3].node!=0 || data2[4].node!=0 || data2[5].node!=0 || data2[6].node!=0 )
					{
						// Row Row+1 is the first occupied one; unlike row Row, a type above 12 in
						// its column 0 also counts as occupied.
						bNewDec=3;
						if(StepNum==3 && data3[0].type==0 && data3[1].type==0 && data3[2].type==0&& data3[3].type==0 && data3[4].type==0 && data3[5].type==0 && data3[6].type==0 )
							AddDec=2;
						else if(StepNum==4 && data4[0].type==0 && data4[1].type==0 && data4[2].type==0&& data4[3].type==0 && data4[4].type==0 && data4[5].type==0 && data4[6].type==0 )
							AddDec=1;
						else
							AddDec=0;
					}
					else if(data3[3].type!=0 || data3[4].type!=0 || data3[5].type!=0 || data3[6].type!=0 ||data3[0].type>12 || data3[3].node!=0 || data3[4].node!=0 || data3[5].node!=0 || data3[6].node!=0 )
					{
						// Row Row+2 is the first occupied one; only its nodes in columns 3 to 6
						// are checked.
						bNewDec=2;
						if(StepNum==4 && data4[0].type==0 && data4[1].type==0 && data4[2].type==0&& data4[3].type==0 && data4[4].type==0 && data4[5].type==0 && data4[6].type==0 )
							AddDec=1;
						else
							AddDec=0;
					}
					else if(data4[3].type!=0 || data4[4].type!=0 || data4[5].type!=0 || data4[6].type!=0 ||data4[0].type>12 || data4[3].node!=0 || data4[4].node!=0 || data4[5].node!=0 || data4[6].node!=0 )
					{
						// Only row Row+3 is occupied, so one row is inserted and none removed.
						bNewDec=1;
						AddDec=0;
					}
					else
					{
						// All four rows are free, so the instruction fits without inserting or
						// removing rows.
						bNewDec=0;
						AddDec=0;
					}

					// Row temporarily points at the first occupied row, e.g. Row+1 when bNewDec is
					// 3, while insert_Click1 runs bNewDec times; it is restored right after so the
					// writes below target the original row.
					Row+=4-bNewDec;
					for(int i=0;i<bNewDec;i++)
						insert_Click1(sender,e);
					Row-=4-bNewDec;
					// Drops AddDec rows from the end of myList, lowering RowCount once per row so
					// the two stay in step.
					for(int i=0;i<AddDec;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}
					// The body acts only when p equals Row, so the placement runs once.
					for(int p=0;p<myList.Count;p++)
					{
						if(p==Row)
						{
							funRange(19,3,6,3);
							myData[] data = (myData[])myList[p];
							// data2_2 is the first occupied row found above, e.g. Row+2 when
							// bNewDec is 2; when bNewDec is 0 it is Row+4, the same row as
							// data3_2.
							myData[] data2_2=(myData[])myList[p+(4-bNewDec)];
							// data3_2 is the row right after the four-row block.
							myData[] data3_2=(myData[])myList[p+4];
							int xcount,xcount1;
							string xdata="";
							// textBox1 must hold digits after the trim above or Int32.Parse
							// throws; the value is also the number of list entries read next.
							xcount=Int32.Parse(dialog.textBox1.Text);
							// Selecting each index in turn reads the first xcount entries in
							// order, so the list must hold at least xcount of them.
							for(int i=0;i<xcount;i++)
							{
								dialog.multiLineListBox1.SelectedIndex=i;
								xdata+=dialog.multiLineListBox1.SelectedItem.ToString();
							}
							int k;
							// Each pass writes the same column 4 cell with the same values, so the
							// result is that of one pass.
							for(k=3;k<=6;k++)
							{

								data[4].type=19;
								// Example: textBox1 3, textBox2 A, textBox3 B and list entries x,
								// y, z give addr 0003ABxyz.
								data[4].addr=dialog.textBox1.Text.PadLeft(4,'0')+dialog.textBox2.Text+dialog.textBox3.Text+xdata;
								// The repainted cell is 60 by 40 pixels at x = Col*60+100 and y =
								// Row*40+30, shifted by the scroll offset.
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));	
								data[Col].color=0;
							}
							// Every column from Col up to 2 gets type 1; none does when Col is 3.
							for(xcount1=Col;xcount1<3;xcount1++)
								data[xcount1].type=1;
							// Column 3 of rows Row, Row+1 and Row+2 is set to type 1; the DISP
							// handler does this for row Row only.
							for(int m=Row;m<(Row+3);m++)
							{					
								myData[] data1_3=(myData[])myList[m];
								data1_3[3].type=1;
							}
							// Clears the colour of the cursor column in the first occupied row.
							data2_2[Col].color=0;

							// A type of 13 or 14 in column 0 of the row after the block colours
							// columns 0 to 7 of it and of the next row, which reads row Row+5 and
							// needs each row to hold at least eight cells; otherwise only its
							// column 0 is coloured.
							if(data3_2[0].type==13||data3_2[0].type==14)
							{
								myData[] data4_2=(myData[])myList[p+5];
								for(int k1=0;k1<8;k1++)
								{
									data3_2[k1].color=1;
                                    data4_2[k1].color = 1;
                                }
							}
							else
								data3_2[0].color=1;
						}
					}
					// Row goes back to tempRow, a form field not set in this handler, and the
					// cursor column to 0.
					Row=tempRow;
					Col=0;
				}
				
			}
			else
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					MessageBox.Show("不能在此处编辑！");
				}
			}
			// Row*40+70 equals (Row+1)*40+30, the top of the next row in the grid used for
			// invalidation, so textBox1 sits at the left edge just under row Row.
			textBox1.Location=new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// Set on every path past the first two guards, including Cancel and the refused
			// column.
			Change[0]=true;
		}
		
		#endregion 

		#region 添加PMC 中DISP功能指令

		/// <summary>
		/// Same flow as menucod_Click with DispComponentDialogBox and type code 35; here column 3
		/// becomes type 1 on row Row only, and row Row+1 is judged by its nodes in columns 3 to 6
		/// only.
		/// </summary>
		private void menudisp_Click(object sender, ItemClickEventArgs e)
		{
            Retractcopy();
            // Without a fixed edit position the handler exits before any dialog opens.
            if (block && block1)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("76"));
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }
			if(funlimit()==1 || funlimit1() == 1)
			{
				return;
			}
			if(Col<4)
			{
				// This dialog takes no arguments, unlike the type-19 one, which receives pctype.
				DispComponentDialogBox dialog=new DispComponentDialogBox();
				dialog.ShowDialog();
				if(dialog.DialogResult==DialogResult.OK)
				{
					// Trimming to the last four characters keeps the later PadLeft(4) result four
					// characters long.
					if(dialog.textBox1.Text.Length>4)
						dialog.textBox1.Text=dialog.textBox1.Text.Substring(dialog.textBox1.Text.Length-4,4);

					int bNewDec,AddDec;
					// Measured before funNewRow, as in the type-19 handler.
					int StepNum = myList.Count-Row;
					funNewRow(4,RowCount);
					myData[] data1 = (myData[])myList[Row];
					myData[] data2 = (myData[])myList[Row+1];
					myData[] data3 = (myData[])myList[Row+2];
					myData[] data4 = (myData[])myList[Row+3];
					// Row Row counts as occupied by any type in columns 3 to 6 or any node in
					// columns 0 to 6; the first occupied row fixes bNewDec.
					if(data1[3].type!=0 || data1[4].type!=0 || data1[5].type!=0 || data1[6].type!=0 || data1[0].node!=0 || data1[1].node!=0 || data1[2].node!=0 || data1[3].node!=0 || data1[4].node!=0 || data1[5].node!=0 || data1[6].node!=0 )
					{
						bNewDec = 4;
						if(StepNum==2 && data2[0].type==0 && data2[1].type==0 && data2[2].type==0&& data2[3].type==0 && data2[4].type==0 && data2[5].type==0 && data2[6].type==0 )
							AddDec=3;
						else if(StepNum==3 && data3[0].type==0 && data3[1].type==0 && data3[2].type==0&& data3[3].type==0 && data3[4].type==0 && data3[5].type==0 && data3[6].type==0 )
							AddDec=2;
						else if(StepNum==4 && data4[0].type==0 && data4[1].type==0 && data4[2].type==0&& data4[3].type==0 && data4[4].type==0 && data4[5].type==0 && data4[6].type==0 )
							AddDec=1;
						else
							AddDec=0;
					}
					else if(data2[3].type!=0 || data2[4].type!=0 || data2[5].type!=0 || data2[6].type!=0 ||data2[0].type>12 || data2[3].node!=0 || data2[4].node!=0 || data2[5].node!=0 || data2[6].node!=0 )
					{
						// Row Row+1 is first occupied; only its nodes in columns 3 to 6 count
						// here, plus a column 0 type above 12.
						bNewDec=3;
						if(StepNum==3 && data3[0].type==0 && data3[1].type==0 && data3[2].type==0&& data3[3].type==0 && data3[4].type==0 && data3[5].type==0 && data3[6].type==0 )
							AddDec=2;
						else if(StepNum==4 && data4[0].type==0 && data4[1].type==0 && data4[2].type==0&& data4[3].type==0 && data4[4].type==0 && data4[5].type==0 && data4[6].type==0 )
							AddDec=1;
						else
							AddDec=0;
					}
					else if(data3[3].type!=0 || data3[4].type!=0 || data3[5].type!=0 || data3[6].type!=0 ||data3[0].type>12 || data3[3].node!=0 || data3[4].node!=0 || data3[5].node!=0 || data3[6].node!=0 )
					{
						bNewDec=2;
						if(StepNum==4 && data4[0].type==0 && data4[1].type==0 && data4[2].type==0&& data4[3].type==0 && data4[4].type==0 && data4[5].type==0 && data4[6].type==0 )
							AddDec=1;
						else
							AddDec=0;
					}
					else if(data4[3].type!=0 || data4[4].type!=0 || data4[5].type!=0 || data4[6].type!=0 ||data4[0].type>12|| data4[3].node!=0 || data4[4].node!=0 || data4[5].node!=0 || data4[6].node!=0 )
					{
						bNewDec=1;
						AddDec=0;
					}
					else
					{
						bNewDec=0;
						AddDec=0;
					}

					// Example: bNewDec 2 moves Row down by 2 for two insert_Click1 calls, then
					// back.
					Row+=4-bNewDec;
					for(int i=0;i<bNewDec;i++)
						insert_Click1(sender,e);
					Row-=4-bNewDec;
					// Each removal also lowers RowCount so it tracks myList.
					for(int i=0;i<AddDec;i++)
					{
						myList.RemoveAt(myList.Count-1);
						RowCount--;
					}
					for(int p=0;p<myList.Count;p++)
					{
						if(p==Row)
						{
							funRange(35,3,6,3);
							myData[] data = (myData[])myList[p];
							// When bNewDec is 4 this is row Row itself.
							myData[] data2_2=(myData[])myList[p+(4-bNewDec)];
							myData[] data3_2=(myData[])myList[p+4];
							int xcount,xcount1;
							string xdata="";
							// Non-digit text throws here; the parsed count sets how many list
							// entries join addr.
							xcount=Int32.Parse(dialog.textBox1.Text);
							for(int i=0;i<xcount;i++)
							{
								dialog.multiLineListBox1.SelectedIndex=i;
								xdata+=dialog.multiLineListBox1.SelectedItem.ToString();
							}
							int k;
							for(k=3;k<=6;k++)
							{
								data[4].type=35;
								// addr is the four-digit count, then textBox2, textBox3 and the
								// selected entries, written identically on all four passes.
								data[4].addr=dialog.textBox1.Text.PadLeft(4,'0')+dialog.textBox2.Text+dialog.textBox3.Text+xdata;
								this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));	
								data[Col].color=0;
							}
											
							for(xcount1=Col;xcount1<3;xcount1++)
							{
								data[xcount1].type=1;
							}

							// Covers row Row only, so a single column 3 cell becomes type 1.
							for(int m=Row;m<(Row+1);m++)
							{					
								myData[] data1_3=(myData[])myList[m];
								data1_3[3].type=1;
							}
							data2_2[Col].color=0;
				
							// Types 13 and 14 in column 0 after the block colour two full rows of
							// eight cells; any other type colours one cell.
							if(data3_2[0].type==13||data3_2[0].type==14)
							{
								myData[] data4_2=(myData[])myList[p+5];
								for(int k1=0;k1<8;k1++)
								{
									data3_2[k1].color=1;
                                    data4_2[k1].color = 1;
                                }
							}
							else
								data3_2[0].color=1;
						}
					}
					// Resets the cursor to tempRow and column 0 once the instruction is placed.
					Row=tempRow;
					Col=0;
				}
			}
			else
			{
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					MessageBox.Show("不能在此处编辑！");
				}
			}
			// Runs even after Cancel or a refused column, as in the other handlers.
			textBox1.Location=new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			Change[0]=true;
		}
		#endregion 


        #region 添加PMC 中DISPB功能指令

        /// <summary>
        /// Places the type-36 instruction; CNC_TYPE chooses between two dialogs and two addr
        /// layouts, one copying sixteen numbers from MDispList and the other encoding sixteen typed
        /// message lines.
        /// </summary>
        private void menudispb_Click(object sender, ItemClickEventArgs e)
        {
            // Set before any guard, so it stays true even when the handler exits early; the
            // non-CNC dialog receives it.
            CheckDispbStatus = true;//进入的是编辑窗口功能
            Retractcopy();
            if (block && block1)
            {
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("76"));
                }
                else
                {
                    MessageBox.Show("不能编辑器件，请先确定编辑位置");
                }
                return;
            }
			if(funlimit()==1 || funlimit1() == 1)
			{
				return;
			}
			if(Col<4)
			{
                // Both branches share the same row scan, insert and trim steps and differ only in
                // the dialog and in how addr is built.
                if (CNC_TYPE)
                {
                    // The dialog receives MDispList; the entries read below come from that same
                    // list after it closes.
                    DispbComponentDialogBox1 dialog = new DispbComponentDialogBox1(MDispList);
                    // Items[0] must exist, or this throws before the dialog is shown.
                    dialog.comboBox1.Text = dialog.comboBox1.Items[0].ToString();
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        int bNewDec, AddDec;
                        // Rows from Row to the end, read before funNewRow as in the other
                        // handlers.
                        int StepNum = myList.Count - Row;
                        funNewRow(4, RowCount);
                        myData[] data1 = (myData[])myList[Row];
                        myData[] data2 = (myData[])myList[Row + 1];
                        myData[] data3 = (myData[])myList[Row + 2];
                        myData[] data4 = (myData[])myList[Row + 3];
                        // First-occupied-row scan identical to the DISP handler's, giving bNewDec
                        // from 4 down to 0.
                        if (data1[3].type != 0 || data1[4].type != 0 || data1[5].type != 0 || data1[6].type != 0  || data1[0].node != 0 || data1[1].node != 0 || data1[2].node != 0 || data1[3].node != 0 || data1[4].node != 0 || data1[5].node != 0 || data1[6].node != 0)
                        {
                            bNewDec = 4;
                            if (StepNum == 2 && data2[0].type == 0 && data2[1].type == 0 && data2[2].type == 0 && data2[3].type == 0 && data2[4].type == 0 && data2[5].type == 0 && data2[6].type == 0)
                                AddDec = 3;
                            else if (StepNum == 3 && data3[0].type == 0 && data3[1].type == 0 && data3[2].type == 0 && data3[3].type == 0 && data3[4].type == 0 && data3[5].type == 0 && data3[6].type == 0)
                                AddDec = 2;
                            else if (StepNum == 4 && data4[0].type == 0 && data4[1].type == 0 && data4[2].type == 0 && data4[3].type == 0 && data4[4].type == 0 && data4[5].type == 0 && data4[6].type == 0)
                                AddDec = 1;
                            else
                                AddDec = 0;
                        }
                        else if (data2[3].type != 0 || data2[4].type != 0 || data2[5].type != 0 || data2[6].type != 0 || data2[0].type > 12 || data2[3].node != 0 || data2[4].node != 0 || data2[5].node != 0 || data2[6].node != 0)
                        {
                            bNewDec = 3;
                            if (StepNum == 3 && data3[0].type == 0 && data3[1].type == 0 && data3[2].type == 0 && data3[3].type == 0 && data3[4].type == 0 && data3[5].type == 0 && data3[6].type == 0)
                                AddDec = 2;
                            else if (StepNum == 4 && data4[0].type == 0 && data4[1].type == 0 && data4[2].type == 0 && data4[3].type == 0 && data4[4].type == 0 && data4[5].type == 0 && data4[6].type == 0)
                                AddDec = 1;
                            else
                                AddDec = 0;
                        }
                        else if (data3[3].type != 0 || data3[4].type != 0 || data3[5].type != 0 || data3[6].type != 0 || data3[0].type > 12 || data3[3].node != 0 || data3[4].node != 0 || data3[5].node != 0 || data3[6].node != 0)
                        {
                            bNewDec = 2;
                            if (StepNum == 4 && data4[0].type == 0 && data4[1].type == 0 && data4[2].type == 0 && data4[3].type == 0 && data4[4].type == 0 && data4[5].type == 0 && data4[6].type == 0)
                                AddDec = 1;
                            else
                                AddDec = 0;
                        }
                        else if (data4[3].type != 0 || data4[4].type != 0 || data4[5].type != 0 || data4[6].type != 0 || data4[0].type > 12 || data4[3].node != 0 || data4[4].node != 0 || data4[5].node != 0 || data4[6].node != 0)
                        {
                            bNewDec = 1;
                            AddDec = 0;
                        }
                        else
                        {
                            bNewDec = 0;
                            AddDec = 0;
                        }

                        // Row shifts by 4-bNewDec for the inserts and back afterwards.
                        Row += 4 - bNewDec;
                        for (int i = 0; i < bNewDec; i++)
                            insert_Click1(sender, e);
                        Row -= 4 - bNewDec;
                        // Trailing rows dropped here are taken off RowCount one by one.
                        for (int i = 0; i < AddDec; i++)
                        {
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }
                        for (int p = 0; p < myList.Count; p++)
                        {
                            if (p == Row)
                            {
                                funRange(36, 3, 6, 3);
                                myData[] data = (myData[])myList[p];
                                myData[] data2_2 = (myData[])myList[p + (4 - bNewDec)];
                                myData[] data3_2 = (myData[])myList[p + 4];
                                /*设置DISP参数*/
                                int DispNo = 16;
                                // DispNo and DispCount stay 16 and 1 in this branch and become the
                                // first eight characters of addr, 00160001.
                                int DispCount = 1;
                                // PageNoSetting picks which sixteen MDispList entries go into
                                // addr.
                                int PageNoSetting = 0;//切换页的首地址
                                string Fulldata = "";
                                // 280, 284, 288 and 292 map to starting entries 0, 16, 32 and 48;
                                // any other number keeps 0, and non-numeric text makes int.Parse
                                // throw.
                                if (int.Parse(dialog.comboBox1.Text) == 280)
                                {
                                    PageNoSetting = 0;
                                }
                                else if (int.Parse(dialog.comboBox1.Text) == 284)
                                {
                                    PageNoSetting = 16;
                                }
                                else if (int.Parse(dialog.comboBox1.Text) == 288)
                                {
                                    PageNoSetting = 32;
                                }
                                else if (int.Parse(dialog.comboBox1.Text) == 292)
                                {
                                    PageNoSetting = 48;
                                }

                                // Reads entries PageNoSetting to PageNoSetting+15, so MDispList
                                // needs at least 64 entries when 292 is chosen.
                                for (int i = PageNoSetting; i < PageNoSetting + 16; i++)
                                {
                                    // A null or empty No becomes 0000, so a missing entry still
                                    // takes four characters.
                                    if (MDispList[i].No == null || MDispList[i].No == "")
                                    {
                                        Fulldata += "0000";
                                    }
                                    else
                                    {
                                        Fulldata += MDispList[i].No;
                                    }
                                }

                                for (int k = 3; k <= 6; k++)
                                {

                                    data[4].type = 36;
                                    // Example: combo 284 gives 0016, 0001, 0284, then the No
                                    // values of entries 16 to 31 appended in order.
                                    data[4].addr = DispNo.ToString().PadLeft(4, '0') + DispCount.ToString().PadLeft(4, '0') + dialog.comboBox1.Text.PadLeft(4, '0') + Fulldata;
                                    this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                    data[Col].color = 0;
                                }
                                /*设置列*/
                                for (int x = Col; x < 3; x++)
                                    data[x].type = 1;
                                /*设置行*/
                                for (int m = Row; m < (Row + 1); m++)
                                {
                                    myData[] data1_3 = (myData[])myList[m];
                                    data1_3[3].type = 1;
                                }
                                data2_2[Col].color = 0;
                                /*颜色块*/
                                if (data3_2[0].type == 13 || data3_2[0].type == 14)
                                {
                                    myData[] data4_2 = (myData[])myList[p + 5];
                                    for (int k1 = 0; k1 < 8; k1++)
                                    {
                                        data3_2[k1].color = 1;
                                        data4_2[k1].color = 1;
                                    }
                                }
                                else
                                    data3_2[0].color = 1;
                            }
                        }
                        // Cursor returns to tempRow and column 0.
                        Row = tempRow;
                        Col = 0;
                    }
                }
                else
                {
                    // This dialog receives sm, the dismess table and CheckDispbStatus.
                    DispbComponentDialogBox dialog = new DispbComponentDialogBox(sm, dismess, CheckDispbStatus);
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        int bNewDec, AddDec;
                        int StepNum = myList.Count - Row;
                        funNewRow(4, RowCount);
                        myData[] data1 = (myData[])myList[Row];
                        myData[] data2 = (myData[])myList[Row + 1];
                        myData[] data3 = (myData[])myList[Row + 2];
                        myData[] data4 = (myData[])myList[Row + 3];
                        if (data1[3].type != 0 || data1[4].type != 0 || data1[5].type != 0 || data1[6].type != 0 || data1[0].node != 0 || data1[1].node != 0 || data1[2].node != 0 || data1[3].node != 0 || data1[4].node != 0 || data1[5].node != 0 || data1[6].node != 0)
                        {
                            bNewDec = 4;
                            if (StepNum == 2 && data2[0].type == 0 && data2[1].type == 0 && data2[2].type == 0 && data2[3].type == 0 && data2[4].type == 0 && data2[5].type == 0 && data2[6].type == 0)
                                AddDec = 3;
                            else if (StepNum == 3 && data3[0].type == 0 && data3[1].type == 0 && data3[2].type == 0 && data3[3].type == 0 && data3[4].type == 0 && data3[5].type == 0 && data3[6].type == 0)
                                AddDec = 2;
                            else if (StepNum == 4 && data4[0].type == 0 && data4[1].type == 0 && data4[2].type == 0 && data4[3].type == 0 && data4[4].type == 0 && data4[5].type == 0 && data4[6].type == 0)
                                AddDec = 1;
                            else
                                AddDec = 0;
                        }
                        else if (data2[3].type != 0 || data2[4].type != 0 || data2[5].type != 0 || data2[6].type != 0 || data2[0].type > 12 || data2[3].node != 0 || data2[4].node != 0 || data2[5].node != 0 || data2[6].node != 0)
                        {
                            bNewDec = 3;
                            if (StepNum == 3 && data3[0].type == 0 && data3[1].type == 0 && data3[2].type == 0 && data3[3].type == 0 && data3[4].type == 0 && data3[5].type == 0 && data3[6].type == 0)
                                AddDec = 2;
                            else if (StepNum == 4 && data4[0].type == 0 && data4[1].type == 0 && data4[2].type == 0 && data4[3].type == 0 && data4[4].type == 0 && data4[5].type == 0 && data4[6].type == 0)
                                AddDec = 1;
                            else
                                AddDec = 0;
                        }
                        else if (data3[3].type != 0 || data3[4].type != 0 || data3[5].type != 0 || data3[6].type != 0 || data3[0].type > 12 || data3[3].node != 0 || data3[4].node != 0 || data3[5].node != 0 || data3[6].node != 0)
                        {
                            bNewDec = 2;
                            if (StepNum == 4 && data4[0].type == 0 && data4[1].type == 0 && data4[2].type == 0 && data4[3].type == 0 && data4[4].type == 0 && data4[5].type == 0 && data4[6].type == 0)
                                AddDec = 1;
                            else
                                AddDec = 0;
                        }
                        else if (data4[3].type != 0 || data4[4].type != 0 || data4[5].type != 0 || data4[6].type != 0 || data4[0].type > 12 || data4[3].node != 0 || data4[4].node != 0 || data4[5].node != 0 || data4[6].node != 0)
                        {
                            bNewDec = 1;
                            AddDec = 0;
                        }
                        else
                        {
                            bNewDec = 0;
                            AddDec = 0;
                        }

                        Row += 4 - bNewDec;
                        for (int i = 0; i < bNewDec; i++)
                            insert_Click1(sender, e);
                        Row -= 4 - bNewDec;
                        for (int i = 0; i < AddDec; i++)
                        {
                            myList.RemoveAt(myList.Count - 1);
                            RowCount--;
                        }
                        for (int p = 0; p < myList.Count; p++)
                        {
                            if (p == Row)
                            {
                                funRange(36, 3, 6, 3);
                                myData[] data = (myData[])myList[p];
                                myData[] data2_2 = (myData[])myList[p + (4 - bNewDec)];
                                myData[] data3_2 = (myData[])myList[p + 4];
                                // DispCount counts non-empty message lines, cmh is the number of
                                // five-character slots per line and cml the line length after its
                                // six-character prefix.
                                int DispCount, cmh, cml, Dispfalg;
                                DispCount = 0;
                                cmh = 0;
                                cml = 0;
                                Dispfalg = 0;
                                string xdata = "";
                                // dismesleng tallies bytes by kind: index 0 for bytes above 128,
                                // index 1 for the others.
                                int[] dismesleng = new int[2];
                                int DispNo = 16;
                                // R0280 to R0292 map to rows 0 to 3 of dismess; any other choice
                                // leaves row 0.
                                switch ("R0" + dialog.comboBox1.Text)
                                {
                                    case "R0280":
                                        Dispfalg = 0;
                                        break;
                                    case "R0284":
                                        Dispfalg = 1;
                                        break;
                                    case "R0288":
                                        Dispfalg = 2;
                                        break;
                                    case "R0292":
                                        Dispfalg = 3;
                                        break;
                                }
                                /*保存指令的值*/
                                for (int i = 0; i < 16; i++)
                                {
                                    // Stores all sixteen lines in the chosen dismess row before
                                    // encoding; the list must hold at least sixteen items.
                                    dismess[Dispfalg, i] = dialog.multiLineListBox1.Items[i].ToString();
                                }
                                // DispNo is 16, so each of the sixteen lines is tested.
                                for (int i = 0; i < DispNo; i++)
                                {
                                    // cmh is 1 when CNC_TYPE is set and 27 when not; with 27 a
                                    // line takes 27*5 = 135 characters of xdata.
                                    if (CNC_TYPE)
                                    {
                                        cmh = 1;
                                    }
                                    else
                                    {
                                        cmh = 27;
                                    }

                                    // Each item must be at least six characters long; a line with
                                    // nothing past that prefix is skipped and takes no slots.
                                    if (dialog.multiLineListBox1.Items[i].ToString().Substring(6) != "")
                                    {
                                        dialog.multiLineListBox1.SelectedIndex = i;
                                        // The four characters after the prefix are taken as a code
                                        // and the rest from index 10 as text, so a non-empty line
                                        // needs at least ten characters.
                                        cml = dialog.multiLineListBox1.SelectedItem.ToString().Length - 6;
                                        xdata += dialog.multiLineListBox1.SelectedItem.ToString().Substring(6, 4);
                                        // The text is uppercased and encoded as GB2312 bytes; each
                                        // byte or byte pair then becomes one space-led token.
                                        byte[] bstr = Encoding.GetEncoding("gb2312").GetBytes(dialog.multiLineListBox1.SelectedItem.ToString().Substring(10, cml - 4).ToUpper());
                                        for (int j = 0; j < bstr.Length; j++)
                                        {
                                            // A byte above 128 becomes a space, a 0 and its
                                            // decimal value, e.g. 176 gives ' 0176', five
                                            // characters.
                                            if (bstr[j] > 128)
                                            {
                                                xdata += " 0" + bstr[j];
                                                dismesleng[0]++;
                                            }
                                            else if (j + 1 < bstr.Length)
                                            {
                                                // Two low bytes join as their decimal values, e.g. A
                                                // then B (65, 66) give ' 6566', and j skips the
                                                // second byte.
                                                if (bstr[j + 1] < 128)
                                                {
                                                    xdata += " " + bstr[j].ToString() + bstr[j + 1].ToString();
                                                    j += 1;
                                                    dismesleng[1] += 1;
                                                    dismesleng[1] += 1;
                                                }
                                                else
                                                {
                                                    // A low byte followed by a high byte is padded with
                                                    // 00, e.g. 65 gives ' 6500'; the high byte is
                                                    // handled on the next pass.
                                                    xdata += " " + bstr[j].ToString() + "00";
                                                    dismesleng[1] += 1;
                                                }
                                            }
                                            else
                                            {
                                                // A lone last byte is padded the same way.
                                                xdata += " " + bstr[j].ToString() + "00";
                                                dismesleng[1] += 1;
                                            }

                                        }
                                        // The trailing space closes the last token so xdata stays
                                        // in five-character groups such as '0001 6566 '.
                                        xdata += " ";
                                        int fulldatalenfth = xdata.Length;
                                        DispCount++;
                                        // Pads with '0000 ' until xdata holds DispCount*cmh
                                        // groups: a line whose part after the prefix is 0001AB
                                        // gives 10 characters, so with cmh 27 it adds 25 groups to
                                        // reach 135.
                                        for (int j = 0; j < (DispCount * cmh - fulldatalenfth / 5); j++)
                                        {
                                            xdata += "0000 ";
                                        }
                                        // Cuts any excess so each line occupies exactly cmh
                                        // groups; a second such line grows xdata to 145, is padded
                                        // to 270 and kept at 270.
                                        xdata = xdata.Substring(0, DispCount * (cmh * 5));
                                    }
                                }
                                // byteno is the slot total, e.g. 2 lines times 27 give 54; 16
                                // lines give 432, the upper bound tested below.
                                int byteno = DispCount * cmh;
                                for (int k = 3; k <= 6; k++)
                                {
                                    data[4].type = 36;
                                    // Both layouts pad byteno to four digits; the CNC_TYPE layout
                                    // pads cmh with 000 and the other with 00, giving four digits
                                    // for 1 and for 27.
                                    if (CNC_TYPE)
                                    {
                                        if (byteno >= 0 && byteno < 10)
                                            data[4].addr = "000" + byteno + "000" + cmh + "R0" + dialog.comboBox1.Text + xdata;
                                        if (byteno >= 10 && byteno < 100)
                                            data[4].addr = "00" + byteno + "000" + cmh + "R0" + dialog.comboBox1.Text + xdata;
                                        if (byteno >= 100 && byteno <= 432)
                                            data[4].addr = "0" + byteno + "000" + cmh + "R0" + dialog.comboBox1.Text + xdata;
                                    }
                                    else 
                                    {
                                        // Example: byteno 54 and combo 284 give 00540027R0284
                                        // followed by xdata.
                                        if (byteno >= 0 && byteno < 10)
                                            data[4].addr = "000" + byteno + "00" + cmh + "R0" + dialog.comboBox1.Text + xdata;
                                        if (byteno >= 10 && byteno < 100)
                                            data[4].addr = "00" + byteno + "00" + cmh + "R0" + dialog.comboBox1.Text + xdata;
                                        if (byteno >= 100 && byteno <= 432)
                                            data[4].addr = "0" + byteno + "00" + cmh + "R0" + dialog.comboBox1.Text + xdata;
                                    }
                                    this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
                                    data[Col].color = 0;
                                }
                                /*设置列*/
                                for (int x = Col; x < 3; x++)
                                    data[x].type = 1;
                                /*设置行*/
                                for (int m = Row; m < (Row + 1); m++)
                                {
                                    myData[] data1_3 = (myData[])myList[m];
                                    data1_3[3].type = 1;
                                }
                                data2_2[Col].color = 0;
                                /*颜色块*/
                                if (data3_2[0].type == 13 || data3_2[0].type == 14)
                                {
                                    myData[] data4_2 = (myData[])myList[p + 5];
                                    for (int k1 = 0; k1 < 8; k1++)
                                    {
                                        data3_2[k1].color = 1;
                                        data4_2[k1].color = 1;
                                    }
                                }
                                else
                                    data3_2[0].color = 1;
                            }
                        }
                        // Returns the cursor to tempRow and column 0, as in the CNC branch.
                        Row = tempRow;
                        Col = 0;
                    }
                }

			}
			else
			{
				// Cursor columns 4 and up are refused with message 78 or its Chinese text.
				if(ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
				{
					MessageBox.Show("不能在此处编辑！");
				}
			}
			// Moves textBox1 to the top of the row after Row even when no instruction was placed.
			textBox1.Location=new Point(0,Row*40+70+this.AutoScrollPosition.Y);
			// Marks the content as changed on every path past the early returns.
			Change[0]=true;
		}
        #endregion 
	}
}
