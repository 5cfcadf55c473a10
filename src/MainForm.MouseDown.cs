/*
 * Handles a mouse press on the grid this form draws. Rows are 40 pixels high from y=30 and the
 * eight columns are 60 pixels wide from x=100, with the scroll offset removed first. A double
 * click inside the grid opens a modal dialog chosen by the clicked element's type code in myList,
 * or by the type of a DetectRegion in funList that covers the cell. After the dialog, Change[0] is
 * raised when the stored address string differs from the copy saved in changeaddr. A left click
 * moves the highlight, kept in each element's color field, from the previous Row and Col to the
 * clicked cell and drops any dragged block. A double click right of the grid selects column 7 of
 * the row under the pointer and places the inline editor tbox over it, holding the editable tail
 * of an address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		# region//鼠标点击事件
		/// <summary>
		/// Dialogs opened here are modal, so each edit finishes inside this call. Row and Col still
		/// name the previously selected cell until the left-click step near the end copies the
		/// clicked cell into them.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs mea)
		{
			// The inline editor is hidden on every press; only the right-edge double-click path at
			// the end shows it again.
			tbox.Hide();
			// enter is set to false only by the right-edge double-click path further down.
			enter=true;  //判断选中区域旁textbox是否隐藏  true   隐藏      false   显示
			// Focus goes to textBox1 while tbox is hidden, before any dialog or editor takes it.
			textBox1.Focus();
			#region//第二步 将tbox的文本写回当前行
			//定义临时变量temp_mydata类型为myData
			myData[] temp_mydata;
			//enter为false
			if(!enter)
			{
				//temp_mydata为行索引为Row的myData类型数据
				temp_mydata=(myData[])myList[Row];
				//如果temp_mydata[7]数据类型为G01则temp_mydata[7]地址为temp_mydata[7]addr截取第0至第7位字符+tbox的文本
				if(temp_mydata[7].type>0)
				{
					// The column-7 address keeps a 7-character prefix and the editor text replaces
					// everything after it. When tbox is opened below it is filled from
					// Substring(7) of the same address, so both splits must use the same length.
					temp_mydata[7].addr=temp_mydata[7].addr.Substring(0,7)+tbox.Text;
				}
				//如果temp_mydata[4]的数据类型为线圈中断地址为temp_mydata[4]addr截取第0至第18位字符+tbox的文本
				if(temp_mydata[4].type==20)
				{
					// Same splice with an 18-character prefix for a column-4 element of type 20,
					// matching the Substring(18) used to fill tbox.
					temp_mydata[4].addr=temp_mydata[4].addr.Substring(0,18)+tbox.Text;
				}
				//如果temp_mydata[4]数据类型为跳转或子程序调用则temp_mydata[4]的地址为temp_mydata[4]addr截取第0至第4位字符+tbox的文本
				if(temp_mydata[4].type==21||temp_mydata[4].type==22)
				{
					// Types 21 and 22 keep a 4-character prefix, matching the Substring(4) used to
					// fill tbox.
					temp_mydata[4].addr=temp_mydata[4].addr.Substring(0,4)+tbox.Text;
				}
				//如果temp_mydata[4]数据类型为数据比较地址为temp_mydata[4]addr截取第0至第9位字符+tbox的文本
				if(temp_mydata[4].type==34)
				{
					// Type 34 keeps a 9-character prefix, matching the Substring(9) used to fill
					// tbox.
					temp_mydata[4].addr=temp_mydata[4].addr.Substring(0,9)+tbox.Text;
				}
				//隐藏文本框
				tbox.Hide();
				//enter恒为真
				enter=true;
			}
			#endregion

			//定义变量d为当前行
			int d=Row;
			//定义变量e为当前列
			int e=Col;
			//定义变量k为鼠标点击位置到规范（右）画板y轴的距离
			int k=mea.Y-30-this.AutoScrollPosition.Y;
			//定义变量s为鼠标点击位置到规范（右）画板x轴的距离
			int s=mea.X-100-this.AutoScrollPosition.X;
			//k大于0并且s大于0并且s小于480并且k小于画板的长度


			if(k>0&&s>0&&s<480&&k<RowCount*40)
			{
				//enter恒为真
				enter=true;
				//d为k除以40
				d=k/40;
				//e为s除以60
				e=s/60;
				//如果鼠标点击规范（右）画板次数为双击并且鼠标点击位置的x轴在580至100之间
				if(mea.Clicks==2&&mea.X-this.AutoScrollPosition.X<580&&mea.X-this.AutoScrollPosition.X>100)
				{
					//调用外部方法Retractcopy()
					Retractcopy();
					//如果myList的数量大于0并且Row小于myList的数量并且Row大于等于0
					if(myList.Count>0&&Row<myList.Count&&Row>=0)
					{
						//循环myList集合中的元素，对每一个元素进行如下操作
						for(int r=0;r<myList.Count;r++)
						{
							//如果行索引为r并且鼠标点击位置的x轴处于100+Col*60与100+(Col+1)*60之间
							if(r==Row&&mea.X-this.AutoScrollPosition.X>100+Col*60&&mea.X-this.AutoScrollPosition.X<100+(Col+1)*60)
							{
								//定义临时变量myDatas类型为myData数组类型，内容为myList[r]
								myData[] myDatas=(myData[])myList[r];
								//遍历myDatas的长度,对每一个长度进行如下操作：
								for(int j=0;j<myDatas.Length;j++)
								{
									//如果myDatas的索引j与当前鼠标点选的列值Col相等
									if(j==Col)
									{
										//根据myDatas[j]的数据类型不同分别进行如下操作：
										switch(myDatas[j].type)
										{
											#region//ON1类型
											//如果myDatas[j]的数据类型为2（ON1类型）
											case 2:
											{
												//定义临时变量on1实例化为OnComponentDialogBox类型
												//执行OnComponentDialogBox类的构造方法，参数为pctype
												OnComponentDialogBox on1=new OnComponentDialogBox(pctype);
												//控件on1.textBox1的内容为myDatas[j]地址截取第1至第7位字符串
												on1.textBox1.Text=myDatas[j].addr.Substring(1,6);
												//全局变量changeaddr为myData[j]的地址值
												changeaddr=myDatas[j].addr;
												//调用外部方法Retractcopy()
												Retractcopy();
												//on1弹出模式对话框
												on1.ShowDialog();
												//如果on1.DialogResult的结果是确定
												if(on1.DialogResult==DialogResult.OK)
												{
													//myDatas[j]的addr属性为on1.textBox1.Text
													myDatas[j].addr=on1.textBox1.Text;
												}
												//如果changeaddr不等于myDatas[j].addr
												if(changeaddr!=myDatas[j].addr)
												{
													//Change数组的索引值为0设置为真
													Change[0]=true;
												}
												// The dialog shows six characters from offset 1,
												// skipping the first character, and on OK the whole
												// address is replaced by the dialog text. Cancel
												// leaves addr untouched, so Change[0] is raised only
												// when the OK path stored a different string.
												break;
											}
											#endregion
										
											#region//OFF1类型
											//如果myDatas[j]的数据类型为3（OFF1类型）
											case 3:
											{
												//定义临时变量off1实例化为OffComponentDialogBox类型
												//执行OffComponentDialogBox类的构造方法，参数为pctype
												OffComponentDialogBox off1=new OffComponentDialogBox(pctype);
												//控件off1.textBox1的内容为myDatas[j]地址截取第1至第7位字符串
												off1.textBox1.Text=myDatas[j].addr.Substring(1,6);
												//全局变量changeaddr为myData[j]的地址值
												changeaddr=myDatas[j].addr;
												//调用外部方法Retractcopy()
												Retractcopy();
												//off1弹出模式对话框
												off1.ShowDialog();
												//如果off1.DialogResult的结果是确定
												if(off1.DialogResult==DialogResult.OK)
												{
													//myDatas[j]的addr属性为off1.textBox1.Text
													myDatas[j].addr=off1.textBox1.Text;
												}
												//如果changeaddr不等于myDatas[j].addr
												if(changeaddr!=myDatas[j].addr)
												{
													//Change数组的索引值为0设置为真
													Change[0]=true;
												}
												// Same pattern as type 2 with the OFF dialog: six
												// characters from offset 1 are shown, the whole
												// address is replaced on OK, and a changed value
												// raises Change[0].
												break;
											}
											#endregion

											#region//OUT1类型
											//如果myDatas[j]的数据类型为4（OUT1类型）
											case 4:
											{
												//定义临时变量out1实例化为OutComponentDialogBox类型
												//执行OutComponentDialogBox类的构造方法，参数为textBox1,pctype
												OutComponentDialogBox out1=new OutComponentDialogBox(textBox1,pctype);
												//控件out1.textBox1的内容为myDatas[j]地址截取第1至第7位字符串
												out1.textBox1.Text=myDatas[j].addr.Substring(1,6);
												//全局变量changeaddr为myData[j]的地址值
												changeaddr=myDatas[j].addr;
												//调用外部方法Retractcopy()
												Retractcopy();
												//out1弹出模式对话框
												out1.ShowDialog();
												//如果out1.DialogResult的结果是确定
												if(out1.DialogResult==DialogResult.OK)
												{
													//myDatas[7]的addr属性为out1.textBox1.Text
													myDatas[7].addr=out1.textBox1.Text;
													//重绘out1所在区域
													this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,300,40));
												}
												// On OK the text is stored in column 7 of the row,
												// not in the clicked element. A strip 300 pixels
												// wide and one row high, starting at the clicked
												// column, is repainted: Col 4 and Row 2 with no
												// scroll give the rectangle (340, 110, 300, 40). No
												// Change[0] comparison follows in this case.
												break;
											}
											#endregion
										
											#region//OUT1类型减小1的动作
											//如果myDatas[j]的数据类型为5（OUT1类型减小1的动作）
											case 5:
											{
												//定义临时变量out1实例化为Out1ComponentDialogBox类型
												//执行Out1ComponentDialogBox类的构造方法，参数为textBox1,pctype
												Out1ComponentDialogBox out1=new Out1ComponentDialogBox(textBox1,pctype);
												//控件out1.textBox1的内容为myDatas[j]地址截取第1至第7位字符串
												out1.textBox1.Text=myDatas[j].addr.Substring(1,6);
												//全局变量changeaddr为myData[j]的地址值
												changeaddr=myDatas[j].addr;
												//调用外部方法Retractcopy()
												Retractcopy();
												//out1弹出模式对话框
												out1.ShowDialog();
												//如果out1.DialogResult的结果是确定
												if(out1.DialogResult==DialogResult.OK)
												{
													//myDatas[7]的addr属性为out1.textBox1.Text
													myDatas[7].addr=out1.textBox1.Text;
													//重绘out1所在区域
													this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,300,40));
												}
												// Same flow as type 4 with the Out1 dialog: the
												// result goes to column 7 of the row and the same
												// 300-by-40 strip is repainted.
												break;
											}
											#endregion
										}
									}
								}
								//如果功能命令链表中的数量大于0
								if(funList.Count>0)
								{
									//循环功能命令链表
									for(int f=0;f<funList.Count;f++)
									{
										//定义临时变量temp为DetectRegion类型，内容为对功能命令链表的遍历
										DetectRegion temp=(DetectRegion)funList[f];
										//如果鼠标点击所处的行大于等于temp.Start.RowRegion，鼠标点击所处的行小于等于temp.End.RowRegion
										//并且鼠标点击所处的列大于等于temp.Start.ColRegion+1，鼠标点击所处的列小于等于temp.End.ColRegion
										if(Row>=temp.Start.RowRegion&&Row<=temp.End.RowRegion&&Col>=temp.Start.ColRegion+1&&Col<=temp.End.ColRegion)
										{
											//定义临时变量temp1为myData类型，内容为功能命令的开始行
											myData[] temp1=(myData[])myList[temp.Start.RowRegion];
											//根据temp的数据类型不同进行如下操作：
											switch(temp.type)
											{
												//如果temp的数据类型为15（定时器类型）
												case 15://定时器
												{
													//定义临时变量apu实例化为TmrComponentDialogBox类型
													//执行TmrComponentDialogBox类的构造方法，参数为pctype
													TmrComponentDialogBox tmr = new TmrComponentDialogBox(pctype);//定时器实例化
													//apu的textBox1的文本为临时变量temp1[4]的地址值截取从0到4位的字符串
													tmr.textBox1.Text=temp1[4].addr.Substring(0,4);//控制A1
													//全局变量changeaddr的内容为临时变量temp1[4]的地址值
													changeaddr=temp1[4].addr;
													//调用外部方法Retractcopy()
													Retractcopy();
													//apu弹出模式对话框
													tmr.ShowDialog();
													//如果apu.DialogResult的结果是确定
													if (tmr.DialogResult==DialogResult.OK)
													{
														//temp1[4]的地址属性为apu.textBox1.Text以‘0’补齐头部至长度为4
														temp1[4].addr=tmr.textBox1.Text.PadLeft(4,'0');
													}
													// Timer region (type 15): the first four characters
													// of column 4 of the region's first row are edited.
													// On OK the text is left-padded with '0' to four
													// characters, so "12" is stored as "0012".
													break;
												}
												//如果temp的数据类型为16（计数器类型）
												case 16://计数器
												{
													//定义临时变量counter实例化为DecComponentDialogBox类型
													//执行DecComponentDialogBox类的构造方法，参数为pctype
													DecComponentDialogBox dec=new DecComponentDialogBox(pctype);//译码器实例化
													//dec.textBox1的文本为temp1[4]的地址属性截取第1至第5位字符串
													dec.textBox1.Text=temp1[4].addr.Substring(1,4);//限定地址
													//dec.textBox2的文本为temp1[4]的地址属性截取第5至第9位字符串
													dec.textBox2.Text=temp1[4].addr.Substring(5,4);//预置值
													//全局变量changeaddr的内容为临时变量temp1[4]的地址值
													changeaddr=temp1[4].addr;
													//调用外部方法Retractcopy()
													Retractcopy();
													//counter弹出模式对话框
													dec.ShowDialog();
													//如果counter.DialogResult的结果是确定
													if (dec.DialogResult==DialogResult.OK)
													{
														//temp1[4]的地址属性为counter.textBox1.Text+dec.textBox2.Text以‘0’补齐头部至长度为4
														temp1[4].addr=dec.textBox1.Text+dec.textBox2.Text.PadLeft(4,'0');//改变temp1[4]的地址
													}
													// The address holds two 4-character fields at
													// offsets 1 and 5. On OK the first field is stored
													// as typed and the second is left-padded, so a value
													// of "25" becomes "0025" after the first field. The
													// character at offset 0 is not carried into the new
													// value.
													break;
												}
												//如果temp的数据类型为17（往复定时器类型）
												case 17:
												{
													//定义临时变量ctr实例化为CtrComponentDialogBox类型
													//执行CtrComponentDialogBox类的构造方法，参数为pctype
													CtrComponentDialogBox ctr=new CtrComponentDialogBox(pctype);
													//ctr.textBox1的文本为temp1[4]的地址属性截取第0至第4位字符串
													ctr.textBox1.Text=temp1[4].addr.Substring(0,4);//控制命令A
													//全局变量changeaddr的内容为临时变量temp1[4]的地址值
													changeaddr=temp1[4].addr;
													//调用外部方法Retractcopy()
													Retractcopy();
													//ctr弹出模式对话框
													ctr.ShowDialog();
													//如果ctr.DialogResult的结果是确定
													if (ctr.DialogResult==DialogResult.OK) 
													{
														//temp1[4]的地址属性为ctr.textBox1.Text以‘0’补齐头部至长度为4
														temp1[4].addr=ctr.textBox1.Text.PadLeft(4,'0');
													}
													// Type 17 edits only the first four characters; on
													// OK the address becomes the padded text alone, so
													// "7" becomes "0007".
													break;
												}
												//如果temp的数据类型为18（旋转控制类型）
												case 18:
												{
													//定义临时变量rot实例化为RotComponentDialogBox类型
													//执行RotComponentDialogBox类的构造方法，参数为pctype
													RotComponentDialogBox rot=new RotComponentDialogBox(pctype);
													//全局变量changeaddr的内容为临时变量temp1[4]的地址值
													changeaddr=temp1[4].addr;
													//调用外部方法Retractcopy()
													Retractcopy();
													// Type 18 reads four 4-character fields at offsets
													// 0, 5, 10 and 15, skipping the characters at 4, 9
													// and 14. The address therefore needs at least 19
													// characters, or Substring throws
													// ArgumentOutOfRangeException.
													rot.textBox1.Text=temp1[4].addr.Substring(0,4);
													rot.textBox2.Text=temp1[4].addr.Substring(5,4);//终点位置
													rot.textBox3.Text=temp1[4].addr.Substring(10,4);//输出控制
													rot.textBox4.Text=temp1[4].addr.Substring(15,4);//开关量地址
													//rot对话框弹出模式
													rot.ShowDialog();
													//如果rot.DialogResult的结果是确定
													if (rot.DialogResult==DialogResult.OK)
													{
														//temp1[4]的地址属性为
														//rot.textBox1.Text（以‘0’补齐头部至长度为4）+rot.textBox2.Text+rot.textBox3.Text+rot.textBox4.Text
														temp1[4].addr=rot.textBox1.Text.PadLeft(4,'0')+rot.textBox2.Text+rot.textBox3.Text+rot.textBox4.Text;
													}
													// On OK only the first field is padded, and the four
													// fields are joined with nothing between them, so
													// the result is 16 characters when each field holds
													// four.
													break;
												}
												//如果temp的数据类型为19（code命令类型）
												case 19:
												{
													//定义临时变量cod实例化为CodComponentDialogBox类型
													//执行CodComponentDialogBox类的构造方法，参数为pctype
													CodComponentDialogBox cod=new CodComponentDialogBox(pctype);
													//全局变量changeaddr的内容为临时变量temp1[4]的地址值
													changeaddr=temp1[4].addr;
													//调用外部方法Retractcopy()
													Retractcopy();
													// Field 0 is the entry count, and 8-character
													// entries start at offset 14. A count of 3 reads
													// 14-21, 22-29 and 30-37, so the address needs 38
													// characters. A non-numeric count makes
													// int.Parse throw FormatException.
													cod.textBox1.Text=temp1[4].addr.Substring(0,4);
													// The second and third fields sit at offsets 5 and
													// 10, each preceded by one skipped character, so the
													// header fills 14 characters before the first list
													// entry.
													cod.textBox2.Text=temp1[4].addr.Substring(5,4);
													cod.textBox3.Text=temp1[4].addr.Substring(10,4);
													//定义临时变量上限实例化为整数类型用来接收cod.textBox1转换后的值
													//定义临时变量上限实例化为整数类型用来接收cod.textBox1解析为int类型后的值
													int shangxian=int.Parse(cod.textBox1.Text);
													//清除listbox的项
													cod.multiLineListBox1.Items.Clear();
													//循环0~上限的值
													for(int i=0;i<shangxian;i++)
													{
														//cod.multiListBox1的项为temp1[4].addr截取(14+8*i)+8位字符
														cod.multiLineListBox1.Items.Add(temp1[4].addr.Substring(14+8*i,8));
													}
													//cod模式对话框弹出
													cod.ShowDialog();
													//如果cod.DialogResult的结果是确定
													if (cod.DialogResult==DialogResult.OK) 
													{
														//定义字符串aa为空
														string aa="";
														//临时变量shangxian1实例化为整数类型接收cod.textBox1的值
														//临时变量shangxian1实例化为整数类型接收cod.textBox1解析为int类型后的值
														int shangxian1=int.Parse(cod.textBox1.Text);
														//循环0~上限的值
														for(int i=0;i<shangxian1;i++)
														{
															//cod.multiLineListBox1的选择索引为i
															cod.multiLineListBox1.SelectedIndex=i;
															//aa等于cod.multiLineListBox1的项的和
															aa=aa+cod.multiLineListBox1.SelectedItem.ToString();
														}
														//temp1[4]的地址为 cod.textBox1.Text（以“0”补齐至长度为4）+ cod.textBox2.Text+cod.textBox3.Text+aa
														temp1[4].addr=cod.textBox1.Text.PadLeft(4,'0')+ cod.textBox2.Text+cod.textBox3.Text+aa;//改变temp1[4]的地址
													}
													// On OK the count is read again from the edited
													// textBox1, and each list item is taken by selecting
													// its index and appended in order. A count larger
													// than the list's item count makes SelectedIndex
													// throw; a count of 0 stores the header with no
													// entries. The header is the padded count followed
													// by the two other fields with no separators.
													break;
												}
												//如果temp的数据类型为23（参数设定类型）
												case 23:
												{
													// Type 23: four characters from offset 1 are shown,
													// and on OK the whole address is replaced by the
													// dialog text, so the character at offset 0 is not
													// kept.
													ParComponentDialogBox par=new ParComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													par.textBox1.Text=temp1[4].addr.Substring(1,4);
													par.ShowDialog();
													if (par.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=par.textBox1.Text;
													}
													break;
												}
												// Type 24 follows the type 23 pattern with its own
												// dialog: four characters from offset 1 go in, and
												// the dialog text alone comes out on OK.
												case 24:
												{
													MwrtComponentDialogBox mwrt = new MwrtComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													mwrt.textBox1.Text=temp1[4].addr.Substring(1,4);
													mwrt.ShowDialog();
													if (mwrt.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=mwrt.textBox1.Text;
													}
													break;
												}
												// Type 25 shows two 4-character fields at offsets 1
												// and 6; on OK they are joined without a separator,
												// giving eight characters when both fields hold
												// four.
												case 25:
												{
													DcnvComponentDialogBox dcnv=new DcnvComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													dcnv.textBox1.Text=temp1[4].addr.Substring(1,4);
													dcnv.textBox2.Text=temp1[4].addr.Substring(6,4);
													dcnv.ShowDialog();
													if (dcnv.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=dcnv.textBox1.Text+dcnv.textBox2.Text;
													}
													break;
												}
												// The first character picks the combo item: a space
												// selects item 1 and anything else selects item 0,
												// so the combo must hold at least two items. The
												// combo choice is not part of the value built on OK,
												// which is the fields from offsets 1 and 6 joined
												// together.
												case 26:
												{
													CompComponentDialogBox comp=new CompComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													if(temp1[4].addr.Substring(0,1)==" ")
													{
														comp.comboBox1.Text=comp.comboBox1.Items[1].ToString();
													}
													else
													{
														comp.comboBox1.Text=comp.comboBox1.Items[0].ToString();
													}
													comp.textBox1.Text=temp1[4].addr.Substring(1,4);
													comp.textBox2.Text=temp1[4].addr.Substring(6,4);
													comp.ShowDialog();
													if (comp.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=comp.textBox1.Text+comp.textBox2.Text;
													}
													break;
												}
												// Type 27 mirrors type 26: a leading space selects
												// combo item 1, otherwise item 0, and on OK the
												// fields from offsets 1 and 6 are joined.
												case 27:
												{
													CoinComponentDialogBox coin=new CoinComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													if(temp1[4].addr.Substring(0,1)==" ")
													{
														coin.comboBox1.Text=coin.comboBox1.Items[1].ToString();
													}
													else
													{
														coin.comboBox1.Text=coin.comboBox1.Items[0].ToString();
													}
													coin.textBox1.Text=temp1[4].addr.Substring(1,4);
													coin.textBox2.Text=temp1[4].addr.Substring(6,4);
													coin.ShowDialog();
													if (coin.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=coin.textBox1.Text+coin.textBox2.Text;
													}
													break;
												}
												// Type 28 uses the type 18 layout, with fields at
												// offsets 0, 5, 10 and 15, and rebuilds the address
												// by padding the first field and appending the other
												// three.
												case 28:
												{
													DschComponentDialogBox dsch=new DschComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													dsch.textBox1.Text=temp1[4].addr.Substring(0,4);
													dsch.textBox2.Text=temp1[4].addr.Substring(5,4);
													dsch.textBox3.Text=temp1[4].addr.Substring(10,4);
													dsch.textBox4.Text=temp1[4].addr.Substring(15,4);
													dsch.ShowDialog();
													if (dsch.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=dsch.textBox1.Text.PadLeft(4,'0')+dsch.textBox2.Text+dsch.textBox3.Text+dsch.textBox4.Text;
													}
													break;
												}
												// Type 29 uses the same four-field layout and
												// rebuild as types 18 and 28.
												case 29:
												{
													XmovComponentDialogBox xmov=new XmovComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													xmov.textBox1.Text=temp1[4].addr.Substring(0,4);
													xmov.textBox2.Text=temp1[4].addr.Substring(5,4);
													xmov.textBox3.Text=temp1[4].addr.Substring(10,4);
													xmov.textBox4.Text=temp1[4].addr.Substring(15,4);
													xmov.ShowDialog();
													if (xmov.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=xmov.textBox1.Text.PadLeft(4,'0')+xmov.textBox2.Text+xmov.textBox3.Text+xmov.textBox4.Text;
													}
													break;
												}
												// For types 30 to 33 the combo is picked by the
												// character at offset 5, between the first and
												// second fields: a space selects item 1, otherwise
												// item 0. Three 4-character fields are read at
												// offsets 1, 6 and 11, so the address needs at least
												// 15 characters.
												case 30:
												{
													AddComponentDialogBox add=new AddComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													if(temp1[4].addr.Substring(5,1)==" ")
													{
														add.comboBox1.Text=add.comboBox1.Items[1].ToString();
													}
													else
													{
														add.comboBox1.Text=add.comboBox1.Items[0].ToString();
													}
													add.textBox1.Text=temp1[4].addr.Substring(1,4);
													add.textBox2.Text=temp1[4].addr.Substring(6,4);
													add.textBox3.Text=temp1[4].addr.Substring(11,4);
													add.ShowDialog();
													if (add.DialogResult==DialogResult.OK) 
													{
														// On OK the three fields are joined into one string,
														// so three full fields give 12 characters. The
														// offset-0 character and the separators are not
														// rebuilt.
														temp1[4].addr=add.textBox1.Text+add.textBox2.Text+add.textBox3.Text;
													}
													break;
												}
												// Type 31 fills textBox1 before picking the combo
												// item, but it reads the same offsets as type 30 and
												// builds the same joined result.
												case 31:
												{
													SubComponentDialogBox subt=new SubComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													subt.textBox1.Text=temp1[4].addr.Substring(1,4);
													if(temp1[4].addr.Substring(5,1)==" ")
													{
														subt.comboBox1.Text=subt.comboBox1.Items[1].ToString();
													}
													else
													{
														subt.comboBox1.Text=subt.comboBox1.Items[0].ToString();
													}
													subt.textBox2.Text=temp1[4].addr.Substring(6,4);
													subt.textBox3.Text=temp1[4].addr.Substring(11,4);
													subt.ShowDialog();
													if (subt.DialogResult==DialogResult.OK) 
													{
														temp1[4].addr=subt.textBox1.Text+subt.textBox2.Text+subt.textBox3.Text;
													}
													break;
												}
												// Type 32 repeats the type 31 layout with its own
												// dialog.
												case 32:
												{
													MulComponentDialogBox mul= new MulComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													mul.textBox1.Text=temp1[4].addr.Substring(1,4);
													if(temp1[4].addr.Substring(5,1)==" ")
													{
														mul.comboBox1.Text=mul.comboBox1.Items[1].ToString();
													}
													else
													{
														mul.comboBox1.Text=mul.comboBox1.Items[0].ToString();
													}
													mul.textBox2.Text=temp1[4].addr.Substring(6,4);
													mul.textBox3.Text=temp1[4].addr.Substring(11,4);
													mul.ShowDialog();
													if(mul.DialogResult==DialogResult.OK)
													{
														temp1[4].addr=mul.textBox1.Text+mul.textBox2.Text+mul.textBox3.Text;
													}
													break;
												}
												// Type 33 repeats the type 31 layout with its own
												// dialog.
												case 33:
												{
													DivComponentDialogBox div=new DivComponentDialogBox(pctype);
													changeaddr=temp1[4].addr;
													Retractcopy();
													div.textBox1.Text=temp1[4].addr.Substring(1,4);
													if(temp1[4].addr.Substring(5,1)==" ")
													{
														div.comboBox1.Text=div.comboBox1.Items[1].ToString();
													}
													else
													{
														div.comboBox1.Text=div.comboBox1.Items[0].ToString();
													}
													div.textBox2.Text=temp1[4].addr.Substring(6,4);
													div.textBox3.Text=temp1[4].addr.Substring(11,4);
													div.ShowDialog();
													if(div.DialogResult==DialogResult.OK)
													{
														temp1[4].addr=div.textBox1.Text+div.textBox2.Text+div.textBox3.Text;
													}
													break;
												}
												// Type 35 is like type 19 with a different header:
												// fields at offsets 0, 4 and 9, and 8-character list
												// entries from offset 13. A count of 2 reads 13-20
												// and 21-28, so the address needs 29 characters, and
												// a non-numeric count makes int.Parse throw
												// FormatException. This dialog is built without
												// pctype.
												case 35:
												{
													DispComponentDialogBox disp=new DispComponentDialogBox();
													changeaddr=temp1[4].addr;
													Retractcopy();
													disp.textBox1.Text=temp1[4].addr.Substring(0,4);
													disp.textBox2.Text=temp1[4].addr.Substring(4,4);
													disp.textBox3.Text=temp1[4].addr.Substring(9,4);
													int shangxian=int.Parse(disp.textBox1.Text);
													disp.multiLineListBox1.Items.Clear();
													for(int i=0;i<shangxian;i++)
													{
														disp.multiLineListBox1.Items.Add(temp1[4].addr.Substring(13+8*i,8));
													}
													disp.ShowDialog();
													if (disp.DialogResult==DialogResult.OK) 
													{
														string aa="";
														int shangxian1=int.Parse(disp.textBox1.Text);
														for(int i=0;i<shangxian1;i++)
														{
															disp.multiLineListBox1.SelectedIndex=i;
															aa=aa+disp.multiLineListBox1.SelectedItem.ToString();
														}
														// The rebuilt address is the padded count, the two
														// other fields, and the entries in list order.
														temp1[4].addr=disp.textBox1.Text.PadLeft(4,'0')+ disp.textBox2.Text+disp.textBox3.Text+aa;//改变temp1[4]的地址
													}
													break;
												}
												// Type 36 has two editors chosen by CNC_TYPE. Both
												// treat characters 0-3 as a count and 4-7 as a
												// per-line word count, followed by the combo value
												// and then the data words.
												case 36:
												{
													if (CNC_TYPE)
													{
														DispbComponentDialogBox1 disp = new DispbComponentDialogBox1(MDispList);
														changeaddr = temp1[4].addr;
														Retractcopy();
														// In this branch the combo value is read from offset
														// 8. A value other than the four listed leaves the
														// combo at its default text.
														comboText = temp1[4].addr.Substring(8, 4);
														switch (comboText)
														{
															case "0280":
																{
																	disp.comboBox1.Text = "280";
																	break;
																}
															case "0284":
																{
																	disp.comboBox1.Text = "284";
																	break;
																}
															case "0288":
																{
																	disp.comboBox1.Text = "288";
																	break;
																}
															case "0292":
																{
																	disp.comboBox1.Text = "292";
																	break;
																}
														}
														disp.ShowDialog();
														if (disp.DialogResult == DialogResult.OK)
														{
															// On OK the address is rebuilt from MDispList, not
															// from the old value. The header records 16 lines of
															// one word each, so it starts "00160001". The padded
															// combo value follows, then 16 four-character
															// entries, where an empty No becomes "0000".
															int lineCount = 16;//行数
															int lineLength = 1;//每行字数
															int startIndex = 0;//信息表起始序号
															string aa = "";
															// The chosen value selects a block of 16 entries in
															// MDispList: 280 starts at index 0, 284 at 16, 288
															// at 32 and 292 at 48, so the last block needs 64
															// entries. A combo text that is not a number makes
															// int.Parse throw FormatException.
															if (int.Parse(disp.comboBox1.Text) == 280)
															{
																startIndex = 0;
															}
															else if (int.Parse(disp.comboBox1.Text) == 284)
															{
																startIndex = 16;
															}
															else if (int.Parse(disp.comboBox1.Text) == 288)
															{
																startIndex = 32;
															}
															else if (int.Parse(disp.comboBox1.Text) == 292)
															{
																startIndex = 48;
															}
															for (int i = startIndex; i < startIndex + 16; i++)
															{
																if (MDispList[i].No == null || MDispList[i].No == "")
																{
																	aa += "0000";
																}
																else
																{
																	aa += MDispList[i].No;
																}
															}
															// Choosing 284 yields "001600010284" followed by
															// MDispList[16] to MDispList[31]. The combo value
															// fills offsets 8-11, which is where this branch
															// reads it back, and the entries start at offset 12.
															temp1[4].addr = lineCount.ToString().PadLeft(4, '0') + lineLength.ToString().PadLeft(4, '0') + disp.comboBox1.Text.PadLeft(4, '0') + aa;
														}
													}
													else
													{
														// Non-CNC branch: the stored address is decoded into
														// 16 display lines in sm and shown in the dialog,
														// and on OK it is encoded back from the edited
														// lines.
														CheckDispbStatus = false;
														DispbComponentDialogBox disp = new DispbComponentDialogBox(sm, dismess, CheckDispbStatus);
														changeaddr = temp1[4].addr;
														Retractcopy();
														// Here the combo value is read from offset 9 because
														// the header written on OK has "R" at offset 8. For
														// example, "00810027R0284" puts "0284" at 9-12 and
														// the data at 13.
														string comboTexts = temp1[4].addr.Substring(9, 4);
														string Texts = "";

														// Each text word adds at most two bytes, so Bts is
														// resized below to two bytes per word of a line.
														Byte[] Bts = new Byte[50];
														int MEND = 0;
														int wordCount = 0;
														int temp2 = 0;
														int BytesN = 0;
														int BytesN1 = 0;
														int BytesN2 = 0;
														// MEND is the total word count from characters 0-3
														// and wordCount the words per line from 4-7, so MEND
														// / wordCount is the number of stored lines; "0081"
														// and "0027" give 81 words in 3 lines.
														MEND = Int32.Parse(temp1[4].addr.Substring(0, 4));
														wordCount = Int32.Parse(temp1[4].addr.Substring(4, 4));
														Bts = new Byte[Math.Max(50, wordCount * 2)];
														temp2 = wordCount * 5;
														// BytesN2 is not reset, so the inner loop decodes
														// every stored line on the first pass. Later passes
														// only add bare labels.
														for (int h = 0; h < 16; h++)
														{
															// When both header counts are zero, the inner loop
															// is skipped and each line gets only its label. If
															// wordCount is zero but MEND is not, the division
															// throws DivideByZeroException.
															if (MEND != 0 || wordCount != 0)
															{
																for (; BytesN2 < MEND / wordCount; BytesN2++)
																{
																	if (BytesN2 < 8)
																	{
																		Texts = comboTexts.Substring(1, 3) + "." + BytesN2 + " " + temp1[4].addr.Substring(BytesN2 * temp2 + 13, 4);
																	}
																	else
																	{
																		Texts = (Int32.Parse(comboTexts.Substring(1, 3)) + 1) + "." + (BytesN2 - 8) + " " + temp1[4].addr.Substring(BytesN2 * temp2 + 13, 4);
																	}
																	// The remaining words of the line are turned into
																	// bytes, and "0000" words are skipped.
																	for (int j = 1; j < wordCount; j++)
																	{
																		if (temp1[4].addr.Substring(BytesN2 * temp2 + j * 5 + 13, 4) != "0000")
																		{
																			// A word with a leading '0' holds one byte in its
																			// last three digits, so "0176" gives 176.
																			if (temp1[4].addr.Substring(BytesN2 * temp2 + j * 5 + 13, 4).Substring(0, 1) == "0")
																			{
																				Bts[BytesN1] = Byte.Parse(temp1[4].addr.Substring(BytesN2 * temp2 + j * 5 + 14, 3));
																				BytesN1++;
																			}
																			else
																			{
																				// Otherwise the word holds two 2-digit bytes: "6500"
																				// yields only 65, and "6566" yields 65 then 66.
																				// Byte.Parse throws on text that is not a number
																				// from 0 to 255.
																				if (temp1[4].addr.Substring(BytesN2 * temp2 + j * 5 + 13, 4).Substring(2, 2) == "00")
																				{
																					Bts[BytesN1] = Byte.Parse(temp1[4].addr.Substring(BytesN2 * temp2 + j * 5 + 13, 2));
																					BytesN1++;
																				}
																				else
																				{
																					Bts[BytesN1] = Byte.Parse(temp1[4].addr.Substring(BytesN2 * temp2 + j * 5 + 13, 2));
																					BytesN1++;
																					Bts[BytesN1] = Byte.Parse(temp1[4].addr.Substring(BytesN2 * temp2 + j * 5 + 13 + 2, 2));
																					BytesN1++;
																				}
																			}
																		}
																	}
																	// The collected bytes are decoded as GB2312 text and
																	// appended after the label and first word. BytesN1
																	// is reset so the next line fills Bts from the
																	// start.
																	sm[BytesN2] = Texts + System.Text.Encoding.GetEncoding("GB2312").GetString(Bts, 0, BytesN1);
																	BytesN1 = 0;
																	Texts = "";
																	// Moving h past the last decoded line makes the code
																	// below give the next index a bare label, and the
																	// outer loop continues from there. With 3 stored
																	// lines, sm[0] to sm[2] hold text, h becomes 3, and
																	// sm[3] to sm[15] get labels with no text.
																	h = BytesN2 + 1;
																}
															}
															// Bare labels keep all 16 rows present in the list
															// even when fewer lines are stored.
															if (h < 8)
															{
																sm[h] = comboTexts.Substring(1, 3) + "." + h + " ";
															}
															else if (h < 16)
															{
																sm[h] = (Int32.Parse(comboTexts.Substring(1, 3)) + 1) + "." + (h - 8) + " ";
															}
														}
														// Same mapping as in the CNC branch, applied to the
														// value read at offset 9.
														switch (comboTexts)
														{
															case "0280":
																{
																	disp.comboBox1.Text = "280";
																	break;
																}
															case "0284":
																{
																	disp.comboBox1.Text = "284";
																	break;
																}
															case "0288":
																{
																	disp.comboBox1.Text = "288";
																	break;
																}
															case "0292":
																{
																	disp.comboBox1.Text = "292";
																	break;
																}
														}
														// The list gets exactly 16 entries from sm, so sm
														// must hold at least 16 strings.
														disp.multiLineListBox1.Items.Clear();
														for (int i = 0; i < 16; i++)
														{
															disp.multiLineListBox1.Items.Add(sm[i]);
														}

														disp.ShowDialog();
														if (disp.DialogResult == DialogResult.OK)
														{
															int DisLine = 0;//第几行
															int DisstrLeg = 0;//每行字节数
															int DisCh = 0;
															int disnum = 0;
															string aa = "";
															int[] l = new int[2];
															int gh = 0;
															gh = 16;
															// disnum picks the row of dismess for the chosen
															// value: 280 gives 0, 284 gives 1, 288 gives 2 and
															// 292 gives 3, and any other text leaves 0. The 16
															// edited lines are stored in that row as shown.
															switch (disp.comboBox1.Text)
															{
																case "280":
																	{
																		disnum = 0;
																		break;
																	}
																case "284":
																	{
																		disnum = 1;
																		break;
																	}
																case "288":
																	{
																		disnum = 2;
																		break;
																	}
																case "292":
																	{
																		disnum = 3;
																		break;
																	}
															}
															int i = 0;
															while (i < 16)
															{
																dismess[disnum, i] = disp.multiLineListBox1.Items[i].ToString();
																i++;
															}
															// Each line whose text after the 6-character label
															// is not empty is encoded; empty lines add nothing,
															// and DisLine counts only encoded lines. Labels such
															// as "284.3 " are six characters long, which
															// Remove(0, 6) and the offsets 6 and 10 rely on.
															for (int h = 0; h < gh; h++)
															{
																// DisstrLeg is the number of words each encoded line
																// occupies: 1 when CNC_TYPE is set, otherwise 27.
																if (CNC_TYPE)
																{
																	DisstrLeg = 1;
																}
																else
																{
																	DisstrLeg = 27;
																}
																if (disp.multiLineListBox1.Items[h].ToString().Remove(0, 6) != "")
																{
																	disp.multiLineListBox1.SelectedIndex = h;
																	DisCh = disp.multiLineListBox1.SelectedItem.ToString().Length - 6;
																	// The four characters after the label become the
																	// first word unchanged. The text from offset 10 is
																	// uppercased and encoded as GB2312, and a line
																	// shorter than 10 characters makes Substring throw.
																	aa += disp.multiLineListBox1.SelectedItem.ToString().Substring(6, 4);
																	Byte[] bt = System.Text.Encoding.GetEncoding("gb2312").GetBytes(disp.multiLineListBox1.SelectedItem.ToString().Substring(10, DisCh - 4).ToUpper());
																	for (int j = 0; j < bt.Length; j++)
																	{
																		// A byte above 128 becomes " 0" plus its decimal
																		// value, so 176 gives " 0176", which the decoder
																		// above reads back through its leading-'0' rule.
																		if (bt[j] > 128)
																		{
																			aa = aa + " 0" + bt[j];
																			l[0]++;
																		}
																		else
																		{
																			// A byte of 128 or less is paired with the next byte
																			// when that one is below 128, written as both
																			// decimal values side by side: 'A' and 'B' give "
																			// 6566". Otherwise it stands alone with "00"
																			// appended, as in " 6500", which the decoder reads
																			// as the single byte 65.
																			if ((j + 1) < bt.Length)
																			{
																				if (bt[j + 1] < 128)
																				{
																					aa = aa + " " + bt[j].ToString() + bt[++j].ToString();
																					l[1]++;
																					l[1] = l[1] + 1;
																				}
																				else
																				{
																					aa = aa + " " + bt[j].ToString() + "00";
																					l[1] = l[1] + 1;
																				}
																			}
																			else
																			{
																				aa = aa + " " + bt[j].ToString() + "00";
																				l[1] = l[1] + 1;
																			}
																		}
																	}
																	// After the trailing space, ccs / 5 counts the
																	// 5-character words built so far. "0000 " words are
																	// added until the text holds DisLine * DisstrLeg
																	// words, then it is cut to exactly that many, so
																	// each encoded line fills DisstrLeg words; one line
																	// of 27 words becomes 135 characters.
																	aa += " ";
																	int ccs = aa.Length;
																	DisLine++;
																	for (int i1 = 0; i1 < DisLine * DisstrLeg - ccs / 5; i1++)
																	{
																		aa += "0000 ";
																	}
																	aa = aa.Substring(0, DisLine * (DisstrLeg * 5));
																}
															}
															// byrow is the total word count written into
															// characters 0-3, padded to four digits by the three
															// range checks. Three encoded lines of 27 words give
															// 81 and, for value 284, the header "00810027R0284".
															// A byrow above 432 matches none of the ranges, so
															// addr keeps its previous value.
															int byrow = DisLine * DisstrLeg;
															for (int i3 = 3; i3 <= 6; i3++)
															{
																// The element type is set to 36 before the address
																// is replaced.
																temp1[4].type = 36;
																// With CNC_TYPE set the word-count field is written
																// as "0001"; otherwise it is "0027", from "00"
																// followed by 27.
																if (CNC_TYPE)
																{
																	if (byrow >= 0 && byrow < 10)
																	{
																		temp1[4].addr = "000" + byrow + "000" + DisstrLeg + "R0" + disp.comboBox1.Text + aa;
																	}
																	if (byrow >= 10 && byrow < 100)
																	{
																		temp1[4].addr = "00" + byrow + "000" + DisstrLeg + "R0" + disp.comboBox1.Text + aa;
																	}
																	if (byrow >= 100 && byrow <= 432)
																	{
																		temp1[4].addr = "0" + byrow + "000" + DisstrLeg + "R0" + disp.comboBox1.Text + aa;
																	}
																}
																else
																{
																	if (byrow >= 0 && byrow < 10)
																	{
																		temp1[4].addr = "000" + byrow + "00" + DisstrLeg + "R0" + disp.comboBox1.Text + aa;
																	}
																	if (byrow >= 10 && byrow < 100)
																	{
																		temp1[4].addr = "00" + byrow + "00" + DisstrLeg + "R0" + disp.comboBox1.Text + aa;
																	}
																	if (byrow >= 100 && byrow <= 432)
																	{
																		temp1[4].addr = "0" + byrow + "00" + DisstrLeg + "R0" + disp.comboBox1.Text + aa;
																	}
																}
															}
														}
													}
													break;
												}
											}
											//全局变量changeaddr不为temp1[4].addr的值
											if(changeaddr != temp1[4].addr)
											{
												//Change数组的索引值为0设置为真
												Change[0]=true;
											}
										}
									}
								}
							}
						}

						// A second scan over funList follows the per-cell dialogs on each grid
						// double click and handles types 20, 21, 22 and 34. The column must lie
						// strictly inside the region: at least one past the start column and at
						// least one before the end column.
						int p = 0;
						while (p < funList.Count)
						{
							//temp为对功能命令链表funList的第Telm项转换为DetectRegion后的数据
							DetectRegion temp = (DetectRegion)funList[p];
							//如果鼠标点击行大于等于功能命令链表的开始行，鼠标点击行小于等于功能命令链表的最后行
							//并且鼠标点击列大于等于功能命令链表的开始列+1，鼠标点击列小于等于功能命令链表的最后列-1
							if (Row >= temp.Start.RowRegion 
								&& Row <= temp.End.RowRegion 
								&& Col >= temp.Start.ColRegion + 1 
								&& Col <= temp.End.ColRegion - 1)
							{
								//temp1为myData类型数据值，其中temp1为功能命令开始行的数据集
								myData[] temp1 = (myData[])myList[temp.Start.RowRegion];
								// The dialogs below edit column 4 of the region's first row.
								switch (temp.type)
								{
									//如果功能命令链表的类型为20（线圈中断）
									case 20:
										{
											//apu为实例化后的MovComponentDialogBox类
											MovComponentDialogBox mov = new MovComponentDialogBox(pctype);
											//全局变量changeaddr的内容为临时变量temp1[4]的地址值
											changeaddr = temp1[4].addr;
											//调用外部方法Retractcopy()
											Retractcopy();
											//获取temp1[4]地址值截取成4段，每段4位并分别指定给apu的文本框textBox1-textBox4
											mov.textBox1.Text = temp1[4].addr.Substring(0, 4);
											// Type 20 reads fields at offsets 0, 4, 9 and 14, so
											// the first two are adjacent. The text after offset 18
											// is the part edited through tbox.
											mov.textBox2.Text = temp1[4].addr.Substring(4, 4);
											mov.textBox3.Text = temp1[4].addr.Substring(9, 4);
											mov.textBox4.Text = temp1[4].addr.Substring(14, 4);
											//apu模式对话框弹出
											mov.ShowDialog();
											//如果apu对话框的结果为确定
											if (mov.DialogResult == DialogResult.OK)
											{
												//临时变量temp1[4]的地址值等于apu.textBox1.Text+mov.textBox2.Text+mov.textBox3.Text+mov.textBox4.Text
												temp1[4].addr = mov.textBox1.Text.PadLeft(4, '0') + mov.textBox2.Text.PadLeft(4, '0') + mov.textBox3.Text + mov.textBox4.Text;
											}
											// On OK the first two fields are padded to four digits
											// and the last two are appended as typed.
											break;
										}

									//如果myDatas功能命令链表的类型为21（循环）
									case 21:
										{
											//com为实例化后的ComComponentDialogBox类
											ComComponentDialogBox com = new ComComponentDialogBox();
											//全局变量changeaddr的内容为临时变量temp1[4]的地址值
											changeaddr = temp1[4].addr;
											//调用外部方法Retractcopy()
											Retractcopy();
											//获取temp1[4]地址值的前0至第4位字符指定给com的文本框textBox1
											com.textBox1.Text = temp1[4].addr.Substring(0, 4);
											//com模式对话框弹出
											com.ShowDialog();
											//如果com对话框的结果为确定
											if (com.DialogResult == DialogResult.OK)
											{
												//临时变量temp1[4]的地址值等于com.textBox1.Text
												temp1[4].addr = com.textBox1.Text.PadLeft(4, '0');
											}
											// Type 21 edits the first four characters; on OK the
											// address becomes the text padded to four digits, so
											// "5" becomes "0005".
											break;
										}
									//如果myDatas功能命令链表的类型为22（跳转）
									case 22:
										{
											//jmp为实例化后的JmpComponentDialogBox类
											JmpComponentDialogBox jmp = new JmpComponentDialogBox();
											//全局变量changeaddr的内容为临时变量temp1[4]的地址值
											changeaddr = temp1[4].addr;
											//调用外部方法Retractcopy()
											Retractcopy();
											//获取临时变量temp1[4]地址值的前0至第4位字符指定给jmp的文本框textBox1
											jmp.textBox1.Text = temp1[4].addr.Substring(0, 4);
											//jmp模式对话框弹出
											jmp.ShowDialog();
											//如果jmp对话框的结果为确定
											if (jmp.DialogResult == DialogResult.OK)
											{
												//临时变量temp1[4]的地址值等于jmp.textBox1.Text
												temp1[4].addr = jmp.textBox1.Text.PadLeft(4, '0');
											}
											// Type 22 follows the same four-character pattern as
											// type 21.
											break;
										}
									//如果myDatas功能命令链表的类型为34（数值比较后输出）
									case 34:
										{
											//nume为实例化后的NumeComponentDialogBox类
											NumeComponentDialogBox nume = new NumeComponentDialogBox(pctype);
											//全局变量changeaddr的内容为临时变量temp1[4]的地址值
											changeaddr = temp1[4].addr;
											// Type 34 reads fields at offsets 0 and 5; the text
											// after offset 9 is the part edited through tbox.
											Retractcopy();
											//获取临时变量temp1[4]地址值的前0至第4位字符指定给nume的文本框textBox1
											nume.textBox1.Text = temp1[4].addr.Substring(0, 4);
											//获取临时变量temp1[4]地址值的第5至第9位字符指定给nume的文本框textBox2
											nume.textBox2.Text = temp1[4].addr.Substring(5, 4);
											//nume模式对话框弹出
											nume.ShowDialog();
											//如果nume对话框的结果为确定
											if (nume.DialogResult == DialogResult.OK)
											{
												//临时变量temp1[4]的地址指等于nume.textBox1.Text+nume.textBox2.Text
												temp1[4].addr = nume.textBox1.Text.PadLeft(4, '0') + nume.textBox2.Text;
											}
											// On OK the first field is padded to four digits and
											// the second is appended as typed.
											break;
										}
								}
								//如果全局变量changeaddr不等于临时变量temp1[4]的地址值
								if (changeaddr != temp1[4].addr)
								{
									//Change数组的第一个值改为真
									Change[0] = true;
								}
							}
							// p advances after every region, whether or not it matched the clicked
							// cell.
							p++;
						}
					}
				}


				//如果鼠标点击左键
				if(mea.Button==MouseButtons.Left)//当鼠标点击在boxList3区域做如下操作
				{
					// Left click: Row and Col still name the previously selected cell here. The
					// drag start point and the bx/by/ex/ey corners all take the click position, so
					// a drag begins as an empty rectangle.
					block2=false;
					//staR1为Row
					staRow=Row;
					//staC1为Col
					staCol=Col;
					//ptBeg为当前鼠标点击的位置
					ptBeg=new Point(mea.X,mea.Y);
					//bx为鼠标点击处的坐标x
					bx=ptBeg.X;
					//by为鼠标点击处的坐标y
					by=ptBeg.Y;
					//ex为鼠标点击处的坐标x
					ex=ptBeg.X;
					//ey为鼠标点击处的坐标y
					ey=ptBeg.Y;

					//如果mylist的数量大于0并且Row小于mylist的长度并且d行小于mylist的长度并且d行大于等于0
					if (myList.Count>0&&Row<myList.Count&&d<myList.Count&&d>=0)
					{
						//临时变量temp1为myList的集合中的第Row项
						myData[] temp1=(myData[])myList[Row];
						//如果功能命令链表中的命令条数大于0
						if(funList.Count>0)
						{
							//临时变量重置为真
							bool temp_Reset = true;
							//循环功能命令链表
							for(int i=0;i<funList.Count;i++)
							{
								//temp为DetectRegion类型的功能命令链表集合的第i项
								DetectRegion temp=(DetectRegion)funList[i];
								//如果当前单元格处于该功能命令区域内
								if (Row >= temp.Start.RowRegion
									&& Row <= temp.End.RowRegion
									&& Col >= temp.Start.ColRegion
									&& Col <= temp.End.ColRegion)
								{
									// A cell inside a region is unhighlighted through FunRegion
									// with last argument 0. The new cell below uses 1, the same
									// values written to color for cells outside any region.
									temp_Reset = false;
									FunRegion(temp1, temp.type, Row, Col, temp.Start.RowRegion, temp.Start.ColRegion, temp.End.RowRegion, temp.End.ColRegion, 0);
								}
							}
							// Only a cell outside every region has its own color cleared and its
							// 60-by-40 rectangle repainted; Col 2 and Row 3 with no scroll repaint
							// (220, 150, 60, 40).
							if (temp_Reset)
							{
								temp1[Col].color = 0;
								this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
							}
						}
						else
						{
							// With no regions at all, the old cell is cleared the same way.
							temp1[Col].color=0;
							//该绘图区的间距为（col*60+100.。。
							this.Invalidate(new Rectangle(Col*60+100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,60,40));
						}

						//如果拉下的选择区为真并且拉下的选择区数量大于endRow
						if(block&&block1&&myList.Count>endRow)                                       
						{
							// A dragged block is dropped: all eight cells of each row from begRow
							// to endRow lose their highlight, and one 480-pixel-wide strip over
							// those rows is repainted.
							for(int i=begRow;i<=endRow;i++)//begRow  开始行
							{
								//临时变量rowData为第i行数据的集合
								myData[] rowData=(myData[])myList[i];
								for(int j=0;j<8;j++)
								{
									rowData[j].color=0;
								}
							}
							//对拉下选择的行进行渲染
							this.Invalidate(new Rectangle(100+this.AutoScrollPosition.X,begRow*40+30+this.AutoScrollPosition.Y,480,40*(endRow-begRow+1)));
							block=false;
							block1=false; 　　
							// The row-deletion commands are disabled because no rows are selected
							// any more.
							PopDeleteRow.Enabled=false;
							DeleteRow.Enabled=false;
						}
							
						//temp1为myList的集合中的第d项
						temp1=(myData[])myList[d];
						// The clicked cell d, e is highlighted by the same region rule, either by
						// passing 1 to FunRegion or by setting color to 1.
						if (funList.Count > 0)
						{
							//临时变量重置为真
							bool temp_Reset = true;
							//循环功能命令链表
							for (int i = 0; i < funList.Count; i++)
							{
								//temp为DetectRegion类型的功能命令链表集合的第i项
								DetectRegion temp = (DetectRegion)funList[i];
								//如果点击的单元格处于该功能命令区域内
								if (d >= temp.Start.RowRegion
									&& d <= temp.End.RowRegion
									&& e >= temp.Start.ColRegion
									&& e <= temp.End.ColRegion)
								{
									temp_Reset = false;
									FunRegion(temp1, temp.type, d, e, temp.Start.RowRegion, temp.Start.ColRegion, temp.End.RowRegion, temp.End.ColRegion, 1);
								}
							}
							if (temp_Reset)
							{
								// color 1 marks the selected cell; 0 clears it.
								temp1[e].color = 1;
								this.Invalidate(new Rectangle(e * 60 + 100 + this.AutoScrollPosition.X, d * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
							}
						}
						else
						{
							temp1[e].color = 1;
							//该绘图区的间距为（e*60+100.。。
							this.Invalidate(new Rectangle(e * 60 + 100 + this.AutoScrollPosition.X, d * 40 + 30 + this.AutoScrollPosition.Y, 60, 40));
						}

						// Row and Col take the clicked cell only now, after the old cell was
						// cleared. A click at (250, 115) with no scroll gives s = 150 and k = 85,
						// so e = 2 and d = 2.
						Row=d;//Row为点击的行
						Col=e;//Col为点击的列

						//textBox1的位置为(0,Row*40+70+this.AutoScrollPosition.Y)
						textBox1.Location = new Point(0, Row * 40 + 70 + this.AutoScrollPosition.Y);
					}
				}
			}
			// ivalid1 is true only for a press inside the grid above its last row, because k <
			// (RowCount-1)*40 leaves out the final row.
			if(k>0&&s>0&&s<480&&k<(RowCount-1)*40)
			{
				ivalid1 = true;
			}
			else
			{
				ivalid1 = false;
			}

			//如果鼠标点击规范（右）画板次数为双击 并且 鼠标点击位置超边界
			if(mea.Clicks==2&&mea.X>580&&mea.Y<30+RowCount*40+this.AutoScrollPosition.Y&&mea.Y>30)
			{
				//enter恒为假
				enter=false;
				// Right-edge double click with a dragged block: the block is cleared, the
				// selection moves to column 7 of begRow, and the whole form is repainted.
				if(block&&block1)                                       
				{
					for(int i=begRow;i<=endRow;i++)//begRow  开始行
					{
						//临时变量rowData为第i行数据的集合
						myData[] rowData=(myData[])myList[i];
						for(int j=0;j<8;j++)
						{
							rowData[j].color=0;
						}
					}
					// Col 7 is the last of the eight grid columns, the one a right-edge click
					// selects.
					Row=begRow;
					Col=7;
					block=false;
					block1=false; 　　
					PopDeleteRow.Enabled=false;
					DeleteRow.Enabled=false;
					//画板内容刷新
					this.Invalidate();
				}
				// The old selected cell loses its highlight. d and e were not reassigned, because
				// this click lies right of the grid, so they still hold the Row and Col read on
				// entry.
				myData[] temp1=(myData[])myList[Row];
				temp1[Col].color=0;
				this.Invalidate(new Rectangle(e*60+100+this.AutoScrollPosition.X,d*40+30+this.AutoScrollPosition.Y,60,40));
				//如果功能命令链表中的命令行数大于0
				if(funList.Count>0)
				{
					//循环功能命令链表集合
					for(int f=0;f<funList.Count;f++)
					{
						//temp为DetectRegion类型的功能命令链表集合的第f项
						DetectRegion temp=(DetectRegion)funList[f];
						//Rg为功能命令链表结束行减去开始行的值
						int Rg=temp.End.RowRegion-temp.Start.RowRegion+1;
						//如果鼠标点击的行在功能命令链表的开始行和结束行之间，并且鼠标点击的列大于3并且小于7
						if(Row>=temp.Start.RowRegion&&Row<=temp.End.RowRegion&&Col>3&&Col<7)
						{
							// For a region selected in columns 4 to 6, those cells lose their
							// highlight on every row of the region, and a 180-pixel-wide strip
							// starting one column past the region start is repainted.
							for(int m=temp.Start.RowRegion;m<=temp.End.RowRegion;m++)
							{
								//临时变量rowData为第m行数据的集合
								myData[] rowData=(myData[])myList[m];
								for(int i=4;i<=6;i++)
								{
									rowData[i].color=0;
								}
							}
							this.Invalidate(new Rectangle((temp.Start.ColRegion+1)*60+100+this.AutoScrollPosition.X,temp.Start.RowRegion*40+30+this.AutoScrollPosition.Y,60*3,Rg*40));
						}
						//如果功能命令链表为13或14，并且鼠标点击的行等于功能命令链表的开始行或等于功能命令链表的开始行加1
						if((temp.type==13||temp.type==14)&&
							(Row==temp.Start.RowRegion||Row==temp.Start.RowRegion+1))
						{
							// For types 13 and 14 selected on their first or second row, all eight
							// cells of every region row are cleared.
							for(int l=temp.Start.RowRegion;l<=temp.End.RowRegion;l++)
							{
								//临时变量rowData为第l行数据的集合
								myData[] rowData=(myData[])myList[l];
								for(int i=0;i<8;i++)
								{
									rowData[i].color=0;
								}
							}
							//位置为（temp.Start.ColRegion*60+100,temp.Start.RowRegion*40+30），宽度为480，高度为Rg*40
							this.Invalidate(new Rectangle(temp.Start.ColRegion*60+100+this.AutoScrollPosition.X,temp.Start.RowRegion*40+30+this.AutoScrollPosition.Y,480,Rg*40));
						}
						// For types 20, 21, 22 and 34, columns 4 to 6 are cleared across the
						// region and a 240-pixel strip from the start column is repainted.
						if((temp.type==20||temp.type==21||temp.type==22||temp.type==34)&&Row>=temp.Start.RowRegion
							&&Row<=temp.End.RowRegion)
						{
							for(int i=temp.Start.RowRegion;i<=temp.End.RowRegion;i++)
							{
								//临时变量rowData为第i行数据的集合
								myData[] rowData=(myData[])myList[i];
								for(int j=4;j<=6;j++)
								{
									rowData[j].color=0;
								}
							}
							//位置为（temp.Start.ColRegion*60+100,temp.Start.RowRegion*40+30），宽度为240，高度为Rg*40
							this.Invalidate(new Rectangle(temp.Start.ColRegion*60+100+this.AutoScrollPosition.X,temp.Start.RowRegion*40+30+this.AutoScrollPosition.Y,240,Rg*40));
						}
					}
				}
				//给临时变量Col赋值为7
				Col=7;
				//跟新临时变量Row的值为鼠标所在行
				Row=(mea.Y-30-this.AutoScrollPosition.Y)/40;
				//临时变量temp1为第Row行数据集合
				temp1=(myData[])myList[Row];
				// Row is now the row under the pointer, so Y = 155 with no scroll gives
				// (155-30)/40 = 3, and column 7 of that row is highlighted.
				temp1[7].color=1;
				//如果功能命令链表中的命令行数大于0
				if(funList.Count>0)
				{
					//循环功能命令链表
					for(int f=0;f<funList.Count;f++)
					{
						//temp为DetectRegion类型的功能命令链表集合的第f项
						DetectRegion temp=(DetectRegion)funList[f];
						// Inside a type 20, 21, 22 or 34 region the highlight goes to columns 4 to
						// 6 of every region row instead, and column 7 is cleared again. The
						// repainted cell is at x = 520, which is 100 + 7*60, in the region's first
						// row.
						if((temp.type==20||temp.type==21||temp.type==22||temp.type==34)&&Row>=temp.Start.RowRegion
							&&Row<=temp.End.RowRegion)
						{
							for(int i=temp.Start.RowRegion;i<=temp.End.RowRegion;i++)
							{
								//临时变量rowData为第i行数据的集合
								myData[] rowData=(myData[])myList[i];
								for(int j1=4;j1<=6;j1++)
								{
									rowData[j1].color=1;
								}
							}
							temp1[7].color=0;
							//位置为（520,temp.Start.RowRegion*40+30），宽度为60，高度为40
							this.Invalidate(new Rectangle(520+this.AutoScrollPosition.X,temp.Start.RowRegion*40+30+this.AutoScrollPosition.Y,60,40));
						}
					}
				}
				//如果第Row行的第0个数据的类型大于12
				if(temp1[0].type>12)
				{
					// A row whose column-0 type is above 12 is highlighted together with the next
					// row, and both are repainted as one 480-by-80 area, so myList must hold a row
					// after it.
					for(int i=Row;i<=Row+1;i++)
					{
						//临时变量rowData为第i行数据的集合
						myData[] rowData=(myData[])myList[i];
						for(int j=0;j<8;j++)
						{
							rowData[j].color=1;
						}
					}
					//位置为（100,Row*40+30），宽度为480，高度为80
					this.Invalidate(new Rectangle(100+this.AutoScrollPosition.X,Row*40+30+this.AutoScrollPosition.Y,480,80));
				}

				//如果Row大于0
				if(Row>0)
				{
					//临时变量temp2为第Row-1行数据集合
					myData[] temp2=(myData[])myList[Row-1];
					//如果temp2的第1个数据的类型大于12
					if(temp2[0].type>12)
					{
						// When the row above starts such a pair, that row and the current one are
						// highlighted and repainted together.
						for(int i=Row-1;i<=Row;i++)
						{
							//临时变量rowData为第i行数据的集合
							myData[] rowData=(myData[])myList[i];
							for(int j=0;j<8;j++)
							{
								rowData[j].color=1;
							}
						}//位置为（100,(Row-1)*40+30），宽度为480，高度为80
						this.Invalidate(new Rectangle(100+this.AutoScrollPosition.X,(Row-1)*40+30+this.AutoScrollPosition.Y,480,80));

					}
				}
				//定义矩形横向位置为580+12，纵向位置为30（画板顶部位置）+10+Row*cySpace，宽度为60，高度为画板的字体
				Rectangle textBoxpoint=new Rectangle(this.AutoScrollPosition.X+580+12,this.AutoScrollPosition.Y+30+10+Row*cySpace,60,Font.Height);
				//如果temp1改变的数据的类型大于0或者temp[4]的数据类型为线圈中断或者跳转或者子程序调用或数据比较
				if(temp1[7].type>0||temp1[4].type==20||temp1[4].type==21||temp1[4].type==22||temp1[4].type==34)
				{
					// The editor opens only when column 7 has a type above 0 or column 4 has type
					// 20, 21, 22 or 34. It sits 592 pixels from the scrolled left edge and 15
					// pixels below the row top (Row*40+45 against Row*40+30), and it is 400 pixels
					// wide, 60 plus 340.
					tbox.mf=this;//tbox.mf等于当前画板
					//当前画板添加tbox
					this.Controls.Add(tbox);
					//tbox的位置等于(textBoxpoint.X,Row*40+45+this.AutoScrollPosition.Y)
					tbox.Location=new Point(textBoxpoint.X,Row*40+45+this.AutoScrollPosition.Y);//设定位置
					//tbox的大小等于(textBoxpoint.Width+340,textBoxpoint.Height)
					tbox.Size=new Size(textBoxpoint.Width+340,textBoxpoint.Height);//设定大小
					tbox.Font = new System.Drawing.Font("宋体", 9F);//tbox的字体
					tbox.MaxLength = 30;//tbox的最大长度
					tbox.SelectAll();
					tbox.Show();//显示
					tbox.Focus();//聚焦
					// Each check below replaces the text, so when several hold, the last matching
					// one wins. The column-0 check takes effect only when one of the opening
					// conditions also holds. The prefix lengths 7, 18, 4 and 9 must match the
					// splice lengths used when the text is written back.
					if(temp1[7].type>0)//附加信息单元格
					{
						// A column-7 address of 12 characters shows its last 5 in the editor.
						tbox.Text = temp1[7].addr.Substring(7,temp1[7].addr.Length-7);
					}
					if(temp1[0].type>12)//注释行单元格
					{
						tbox.Text = temp1[0].addr;
					}
					if(temp1[4].type==20)//线圈中断单元格
					{
						tbox.Text = temp1[4].addr.Substring(18,temp1[4].addr.Length-18);
					}
					if(temp1[4].type==21||temp1[4].type==22)//跳转或者子程序调用
					{
						tbox.Text = temp1[4].addr.Substring(4,temp1[4].addr.Length-4);
					}
					if(temp1[4].type==34)//数据比较
					{
						tbox.Text =temp1[4].addr.Substring(9,temp1[4].addr.Length-9);
					}
					base.OnMouseUp(mea);
					// Opening the editor drops any block selection, so the row-deletion commands
					// are disabled as well.
					block=false;
					block1=false; 　　
					PopDeleteRow.Enabled=false;
					DeleteRow.Enabled=false;
					//重绘制，（AutoScrollPosition.X+580+12，AutoScrollPosition.Y+30+10+Row*cySpace，600，40）
					this.Invalidate(new Rectangle(this.AutoScrollPosition.X+580+12,this.AutoScrollPosition.Y+30+10+Row*cySpace,600,40));
					// textBox1 is moved to Row*40-30 here, while the left-click path places it at
					// Row*40+70.
					textBox1.Location=new Point(0,Row*40-30+this.AutoScrollPosition.Y);
				}
			}
		}
		#endregion
	}
}
