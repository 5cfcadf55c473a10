/*
 * Five ribbon-menu handlers of the ladder editor place a function box that spans several rows at
 * the current cell: a jump box of type 22 two rows high, and boxes of types 23, 24, 25 and 26 that
 * are four, three, five and four rows high. Every handler follows the same path. It retracts any
 * copy and refuses to act when both block flags are set or either limit check returns 1. It then
 * requires Col below 4, shows its dialog and acts only on OK. On OK it calls funNewRow, checks
 * which of the rows the box will cover are already in use to decide how many rows to insert
 * through insert_Click1 and how many trailing rows to drop, then writes the box into cell 4 of the
 * current row and fills in wire cells. All five share the grid rows in myList with RowCount, Row,
 * Col and tempRow, and each ends by moving textBox1 to the current row and setting Change[0].
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Resources;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Inserts a two-row jump box of type 22 at Row and Col once JmpComponentDialogBox returns
		/// OK. The height 2 drives funNewRow, the shift of Row and the range 0 to 2 of Id.
		/// </summary>
		private void menujmp_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();//梯形图收回
			// Both block flags set means no edit position is fixed. The handler returns before any
			// grid change, so Change[0] is not set on this path.
			if (this.block && this.block1)
			{
				// Cultures other than zh-CN get resource string 76 from manager, zh-CN gets the
				// Chinese literal, and both branches return.
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}

				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			// A result of 1 from either limit check ends the handler silently, also without
			// setting Change[0].
			if (this.funlimit() == 1 || this.funlimit1() == 1)
				return;
			// Only columns 0 to 3 may start a box, because the box is written to column 4 and the
			// wire cells fill from Col through column 2.
			if (this.Col < 4)
			{
				JmpComponentDialogBox JmpForm = new JmpComponentDialogBox();
				// ShowDialog is modal, so DialogResult and textBox1 are read only after the dialog
				// has closed.
				JmpForm.ShowDialog();
				if (JmpForm.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					int Id, Id1;
					// This count is taken before funNewRow runs, so it covers the rows from Row to
					// the old end. With 10 rows and Row 8 it is 2, the case tested below for
					// dropping a trailing row.
					int lastRowCount = this.myList.Count - this.Row;//加行前ArrayList最后一行与第(Row)行以及以后的行数之和
					// Called with the box height 2 before rows Row and Row + 1 are read.
					funNewRow(2, this.RowCount);//加行前
					myData[] myData = (myData[]) myList[Row];
					myData[] myData1 = (myData[]) myList[Row + 1];
					if (myData[3].type != 0 || myData[4].type != 0 || myData[5].type != 0 || myData[6].type != 0 || myData[7].type != 0 || myData[3].node != 0 || myData[4].node != 0 || myData[5].node != 0 || myData[6].node != 0 || myData[7].node != 0)//第row行已定义  
					{
						// Row is in use when any of cells 3 to 7 has a nonzero type or node. In
						// that case both box rows are inserted, so Id is 2.
						Id = 2;
						// If Row was second to last before funNewRow and Row + 1 has no type in
						// cells 0 to 7, Id1 = 1 removes one row from the end of myList after the
						// insertions.
						if (lastRowCount == 2 && myData1[0].type == 0 && myData1[1].type == 0 && myData1[2].type == 0 && myData1[3].type == 0 && myData1[4].type == 0 && myData1[5].type == 0 && myData1[6].type == 0 && myData1[7].type == 0)//第Row+1行未定义
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData1[3].type != 0 || myData1[4].type != 0 || myData1[5].type != 0 || myData1[6].type != 0 || (myData1[0].type > 12) || myData1[7].type != 0 || myData1[3].node != 0 || myData1[4].node != 0 || myData1[5].node != 0 || myData1[6].node != 0 || myData1[7].node != 0)//第row行未定义
					{
						// Row is free, so only Row + 1 is tested. Any type or node in cells 3 to
						// 7, or a column 0 type above 12, marks it in use, and one row is
						// inserted.
						Id = 1;
						Id1 = 0;
					}
					else
					{
						// Neither row is in use, so the box is laid over the existing rows and
						// nothing is inserted or removed.
						Id = 0;
						Id1 = 0;
					}
					// insert_Click1 runs with Row set to Row + 2 - Id. Id 2 gives Row and Id 1
					// gives Row + 1, while Id 0 calls it not at all. The statement after the loop
					// restores Row.
					Row = Row + 2 - Id;
					for (int i = 0; i < Id; i++)
						insert_Click1(sender, e); //插入
					// 这三行用于删除在该函数开头为第row行和/或第row+1行做的初始化
					Row = Row - 2 + Id;
					// Id1 rows are taken from the end of myList, and RowCount is decremented with
					// each one so the two stay in step.
					for (int j = 0; j < Id1; j++)
					{
						this.myList.RemoveAt(this.myList.Count - 1);
						RowCount--;
					}
					// The body acts only when i equals Row, so the box is written once. The reads
					// of i + 2 and i + 3 below require those rows to exist.
					for (int i = 0; i < this.myList.Count; i++)
					{
						if (i == Row)
						{
							// Passes type 22, columns 3 to 7 and 1, which is one less than the
							// height given to funNewRow. The other handlers pass 3, 2, 4 and 3 for
							// heights 4, 3, 5 and 4.
							funRange(22, 3, 7, 1);
							myData = (myData[]) myList[i];//第Row行
							// With Id 2 this is Row, with Id 1 it is Row + 1 and with Id 0 it is
							// Row + 2. Its Col cell has its color reset below.
							myData[] myData2 = (myData[]) myList[i + (2 - Id)];//第row+2-Id行
							// The row directly under the two-row box.
							myData[] myData3 = (myData[]) myList[i + 2];//第Row+2行
							for (int j = 3; j <= 6; j++)
							{
								// Every pass of the j loop writes the same cell: type 22 in column
								// 4 and the dialog text left-padded with zeros to four characters.
								// So 7 becomes 0007, and a longer entry is kept as typed.
								myData[4].type = 22;//新增FUN指令框的类型和地址--用户输入
								myData[4].addr = JmpForm.textBox1.Text.PadLeft(4, '0');
								// Repaints the 60 by 40 cell at Col and Row, offset by 100 and 30
								// pixels and by the scroll position. Col 2 and Row 3 with no
								// scroll give x 220 and y 150.
								this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));

								myData[Col].color = 0;
							}
							//红线自动补全
							for (int j = Col; j < 3; j++)
							{
								// Cells from Col through column 2 with type 0 or 1 become type 1,
								// and a cell of type 2 or more keeps its type.
								if ((myData[j].type < 2))
									myData[j].type = 1;
							}
							//当前行的红线自动补全
							for (int j = Row; j < Row + 1; j++)
							{
								// Only the Row row is visited, and its column 3, beside the box in
								// column 4, becomes type 1.
								myData1 = (myData[]) myList[j];
								myData1[3].type = 1;
							}

							myData2[Col].color = 0;
							// When the row under the box starts with type 13 or 14, that row and
							// the one after it get color 1 in all eight cells. Otherwise only
							// column 0 of the row below does.
							if (myData3[0].type == 13 || myData3[0].type == 14)
							{
								myData[] myData4 = (myData[]) myList[i + 3];
								for (int j = 0; j < 8; j++)
								{
									myData3[j].color = 1;
									myData4[j].color = 1;
								}
							}
							else
							{
								myData3[0].color = 1;
							}
						}
					}
					// Row is reset from tempRow, not kept at the value used above, and Col returns
					// to 0.
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				// Reached when Col is 4 or more. Resource string 78 is shown, or the Chinese
				// literal under zh-CN.
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
					MessageBox.Show("不能在此处编辑！");
			}
			// Also runs after a cancelled dialog or a refused column. The y position is Row * 40 +
			// 70 plus the scroll, so Row 3 with no scroll gives 190.
			textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
			// Set on every path that reaches this point, including a cancelled dialog. Only the
			// two early returns above skip it.
			Change[0] = true;
		}
		/// <summary>
		/// Same flow as menujmp_Click for a four-row box of type 23 whose address is the
		/// ParComponentDialogBox text without padding. Id ranges from 0 to 4 and Id1 from 0 to 3.
		/// </summary>
		private void menupari_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();//梯形图收回
			if (this.block && this.block1)
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}

				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			if (this.funlimit() == 1 || this.funlimit1() == 1)
				return;
			if (this.Col < 4)
			{
				// This dialog is built with pctype, which the jump dialog does not receive.
				ParComponentDialogBox ParForm = new ParComponentDialogBox(pctype);
				ParForm.ShowDialog();
				if (ParForm.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					int Id, Id1;
					int lastRowCount = this.myList.Count - this.Row;//加行前ArrayList最后一行与第(Row)行以及以后的行数之和
					// The height 4 is passed before rows Row to Row + 3 are read.
					funNewRow(4, this.RowCount);//加行前
					myData[] myData = (myData[]) myList[Row];
					myData[] myData1 = (myData[]) myList[Row + 1];
					myData[] myData2 = (myData[]) myList[Row + 2];
					myData[] myData3 = (myData[]) myList[Row + 3];
					if (myData[3].type != 0 || myData[4].type != 0 || myData[5].type != 0 || myData[6].type != 0 || myData[0].node != 0 || myData[1].node != 0 || myData[2].node != 0 || myData[3].node != 0 || myData[4].node != 0 || myData[5].node != 0 || myData[6].node != 0)//第row行已定义  
					{
						// Row is in use when any of cells 3 to 6 has a type or any of cells 0 to 6
						// has a node. In that case all four rows are inserted.
						Id = 4;
						// The old end decides Id1. lastRowCount 2, 3 or 4, with the row tested in
						// that branch empty in cells 0 to 6, drops 3, 2 or 1 trailing rows.
						if (lastRowCount == 2 && myData1[0].type == 0 && myData1[1].type == 0 && myData1[2].type == 0 && myData1[3].type == 0 && myData1[4].type == 0 && myData1[5].type == 0 && myData1[6].type == 0)//第Row+1行未定义
						{
							Id1 = 3;
						}
						else if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 2;
						}
						else if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData1[3].type != 0 || myData1[4].type != 0 || myData1[5].type != 0 || myData1[6].type != 0 || (myData1[0].type > 12) || myData1[0].node != 0 || myData1[1].node != 0 || myData1[2].node != 0 || myData1[3].node != 0 || myData1[4].node != 0 || myData1[5].node != 0 || myData1[6].node != 0)
					{
						// Row is free but Row + 1 is in use by a type in cells 3 to 6, a column 0
						// type above 12, or a node in cells 0 to 6. Three rows are inserted.
						Id = 3;
						if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 2;
						}
						else if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData2[3].type != 0 || myData2[4].type != 0 || myData2[5].type != 0 || myData2[6].type != 0 || (myData2[0].type > 12) || myData2[3].node != 0 || myData2[4].node != 0 || myData2[5].node != 0 || myData2[6].node != 0)
					{
						// Row and Row + 1 are free and Row + 2 is in use, so two rows go in. Row +
						// 2 is tested for nodes in cells 3 to 6 only.
						Id = 2;
						if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData3[3].type != 0 || myData3[4].type != 0 || myData3[5].type != 0 || myData3[6].type != 0 || (myData3[0].type > 12) || myData3[3].node != 0 || myData3[4].node != 0 || myData3[5].node != 0 || myData3[6].node != 0)
					{
						// Only Row + 3 is in use, so one row is inserted.
						Id = 1;
						Id1 = 0;
					}
					else
					{
						Id = 0;
						Id1 = 0;
					}
					// For example, Id 2 runs insert_Click1 twice with Row moved to Row + 2, and
					// Row is then put back.
					Row = Row + 4 - Id;
					for (int i = 0; i < Id; i++)
						insert_Click1(sender, e);
					Row = Row - 4 + Id;
					for (int j = 0; j < Id1; j++)
					{
						this.myList.RemoveAt(this.myList.Count - 1);
						RowCount--;
					}

					for (int i = 0; i < this.myList.Count; i++)
					{
						if (i == Row)
						{
							// The trailing 3 is the four-row height minus one.
							funRange(23, 3, 6, 3);
							myData = (myData[]) myList[i];
							// i + 4 - Id is the first inserted or busy row, and i + 4 is the row
							// right under the box.
							myData2 = (myData[]) myList[i + (4 - Id)];
							myData3 = (myData[]) myList[i + 4];
							for (int j = 3; j <= 6; j++)
							{
								myData[4].type = 23;
								// The dialog text is stored as typed, with no padding.
								myData[4].addr = ParForm.textBox1.Text;
								this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								myData[Col].color = 0;
							}
							//红线自动补全
							for (int j = Col; j < 3; j++)
							{
								if ((myData[j].type < 2))
									myData[j].type = 1;
							}
							//当前行的红线自动补全
							for (int j = Row; j < Row + 3; j++)
							{
								myData1 = (myData[]) myList[j];
								// Column 3 becomes type 1 on Row, Row + 1 and Row + 2, three of
								// the four box rows.
								myData1[3].type = 1;
							}

							myData2[Col].color = 0;
							// The row under the box is recolored as in menujmp_Click. Types 13 or
							// 14 also recolor myList[i + 5].
							if (myData3[0].type == 13 || myData3[0].type == 14)
							{
								myData[] myData4 = (myData[]) myList[i + 5];
								for (int j = 0; j < 8; j++)
								{
									myData3[j].color = 1;
									myData4[j].color = 1;
								}
							}
							else
							{
								myData3[0].color = 1;
							}
						}
					}
					// Row and Col are reset as in menujmp_Click.
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
					MessageBox.Show("不能在此处编辑！");
			}
			textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
			Change[0] = true;
		}

		/// <summary>
		/// Same flow for a three-row box of type 24 whose address is the MwrtComponentDialogBox
		/// text. Id ranges from 0 to 3 and Id1 from 0 to 2.
		/// </summary>
		private void menumwrt_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();//梯形图收回
			if (this.block && this.block1)
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}

				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			if (this.funlimit() == 1 || this.funlimit1() == 1)
				return;

			if (this.Col < 4)
			{
				MwrtComponentDialogBox MwrtForm = new MwrtComponentDialogBox(pctype);
				MwrtForm.ShowDialog();
				if (MwrtForm.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					int Id, Id1;
					int lastRowCount = this.myList.Count - this.Row;//加行前ArrayList最后一行与第(Row)行以及以后的行数之和
					// The height 3 is passed before rows Row to Row + 2 are read.
					funNewRow(3, this.RowCount);//加行前
					myData[] myData = (myData[]) myList[Row];
					myData[] myData1 = (myData[]) myList[Row + 1];
					myData[] myData2 = (myData[]) myList[Row + 2];
					if (myData[3].type != 0 || myData[4].type != 0 || myData[5].type != 0 || myData[6].type != 0 || myData[0].node != 0 || myData[1].node != 0 || myData[2].node != 0 || myData[3].node != 0 || myData[4].node != 0 || myData[5].node != 0 || myData[6].node != 0)//第row行已定义  
					{
						// Row is in use by a type in cells 3 to 6 or a node in cells 0 to 6, so
						// all three rows are inserted.
						Id = 3;
						// lastRowCount 2 with Row + 1 empty drops two trailing rows, and
						// lastRowCount 3 with Row + 2 empty drops one.
						if (lastRowCount == 2 && myData1[0].type == 0 && myData1[1].type == 0 && myData1[2].type == 0 && myData1[3].type == 0 && myData1[4].type == 0 && myData1[5].type == 0 && myData1[6].type == 0)//第Row+1行未定义
						{
							Id1 = 2;
						}
						else if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData1[3].type != 0 || myData1[4].type != 0 || myData1[5].type != 0 || myData1[6].type != 0 || (myData1[0].type > 12) || myData1[3].node != 0 || myData1[4].node != 0 || myData1[5].node != 0 || myData1[6].node != 0)
					{
						// Row + 1 is in use, so two rows are inserted. An empty Row + 2 at the old
						// end, with lastRowCount 3, is dropped.
						Id = 2;
						if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData2[3].type != 0 || myData2[4].type != 0 || myData2[5].type != 0 || myData2[6].type != 0 || (myData2[0].type > 12) || myData2[3].node != 0 || myData2[4].node != 0 || myData2[5].node != 0 || myData2[6].node != 0)
					{
						// Only Row + 2 is in use, so one row is inserted there.
						Id = 1;
						Id1 = 0;
					}
					else
					{
						Id = 0;
						Id1 = 0;
					}
					// With Id 1 the single call to insert_Click1 runs with Row at Row + 2. With Id
					// 0 there is no call and Row is restored unchanged.
					Row = Row + 3 - Id;
					for (int i = 0; i < Id; i++)
						insert_Click1(sender, e);
					Row = Row - 3 + Id;
					for (int j = 0; j < Id1; j++)
					{
						this.myList.RemoveAt(this.myList.Count - 1);
						RowCount--;
					}
					for (int i = 0; i < this.myList.Count; i++)
					{
						if (i == Row)
						{
							// Height 3 gives the trailing argument 2, with the columns ending at
							// 6.
							funRange(24, 3, 6, 2);
							myData = (myData[]) myList[i];
							myData2 = (myData[]) myList[i + (3 - Id)];
							// The row right under the three-row box.
							myData[] myData3 = (myData[]) myList[i + 3];
							for (int j = 3; j <= 6; j++)
							{
								myData[4].type = 24;
								myData[4].addr = MwrtForm.textBox1.Text;
								this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								myData[Col].color = 0;
							}
							//红线自动补全
							for (int j = Col; j < 3; j++)
							{
								if ((myData[j].type < 2))
									myData[j].type = 1;
							}
							//当前行的红线自动补全
							for (int j = Row; j < Row + 2; j++)
							{
								myData1 = (myData[]) myList[j];
								// Column 3 becomes type 1 on Row and Row + 1.
								myData1[3].type = 1;
							}

							myData2[Col].color = 0;
							if (myData3[0].type == 13 || myData3[0].type == 14)
							{
								// Row i + 4 is read only when the row under the box starts with
								// type 13 or 14.
								myData[] myData4 = (myData[]) myList[i + 4];
								for (int j = 0; j < 8; j++)
								{
									myData3[j].color = 1;
									myData4[j].color = 1;
								}
							}
							else
							{
								myData3[0].color = 1;
							}
						}
					}
					// Row comes back from tempRow and Col becomes 0, as in the other handlers.
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
					MessageBox.Show("不能在此处编辑！");
			}
			// Placed at y = Row * 40 + 70 plus the scroll, on every path that reaches this point.
			textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
			Change[0] = true;
		}
		/// <summary>
		/// Same flow for a five-row box of type 25 whose address joins the two
		/// DcnvComponentDialogBox text boxes. Id ranges from 0 to 5 and Id1 from 0 to 4.
		/// </summary>
		private void menudcnv_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();//梯形图收回
			if (this.block && this.block1)
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}

				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			if (this.funlimit() == 1 || this.funlimit1() == 1)
				return;
			if (this.Col < 4)
			{
				DcnvComponentDialogBox DcnvForm = new DcnvComponentDialogBox(pctype);
				DcnvForm.ShowDialog();
				if (DcnvForm.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					int Id, Id1;
					int lastRowCount = this.myList.Count - this.Row;//加行前ArrayList最后一行与第(Row)行以及以后的行数之和
					// The height 5 is passed before the five rows Row to Row + 4 are read.
					funNewRow(5, this.RowCount);//加行前
					myData[] myData = (myData[]) myList[Row];
					myData[] myData1 = (myData[]) myList[Row + 1];
					myData[] myData2 = (myData[]) myList[Row + 2];
					myData[] myData3 = (myData[]) myList[Row + 3];
					myData[] myData4 = (myData[]) myList[Row + 4];
					if (myData[3].type != 0 || myData[4].type != 0 || myData[5].type != 0 || myData[6].type != 0 || myData[0].node != 0 || myData[1].node != 0 || myData[2].node != 0 || myData[3].node != 0 || myData[4].node != 0 || myData[5].node != 0 || myData[6].node != 0)//第row行已
					{
						// Row is in use, so all five rows are inserted.
						Id = 5;
						// lastRowCount 2 to 5, with the row tested in that branch empty in cells 0
						// to 6, drops 4, 3, 2 or 1 trailing rows.
						if (lastRowCount == 2 && myData1[0].type == 0 && myData1[1].type == 0 && myData1[2].type == 0 && myData1[3].type == 0 && myData1[4].type == 0 && myData1[5].type == 0 && myData1[6].type == 0)//第Row+1行未定义
						{
							Id1 = 4;
						}
						else if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 3;
						}
						else if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 2;
						}
						else if (lastRowCount == 5 && myData4[0].type == 0 && myData4[1].type == 0 && myData4[2].type == 0 && myData4[3].type == 0 && myData4[4].type == 0 && myData4[5].type == 0 && myData4[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData1[3].type != 0 || myData1[4].type != 0 || myData1[5].type != 0 || myData1[6].type != 0 || (myData1[0].type > 12) || myData1[0].node != 0 || myData1[1].node != 0 || myData1[2].node != 0 || myData1[3].node != 0 || myData1[4].node != 0 || myData1[5].node != 0 || myData1[6].node != 0)
					{
						// Row + 1 is in use, so four rows are inserted.
						Id = 4;
						if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 3;
						}
						else if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 2;
						}
						else if (lastRowCount == 5 && myData4[0].type == 0 && myData4[1].type == 0 && myData4[2].type == 0 && myData4[3].type == 0 && myData4[4].type == 0 && myData4[5].type == 0 && myData4[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData2[3].type != 0 || myData2[4].type != 0 || myData2[5].type != 0 || myData2[6].type != 0 || (myData2[0].type > 12) || myData2[0].node != 0 || myData2[1].node != 0 || myData2[2].node != 0 || myData2[3].node != 0 || myData2[4].node != 0 || myData2[5].node != 0 || myData2[6].node != 0)
					{
						// Row + 2 counts as in use on a node in any of cells 0 to 6, the same test
						// that is applied to Row + 1.
						Id = 3;
						if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 2;
						}
						else if (lastRowCount == 5 && myData4[0].type == 0 && myData4[1].type == 0 && myData4[2].type == 0 && myData4[3].type == 0 && myData4[4].type == 0 && myData4[5].type == 0 && myData4[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData3[3].type != 0 || myData3[4].type != 0 || myData3[5].type != 0 || myData3[6].type != 0 || (myData3[0].type > 12) || myData3[3].node != 0 || myData3[4].node != 0 || myData3[5].node != 0 || myData3[6].node != 0)
					{
						// Row + 3 is in use, so two rows are inserted.
						Id = 2;
						if (lastRowCount == 5 && myData4[0].type == 0 && myData4[1].type == 0 && myData4[2].type == 0 && myData4[3].type == 0 && myData4[4].type == 0 && myData4[5].type == 0 && myData4[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;
					}
					else if (myData4[3].type != 0 || myData4[4].type != 0 || myData4[5].type != 0 || myData4[6].type != 0 || (myData4[0].type > 12) || myData4[3].node != 0 || myData4[4].node != 0 || myData4[5].node != 0 || myData4[6].node != 0)
					{
						// Only Row + 4 is in use, so one row is inserted.
						Id = 1;
						Id1 = 0;
					}
					else
					{
						Id = 0;
						Id1 = 0;
					}
					// Id 5 runs insert_Click1 with Row unchanged, and Id 1 runs it with Row at Row
					// + 4.
					Row = Row + 5 - Id;
					for (int i = 0; i < Id; i++)
						insert_Click1(sender, e);
					Row = Row - 5 + Id;
					for (int j = 0; j < Id1; j++)
					{
						this.myList.RemoveAt(this.myList.Count - 1);
						RowCount--;
					}


					for (int i = 0; i < this.myList.Count; i++)
					{
						if (i == Row)
						{
							funRange(25, 3, 6, 4);//新增FUN指令框的第5行的4-7列的类型和地址路径
							myData = (myData[]) myList[i];
							myData2 = (myData[]) myList[i + (5 - Id)];
							// myData4 now holds the row under the box, i + 5, not the Row + 4 read
							// earlier.
							myData4 = (myData[]) myList[i + 5];
							for (int j = 3; j <= 6; j++)
							{
								myData[4].type = 25;
								// Concatenates the two dialog texts with no separator, so an empty
								// second box leaves only the first.
								myData[4].addr = DcnvForm.textBox1.Text + DcnvForm.textBox2.Text;
								this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));
								myData[Col].color = 0;
							}
							//红线自动补全
							for (int j = Row; j < Row + 4; j++)
							{
								// Column 3 becomes type 1 on Row through Row + 3. The Col loop
								// below writes only columns before 3, so the two loops touch
								// different cells and their order has no effect.
								myData1 = (myData[]) myList[j];
								myData1[3].type = 1;
							}
							for (int j = Col; j < 3; j++)
							{
								if ((myData[j].type < 2))
									myData[j].type = 1;
							}

							myData2[Col].color = 0;
							// For types 13 or 14 the recoloring also reads myList[i + 6].
							if (myData4[0].type == 13 || myData4[0].type == 14)
							{
								myData[] myData5 = (myData[]) myList[i + 6];
								for (int j = 0; j < 8; j++)
								{
									myData4[j].color = 1;
									myData5[j].color = 1;
								}
							}
							else
							{
								myData4[0].color = 1;
							}
						}
					}
					// Row is restored from tempRow and Col becomes 0.
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
					MessageBox.Show("不能在此处编辑！");
			}
			// Moves textBox1 to the current row's y position even when nothing was inserted.
			textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
			Change[0] = true;
		}
		/// <summary>
		/// Same flow as menupari_Click for four rows, but with type 26, CompComponentDialogBox and
		/// an address that joins its textBox1 and textBox2.
		/// </summary>
		private void menucomp_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Retractcopy();//梯形图收回
			if (this.block && this.block1)
			{

				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("76"));
					return;
				}

				MessageBox.Show("不能编辑器件，请先确定编辑位置");
				return;
			}
			if (this.funlimit() == 1 || this.funlimit1() == 1)
				return;
			if (this.Col < 4)
			{
				CompComponentDialogBox CompForm = new CompComponentDialogBox(pctype);
				CompForm.ShowDialog();
				if (CompForm.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					int Id, Id1;
					int lastRowCount = this.myList.Count - this.Row;//加行前ArrayList最后一行与第(Row)行以及以后的行数之和
					// The height 4 is passed before rows Row to Row + 3 are read.
					funNewRow(4, this.RowCount);//加行前
					myData[] myData = (myData[]) myList[Row];
					myData[] myData1 = (myData[]) myList[Row + 1];
					myData[] myData2 = (myData[]) myList[Row + 2];
					myData[] myData3 = (myData[]) myList[Row + 3];
					if (myData[3].type != 0 || myData[4].type != 0 || myData[5].type != 0 || myData[6].type != 0 || myData[0].node != 0 || myData[1].node != 0 || myData[2].node != 0 || myData[3].node != 0 || myData[4].node != 0 || myData[5].node != 0 || myData[6].node != 0)//第row行已定义  
					{
						// Row is in use, so all four rows are inserted.
						Id = 4;
						// lastRowCount 2, 3 or 4, with the row tested in that branch empty, drops
						// 3, 2 or 1 trailing rows.
						if (lastRowCount == 2 && myData1[0].type == 0 && myData1[1].type == 0 && myData1[2].type == 0 && myData1[3].type == 0 && myData1[4].type == 0 && myData1[5].type == 0 && myData1[6].type == 0)//第Row+1行未定义
						{
							Id1 = 3;
						}
						else if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 2;
						}
						else if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData1[3].type != 0 || myData1[4].type != 0 || myData1[5].type != 0 || myData1[6].type != 0 || (myData1[0].type > 12) || myData1[0].node != 0 || myData1[1].node != 0 || myData1[2].node != 0 || myData1[3].node != 0 || myData1[4].node != 0 || myData1[5].node != 0 || myData1[6].node != 0)//第row行未定义  
					{
						// Row + 1 is in use by a type, a column 0 type above 12, or a node in
						// cells 0 to 6, so three rows are inserted.
						Id = 3;
						if (lastRowCount == 3 && myData2[0].type == 0 && myData2[1].type == 0 && myData2[2].type == 0 && myData2[3].type == 0 && myData2[4].type == 0 && myData2[5].type == 0 && myData2[6].type == 0)//第Row+1行未定义，第Row+2行未定义
						{
							Id1 = 2;
						}
						else if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData2[3].type != 0 || myData2[4].type != 0 || myData2[5].type != 0 || myData2[6].type != 0 || (myData2[0].type > 12) || myData2[3].node != 0 || myData2[4].node != 0 || myData2[5].node != 0 || myData2[6].node != 0)
					{
						// Row + 2 is in use, so two rows are inserted.
						Id = 2;
						if (lastRowCount == 4 && myData3[0].type == 0 && myData3[1].type == 0 && myData3[2].type == 0 && myData3[3].type == 0 && myData3[4].type == 0 && myData3[5].type == 0 && myData3[6].type == 0)
						{
							Id1 = 1;
						}
						else
							Id1 = 0;//id和id1表示需要初始化的位数,若对已存在的第row+1行做初始化，不对其插入行
					}
					else if (myData3[3].type != 0 || myData3[4].type != 0 || myData3[5].type != 0 || myData3[6].type != 0 || (myData3[0].type > 12) || myData3[3].node != 0 || myData3[4].node != 0 || myData3[5].node != 0 || myData3[6].node != 0)
					{
						// Only Row + 3 is in use, so one row is inserted.
						Id = 1;
						Id1 = 0;
					}
					else
					{
						Id = 0;
						Id1 = 0;
					}
					// Row is moved to Row + 4 - Id for the insertions and restored on the next
					// statement.
					Row = Row + 4 - Id;
					for (int i = 0; i < Id; i++)
						insert_Click1(sender, e);
					Row = Row - 4 + Id;
					for (int j = 0; j < Id1; j++)
					{
						this.myList.RemoveAt(this.myList.Count - 1);
						RowCount--;
					}
					for (int i = 0; i < this.myList.Count; i++)
					{
						if (i == Row)
						{
							// The trailing 3 matches the four-row height minus one, the same as
							// for type 23.
							funRange(26, 3, 6, 3);
							myData = (myData[]) myList[i];
							myData2 = (myData[]) myList[i + (4 - Id)];
							myData3 = (myData[]) myList[i + 4];
							for (int j = 3; j <= 6; j++)
							{
								myData[4].type = 26;
								// The two dialog texts are joined with no separator.
								myData[4].addr = CompForm.textBox1.Text + CompForm.textBox2.Text;
								this.Invalidate(new Rectangle(Col * 60 + 100 + AutoScrollPosition.X, Row * 40 + 30 + AutoScrollPosition.Y, 60, 40));

								myData[Col].color = 0;
							}
							//红线自动补全
							for (int j = Col; j < 3; j++)
							{
								if ((myData[j].type < 2))
									myData[j].type = 1;
							}
							//当前行的红线自动补全
							for (int j = Row; j < Row + 3; j++)
							{
								myData1 = (myData[]) myList[j];
								// Column 3 becomes type 1 on three of the four box rows.
								myData1[3].type = 1;
							}

							myData2[Col].color = 0;
							// The row under the box, i + 4, starting with type 13 or 14 recolors
							// it and myList[i + 5].
							if (myData3[0].type == 13 || myData3[0].type == 14)
							{
								myData[] myData4 = (myData[]) myList[i + 5];
								for (int j = 0; j < 8; j++)
								{
									myData3[j].color = 1;
									myData4[j].color = 1;
								}
							}
							else
							{
								myData3[0].color = 1;
							}
						}
					}
					// Row and Col are reset as in the other handlers.
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if (ci.ToString() != "zh-CN")
				{
					MessageBox.Show(manager.GetString("78"));
				}
				else
					MessageBox.Show("不能在此处编辑！");
			}
			textBox1.Location = new Point(0, Row * 40 + 70 + AutoScrollPosition.Y);
			// Reached after OK, a cancelled dialog or a refused column. Only the two early returns
			// skip it.
			Change[0] = true;
		}
	}
}
