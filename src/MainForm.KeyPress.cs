/*
 * Handles the Enter key on the editing grid. When the enter flag is set, it opens an edit dialog
 * for the item at the current Row and Col and writes the dialog's fields back into that item's
 * addr string. The grid is myList, a list of myData[] rows. Single elements are picked by their
 * type code. Multi-cell function blocks are found through the DetectRegion entries in funList, and
 * their parameters live in addr at column 4 of the block's first row. Each case cuts fixed-width
 * fields out of addr to fill its dialog and rebuilds addr from those fields only when the dialog
 * returns OK. Type 36 also converts display lines to and from GB2312 byte codes, with a layout
 * chosen by CNC_TYPE, and a second pass over funList handles block types 20, 21, 22 and 34.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Drawing.Printing;
using System.Data.SqlTypes;
namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Overridden with an empty body and without calling base.OnKeyUp, so the form's KeyUp
		/// event is not raised from here.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs kea)
		{
		}
		/// <summary>
		/// Runs for every character key, and base.OnKeyPress is called first so KeyPress
		/// subscribers see the key before any dialog opens. Nothing else happens unless enter is
		/// true and the character is '\r', which WinForms delivers for the Enter key.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs kea)
		{
			int Rowold = Row; //记录原坐标
			int Colold = Col;
			base.OnKeyPress(kea);
			if (enter == true)
			{
				if (kea.KeyChar == '\r')
				{
					Retractcopy();
					// Guards the cast of myList[Row] below. When Row is out of range the whole
					// first pass is skipped, but the second pass over funList near the end still
					// runs.
					if(myList.Count > 0 && Row < myList.Count && Row >= 0)
					{
						// These loops only walk to index Row and then Col, so just that one
						// element is edited.
						for(int i = 0; i < myList.Count; i++)
						{
							if(i == Row)
							{
								myData[] md =(myData[])myList[i];
								for(int j = 0; j < md.Length; j++)
								{
									if(j == Col)
									{
										// type selects the dialog. Types 2 and 3 are filled from
										// chars 1-6 of addr, so addr needs at least 7 characters
										// or Substring throws. The dialog text replaces addr only
										// on OK, and Cancel leaves addr untouched.
										switch(md[j].type)
										{
											case 2:
												OnComponentDialogBox ocdb = new OnComponentDialogBox(pctype);
												ocdb.textBox1.Text = md[j].addr.Substring(1,6);
												ocdb.ShowDialog();
												if(ocdb.DialogResult == DialogResult.OK)
												{
													md[j].addr = ocdb.textBox1.Text;
												}
												break;
											case 3:
												OffComponentDialogBox offdb = new OffComponentDialogBox(pctype);
												offdb.textBox1.Text = md[j].addr.Substring(1,6);
												offdb.ShowDialog();
												if(offdb.DialogResult == DialogResult.OK)
												{
													md[j].addr = offdb.textBox1.Text;
												}
												break;
											case 4://预留出1
												// Cases 4 and 5 also hand the form's textBox1 to the
												// dialog. On OK they store the text in md[7] rather
												// than md[j] and repaint one cell.
												OutComponentDialogBox odb = new OutComponentDialogBox(textBox1, pctype);
												odb.textBox1.Text = md[j].addr.Substring(1,6);
												odb.ShowDialog();
												if(odb.DialogResult == DialogResult.OK)
												{
													md[7].addr = odb.textBox1.Text;
													// Cells are 60 by 40 pixels, with the grid starting
													// 100 across and 30 down. AutoScrollPosition is
													// negative when scrolled, so adding it gives client
													// coordinates. Example: Row 2, Col 7, unscrolled,
													// gives x = 7*60+100 = 520 and y = 2*40+30 = 110.
													this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X,
													                              Row * 40 + 30 + this.AutoScrollPosition.Y,
													                              60, 40) ); 
												}
												break;
											case 5://预留出2
												Out1ComponentDialogBox out1db = new Out1ComponentDialogBox(textBox1, pctype);
												out1db.textBox1.Text = md[j].addr.Substring(1,6);
												out1db.ShowDialog();
												if(out1db.DialogResult == DialogResult.OK)
												{
													md[7].addr = out1db.textBox1.Text;
													this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X,
													                              Row * 40 + 30 + this.AutoScrollPosition.Y,
													                              60, 40) ); 
												}
												break;
										}
									}
								}
								//功能块对话框
								if(funList.Count > 0)
								{
									// A block matches when Row lies between its start and end rows
									// inclusive, and Col lies after its start column up to its end
									// column. Its parameters are always read from column 4 of the
									// block's first row, whichever cell inside it was chosen.
									for(int k = 0; k < funList.Count; k++)
									{
										DetectRegion dtrgn = (DetectRegion)funList[k];
										if(Row >= dtrgn.Start.RowRegion && Row <= dtrgn.End.RowRegion &&								   Col >= dtrgn.Start.ColRegion + 1 && Col <= dtrgn.End.ColRegion
										   )//指定行, 5行  跨5列
										{
											myData[] md4 = (myData[])myList[dtrgn.Start.RowRegion];
											// Each case cuts 4-character fields out of
											// md4[4].addr, fills the dialog, and rebuilds addr
											// only on OK. A field goes back as typed unless
											// PadLeft is applied, which left-fills it with '0' to
											// 4 characters, so "12" becomes "0012".
											switch(dtrgn.type)
											{
												case 15://定时器 
													TmrComponentDialogBox tmrcdb = new TmrComponentDialogBox(pctype);
													// Timer and control blocks hold one field at chars
													// 0-3.
													tmrcdb.textBox1.Text = md4[4].addr.Substring(0,4);
													tmrcdb.ShowDialog();
													if(tmrcdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = tmrcdb.textBox1.Text.PadLeft(4, '0');
													}
													break;
												case 16://计数器
													DecComponentDialogBox deccdb = new DecComponentDialogBox(pctype);
													// The counter reads fields at chars 1-4 and 5-8, and
													// only the second is zero-padded when written back.
													deccdb.textBox1.Text = md4[4].addr.Substring(1,4);
													deccdb.textBox2.Text = md4[4].addr.Substring(5,4);
													deccdb.ShowDialog();
													if(deccdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = deccdb.textBox1.Text + deccdb.textBox2.Text.PadLeft(4, '0');
													}
													break;
												case 17://控制功能  plc中转进入指定子程序
													CtrComponentDialogBox ctrcdb = new CtrComponentDialogBox(pctype);
													ctrcdb.textBox1.Text = md4[4].addr.Substring(0,4);
													ctrcdb.ShowDialog();
													if(ctrcdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = ctrcdb.textBox1.Text.PadLeft(4, '0');
													}
													break;
												case 18://旋转
													RotComponentDialogBox rotcdb = new RotComponentDialogBox(pctype);
													rotcdb.textBox1.Text = md4[4].addr.Substring(0,4);
													// Four 4-character fields sit at offsets 0, 5, 10
													// and 15, one character apart. On OK they are joined
													// with nothing between them, and only the first is
													// zero-padded.
													rotcdb.textBox2.Text = md4[4].addr.Substring(5,4);
													rotcdb.textBox3.Text = md4[4].addr.Substring(10,4);
													rotcdb.textBox4.Text = md4[4].addr.Substring(15,4);
													rotcdb.ShowDialog();
													if(rotcdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = rotcdb.textBox1.Text.PadLeft(4, '0') + rotcdb.textBox2.Text + rotcdb.textBox3.Text + rotcdb.textBox4.Text;
													}
													break;
												case 19://代码转换
													CodComponentDialogBox codcdb = new CodComponentDialogBox(pctype);
													codcdb.textBox1.Text = md4[4].addr.Substring(0,4);
													codcdb.textBox2.Text = md4[4].addr.Substring(5,4);
													codcdb.textBox3.Text = md4[4].addr.Substring(10,4);
													// textBox1 holds the entry count N, and entries are
													// 7 characters each starting at offset 14. With N =
													// 2 they are chars 14-20 and 21-27. int.Parse throws
													// if the field is not numeric.
													int inum1 = int.Parse(codcdb.textBox1.Text);
													codcdb.multiLineListBox1.Items.Clear();
													for(int i1 = 0; i1 < inum1; i1++)
													{
														codcdb.multiLineListBox1.Items.Add(md4[4].addr
															.Substring(14 + 7 * i1, 7));
													}
													codcdb.ShowDialog();
													if(codcdb.DialogResult == DialogResult.OK)
													{
														string codnum = "";
														// The rebuilt string takes the first N list items,
														// with N read again from textBox1 after editing, by
														// selecting each item in turn. Selecting an index
														// past the end of the list throws, so N has to stay
														// within the item count.
														int inumcod = int.Parse(codcdb.textBox1.Text);
														for(int i1 = 0; i1 < inumcod; i1++)
														{
															codcdb.multiLineListBox1.SelectedIndex = i1;
															codnum = codnum + 
																	codcdb.multiLineListBox1.SelectedItem
																	.ToString();
														}
														md4[4].addr = codcdb.textBox1.Text.PadLeft(4, '0') +
																		codcdb.textBox2.Text +
																		codcdb.textBox3.Text +
																		codnum;	
													}
													
													break;
												// Blocks 23 and 24 read one field at chars 1-4 and
												// store the dialog text alone.
												case 23:													ParComponentDialogBox parcdb = new ParComponentDialogBox(pctype);
													parcdb.textBox1.Text = md4[4].addr.Substring(1,4);
													parcdb.ShowDialog();
													if(parcdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = parcdb.textBox1.Text;
													}
													break;
												case 24://主轴
													MwrtComponentDialogBox mwrtcdb = new MwrtComponentDialogBox(pctype);
													mwrtcdb.textBox1.Text = md4[4].addr.Substring(1,4);
													mwrtcdb.ShowDialog();
													if(mwrtcdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = mwrtcdb.textBox1.Text;
													}
													break;
												case 25://转换
													DcnvComponentDialogBox dcnvcdb = new DcnvComponentDialogBox(pctype);
													dcnvcdb.textBox1.Text = md4[4].addr.Substring(1,4);
													// The fields at chars 1-4 and 6-9 are joined without
													// a gap on OK.
													dcnvcdb.textBox2.Text = md4[4].addr.Substring(6,4);
													dcnvcdb.ShowDialog();
													if(dcnvcdb.DialogResult == DialogResult.OK)
													{
													md4[4].addr = dcnvcdb.textBox1.Text + dcnvcdb.textBox2.Text;
													}
													break;
												//比较功能块
												case 26:
													CompComponentDialogBox compcdb = new CompComponentDialogBox(pctype);
													// A space as the first character presets combo item
													// 1, and anything else presets item 0. Only the two
													// text fields are written back into addr.
													if(md4[4].addr.Substring(0,1)==" ")
													{
														compcdb.comboBox1.Text = compcdb.comboBox1.Items[1].ToString();
													}
													else
													{
														compcdb.comboBox1.Text = compcdb.comboBox1.Items[0].ToString();
													}
													compcdb.textBox1.Text = md4[4].addr.Substring(1, 4);
													compcdb.textBox2.Text = md4[4].addr.Substring(6, 4);
													compcdb.ShowDialog();
													if(compcdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = compcdb.textBox1.Text + compcdb.textBox2.Text;
													}
													break;
												//符合功能块
												case 27:
													CoinComponentDialogBox coincdb = new CoinComponentDialogBox(pctype);
													if(md4[4].addr.Substring(0,1)==" ")
													{
														coincdb.comboBox1.Text = coincdb.comboBox1.Items[1].ToString();
													}
													else
													{
														coincdb.comboBox1.Text = coincdb.comboBox1.Items[0].ToString();
													}
													coincdb.textBox1.Text = md4[4].addr.Substring(1, 4);
													coincdb.textBox2.Text = md4[4].addr.Substring(6, 4);
													coincdb.ShowDialog();
													if(coincdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = coincdb.textBox1.Text + coincdb.textBox2.Text;
													}
													break;
												case 28://离散
													DschComponentDialogBox dschcdb = new DschComponentDialogBox(pctype);
													dschcdb.textBox1.Text = md4[4].addr.Substring(0,4);
													dschcdb.textBox2.Text = md4[4].addr.Substring(5,4);
													dschcdb.textBox3.Text = md4[4].addr.Substring(10,4);
													dschcdb.textBox4.Text = md4[4].addr.Substring(15,4);
													dschcdb.ShowDialog();
													if(dschcdb.DialogResult == DialogResult.OK)
													{
														md4[4].addr = dschcdb.textBox1.Text.PadLeft(4, '0') + dschcdb.textBox2.Text 
															+ dschcdb.textBox3.Text + dschcdb.textBox4.Text;
													}
													break;
												case 29://XY轴运动指令
													XmovComponentDialogBox Xmov = new XmovComponentDialogBox(pctype);
													Xmov.textBox1.Text = md4[4].addr.Substring(0, 4);
													Xmov.textBox2.Text = md4[4].addr.Substring(5, 4);
													Xmov.textBox3.Text = md4[4].addr.Substring(10, 4);
													Xmov.textBox4.Text = md4[4].addr.Substring(15, 4);
													Xmov.ShowDialog();
													if (Xmov.DialogResult == DialogResult.OK)
													{
														md4[4].addr = Xmov.textBox1.Text.PadLeft(4, '0') + 
														              Xmov.textBox2.Text + 
														              Xmov.textBox3.Text +
														              Xmov.textBox4.Text;
													}
													break;
												case 30:
													AddComponentDialogBox add = new 
																	AddComponentDialogBox(pctype);
													// For blocks 30-33 the combo is chosen from char 5,
													// which sits between the first field (1-4) and the
													// second (6-9). The third field is at 11-14.
													if(md4[4].addr.Substring(5,1)==" ")
													{
														add.comboBox1.Text = add.comboBox1.Items[1].ToString();
													}
													else
													{
														add.comboBox1.Text = add.comboBox1.Items[0].ToString();
													}
													add.textBox1.Text = md4[4].addr.Substring(1, 4);
													add.textBox2.Text = md4[4].addr.Substring(6, 4);
													add.textBox3.Text = md4[4].addr.Substring(11, 4);
													add.ShowDialog();
													if(add.DialogResult == DialogResult.OK)
													{
														md4[4].addr = add.textBox1.Text 
														              + add.textBox2.Text 
														              + add.textBox3.Text;
													}
													break;
												case 31:
													SubComponentDialogBox sub = new 
																	SubComponentDialogBox(pctype);
													sub.textBox1.Text = md4[4].addr.Substring(1, 4);
													if(md4[4].addr.Substring(5,1)==" ")
													{
														sub.comboBox1.Text = sub.comboBox1.Items[1].ToString();
													}
													else
													{
														sub.comboBox1.Text = sub.comboBox1.Items[0].ToString();
													}
													sub.textBox2.Text = md4[4].addr.Substring(6, 4);
													sub.textBox3.Text = md4[4].addr.Substring(11, 4);
													sub.ShowDialog();
													if(sub.DialogResult == DialogResult.OK)
													{
														md4[4].addr = sub.textBox1.Text + sub.textBox2.Text + sub.textBox3.Text;
													}
													break;
												case 32:
													MulComponentDialogBox mul = new 
																	MulComponentDialogBox(pctype);
													mul.textBox1.Text = md4[4].addr.Substring(1, 4);
													if(md4[4].addr.Substring(5,1)==" ")
													{
														mul.comboBox1.Text = mul.comboBox1.Items[1].ToString();
													}
													else
													{
														mul.comboBox1.Text = mul.comboBox1.Items[0].ToString();
													}
													mul.textBox2.Text = md4[4].addr.Substring(6, 4);
													mul.textBox3.Text = md4[4].addr.Substring(11, 4);
													mul.ShowDialog();
													if(mul.DialogResult == DialogResult.OK)
													{
														md4[4].addr = mul.textBox1.Text + mul.textBox2.Text + mul.textBox3.Text;
													}
													break;
												case 33:
													DivComponentDialogBox div = new 
																	DivComponentDialogBox(pctype);
													div.textBox1.Text = md4[4].addr.Substring(1, 4);
													if(md4[4].addr.Substring(5,1)==" ")
													{
														div.comboBox1.Text = div.comboBox1.Items[1].ToString();
													}
													else
													{
														div.comboBox1.Text = div.comboBox1.Items[0].ToString();
													}
													div.textBox2.Text = md4[4].addr.Substring(6, 4);
													div.textBox3.Text = md4[4].addr.Substring(11, 4);
													div.ShowDialog();
													if(div.DialogResult == DialogResult.OK)
													{
														md4[4].addr = div.textBox1.Text + div.textBox2.Text + div.textBox3.Text;
													}
													break;
												case 35:
													DispComponentDialogBox dspcdb = new DispComponentDialogBox();
													// changeaddr keeps the block's string as it was
													// before the dialog, and Retractcopy runs again
													// before the fields are read.
													changeaddr = md4[4].addr;
													Retractcopy();
													dspcdb.textBox1.Text = md4[4].addr.Substring(0, 4);
													dspcdb.textBox2.Text = md4[4].addr.Substring(4, 4);
													dspcdb.textBox3.Text = md4[4].addr.Substring(9, 4);
													// The layout is the count N at 0-3, fields at 4-7
													// and 9-12, then N entries of 8 characters from
													// offset 13. N = 3 gives entries at 13-20, 21-28 and
													// 29-36.
													int inum = int.Parse(dspcdb.textBox1.Text);
													dspcdb.multiLineListBox1.Items.Clear();
													for(int i1 = 0; i1 < inum; i1++)
													{
														dspcdb.multiLineListBox1.Items.Add(md4[4].addr
															.Substring(13 + 8 * i1, 8));
													}
													dspcdb.ShowDialog();
													if(dspcdb.DialogResult == DialogResult.OK)
													{
														string dspnum = "";
														int inumdsp = int.Parse(dspcdb.textBox1.Text);
														for(int i1 = 0; i1 < inumdsp; i1++)
														{
															dspcdb.multiLineListBox1.SelectedIndex = i1;
															dspnum = dspnum + 
																	dspcdb.multiLineListBox1.SelectedItem
																	.ToString();
														}
														md4[4].addr = dspcdb.textBox1.Text.PadLeft(4, '0') +
																		dspcdb.textBox2.Text +
																		dspcdb.textBox3.Text +
																		dspnum;
													}
													
													
													break; 
												case 36:
													if (CNC_TYPE == true)//当前容量为160K为true，
													{
														DispbComponentDialogBox1 dspbcdb = new DispbComponentDialogBox1(MDispList);
														changeaddr = md4[4].addr;
														Retractcopy();
														// Chars 8-11 hold the register as 4 digits. Only
														// 0280, 0284, 0288 and 0292 preset the combo, and
														// any other value leaves the combo as the dialog set
														// it.
														comboText = md4[4].addr.Substring(8, 4);

														switch (comboText)
														{
															case "0280":
																dspbcdb.comboBox1.Text = "280";
																break;
															case "0284":
																dspbcdb.comboBox1.Text = "284";
																break;
															case "0288":
																dspbcdb.comboBox1.Text = "288";
																break;
															case "0292":
																dspbcdb.comboBox1.Text = "292";
																break;
														}

														dspbcdb.ShowDialog();
														if (dspbcdb.DialogResult == DialogResult.OK)
														{
															// The rebuilt string is "0016" + "0001" + the
															// 4-digit register + 16 entries taken from
															// MDispList. reg picks a 16-entry page, so 288 gives
															// reg 32 and entries 32-47. A combo value outside
															// the four leaves reg at 0, and non-numeric text
															// makes int.Parse throw.
															int num1 = 2 * 2 * 4;
															int num2 = 1;
															int reg = 0;
															string dspreg = "";
															switch (int.Parse(dspbcdb.comboBox1.Text))
															{
																case 280:
																	reg = 0 * 16;
																	break;
																case 284:
																	reg = 1 * 16;
																	break;
																case 288:
																	reg = 2 * 16;
																	break;
																case 292:
																	reg = 3 * 16;
																	break;
															}
															int index = reg;
															for (; index < reg + 16; index++)
															{
																// A null or empty No is stored as "0000", so an
																// unset entry still takes 4 characters.
																if (MDispList[index].No == null || MDispList[index].No == "")
																{
																	dspreg = dspreg + "0000";
																}
																else
																{
																	dspreg = dspreg + MDispList[index].No;
																}
															}
															md4[4].addr = num1.ToString().PadLeft(4, '0') +
																		  num2.ToString().PadLeft(4, '0') +
																		  dspbcdb.comboBox1.Text.PadLeft(4, '0') + dspreg;
														}
													}
													else//当前容量为64K、128K为false，显示到16个单位模态中去***
													{
														// In this layout addr holds the total word count at
														// 0-3, the words per line at 4-7, then "R0" and the
														// register digits ending at char 12. Data follows
														// from 13 as 5-character words such as "0178 ". This
														// branch decodes the data into the 16 slots of sm
														// for the dialog.
														CheckDispbStatus = false;
														DispbComponentDialogBox dspbcdb = new DispbComponentDialogBox(sm, dismess, CheckDispbStatus);
														changeaddr = md4[4].addr;
														Retractcopy();
														// ss is chars 9-12: the "0" after "R" plus the three
														// register digits, for example "0280". That form
														// matches the switch cases further down.
														string ss = md4[4].addr.Substring(9, 4);
														string dispname = "";
														byte[] showByte = new byte[md4[4].addr.Length];
														int numclass = 0;
														int num1class = 0;
														int num2class = 0;
														int index = 0;
														int showindex = 0;
														int i3 = 0;
														num1class = int.Parse(md4[4].addr.Substring(0, 4));
														num2class = int.Parse(md4[4].addr.Substring(4, 4));
														// numclass is the number of characters per line, so
														// 27 words per line give 135.
														numclass = num2class * 5;
														for (int i1 = 0; i1 < 16; i1++)
														{
															// Lines are decoded only when the header is not all
															// zero. The line count is total words divided by
															// words per line, so 81 / 27 = 3.
															if (num1class != 0 || num2class != 0)
															{
																// i3 is declared outside the i1 loop, so lines are
																// decoded only on the first pass. Later passes find
																// i3 already at its limit.
																for (; i3 < num1class/num2class; i3++)//0-3
																{ 
																	if(i3<8)
																	{
																		dispname = ss.Substring(1,3)+"." + 
																					i3 + " " +
																					md4[4].addr.Substring(i3 * numclass + 13, 4);

																	}
																	else
																	{
																		dispname = (int.Parse(ss.Substring(1,3))+1) +"." + 
																			(i3-8) +" "+
																			md4[4].addr.Substring(i3 * numclass + 13, 4);
																	}
																	for (index = 1; index < num2class;
																		index++)//1-7
																	{
																		// Words after the first hold text bytes, and "0000"
																		// is padding that is skipped.
																		if (md4[4].addr.Substring
																				(i3 * numclass
																				+ index * 5
																				+ 13, 4) != "0000")
																		{
																			// There are three word forms, matching the writer
																			// below. A leading 0 means one byte in chars 1-3, so
																			// "0178" gives 178. A trailing "00" means one byte
																			// in the first two digits, so "6500" gives 65.
																			// Anything else is two bytes of two digits each, so
																			// "6566" gives 65 and 66.
																			if (md4[4].addr.Substring
																					(i3 * numclass
																					+ index * 5
																					+ 13, 4)
																					.Substring(0, 1) == "0")
																			{
																				showByte[showindex] = byte.Parse(
																					md4[4].addr.Substring(i3 * numclass
																					+ index * 5
																					+ 14, 3));
																				showindex++;
																			}
																			else
																			{
																				if (md4[4].addr.Substring(i3 * numclass
																					+ index * 5
																					+ 13, 4)
																					.Substring(2, 2) == "00")
																				{
																					showByte[showindex] = byte.Parse(
																						md4[4].addr.Substring(i3 * numclass
																						+ index * 5
																						+ 13, 2));
																					showindex++;
																				}
																				else
																				{
																					showByte[showindex] = byte.Parse(
																						md4[4].addr.Substring(i3 *
																						numclass + index * 5 + 13, 2));
																					showindex++;
																					showByte[showindex] = byte.Parse(
																						md4[4].addr.Substring(i3 * numclass
																						+ index * 5 + 13 + 2, 2));
																					showindex++; 
																				}
																			}
																		}
																	}//最里层
																	// Decoded bytes are read as GB2312 text. showByte
																	// holds one byte per addr character, and each entry yields at most two.
																	sm[i3] = dispname + Encoding.GetEncoding("GB2312").GetString(showByte, 0, showindex);
																	// Reset so the next line's bytes and label start
																	// empty.
																	showindex = 0;
																	dispname = "";
																	// After each line, i1 moves to the first slot that
																	// was not decoded. The code below gives that slot a
																	// bare label, and the outer loop labels the rest.
																	i1 = i3 + 1;
																}
															}
															// Slots without a decoded line get just the label,
															// for example "280.5 " or "281.3 ".
															if (i1 < 8)
															{
																sm[i1] =ss.Substring(1,3)+"."+ i1 + " ";
															}
															else if (i1 < 16)
															{
																sm[i1] = (int.Parse(ss.Substring(1, 3)) + 1) + "." + (i1-8) + " ";
															}
														}
														switch (ss)
														{
															case "0280":
																dspbcdb.comboBox1.Text = "280";
																break;
															case "0284":
																dspbcdb.comboBox1.Text = "284";
																break;
															case "0288":
																dspbcdb.comboBox1.Text = "288";
																break;
															case "0292":
																dspbcdb.comboBox1.Text = "292";
																break;
														}
														// The 16 slot strings become the dialog's list, one
														// item per slot.
														dspbcdb.multiLineListBox1.Items.Clear();
														for (int i1 = 0; i1 < 16; i1++)
														{
															dspbcdb.multiLineListBox1.Items.Add(sm[i1]);
														}

														dspbcdb.ShowDialog();
														if (dspbcdb.DialogResult == DialogResult.OK)
														{
															// On OK each non-blank item is encoded again. An
															// item is the 6-character label, then the
															// 4-character field, then the text.
															int count1 = 0;
															int count2 = 0;
															int itemlen = 0;
															int reg1 = 0;
															string dispdata = "";
															int[] chnum = new int[2];
															int num3 = 16;
															string cn;
															cn = dspbcdb.comboBox1.Text;
															{
																switch (cn)
																{
																	case "280":
																		reg1 = 0;
																		break;
																	case "284":
																		reg1 = 1;
																		break;
																	case "288":
																		reg1 = 2;
																		break;
																	case "292":
																		reg1 = 3;
																		break;
																}
																// reg1 picks the page row of dismess: 0 for 280, 1
																// for 284, 2 for 288 and 3 for 292.
																int i23 = 0;
																for (; i23 < 16; i23++)
																{//换页面后依然保存所输入的字符
																	dismess[reg1, i23] = dspbcdb.multiLineListBox1.Items[i23].ToString();
																}
																for (int j = 0; j < num3; j++)
																{
																	if (CNC_TYPE == true)
																	{
																		count2 = 1;
																	}
																	else
																	{
																		count2 = 28 - 1;
																	}
																	{
																		// Items holding only the label are skipped, so blank
																		// slots add no words and are not counted as lines.
																		if (dspbcdb.multiLineListBox1.Items[j].ToString().Remove(0, 6) != "")
																		{
																			dspbcdb.multiLineListBox1.SelectedIndex = j;
																			// itemlen is the item length without the label. The
																			// text starts at char 10 and is itemlen - 4
																			// characters long, upper-cased and turned into
																			// GB2312 bytes.
																			itemlen = dspbcdb.multiLineListBox1.SelectedItem.ToString().Length - 6;
																			dispdata = dispdata + dspbcdb.multiLineListBox1.SelectedItem.ToString().Substring(6, 4);
																			byte[] array1 = Encoding.GetEncoding("gb2312").
																				GetBytes(dspbcdb.multiLineListBox1.SelectedItem.
				                                                    			ToString()
				                                                            	.Substring(10, itemlen - 4).ToUpper());
																			for (int b = 0; b < array1.Length; b++)
																			{
																				// A byte above 128 becomes " 0" plus its three
																				// digits. Two neighbouring bytes below 128 are
																				// written together as their decimal digits, and a
																				// lone one is followed by "00". So "AB" gives "
																				// 6566" and a lone "A" gives " 6500". A trailing
																				// space ends each line's text.
																				if (array1[b] > 128)
																				{
																					dispdata = dispdata + " 0" + array1[b];
																					chnum[0]++;
																				}
																				else
																				{
																					if (b + 1 < array1.Length)
																					{
																						if (array1[b + 1] < 128)
																						{
																							dispdata = dispdata + " " + array1[b].ToString() + array1[b + 1].ToString();
																							b++;
																							chnum[1]++;
																							chnum[1] += 1;
																						}
																						else
																						{
																							dispdata = dispdata + " " + array1[b].ToString() + "00";
																							chnum[1] += 1;
																						}
																					}
																					else if (array1[b] < 128)
																					{
																						dispdata = dispdata + " " + array1[b].ToString() + "00";
																						chnum[1] += 1;
																					}
																				}
																				if (b + 1 == array1.Length)
																				{
																					dispdata = dispdata + " ";
																				}
																			}
																			// count1 counts the lines encoded so far. The whole
																			// data is padded with "0000 " and cut to exactly
																			// count1 * count2 words of 5 characters. Example: a
																			// first line "ABCD 6566 " is 2 words, so with count2
																			// = 27 it gets 25 pad words and totals 135
																			// characters.
																			int len = dispdata.Length;
																			count1++;
																			for (int i1 = 0; i1 < ((count1 * count2) - (len / 5)); i1++)
																			{
																				dispdata = dispdata + "0000 ";
																			}

																			dispdata = dispdata.Substring(0, count1 * (count2 * 5));//截取相应字符串个数
																		}
																	}
																}
																// The header is num1 padded to 4 digits, count2
																// padded to 4 digits, then "R0" and the register.
																// With three lines and count2 = 27 this gives "0081"
																// "0027" "R0280" followed by the data. The reader
																// takes characters 9-12 as the register and the data
																// from 13.
																int num1 = count1 * count2;
																for (int j = 3; j <= 6; j++) //从某个已存在的行开始
																{
																	md4[4].type = 36;
																	if (CNC_TYPE == true)
																	{

																		// num1 is zero-padded to 4 digits by hand. The "000"
																		// prefix before count2 fits a one-digit count2 and
																		// "00" a two-digit one such as 27. In this first
																		// branch a num1 above 160 matches no range, and addr
																		// is left as it was.
																		if (num1 >= 0 && num1 < 10)
																		{
																			md4[4].addr = "000" + num1 + "000" +
																				  count2 + "R0" +
																				  dspbcdb.comboBox1.Text + dispdata;
																		}
																		if (num1 >= 10 && num1 < 100)
																		{
																			md4[4].addr = "00" + num1 + "000" +
																				  count2 + "R0" +
																				  dspbcdb.comboBox1.Text + dispdata;
																		}
																		if (num1 >= 100 && num1 <= 160)
																		{
																			md4[4].addr = "0" + num1 + "000" +
																				  count2 + "R0" +
																				  dspbcdb.comboBox1.Text + dispdata;
																		}
																	}
																	else//处理64k\128k
																	{
																		if (num1 >= 0 && num1 < 10)
																		{
																			md4[4].addr = "000" + num1 + "00" +
																				  count2 + "R0" +
																				  dspbcdb.comboBox1.Text + dispdata;
																		}
																		if (num1 >= 10 && num1 < 100)
																		{
																			md4[4].addr = "00" + num1 + "00" +
																				  count2 + "R0" +
																				  dspbcdb.comboBox1.Text + dispdata;
																		}
																		if (num1 >= 100)
																		{
																			md4[4].addr = "0" + num1 + "00" +
																				  count2 + "R0" +
																				  dspbcdb.comboBox1.Text + dispdata;
																		}
																	}
																}
															}
														}
													}
													break;
											}
										}
									}
								}
							}
						}
					}

					// This second pass over funList runs whenever Enter was pressed with enter
					// set, even if Row was out of range for myList. Its types (20, 21, 22, 34)
					// appear nowhere in the first switch, so one block never opens dialogs in both
					// passes.
					for (int i = 0; i < this.funList.Count; i++)//功能快的2次点击对话框
					{
						DetectRegion dtrgn = (DetectRegion)this.funList[i];
						if (this.Row >= dtrgn.Start.RowRegion && this.Row <= dtrgn.End.RowRegion &&
						    this.Col >= dtrgn.Start.ColRegion + 1 && this.Col <= dtrgn.End.ColRegion
						   )//指定行, 5行  跨5列
						{
							myData[] md1 = (myData[])this.myList[dtrgn.Start.RowRegion];
							switch (dtrgn.type)
							{
								case 20://插补运动
									MovComponentDialogBox movcdb = new MovComponentDialogBox(pctype);
									movcdb.textBox1.Text = md1[4].addr.Substring(0, 4);
									movcdb.textBox2.Text = md1[4].addr.Substring(4, 4);
									// Movement fields are at 0-3, 4-7, 9-12 and 14-17, and the
									// first two are zero-padded on OK.
									movcdb.textBox3.Text = md1[4].addr.Substring(9, 4);
									movcdb.textBox4.Text = md1[4].addr.Substring(14, 4);
									movcdb.ShowDialog();
									if (movcdb.DialogResult == DialogResult.OK)
									{
										md1[4].addr = movcdb.textBox1.Text.PadLeft(4, '0') + movcdb.textBox2.Text.PadLeft(4, '0') + movcdb.textBox3.Text + movcdb.textBox4.Text;
									}
									break;
								case 21://子程序激发
									ComComponentDialogBox comcdb = new ComComponentDialogBox();
									// Blocks 21 and 22 hold one field at chars 0-3, zero-padded on
									// OK. Their dialogs are built without pctype.
									comcdb.textBox1.Text = md1[4].addr.Substring(0, 4);
									comcdb.ShowDialog();
									if (comcdb.DialogResult == DialogResult.OK)
									{
										md1[4].addr = comcdb.textBox1.Text.PadLeft(4, '0');
									}

									break;
								case 22:
									JmpComponentDialogBox jmpcdb = new JmpComponentDialogBox();
									jmpcdb.textBox1.Text = md1[4].addr.Substring(0, 4);
									jmpcdb.ShowDialog();
									if (jmpcdb.DialogResult == DialogResult.OK)
									{
										md1[4].addr = jmpcdb.textBox1.Text.PadLeft(4, '0');
									}
									break;
								case 34:
									NumeComponentDialogBox numcdb = new 
										NumeComponentDialogBox(pctype);
									numcdb.textBox1.Text = md1[4].addr.Substring(0, 4);
									// The data block has fields at 0-3 and 5-8, and only the first
									// is zero-padded on OK.
									numcdb.textBox2.Text = md1[4].addr.Substring(5, 4);
									numcdb.ShowDialog();
									if (numcdb.DialogResult == DialogResult.OK)
									{
										md1[4].addr = numcdb.textBox1.Text.PadLeft(4, '0') +
											numcdb.textBox2.Text;
									}
									break;//数据块
							}//switch
						}
					}

				}
			}
		}
	}
}
