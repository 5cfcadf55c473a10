/*
 * Handles keyboard input on the program editing form. When the `enter` flag is set and Enter is
 * pressed, it opens a parameter dialog for the element at the current `Row` and `Col` and writes
 * the edited text back into the program data. The program is held in `myList` as one `myData`
 * array per row. Single cells keep their operand in `addr`. A function block that spans several
 * cells is described by a `DetectRegion` in `funList` and keeps all its parameters packed into one
 * fixed-width string in column 4 of its start row. Each dialog is prefilled by slicing that string
 * at fixed offsets, and on OK the fields are joined back in the same order, while any other dialog
 * result leaves the data as it was. The DISPB block also converts display text between GB2312
 * bytes and groups of decimal digits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Leaves the body empty and does not call `base.OnKeyUp`, so `KeyUp` handlers attached to
		/// this form are not raised through this override.
		/// </summary>
		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs kea)
		{
		}

		
		/// <summary>
		/// 确定程序地址
		/// </summary>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs kea)
		{
			// Runs the base handler first, so any `KeyPress` subscribers see the key before the
			// dialogs below open.
			base.OnKeyPress(kea);
			// Only a carriage return counts, and only while `enter` is true; every other key stops
			// here after the base call.
			if(enter && kea.KeyChar=='\r')
			{
				//打开小窗口
				//使得当前编辑数据保存在临时数组里
				
				Retractcopy();
				// `Row` must index an existing row. With an empty `myList` or an out-of-range
				// `Row`, nothing is opened, including the second function-block pass further down,
				// which sits inside this block.
				if(myList.Count>0 && Row<myList.Count && Row>=0)
				{
					// Walks every row but acts only on the one equal to `Row`, so at most one row
					// is edited per key press.
					for(int i=0;i<myList.Count;i++)
					{
						if(i==Row)
						{//判断行
							myData[] a=(myData[])myList[i];
							for(int j=0;j<a.Length;j++)
							{//判断列
								// Only the cell at `Col` is examined; its `type` picks the dialog,
								// and types other than 2 to 5 do nothing here.
								if(j==Col)
								{
									switch(a[j].type)
									{
										case 2://ON
											OnComponentDialogBox an=new OnComponentDialogBox(pctype);
										
											// Prefills the dialog with characters 1 to 6 of the
											// cell's `addr`, so `addr` must be at least 7
											// characters long or `Substring` throws.
											an.textBox1.Text=a[j].addr.Substring(1,6);
											an.ShowDialog();
											// Inside the column loop, `continue` moves on to the
											// next column, so a dialog closed without OK leaves
											// the cell unchanged.
											if(an.DialogResult!=DialogResult.OK)
												continue;
											a[j].addr=an.textBox1.Text;
										
											break;
										case 3://OFF
											OffComponentDialogBox ao=new OffComponentDialogBox(pctype);
										
											ao.textBox1.Text=a[j].addr.Substring(1,6);
											ao.ShowDialog();
											if(ao.DialogResult!=DialogResult.OK)
												continue;
											a[j].addr=ao.textBox1.Text;
										
											break;
										case 4://OUT
											// Unlike the contact dialogs, the coil dialog is also
											// given the form's own `textBox1`.
											OutComponentDialogBox aq=new OutComponentDialogBox(textBox1,pctype);
										
											aq.textBox1.Text=a[j].addr.Substring(1,6);
											aq.ShowDialog();
											if(aq.DialogResult!=DialogResult.OK)
												continue;
											// The confirmed text is stored in element 7 of the row
											// array, which is `a[7]` and not `a[j]`.
											a[7].addr=aq.textBox1.Text;
										
											// Repaints only the selected cell, which is 60 by 40
											// pixels at an origin of 100,30, shifted by the scroll
											// position. For example, `Col`=2 and `Row`=3 with no
											// scroll give the rectangle x=220, y=150.
											this.Invalidate(new System.Drawing.Rectangle(Col*60+100+AutoScrollPosition.X,Row*40+30+AutoScrollPosition.Y,60,40));//重塑某个格子
											break;
										case 5://OUT(1)
											Out1ComponentDialogBox ar=new Out1ComponentDialogBox(textBox1,pctype);

											ar.textBox1.Text=a[j].addr.Substring(1,6);
											ar.ShowDialog();

											// This case writes and repaints only on OK instead of
											// using `continue`; either way a cancelled dialog
											// changes nothing.
											if(ar.DialogResult==DialogResult.OK)
											{
												a[7].addr=ar.textBox1.Text;
												this.Invalidate(new System.Drawing.Rectangle(Col*60+100+AutoScrollPosition.X,Row*40+30+AutoScrollPosition.Y,60,40));//重塑某个格子
											}
											
											break;
								
									}


								}
							}
							//判断该行是否存在功能
							//若存在则进行相应处理
							#region 功能运行
							if(funList.Count>0)//查看功能是否已完成
							{
								// Finds every function block whose area contains the selected
								// cell. The block's parameters are then edited no matter which of
								// its cells was chosen.
								for(int k=0;k<funList.Count;k++)
								{
									DetectRegion dr=(DetectRegion)funList[k];
									// Rows match inclusively from start to end. Columns match from
									// one past the start column through the end column, so a block
									// with columns 2 to 5 reacts to `Col` 3, 4 or 5.
									if(Row>=dr.Start.RowRegion && Row<=dr.End.RowRegion 
										&& Col>=dr.Start.ColRegion+1 && Col<=dr.End.ColRegion)
									{
										// The parameter string lives in column 4 of the block's
										// start row, so all cells of the block edit the same
										// string.
										myData[] functionarr=(myData[])myList[dr.Start.RowRegion];
										switch(dr.type)
										{
											case 15://TMR
												TmrComponentDialogBox at=new TmrComponentDialogBox(pctype);
												// TMR keeps a single 4-character value at offset 0.
												// The result is zero-padded on the left, so an entry
												// of "5" becomes "0005".
												at.textBox1.Text=functionarr[4].addr.Substring(0,4);
												at.ShowDialog();
												if(at.DialogResult!=DialogResult.OK)
													continue;
												// Here `continue` moves on to the next region in
												// `funList`, so a cancelled dialog keeps the old
												// string.
												functionarr[4].addr=at.textBox1.Text.PadLeft(4,'0');
												break;
											case 16://DEC
												DecComponentDialogBox au=new DecComponentDialogBox(pctype);
												// DEC reads two 4-character fields at offsets 1 and
												// 5, skipping the first character, and rejoins them
												// with only the second field padded.
												au.textBox1.Text=functionarr[4].addr.Substring(1,4);
												au.textBox2.Text=functionarr[4].addr.Substring(5,4);
												au.ShowDialog();
												if(au.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=au.textBox1.Text+au.textBox2.Text.PadLeft(4,'0');
												break;
											case 17://CTR
												CtrComponentDialogBox av=new CtrComponentDialogBox(pctype);
												av.textBox1.Text=functionarr[4].addr.Substring(0,4);
												av.ShowDialog();
												if(av.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=av.textBox1.Text.PadLeft(4,'0');
												break;
											case 18://ROT
												RotComponentDialogBox aw=new RotComponentDialogBox(pctype);
												aw.textBox1.Text=functionarr[4].addr.Substring(0,4);
												// ROT reads four 4-character fields at offsets 0, 5,
												// 10 and 15, so the string must hold at least 19
												// characters.
												aw.textBox2.Text=functionarr[4].addr.Substring(5,4);
												aw.textBox3.Text=functionarr[4].addr.Substring(10,4);
												aw.textBox4.Text=functionarr[4].addr.Substring(15,4);
                                                    
												aw.ShowDialog();
												if(aw.DialogResult!=DialogResult.OK)
													continue;
												// Only the first field is zero-padded; the other
												// three are stored exactly as typed, back to back.
												functionarr[4].addr=aw.textBox1.Text.PadLeft(4,'0')+aw.textBox2.Text+aw.textBox3.Text+aw.textBox4.Text;
												break;


											case 19://COD
												CodComponentDialogBox ax=new CodComponentDialogBox(pctype);
												ax.textBox1.Text=functionarr[4].addr.Substring(0,4);
												ax.textBox2.Text=functionarr[4].addr.Substring(5,4);
												ax.textBox3.Text=functionarr[4].addr.Substring(10,4);

												int numb=0;
												// The first field is a count; `int.Parse` throws if
												// it is not a plain integer.
												numb=int.Parse(ax.textBox1.Text);
												ax.multiLineListBox1.Items.Clear();
												for(int w=0;w<numb;w++)
												{
													// COD list entries are 7 characters each, starting
													// at offset 14. Entry 0 is characters 14 to 20 and
													// entry 1 is characters 21 to 27.
													ax.multiLineListBox1.Items.Add(functionarr[4].addr.Substring(14+7*w,7));
												}
												ax.ShowDialog();
												if(ax.DialogResult!=DialogResult.OK)
													continue;
												string SendDatacod="";
												// The count is read again after the dialog, so an
												// edited count decides how many list entries are
												// rejoined. The list must hold at least that many
												// items, or setting `SelectedIndex` throws.
												numb=int.Parse(ax.textBox1.Text);
												for(int z=0;z<numb;z++)
												{
													ax.multiLineListBox1.SelectedIndex=z;
													SendDatacod=SendDatacod+ax.multiLineListBox1.SelectedItem.ToString();
												}
												// The rebuilt string is the padded count, the second
												// and third fields, then the list entries with no
												// separators.
												functionarr[4].addr=ax.textBox1.Text.PadLeft(4,'0')+ax.textBox2.Text+ax.textBox3.Text+SendDatacod;
												break;
											case 23://PAR
												ParComponentDialogBox ay=new ParComponentDialogBox(pctype);
												ay.textBox1.Text=functionarr[4].addr.Substring(1,4);

												ay.ShowDialog();
												if(ay.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=ay.textBox1.Text;
												break;
											case 24://MWRT
												MwrtComponentDialogBox az=new MwrtComponentDialogBox(pctype);
												az.textBox1.Text=functionarr[4].addr.Substring(1,4);
												az.ShowDialog();
												if(az.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=az.textBox1.Text;
												break;
											case 25://DCNV
												DcnvComponentDialogBox bb=new DcnvComponentDialogBox(pctype);
												bb.textBox1.Text=functionarr[4].addr.Substring(1,4);
												bb.textBox2.Text=functionarr[4].addr.Substring(6,4);
												bb.ShowDialog();
												if(bb.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=bb.textBox1.Text+bb.textBox2.Text;
												break;

											case 26://COMP
												CompComponentDialogBox bc=new CompComponentDialogBox(pctype);

												// A space as the first character selects the second
												// combo entry; any other character selects the
												// first.
												if(functionarr[4].addr.Substring(0,1)==" ")
												{
													bc.comboBox1.Text=bc.comboBox1.Items[1].ToString();
												}
												else
												{
													bc.comboBox1.Text=bc.comboBox1.Items[0].ToString();
												}
												
												bc.textBox1.Text=functionarr[4].addr.Substring(1,4);
												bc.textBox2.Text=functionarr[4].addr.Substring(6,4);
												bc.ShowDialog();
												if(bc.DialogResult!=DialogResult.OK)
													continue;
												// Only the two text fields are stored; the combo
												// choice is not written into the string.
												functionarr[4].addr=bc.textBox1.Text+bc.textBox2.Text;
												break;
											case 27://COIN
												CoinComponentDialogBox bd=new CoinComponentDialogBox(pctype);
												if(functionarr[4].addr.Substring(0,1)==" ")
												{
													bd.comboBox1.Text=bd.comboBox1.Items[1].ToString();
												}
												else
												{
													bd.comboBox1.Text=bd.comboBox1.Items[0].ToString();
												}
												
												bd.textBox1.Text=functionarr[4].addr.Substring(1,4);
												bd.textBox2.Text=functionarr[4].addr.Substring(6,4);
												bd.ShowDialog();
												if(bd.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=bd.textBox1.Text+bd.textBox2.Text;
												break;
											case 28://DSCHS
												DschComponentDialogBox be=new DschComponentDialogBox(pctype);

												// DSCHS uses the same four-field layout at offsets
												// 0, 5, 10 and 15 as ROT and is rebuilt the same
												// way.
												be.textBox1.Text=functionarr[4].addr.Substring(0,4);
												be.textBox2.Text=functionarr[4].addr.Substring(5,4);
												be.textBox3.Text=functionarr[4].addr.Substring(10,4);
												be.textBox4.Text=functionarr[4].addr.Substring(15,4);
												be.ShowDialog();
												if(be.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=be.textBox1.Text.PadLeft(4,'0')+be.textBox2.Text+be.textBox3.Text+be.textBox4.Text;
												
												break;
											case 29://XMOV

												XmovComponentDialogBox bf=new XmovComponentDialogBox(pctype);

												// XMOV also follows the four-field layout, with only
												// the first field padded on write.
												bf.textBox1.Text=functionarr[4].addr.Substring(0,4);
												bf.textBox2.Text=functionarr[4].addr.Substring(5,4);
												bf.textBox3.Text=functionarr[4].addr.Substring(10,4);
												bf.textBox4.Text=functionarr[4].addr.Substring(15,4);
												bf.ShowDialog();
												if(bf.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=bf.textBox1.Text.PadLeft(4,'0')+bf.textBox2.Text+bf.textBox3.Text+bf.textBox4.Text;
												break;
											case 30://ADD
												AddComponentDialogBox bg=new AddComponentDialogBox(pctype);

												// For ADD, SUB, MUL and DIV, the combo choice is
												// read from character 5, between the first and
												// second fields, which sit at 1 and 6; the third
												// field sits at 11.
												if(functionarr[4].addr.Substring(5,1)==" ")
												{
													bg.comboBox1.Text=bg.comboBox1.Items[1].ToString();
												}
												else
												{
													bg.comboBox1.Text=bg.comboBox1.Items[0].ToString();
												}
												
												bg.textBox1.Text=functionarr[4].addr.Substring(1,4);
												bg.textBox2.Text=functionarr[4].addr.Substring(6,4);
												bg.textBox3.Text=functionarr[4].addr.Substring(11,4);
												bg.ShowDialog();
												if(bg.DialogResult!=DialogResult.OK)
													continue;
												// The result is the three text fields concatenated
												// with no separators.
												functionarr[4].addr=bg.textBox1.Text+bg.textBox2.Text+bg.textBox3.Text;
												break;
											case 31://SUB
												SubComponentDialogBox bh=new SubComponentDialogBox(pctype);
												bh.textBox1.Text=functionarr[4].addr.Substring(1,4);
												if(functionarr[4].addr.Substring(5,1)==" ")
												{
													bh.comboBox1.Text=bh.comboBox1.Items[1].ToString();
												}
												else
												{
													bh.comboBox1.Text=bh.comboBox1.Items[0].ToString();
												}
												bh.textBox2.Text=functionarr[4].addr.Substring(6,4);
												bh.textBox3.Text=functionarr[4].addr.Substring(11,4);
												bh.ShowDialog();
												if(bh.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=bh.textBox1.Text+bh.textBox2.Text+bh.textBox3.Text;
												break;
											case 32://MUL
												MulComponentDialogBox bi=new MulComponentDialogBox(pctype);
												bi.textBox1.Text=functionarr[4].addr.Substring(1,4);
												if(functionarr[4].addr.Substring(5,1)==" ")
												{
													bi.comboBox1.Text=bi.comboBox1.Items[1].ToString();
												}
												else
												{
													bi.comboBox1.Text=bi.comboBox1.Items[0].ToString();
												}
												bi.textBox2.Text=functionarr[4].addr.Substring(6,4);
												bi.textBox3.Text=functionarr[4].addr.Substring(11,4);
												bi.ShowDialog();
												if(bi.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=bi.textBox1.Text+bi.textBox2.Text+bi.textBox3.Text;
												break;
											case 33://DIV
												DivComponentDialogBox bj=new DivComponentDialogBox(pctype);
												bj.textBox1.Text=functionarr[4].addr.Substring(1,4);
												if(functionarr[4].addr.Substring(5,1)==" ")
												{
													bj.comboBox1.Text=bj.comboBox1.Items[1].ToString();
												}
												else
												{
													bj.comboBox1.Text=bj.comboBox1.Items[0].ToString();
												}
												bj.textBox2.Text=functionarr[4].addr.Substring(6,4);
												bj.textBox3.Text=functionarr[4].addr.Substring(11,4);
												bj.ShowDialog();
												if(bj.DialogResult!=DialogResult.OK)
													continue;
												functionarr[4].addr=bj.textBox1.Text+bj.textBox2.Text+bj.textBox3.Text;
												break;
											case 35:
												DispComponentDialogBox bk=new DispComponentDialogBox();
												// Keeps the unedited string in `changeaddr` before
												// `Retractcopy` runs, so the previous value stays
												// available to the rest of the class.
												changeaddr=functionarr[4].addr;//copy
												Retractcopy();
												bk.textBox1.Text=functionarr[4].addr.Substring(0,4);
												// Fields are the count at 0 to 3, then 4 to 7 and 9
												// to 12. Character 8 is skipped on read, and the
												// fields are joined directly on write.
												bk.textBox2.Text=functionarr[4].addr.Substring(4,4);
												bk.textBox3.Text=functionarr[4].addr.Substring(9,4);
												int numb1=0;
												numb1=int.Parse(bk.textBox1.Text);
												bk.multiLineListBox1.Items.Clear();
												for(int d=0;d<numb1;d++)
												{
													// DISP list entries are 8 characters each, starting
													// at offset 13. Entry 0 is characters 13 to 20 and
													// entry 1 is characters 21 to 28.
													bk.multiLineListBox1.Items.Add(functionarr[4].addr.Substring(13+8*d,8));
												}
												bk.ShowDialog();

												if(bk.DialogResult!=DialogResult.OK)
													continue;
												string SendData="";
												// Reuses `numb` from the COD case to hold the count
												// typed into the dialog.
												numb=int.Parse(bk.textBox1.Text);
												for(int z=0;z<numb;z++)
												{
													bk.multiLineListBox1.SelectedIndex=z;
													SendData=SendData+bk.multiLineListBox1.SelectedItem.ToString();
												}
												functionarr[4].addr=bk.textBox1.Text.PadLeft(4,'0')+bk.textBox2.Text+bk.textBox3.Text+SendData;
												break;



											
											case 36://DISPB
												// `CNC_TYPE` chooses between two DISPB dialogs, each
												// with its own string layout.
												if(CNC_TYPE)
												{
													DispbComponentDialogBox1 br=new DispbComponentDialogBox1(MDispList);
													changeaddr=functionarr[4].addr;
													Retractcopy();
												
													// In this layout, the selected area is stored as
													// four digits at offset 8.
													comboText=functionarr[4].addr.Substring(8,4);

													string figure;
												
													figure=comboText;
													// Turns the four-digit stored form into the
													// three-digit combo text; any other value leaves the
													// combo at its default.
													switch (figure)
													{
														case "0280":
															br.comboBox1.Text="280";
															break;
														case "0284":
															br.comboBox1.Text="284";
															break;
														case "0288":
															br.comboBox1.Text="288";
															break;
														case "0292":
															br.comboBox1.Text="292";
															break;
													}

													br.ShowDialog();
												
													if(br.DialogResult==DialogResult.OK)
													{
                                                        int displength = 16;
													
													
														int xxi=1;
														int datastartno = 0;
														string datamessage="";
														// Each combo value selects a block of 16 `MDispList`
														// entries: 280 gives 0, 284 gives 16, 288 gives 32
														// and 292 gives 48. Any other value starts at 0.
														if(int.Parse(br.comboBox1.Text)==280)
														{
															 datastartno = 0;
														}
														else if(int.Parse(br.comboBox1.Text)==284)
														{
															datastartno = 16;

														}
														else if(int.Parse(br.comboBox1.Text)==288)
														{
															datastartno = 32;

														}
														else if(int.Parse(br.comboBox1.Text)==292)
														{
															datastartno = 48;

														}

														for(int ii=datastartno;ii<(datastartno + displength);ii++)
														{
															// A missing or empty `No` is written as "0000", so
															// every one of the 16 entries contributes something.
															if(MDispList[ii].No==null||MDispList[ii].No=="")
															{
																datamessage+="0000";
															}
															else
															{
																datamessage+=MDispList[ii].No;
																
															}
													
														}
														// The header is the padded length "0016", the padded
														// count "0001" and the padded area. For example, 284
														// gives "001600010284" followed by the 16 entries.
														functionarr[4].addr=displength.ToString().PadLeft(4,'0')+ xxi.ToString().PadLeft(4,'0')+br.comboBox1.Text.PadLeft(4,'0')+datamessage;
													}
												}
												else
												{
													CheckDispbStatus=false;
													// The dialog receives `sm` and `dismess`; `sm` is
													// filled below before the dialog is shown.
													DispbComponentDialogBox bl=new DispbComponentDialogBox(sm,dismess,CheckDispbStatus);

													changeaddr=functionarr[4].addr;
													Retractcopy();


													
													// This layout has a 13-character header: the word
													// count at 0 to 3, the words per line at 4 to 7, and
													// the area at 9 to 12. Line data starts at offset
													// 13.
													string figure=functionarr[4].addr.Substring(9,4);
													string dispname="";
													// A single line decodes to at most one byte per addr
													// character.
													byte[] namebytes=new byte[functionarr[4].addr.Length];
													int dispnum=0;
													int displen=0;
													int linelength=0;
													int bytecount=0;
													int line=0;
													dispnum=int.Parse(functionarr[4].addr.Substring(0,4));
													displen=int.Parse(functionarr[4].addr.Substring(4,4));
													// Each word takes 5 characters (four digits plus a
													// separator), so a line of 27 words spans 135
													// characters.
													linelength=displen*5;

													//从原来数据读出各行的显示信息
													for(int n=0;n<16;n++)
													{
														// An all-zero header decodes no lines, and every
														// entry gets only its bare label.
														if(dispnum!=0 || displen!=0)
														{
															// `line` is declared outside the outer loop, so this
															// loop decodes all stored lines (the count divided
															// by words per line) during the first outer pass and
															// is skipped afterwards.
															for(;line<dispnum/displen;line++)
															{
																if(line<8)
																{
																	dispname=figure.Substring(1,3)+"."+line+" "+functionarr[4].addr.Substring(line*linelength+13,4);
																}
																else
																{
																	dispname=(int.Parse(figure.Substring(1,3))+1)+"."+(line-8)+" "+functionarr[4].addr.Substring(line*linelength+13,4);
																}
																for(int m=1;m<displen;m++)
																{
																	string word=functionarr[4].addr.Substring(line*linelength+m*5+13,4);
																	if(word!="0000")
																	{
																		// A word starting with "0" holds one byte in its
																		// last three digits. A word ending in "00" holds one
																		// byte in its first two digits. Any other word holds
																		// two bytes of two digits each. "0000" is padding
																		// and is skipped.
																		if(word.Substring(0,1)=="0")
																		{
																			namebytes[bytecount]=byte.Parse(functionarr[4].addr.Substring(line*linelength+m*5+14,3));
																			bytecount=bytecount+1;
																		}
																		else if(word.Substring(2,2)=="00")
																		{
																			namebytes[bytecount]=byte.Parse(word.Substring(0,2));
																			bytecount=bytecount+1;
																		}
																		else
																		{
																			namebytes[bytecount]=byte.Parse(word.Substring(0,2));
																			bytecount=bytecount+1;
																			namebytes[bytecount]=byte.Parse(word.Substring(2,2));
																			bytecount=bytecount+1;
																		}
																	}
																}
																// The collected bytes are decoded as GB2312 and
																// appended to the label; the byte counter and label
																// are then reset for the next line.
																sm[line]=dispname+System.Text.Encoding.GetEncoding("GB2312").GetString(namebytes,0,bytecount);
																bytecount=0;
																dispname="";
																// Sets `n` just past the last decoded line, so the
																// outer loop gives bare labels only to the remaining
																// entries.
																n=line+1;
															}
														}
														// Fills unused entries with a label that has no
														// text, following the same 0–7 and 8–15 numbering.
														if(n<8)
														{
															sm[n]=figure.Substring(1,3)+"."+n+" ";
														}
														else if(n<16)
														{
															sm[n]=(int.Parse(figure.Substring(1,3))+1)+"."+(n-8)+" ";
														}
													}

													switch (figure)
													{
														case "0280":
															bl.comboBox1.Text="280";
															break;
														case "0284":
															bl.comboBox1.Text="284";
															break;
														case "0288":
															bl.comboBox1.Text="288";
															break;
														case "0292":
															bl.comboBox1.Text="292";
															break;
													}

													bl.multiLineListBox1.Items.Clear();
													// The dialog always lists exactly 16 entries, one
													// per possible line.
													for(int n=0;n<16;n++)
													{
														bl.multiLineListBox1.Items.Add(sm[n]);
													}
													bl.ShowDialog();
												
													if(bl.DialogResult==DialogResult.OK)
													{
														int linecount=0;
														int xxi=0;
														int dispb=0;
														int length1=0;
														int comboindex=0;
														string dataend="";

														int displength=16;
													
														// Maps the area text to a row of `dismess`: 280
														// gives 0, 284 gives 1, 288 gives 2 and 292 gives 3.
														// Any other text keeps 0.
														switch (bl.comboBox1.Text)
														{
															case "280":
																comboindex=0;
																break;
															case "284":
																comboindex=1;
																break;
															case "288":
																comboindex=2;
																break;
															case "292":
																comboindex=3;
																break;

														}
													
														//解决问题：comboBox状态的序号与dismess数组的序号一致
														for(int m=0;m<displength;m++)
														{
															dismess[comboindex,m]=bl.multiLineListBox1.Items[m].ToString();
														}

														for(int m=0;m<displength;m++)
														{
															// `xxi` is the number of words per encoded line: 1
															// when `CNC_TYPE` is set, otherwise 27.
															if(CNC_TYPE)
															{
																xxi=1;
															
															}
															else
															{
																xxi=27;
															}

															// The first 6 characters are the label, such as
															// "280.3 "; entries with nothing after it are not
															// encoded.
															if(bl.multiLineListBox1.Items[m].ToString().Remove(0,6)!="")
															{
																bl.multiLineListBox1.SelectedIndex=m;
															
																length1=bl.multiLineListBox1.SelectedItem.ToString().Length-6;
															
																// Characters 6 to 9 are the entry's leading word and
																// are copied unchanged; the text from character 10
																// is uppercased and encoded as GB2312.
																dataend=dataend+bl.multiLineListBox1.SelectedItem.ToString().Substring(6,4);

																byte[] biname=System.Text.Encoding.GetEncoding("gb2312").GetBytes(bl.multiLineListBox1.SelectedItem.ToString().Substring(10,length1-4).ToUpper());

																for(int j=0;j<biname.Length;j++)
																{
																	// A byte above 128 becomes " 0" plus its value, so
																	// 200 gives " 0200". Two neighbouring bytes below
																	// 128 share one word, so "AB" gives " 6566". A lone
																	// byte below 128 is followed by "00".
																	if(biname[j] >128)
																	{
																		dataend=dataend+" 0"+biname[j];
																	}			
																	else if(j+1<biname.Length)
																	{
																		if(biname[j+1]<128)
																		{
																			dataend=dataend+" "+biname[j].ToString()+biname[j+1].ToString();
																			j=j+1;
																		}
																		else
																		{
																			dataend=dataend+" "+biname[j].ToString()+"00";
																		}
																
																	}
																	else if(biname[j]<128)
																	{
																		dataend=dataend+" "+biname[j].ToString()+"00";
																	}

																	// A space after the last byte closes the final word,
																	// so the leading word plus k words of " dddd" plus
																	// this space fill exactly 5·(k+1) characters.
																	if(j+1==biname.Length)
																	{
																		dataend=dataend+" ";
																	}
																}

																int dataendlength=dataend.Length;
																linecount=linecount+1;
																// Pads with "0000 " until the line holds
																// `linecount`·`xxi` words, then cuts to
																// `linecount`·`xxi`·5 characters. With 27 words per
																// line, the second encoded line ends at character
																// 270.
																for(int p=0;p<linecount*xxi-dataendlength/5;p++)
																{
																	dataend=dataend+"0000 ";
																}
																dataend=dataend.Substring(0,linecount*(xxi*5));
															}
														}
														// The total word count, for example 2 lines × 27 =
														// 54, goes into the header.
														dispb=linecount*xxi;
													
														// Each of the four passes writes the same `type` and
														// `addr`.
														for(int m=3;m<=6;m++)
														{
															functionarr[4].type=36;

															if(CNC_TYPE)
															{
																if(dispb>=0 && dispb<10)
																{
																	// The header is the total word count padded to four
																	// digits by hand, the words per line, "R0" and the
																	// area. For example, 54 words, 27 per line and area
																	// 280 give "00540027R0280", which is 13 characters,
																	// matching the offset where decoding starts.
																	functionarr[4].addr="000"+dispb+"000"+xxi+"R0"+bl.comboBox1.Text+dataend;
																}
																if(dispb>=10 && dispb<100)
																{
																	functionarr[4].addr="00"+dispb+"000"+xxi+"R0"+bl.comboBox1.Text+dataend;
																}
																if(dispb>=100 && dispb<=160)
																{
																	functionarr[4].addr="0"+dispb+"000"+xxi+"R0"+bl.comboBox1.Text+dataend;
																}
															}
															else
															{
																if(dispb>=0 && dispb<10)
																{
																	functionarr[4].addr="000"+dispb+"00"+xxi+"R0"+bl.comboBox1.Text+dataend;
																}
																if(dispb>=10 && dispb<100)
																{
																	functionarr[4].addr="00"+dispb+"00"+xxi+"R0"+bl.comboBox1.Text+dataend;
																}
																if(dispb>=100)
																{
																	functionarr[4].addr="0"+dispb+"00"+xxi+"R0"+bl.comboBox1.Text+dataend;
																}
															}
														}
                                                        
													}
												

												}
												break;

											default:
												break;
										}//判断功能类别switch
									}//判断点是否在功能内

								}//功能的结束for语句
							}//判断功能是否存
							#endregion

						}
					}//判断行

					// A second pass over `funList` after the row loop handles MOV, COM, JMP and
					// type 34, using the same area test as above.
					for(int k=0;k<funList.Count;k++)
					{
						DetectRegion dr=(DetectRegion)funList[k];
						if(Row>=dr.Start.RowRegion && Row<=dr.End.RowRegion 
							&& Col>=dr.Start.ColRegion+1 && Col<=dr.End.ColRegion)
						{
							myData[] functionarr=(myData[])myList[dr.Start.RowRegion];
							switch(dr.type)
							{
								case 20://进入MOV
									MovComponentDialogBox bm=new MovComponentDialogBox(pctype);
									bm.textBox1.Text=functionarr[4].addr.Substring(0,4);
									// MOV fields sit at 0 to 3, 4 to 7, 9 to 12 and 14 to 17. The
									// first two are zero-padded on write, and the last two are
									// stored exactly as typed.
									bm.textBox2.Text=functionarr[4].addr.Substring(4,4);//换行
									bm.textBox3.Text=functionarr[4].addr.Substring(9,4);
									bm.textBox4.Text=functionarr[4].addr.Substring(14,4);


									bm.ShowDialog();
									if(bm.DialogResult!=DialogResult.OK)
										continue;
									functionarr[4].addr=bm.textBox1.Text.PadLeft(4,'0')+bm.textBox2.Text.PadLeft(4,'0')+bm.textBox3.Text+bm.textBox4.Text;
									break;
								case 21://进入COM
									ComComponentDialogBox bn=new ComComponentDialogBox();

									bn.textBox1.Text=functionarr[4].addr.Substring(0,4);
									bn.ShowDialog();
									if(bn.DialogResult!=DialogResult.OK)
										continue;

									// COM and JMP each keep one 4-character value, stored
									// zero-padded.
									functionarr[4].addr=bn.textBox1.Text.PadLeft(4,'0');

									break;

								case 22://进入JMP
									JmpComponentDialogBox bo=new JmpComponentDialogBox();
									bo.textBox1.Text=functionarr[4].addr.Substring(0,4);
									bo.ShowDialog();
									if(bo.DialogResult!=DialogResult.OK)
										continue;

									functionarr[4].addr=bo.textBox1.Text.PadLeft(4,'0');


									break;

								case 34:
									NumeComponentDialogBox bp=new NumeComponentDialogBox(pctype);
									bp.textBox1.Text=functionarr[4].addr.Substring(0,4);
									bp.textBox2.Text=functionarr[4].addr.Substring(5,4);
									bp.ShowDialog();
									// Type 34 reads fields at offsets 0 and 5 and stores them only
									// on OK, with the first field padded.
									if(bp.DialogResult==DialogResult.OK)
									{
										functionarr[4].addr=bp.textBox1.Text.PadLeft(4,'0')+bp.textBox2.Text;
									}
									break;
								default:
									break;
							}
						}
					}

				}
			}
		}
	}
}
