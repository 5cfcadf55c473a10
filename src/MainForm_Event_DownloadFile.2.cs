/*
 * Places a four-row block element into the grid held in myList, where each row is a myData array
 * whose cells carry type, node, addr and color. There are three menu commands: CODE, DISP and
 * DISPB. Each handler first calls Retractcopy, then checks block/block1 and funlimit/funlimit1,
 * then shows a dialog. It then works out how many of the four rows starting at Row are occupied,
 * inserts that many rows through insert_Click1 and trims empty rows from the end. The element code
 * goes into cell 4 of row Row (0x13, 0x23 or 0x24), with the dialog's values packed into that
 * cell's addr string. The handlers share the form state Row, Col, RowCount, tempRow and Change[0].
 */
namespace plcprogram
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;


	/// <summary>
	/// 使用 DevExpress.XtraBars.BarManager、DevExpress.XtraBars.Bar 和 DevExpress.XtraBars.BarButtonItem 组件的 <see cref="MainForm">MainForm</see> 的摘要说明。
	/// </summary>
	/// <remarks>
	/// 有关如何使用此组件的更多信息，请参阅 BarManager 组件帮助主题，网址是
	/// <seealso href="ms-help://DevExpressControlsBarsCS/CustomDocument2631/">使用 BarManager</seealso>。
	/// </remarks>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region CODE区插入

		/// <summary>
		/// 菜单中区插入控制
		/// </summary>
		private void menucod_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Retractcopy runs before any check, so it happens even when a guard below rejects the
			// command.
			Retractcopy();
			// When both block flags are set, the command stops with a message in the UI culture:
			// the Chinese literal for zh-CN, otherwise resource string "76" from manager.
			if (block == true && block1 == true)
			{
				if (ci.ToString() == "zh-CN")
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				else
				{
					MessageBox.Show(manager.GetString("76"));
				}
				return;
			}
			else
			{
			}

			// A limit check returning 1 aborts without a message here. Like the block guard, this
			// early return skips the textBox1 move and the Change[0] update at the end.
			if (funlimit() == 1 || funlimit1() == 1)
			{
				return;
			}
			else
			{
			}

			// Only columns 0 to 3 can start the element. Col 4 or beyond shows message "78"
			// instead.
			if (Col < 4)
			{
				// The dialog is built with pctype, and only an OK result changes the grid.
				CodComponentDialogBox m = new CodComponentDialogBox(pctype);
				m.ShowDialog();
				if (m.DialogResult == DialogResult.OK)
				{
					// textBox1 keeps only its last four characters, so "12345" becomes "2345".
					// This value is parsed as the line count below and zero-padded into addr.
					if (m.textBox1.Text.Length > 4)
					{
						m.textBox1.Text = m.textBox1.Text.Substring(m.textBox1.Text.Length - 4, 4);
					}
					else
					{
					}

					int nullRow;
					int k;
					// i is the number of rows from Row to the end of myList, counted before
					// funNewRow runs. Offset i-1 from Row is therefore the row that was last
					// before the call, and that row decides whether trailing rows are removed.
					int i = myList.Count - Row;
					// Rows Row to Row+3 are indexed right after funNewRow(4, RowCount), and the
					// casts throw if any of them is missing.
					funNewRow(4, RowCount);
					myData[] p = (myData[])myList[Row];
					myData[] q = (myData[])myList[Row + 1];
					myData[] w = (myData[])myList[Row + 2];
					myData[] s = (myData[])myList[Row + 3];

					// nullRow is the number of rows to insert, fixed by the first occupied row
					// from the top: p gives 4, q gives 3, w gives 2, s gives 1, and four free rows
					// give 0. p counts as occupied by a type in cells 3 to 6 or a node in any of
					// cells 0 to 6.
					if (p[3].type != 0x00 || p[4].type != 0x00 || p[5].type != 0x00 || p[6].type != 0x00 || ((p[0].node != 0x00) || (p[1].node != 0x00) || (p[2].node != 0x00) || (p[3].node != 0x00) || (p[4].node != 0x00) || (p[5].node != 0x00) || (p[6].node != 0x00)))
					{
						nullRow = 4;
						// k is how many rows are dropped from the end of myList after inserting.
						// It equals 5-i only when the row at offset i-1 has type 0 in cells 0 to
						// 6. For example, i=3 with w empty gives k=2; any other i gives 0.
						if (i == 2)
						{
							if ((q[0].type == 0x00) && (q[1].type == 0x00) && (q[2].type == 0x00) && (q[3].type == 0x00) && (q[4].type == 0x00) && (q[5].type == 0x00) && (q[6].type == 0x00))
							{
								k = 3;
							}
							else
							{
								k = 0;
							}
						}
						else if (i == 3)
						{
							if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
							{
								k = 2;
							}
							else
							{
								k = 0;
							}
						}
						else if (i == 4)
						{
							if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}
						}
						else
						{
							k = 0;
						}
					}
					else
					{
						// q counts as occupied by a type in cells 3 to 6, a cell-0 type above 12,
						// or a node in any of cells 0 to 6. The w and s checks below look at nodes
						// only in cells 3 to 6.
						if (q[3].type != 0x00 || q[4].type != 0x00 || q[5].type != 0x00 || q[6].type != 0x00 || q[0].type > 12 || ((q[0].node != 0x00) || (q[1].node != 0x00) || (q[2].node != 0x00) || (q[3].node != 0x00) || (q[4].node != 0x00) || (q[5].node != 0x00) || (q[6].node != 0x00)))
						{
							nullRow = 3;
							if (i == 3)
							{
								if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
								{
									k = 2;
								}
								else
								{
									k = 0;
								}
							}
							else if (i == 4)
							{
								if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
								{
									k = 1;
								}
								else
								{
									k = 0;
								}
							}
							else
							{
								k = 0;
							}
						}
						else
						{
							// w matters only once p and q are free. At most two rows are then
							// inserted, and only i=4 can trim a row.
							if (w[3].type != 0x00 || w[4].type != 0x00 || w[5].type != 0x00 || w[6].type != 0x00 || w[0].type > 12 || ((w[3].node != 0x00) || (w[4].node != 0x00) || (w[5].node != 0x00) || (w[6].node != 0x00)))
							{
								nullRow = 2;
								if (i == 4)
								{
									if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
									{
										k = 1;
									}
									else
									{
										k = 0;
									}
								}
								else
								{
									k = 0;
								}
							}
							else
							{
								// With p, q and w free, s alone decides between inserting one row
								// and none, and no trailing row is removed.
								if (s[3].type != 0x00 || s[4].type != 0x00 || s[5].type != 0x00 || s[6].type != 0x00 || s[0].type > 12 || ((s[3].node != 0x00) || (s[4].node != 0x00) || (s[5].node != 0x00) || (s[6].node != 0x00)))
								{
									nullRow = 1;
									k = 0;
								}
								else
								{
									nullRow = 0;
									k = 0;
								}
							}
						}
					}
					// Row is shifted to offset 4-nullRow for the inserts and then restored. For
					// example, nullRow=2 calls insert_Click1 twice with Row at Row+2.
					Row = Row + 4 - nullRow;
					for (int o = 0; o < nullRow; o++)
					{
						insert_Click1(sender, e);
					}
					Row = Row - 4 + nullRow;
					// Rows are removed from the end one at a time, and RowCount is lowered by one
					// with each.
					for (int o = 0; o < k; o++)
					{
						myList.RemoveAt(myList.Count - 1);
						RowCount = RowCount - 1;
					}
					// The body acts only when i1 equals Row, so it runs once for the current row,
					// and only if Row is below myList.Count.
					for (int i1 = 0; i1 < myList.Count; i1++)
					{
						if (i1 == Row)
						{
							// funRange gets the CODE code 0x13 with arguments 3, 6, 3 before any
							// cell of the block is written.
							funRange(0x13, 3, 6, 3);
							myData[] r1 = (myData[])myList[i1];
							// r2 is the row at the insert offset and r3 is the first row below the
							// four-row block; indexing throws if either is missing.
							myData[] r2 = (myData[])myList[i1 + 4 - nullRow];
							myData[] r3 = (myData[])myList[i1 + 4];
							int l;
							string o1 = "";

							// textBox1 holds the line count, and Parse throws on
							// non-numeric text. The count must not exceed the list's items, since
							// setting SelectedIndex past the end throws.
							l = Int32.Parse(m.textBox1.Text);
							int k1;
							for (k1 = 0; k1 < l; k1 = k1 + 1)
							{

								m.multiLineListBox1.SelectedIndex = k1;
								// o1 joins the first l list items in order with no separator. A
								// count of 0 leaves o1 empty.
								o1 = o1 + m.multiLineListBox1.SelectedItem.ToString();
							}
							int p1;
							// Nothing in the body depends on p1, so all four passes write the same
							// type and addr into cell 4 of row Row.
							for (p1 = 3; p1 <= 6; p1 = p1 + 1)
							{
								r1[4].type = 0x13;
								// addr is the count zero-padded to four digits, followed by
								// textBox2, textBox3 and the joined lines. For example, a count of
								// "3" becomes "0003".
								r1[4].addr = (m.textBox1.Text).PadLeft(4, '0') + m.textBox2.Text + m.textBox3.Text + o1;
								// The invalidated rectangle is cell Col of row Row on screen: 60
								// by 40 pixels, starting 100 pixels in and 30 down, shifted by the
								// scroll position.
								this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								r1[Col].color = 0;
							}
							int m1;
							// Cells from Col up to column 2 of row Row are set to type 1.
							for (m1 = Col; m1 < 3; m1 = m1 + 1)
							{
								r1[m1].type = 1;
							}
							int n1;
							// For CODE, column 3 gets type 1 in rows Row, Row+1 and Row+2. The
							// DISP and DISPB handlers do this for row Row only.
							for (n1 = Row; n1 < Row + 3; n1 = n1 + 1)
							{
								myData[] q1 = (myData[])myList[n1];
								q1[3].type = 1;
							}
							// The insert row r2 gets color 0 at Col, like r1.
							r2[Col].color = 0;
							//如果代码末尾为“1314或者1413”时，整个块为反色显示
							if (r3[0].type == 13 || r3[0].type == 14)
							{
								// Row Row+5 is read here, so it must exist whenever r3 starts with
								// type 13 or 14. Cells 0 to 7 of both rows then get color 1.
								myData[] r4 = (myData[])myList[i1 + 5];
								for (int s1 = 0; s1 < 8; s1 = s1 + 1)
								{
									r3[s1].color = 1;
									r4[s1].color = 1;
								}
							}
							else
							{
								r3[0].color = 1;
							}
						}
					}
					// After a successful insert, Row is taken back from tempRow and Col returns to
					// 0. tempRow is not assigned in these handlers.
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				// The Col >= 4 case shows this message and then still reaches the textBox1 move
				// and Change[0] update.
				if (ci.ToString() == "zh-CN")
				{
					MessageBox.Show("不能在此处编辑！");
				}
				else
				{
					MessageBox.Show(manager.GetString("78"));
				}
			}


			// Every path past the guards ends here, including a cancelled dialog. textBox1 is
			// placed 70 pixels below the top of row Row after scrolling, and Change[0] is set.
			textBox1.Location = new System.Drawing.Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
			Change[0] = true;
		}
		#endregion


		#region DISP区插入

		/// <summary>
		/// GCD菜单中DISP区插入控制
		/// </summary>
		private void menudisp_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

			// Uses the same guard order as the CODE handler: Retractcopy, the block check with
			// message "76", then funlimit/funlimit1.
			Retractcopy();
			if (block == true && block1 == true)
			{
				if (ci.ToString() == "zh-CN")
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				else
				{
					MessageBox.Show(manager.GetString("76"));
				}
				return;
			}
			else
			{
			}

			if (funlimit() == 1 || funlimit1() == 1)
			{
				return;
			}
			else
			{
			}

			if (Col < 4)
			{
				// DispComponentDialogBox takes no arguments, and its textBox1 is trimmed to four
				// characters as for CODE.
				DispComponentDialogBox m = new DispComponentDialogBox();
				m.ShowDialog();
				if (m.DialogResult == DialogResult.OK)
				{
					if (m.textBox1.Text.Length > 4)
					{
						m.textBox1.Text = m.textBox1.Text.Substring(m.textBox1.Text.Length - 4, 4);
					}
					else
					{
					}

					int nullRow;
					int k;
					// i and funNewRow play the same role as in the CODE handler.
					int i = myList.Count - Row;
					funNewRow(4, RowCount);
					myData[] p = (myData[])myList[Row];
					myData[] q = (myData[])myList[Row + 1];
					myData[] w = (myData[])myList[Row + 2];
					myData[] s = (myData[])myList[Row + 3];

					// nullRow and k are chosen as for CODE, except that q counts as occupied by
					// nodes only in cells 3 to 6.
					if (p[3].type != 0x00 || p[4].type != 0x00 || p[5].type != 0x00 || p[6].type != 0x00 || ((p[0].node != 0x00) || (p[1].node != 0x00) || (p[2].node != 0x00) || (p[3].node != 0x00) || (p[4].node != 0x00) || (p[5].node != 0x00) || (p[6].node != 0x00)))
					{
						nullRow = 4;
						if (i == 2)
						{
							if ((q[0].type == 0x00) && (q[1].type == 0x00) && (q[2].type == 0x00) && (q[3].type == 0x00) && (q[4].type == 0x00) && (q[5].type == 0x00) && (q[6].type == 0x00))
							{
								k = 3;
							}
							else
							{
								k = 0;
							}
						}
						else if (i == 3)
						{
							if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
							{
								k = 2;
							}
							else
							{
								k = 0;
							}
						}
						else if (i == 4)
						{
							if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
							{
								k = 1;
							}
							else
							{
								k = 0;
							}
						}
						else
						{
							k = 0;
						}
					}
					else
					{
						if (q[3].type != 0x00 || q[4].type != 0x00 || q[5].type != 0x00 || q[6].type != 0x00 || q[0].type > 12 || 
							((q[3].node != 0x00) || (q[4].node != 0x00) || (q[5].node != 0x00) || (q[6].node != 0x00)))
						{
							nullRow = 3;
							if (i == 3)
							{
								if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
								{
									k = 2;
								}
								else
								{
									k = 0;
								}
							}
							else if (i == 4)
							{
								if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
								{
									k = 1;
								}
								else
								{
									k = 0;
								}
							}
							else
							{
								k = 0;
							}
						}
						else
						{
							if (w[3].type != 0x00 || w[4].type != 0x00 || w[5].type != 0x00 || w[6].type != 0x00 || w[0].type > 12 ||
								((w[3].node != 0x00) || (w[4].node != 0x00) || (w[5].node != 0x00) || (w[6].node != 0x00)))
							{
								nullRow = 2;
								if (i == 4)
								{
									if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
									{
										k = 1;
									}
									else
									{
										k = 0;
									}
								}
								else
								{
									k = 0;
								}
							}
							else
							{

								if (s[3].type != 0x00 || s[4].type != 0x00 || s[5].type != 0x00 || s[6].type != 0x00 || s[0].type > 12 ||
									((s[3].node != 0x00) || (s[4].node != 0x00) || (s[5].node != 0x00) || (s[6].node != 0x00)))
								{
									nullRow = 1;
									k = 0;
								}
								else
								{
									nullRow = 0;
									k = 0;
								}

							}
						}
					}
					// Inserts happen at offset 4-nullRow, then k rows come off the end, as in
					// CODE.
					Row = Row + 4 - nullRow;
					for (int o = 0; o < nullRow; o++)
					{
						insert_Click1(sender, e);
					}
					Row = Row - 4 + nullRow;
					for (int o = 0; o < k; o++)
					{
						myList.RemoveAt(myList.Count - 1);
						RowCount = RowCount - 1;
					}
					for (int i1 = 0; i1 < myList.Count; i1++)
					{
						if (i1 == Row)
						{
							// The DISP code 0x23 goes to funRange and into cell 4.
							funRange(0x23, 3, 6, 3);
							myData[] r1 = (myData[])myList[i1];
							myData[] r2 = (myData[])myList[i1 + 4 - nullRow];
							myData[] r3 = (myData[])myList[i1 + 4];
							int l;
							string o1 = "";

							// An empty list count gives l=0 and an empty o1. A count above the
							// number of list items fails when SelectedIndex is set.
							l = Int32.Parse(m.textBox1.Text);
							int k1;
							for (k1 = 0; k1 < l; k1 = k1 + 1)
							{

								m.multiLineListBox1.SelectedIndex = k1;
								o1 = o1 + m.multiLineListBox1.SelectedItem.ToString();
							}
							int p1;
							for (p1 = 3; p1 <= 6; p1 = p1 + 1)
							{
								r1[4].type = 0x23;
								// addr has the CODE layout: four-digit count, textBox2, textBox3,
								// then the joined lines.
								r1[4].addr = (m.textBox1.Text).PadLeft(4, '0') + m.textBox2.Text + m.textBox3.Text + o1;
								this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
								r1[Col].color = 0;
							}
							int m1;
							for (m1 = Col; m1 < 3; m1 = m1 + 1)
							{
								r1[m1].type = 1;
							}
							int n1;
							// Only row Row gets column 3 set to type 1, unlike the three rows set
							// in CODE.
							for (n1 = Row; n1 < Row + 1; n1 = n1 + 1)
							{
								myData[] q1 = (myData[])myList[n1];
								q1[3].type = 1;
							}
							r2[Col].color = 0;
							//如果代码末尾为“1314或者1413”时，整个块为反色显示
							if (r3[0].type == 13 || r3[0].type == 14)
							{
								// Row Row+5 must exist here, just as in CODE.
								myData[] r4 = (myData[])myList[i1 + 5];
								for (int s1 = 0; s1 < 8; s1 = s1 + 1)
								{
									r3[s1].color = 1;
									r4[s1].color = 1;
								}
							}
							else
							{
								r3[0].color = 1;
							}
						}
					}
					Row = tempRow;
					Col = 0;
				}
			}
			else
			{
				if (ci.ToString() == "zh-CN")
				{
					MessageBox.Show("不能在此处编辑！");
				}
				else
				{
					MessageBox.Show(manager.GetString("78"));
				}
			}
			// Same ending as CODE: textBox1 follows row Row and Change[0] is set on every path
			// past the guards.
			textBox1.Location = new System.Drawing.Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
			Change[0] = true;
		}
		#endregion


		#region DISPB区插入

		/// <summary>
		/// GCD菜单中DISPB区插入控制
		/// </summary>
		private void menudispb_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// CheckDispbStatus is set before the guards, so it stays true even when the command
			// returns early. The non-CNC dialog receives it.
			CheckDispbStatus = true;

			Retractcopy();
			if (block == true && block1 == true)
			{
				if (ci.ToString() == "zh-CN")
				{
					MessageBox.Show("不能编辑器件，请先确定编辑位置");
				}
				else
				{
					MessageBox.Show(manager.GetString("76"));
				}
				return;
			}
			else
			{
			}

			if (funlimit() == 1 || funlimit1() == 1)
			{
				return;
			}
			else
			{
			}

			if (Col < 4)
			{

				// CNC_TYPE picks the dialog: DispbComponentDialogBox1 over MDispList, or
				// DispbComponentDialogBox over sm and dismess.
				if (CNC_TYPE == true)
				{
					DispbComponentDialogBox1 m = new DispbComponentDialogBox1(MDispList);
					// The combo box starts on its first item, which throws if the item list is
					// empty.
					m.comboBox1.Text = m.comboBox1.Items[0].ToString();
					m.ShowDialog();

					if (m.DialogResult == DialogResult.OK)
					{
						int nullRow;
						int k;
						// Row counting, inserts and trimming follow the same steps as in the DISP
						// handler.
						int i = myList.Count - Row;
						funNewRow(4, RowCount);
						myData[] p = (myData[])myList[Row];
						myData[] q = (myData[])myList[Row + 1];
						myData[] w = (myData[])myList[Row + 2];
						myData[] s = (myData[])myList[Row + 3];

						if (p[3].type != 0x00 || p[4].type != 0x00 || p[5].type != 0x00 || p[6].type != 0x00 || ((p[0].node != 0x00) || (p[1].node != 0x00) || (p[2].node != 0x00) || (p[3].node != 0x00) || (p[4].node != 0x00) || (p[5].node != 0x00) || (p[6].node != 0x00)))
						{
							nullRow = 4;
							if (i == 2)
							{
								if ((q[0].type == 0x00) && (q[1].type == 0x00) && (q[2].type == 0x00) && (q[3].type == 0x00) && (q[4].type == 0x00) && (q[5].type == 0x00) && (q[6].type == 0x00))
								{
									k = 3;
								}
								else
								{
									k = 0;
								}
							}
							else if (i == 3)
							{
								if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
								{
									k = 2;
								}
								else
								{
									k = 0;
								}
							}
							else if (i == 4)
							{
								if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
								{
									k = 1;
								}
								else
								{
									k = 0;
								}
							}
							else
							{
								k = 0;
							}
						}
						else
						{
							if (q[3].type != 0x00 || q[4].type != 0x00 || q[5].type != 0x00 || q[6].type != 0x00 || q[0].type > 12 || 
								((q[3].node != 0x00) || (q[4].node != 0x00) || (q[5].node != 0x00) || (q[6].node != 0x00)))
							{
								nullRow = 3;
								if (i == 3)
								{
									if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
									{
										k = 2;
									}
									else
									{
										k = 0;
									}
								}
								else if (i == 4)
								{
									if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
									{
										k = 1;
									}
									else
									{
										k = 0;
									}
								}
								else
								{
									k = 0;
								}
							}
							else
							{
								if (w[3].type != 0x00 || w[4].type != 0x00 || w[5].type != 0x00 || w[6].type != 0x00 || w[0].type > 12 ||
									((w[3].node != 0x00) || (w[4].node != 0x00) || (w[5].node != 0x00) || (w[6].node != 0x00)))
								{
									nullRow = 2;
									if (i == 4)
									{
										if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
										{
											k = 1;
										}
										else
										{
											k = 0;
										}
									}
									else
									{
										k = 0;
									}
								}
								else
								{

									if (s[3].type != 0x00 || s[4].type != 0x00 || s[5].type != 0x00 || s[6].type != 0x00 || s[0].type > 12 ||
										((s[3].node != 0x00) || (s[4].node != 0x00) || (s[5].node != 0x00) || (s[6].node != 0x00)))
									{
										nullRow = 1;
										k = 0;
									}
									else
									{
										nullRow = 0;
										k = 0;
									}
								}
							}
						}
						Row = Row + 4 - nullRow;
						for (int o = 0; o < nullRow; o++)
						{
							insert_Click1(sender, e);
						}
						Row = Row - 4 + nullRow;
						for (int o = 0; o < k; o++)
						{
							myList.RemoveAt(myList.Count - 1);
							RowCount = RowCount - 1;
						}
						for (int i1 = 0; i1 < myList.Count; i1++)
						{
							if (i1 == Row)
							{
								funRange(0x24, 3, 6, 3);
								myData[] r1 = (myData[])myList[i1];
								myData[] r2 = (myData[])myList[i1 + 4 - nullRow];
								myData[] r3 = (myData[])myList[i1 + 4];
								// l (16) and k1 (1) are fixed values here and become the first two
								// four-digit fields of addr.
								int l = 16;
								int k1 = 1;
								int j = 0;
								string o1 = "";

								// comboBox1 selects which block of 16 MDispList entries is read:
								// 280, 284, 288 and 292 give start indexes 0, 16, 32 and 48. Any
								// other number leaves j at 0, and non-numeric text makes
								// Int32.Parse throw.
								if (Int32.Parse(m.comboBox1.Text) == 280)
								{
									j = 0;
								}
								else if (Int32.Parse(m.comboBox1.Text) == 284)
								{
									j = 16;
								}
								else if (Int32.Parse(m.comboBox1.Text) == 288)
								{
									j = 32;
								}
								else if (Int32.Parse(m.comboBox1.Text) == 292)
								{
									j = 48;
								}

								// Each of the 16 entries adds its No text, or "0000" when No is
								// null or empty. MDispList needs at least j+16 entries.
								for (int m1 = j; m1 < j + 16; m1 = m1 + 1)
								{
									if (MDispList[m1].No == null || MDispList[m1].No == "")
									{
										o1 = o1 + "0000";
									}
									else
									{
										o1 = o1 + MDispList[m1].No;
									}
								}
								int p1;
								for (p1 = 3; p1 <= 6; p1 = p1 + 1)
								{
									r1[4].type = 0x24;
									// For comboBox1 "284" the result is "0016" + "0001" + "0284",
									// followed by the No values of entries 16 to 31.
									r1[4].addr = l.ToString().PadLeft(4, '0') + k1.ToString().PadLeft(4, '0') + m.comboBox1.Text.PadLeft(4, '0') + o1;
									this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
									r1[Col].color = 0;
								}
								int o;
								for (o = Col; o < 3; o = o + 1)
								{
									r1[o].type = 1;
								}
								int n1;
								for (n1 = Row; n1 < Row + 1; n1 = n1 + 1)
								{
									myData[] q1 = (myData[])myList[n1];
									q1[3].type = 1;
								}
								r2[Col].color = 0;
								//如果代码末尾为“1314或者1413”时，整个块为反色显示
								if (r3[0].type == 13 || r3[0].type == 14)
								{
									myData[] r4 = (myData[])myList[i1 + 5];
									for (int s1 = 0; s1 < 8; s1 = s1 + 1)
									{
										r3[s1].color = 1;
										r4[s1].color = 1;
									}
								}
								else
								{
									r3[0].color = 1;
								}
							}
						}
						Row = tempRow;
						Col = 0;
					}
				}
				else
				{
					// This dialog gets sm, dismess and CheckDispbStatus.
					DispbComponentDialogBox m = new DispbComponentDialogBox(sm, dismess, CheckDispbStatus);
					m.ShowDialog();

					if (m.DialogResult == DialogResult.OK)
					{
						int nullRow;
						int k;
						// Row counting, inserts and trimming are the same as in the other
						// handlers.
						int i = myList.Count - Row;
						funNewRow(4, RowCount);
						myData[] p = (myData[])myList[Row];
						myData[] q = (myData[])myList[Row + 1];
						myData[] w = (myData[])myList[Row + 2];
						myData[] s = (myData[])myList[Row + 3];

						if (p[3].type != 0x00 || p[4].type != 0x00 || p[5].type != 0x00 || p[6].type != 0x00 || ((p[0].node != 0x00) || (p[1].node != 0x00) || (p[2].node != 0x00) || (p[3].node != 0x00) || (p[4].node != 0x00) || (p[5].node != 0x00) || (p[6].node != 0x00)))
						{
							nullRow = 4;
							if (i == 2)
							{
								if ((q[0].type == 0x00) && (q[1].type == 0x00) && (q[2].type == 0x00) && (q[3].type == 0x00) && (q[4].type == 0x00) && (q[5].type == 0x00) && (q[6].type == 0x00))
								{
									k = 3;
								}
								else
								{
									k = 0;
								}
							}
							else if (i == 3)
							{
								if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
								{
									k = 2;
								}
								else
								{
									k = 0;
								}
							}
							else if (i == 4)
							{
								if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
								{
									k = 1;
								}
								else
								{
									k = 0;
								}
							}
							else
							{
								k = 0;
							}
						}
						else
						{
							if (q[3].type != 0x00 || q[4].type != 0x00 || q[5].type != 0x00 || q[6].type != 0x00 || q[0].type > 12 || 
								((q[3].node != 0x00) || (q[4].node != 0x00) || (q[5].node != 0x00) || (q[6].node != 0x00)))
							{
								nullRow = 3;
								if (i == 3)
								{
									if ((w[0].type == 0x00) && (w[1].type == 0x00) && (w[2].type == 0x00) && (w[3].type == 0x00) && (w[4].type == 0x00) && (w[5].type == 0x00) && (w[6].type == 0x00))
									{
										k = 2;
									}
									else
									{
										k = 0;
									}
								}
								else if (i == 4)
								{
									if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
									{
										k = 1;
									}
									else
									{
										k = 0;
									}
								}
								else
								{
									k = 0;
								}
							}
							else
							{
								if (w[3].type != 0x00 || w[4].type != 0x00 || w[5].type != 0x00 || w[6].type != 0x00 || w[0].type > 12 ||
									((w[3].node != 0x00) || (w[4].node != 0x00) || (w[5].node != 0x00) || (w[6].node != 0x00)))
								{
									nullRow = 2;
									if (i == 4)
									{
										if ((s[0].type == 0x00) && (s[1].type == 0x00) && (s[2].type == 0x00) && (s[3].type == 0x00) && (s[4].type == 0x00) && (s[5].type == 0x00) && (s[6].type == 0x00))
										{
											k = 1;
										}
										else
										{
											k = 0;
										}
									}
									else
									{
										k = 0;
									}
								}
								else
								{
									if (s[3].type != 0x00 || s[4].type != 0x00 || s[5].type != 0x00 || s[6].type != 0x00 || s[0].type > 12 ||
										((s[3].node != 0x00) || (s[4].node != 0x00) || (s[5].node != 0x00) || (s[6].node != 0x00)))
									{
										nullRow = 1;
										k = 0;
									}
									else
									{
										nullRow = 0;
										k = 0;
									}
								}
							}
						}
						Row = Row + 4 - nullRow;

						for (int t = 0; t < nullRow; t++)
						{
							insert_Click1(sender, e);
						}
						Row = Row - 4 + nullRow;
						for (int t = 0; t < k; t++)
						{
							myList.RemoveAt(myList.Count - 1);
							RowCount = RowCount - 1;
						}
						for (int i1 = 0; i1 < myList.Count; i1++)
						{
							if (i1 == Row)
							{
								funRange(0x24, 3, 6, 3);
								myData[] r1 = (myData[])myList[i1];
								myData[] r2 = (myData[])myList[i1 + 4 - nullRow];
								myData[] r3 = (myData[])myList[i1 + 4];
								int j = 0;
								int k1 = 0;
								int t1 = 0;
								int u1 = 0;
								string o1 = "";
								int[] e1 = new int[2];
								int l = 16;

								// u1 picks a row of dismess: R0280 to R0292 give 0 to 3, and any
								// other text leaves u1 at 0.
								switch ("R0" + m.comboBox1.Text)
								{
									case "R0280":
										u1 = 0;
										break;
									case "R0284":
										u1 = 1;
										break;
									case "R0288":
										u1 = 2;
										break;
									case "R0292":
										u1 = 3;
										break;
								}
								// All 16 list items are copied into row u1 of dismess before
								// encoding, so the list must hold at least 16 items.
								for (int t = 0; t < 16; t++)
								{
									dismess[u1, t] = m.multiLineListBox1.Items[t].ToString();
								}
								for (int m1 = 0; m1 < l; m1 = m1 + 1)
								{
									// j is the number of five-character slots each non-empty line
									// takes in o1: 1 when CNC_TYPE is set, 27 otherwise.
									if (CNC_TYPE == true)
									{
										j = 1;
									}
									else
									{
										j = 27;
									}//30点DISP单码长度
									// Items of exactly six characters are skipped and add no
									// slots. Shorter text makes Remove throw, and text of 7 to 9
									// characters makes the Substring calls below throw.
									if (m.multiLineListBox1.Items[m1].ToString().Remove(0, 6) != "")
									{
										//激活指定列表框数据				
										m.multiLineListBox1.SelectedIndex = m1;
										// t1 is the length after the first six characters. The
										// four characters from position 6 go straight into o1, and
										// everything from position 10 on is upper-cased and
										// encoded as gb2312 bytes.
										t1 = m.multiLineListBox1.SelectedItem.ToString().Length - 6;
										o1 = o1 + m.multiLineListBox1.SelectedItem.ToString().Substring(6, 4);

										byte[] DISPBchar;
										DISPBchar = System.Text.Encoding.GetEncoding("gb2312").GetBytes(m.multiLineListBox1.SelectedItem.ToString().Substring(10, t1 - 4).ToUpper());

										for (int D = 0; D < DISPBchar.Length; D++)
										{
											// A byte above 128 adds " 0" and its decimal value, so
											// 176 gives " 0176". Two adjacent bytes below 128 are
											// joined as decimals, so "AB" gives " 6566". A lone
											// byte gets "00" appended, so a final "A" gives "
											// 6500".
											if (DISPBchar[D] > 128)
											{
												o1 = o1 + " 0" + DISPBchar[D];//汉字
												e1[0]++;
											}
											else if (D + 1 < DISPBchar.Length)
											{
												if (DISPBchar[D + 1] < 128)
												{
													o1 = o1 + " " + DISPBchar[D] + DISPBchar[D + 1];
													D++;
													e1[1]++;
													e1[1] = e1[1] + 1;
												}
												else
												{
													o1 = o1 + " " + DISPBchar[D] + "00";//字母或数字
													e1[1] = e1[1] + 1;
												}
											}
											else
											{
												o1 = o1 + " " + DISPBchar[D] + "00";//字母或数字
												e1[1] = e1[1] + 1;
											}
										}
										// After a trailing space, the text is padded with "0000 "
										// up to k1*j slots, then cut to exactly k1*j*5 characters.
										// With j=27, code "0001" and text "AB" give "0001 6566 "
										// (10 characters), and 25 pads bring it to 135. Longer
										// text is cut at that length.
										o1 = o1 + " ";
										int n = o1.Length;
										k1++;
										for (int t = 0; t < k1 * j - n / 5; t++)
										{
											o1 = o1 + "0000 ";
										}
										o1 = o1.Substring(0, k1 * (j * 5));
									}
								}
								// k is reused here as the total slot count, k1 non-empty lines
								// times j. Its trim-count role ended with the removal loop above.
								k = k1 * j;
								int t2;
								for (t2 = 3; t2 <= 6; t2 = t2 + 1)
								{
									r1[4].type = 0x24;
									// addr is k padded to four digits, then j ("000"+j when
									// CNC_TYPE is set, "00"+j otherwise), "R0", the combo text and
									// o1. For example, two lines with j=27 give "0054" "0027"
									// "R0280" followed by o1. If k is above 432, no branch assigns
									// addr, so it keeps its previous value.
									if (CNC_TYPE == true)//系统组
									{
										if (k >= 0 && k < 10)
										{
											r1[4].addr = "000" + k + "000" + j + "R0" + m.comboBox1.Text + o1;
										}
										if (k >= 10 && k < 100)
										{
											r1[4].addr = "00" + k + "000" + j + "R0" + m.comboBox1.Text + o1;
										}
										if (k >= 100 && k <= 432)
										{
											r1[4].addr = "0" + k + "000" + j + "R0" + m.comboBox1.Text + o1;
										}
									}
									else
									{
										if (k >= 0 && k < 10)
										{
											r1[4].addr = "000" + k + "00" + j + "R0" + m.comboBox1.Text + o1;
										}
										if (k >= 10 && k < 100)
										{
											r1[4].addr = "00" + k + "00" + j + "R0" + m.comboBox1.Text + o1;
										}
										if (k >= 100 && k <= 432)
										{
											r1[4].addr = "0" + k + "00" + j + "R0" + m.comboBox1.Text + o1;
										}
									}
									this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
									r1[Col].color = 0;
								}
								int s1;
								for (s1 = Col; s1 < 3; s1 = s1 + 1)
								{
									r1[s1].type = 1;
								}
								int n1;
								// Only row Row gets column 3 set to type 1, as in DISP.
								for (n1 = Row; n1 < Row + 1; n1 = n1 + 1)
								{
									myData[] q1 = (myData[])myList[n1];
									q1[3].type = 1;
								}
								r2[Col].color = 0;
								//如果代码末尾为“1314或者1413”时，整个块为反色显示
								if (r3[0].type == 13 || r3[0].type == 14)
								{
									myData[] r4 = (myData[])myList[i1 + 5];
									for (int u = 0; u < 8; u = u + 1)
									{
										r3[u].color = 1;
										r4[u].color = 1;
									}
								}
								else
								{
									r3[0].color = 1;
								}
							}
						}
						// As in the other handlers, a successful insert resets Row from tempRow
						// and Col to 0.
						Row = tempRow;
						Col = 0;
					}
				}
			}
			else
			{
				if (ci.ToString() == "zh-CN")
				{
					MessageBox.Show("不能在此处编辑！");
				}
				else
				{
					MessageBox.Show(manager.GetString("78"));
				}
			}

			// Every path past the guards, including a cancelled dialog, moves textBox1 to row Row
			// and sets Change[0].
			textBox1.Location = new System.Drawing.Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
			Change[0] = true;
		}

		#endregion
	}
}
