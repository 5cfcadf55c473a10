/*
 * Turns the ladder diagram held in myList into a PLC program and its output files, and draws
 * ladder symbols straight onto the form. translate_Click saves if needed and then runs
 * translatefun. translatefun picks a translator class by pctype and CNC_TYPE, rebuilds funList
 * from cells whose type codes are above 12, and then either reports the error described by the
 * shared error array or builds the ROM. When CNC_TYPE is set and a .ROM file sits beside fileName,
 * ReadFileCOM, WriteFileKey and WriteFileCOM work through the shared Combina list and fileSize
 * field to pack several sibling files into one .LDR file. merge_Rom copies a block of the compiled
 * .ROM into a larger NC image, and the Paint methods draw or erase fixed-size symbols at pixel
 * offsets.
 */
namespace plcprogram
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.IO;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using Manning.MyPhotoAlbum;
	using System.Resources;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars;

	public partial class MainForm : Form
	{
		#region 梯形图翻译处理*******************************************

        #region 以下为梯形图解释部分--------------------
        public void translatefun()
        {
            MPdockPanel.Visibility = DockVisibility.Visible;
            
            // Clears the output box; the error branch below or the ROM builder, which is handed
            // Mtextbox1, fills it again.
            Mtextbox1.Text = "";
            
            // pctype 'A' uses Translate_A; any other pctype uses Translate_B58 when CNC_TYPE is
            // true and Translate_B otherwise. The ROM builder further down makes the same
            // three-way choice, so the two must stay in step.
            if (pctype == 'A')
            {
                Translate_A trans = new Translate_A(fileName);

                // Passes the row list with RowCount - 2 as the row limit. Plc_Error then receives
                // the error array read below, where error[0] is the code, error[1] and error[2]
                // are the row and column shown in messages, and error[3] is the number printed.
                trans.plctest(myList, RowCount - 2);
                trans.Plc_Error(error);
            }
            else
            {
                if (CNC_TYPE)
                {
                    Translate_B58 trans = new Translate_B58(fileName);

                    trans.plctest(myList, RowCount - 2);
                    trans.Plc_Error(error);
                }
                else
                {
                    Translate_B trans = new Translate_B(fileName);

                    trans.plctest(myList, RowCount - 2);
                    trans.Plc_Error(error);
                }
            }
            // Empties funList so it is rebuilt only from the cells present after this translation;
            // without this, entries from an earlier run would remain.
            funList.RemoveRange(0, funList.Count);  //删除整个funlist中对象.重新构造list
            for (int i = 0; i < myList.Count; i++)
            {
                // Each myList entry is one row, held as an array of myData cells.
                myData[] tarr = (myData[])myList[i];

                for (int j = 0; j < tarr.Length; j++)
                {

                    // Only cells with type codes above 12 add an entry to funList; codes 12 and
                    // below are skipped.
                    if (tarr[j].type > 12)
                    {
                        // Each case passes the type, the cell's Row, a value of 0 or 3, Row plus a
                        // per-type count, and 6 or 7. For example, a timer (18) at row 10 calls
                        // refunlist(18, 10, 3, 16, 6).
                        switch (tarr[j].type)
                        {
                            case 13:  //end
                                refunlist(tarr[j].type, tarr[j].Row, 0, tarr[j].Row + 1, 7);
                                break;
                            case 14:  //nop
                                refunlist(tarr[j].type, tarr[j].Row, 0, tarr[j].Row + 1, 7);
                                break;
                            case 15:  //end1
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 1, 6);
                                break;
                            case 16:  //end2
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 2, 6);
                                break;
                            case 18:   //timer
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 6, 6);
                                break;
                            case 19: //timer1
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 3, 6);
                                break;
                            case 20: //sp
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 4, 7);
                                break;
                            case 21: //sp1
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 1, 7);
                                break;
                            case 22: //sp2
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 1, 7);
                                break;
                            case 23: //sp3
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 3, 6);
                                break;
                            case 24: //sp4
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 2, 6);
                                break;
                            case 26: //spc
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 3, 6);
                                break;
                            case 27: //spc1
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 3, 6);
                                break;
                            case 34: //call
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 2, 7);
                                break;
                            case 35: //callu
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 3, 6);
                                break;
                            case 36: //callu1
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 3, 6);
                                break;
                            // Any other code above 12, such as 17, 25, 28 to 33 or anything above
                            // 36, uses Row + 4 and 6.
                            default:
                                refunlist(tarr[j].type, tarr[j].Row, 3, tarr[j].Row + 4, 6);
                                break;
                        }
                    }
                }

            }

            // A negative error[0] means translation failed and selects the message; zero or
            // positive goes on to build the ROM. Every case writes zh-CN text directly and takes
            // the text for other cultures from manager by key.
            if (error[0] < 0)
            {

                switch (error[0])
                {
                    case -3:   //重叠输出
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + "  " + manager.GetString("56") + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text ="错误号:"+error[3]+ "  重叠 行:" + error[1] +"列:"+ error[2];
                        break;
                    case -1:  //断路
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") +error[3]+ " " + manager.GetString("59")+ manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] + " 断路 行:" + error[1] + "列:" + error[2];
                        break;
                    case -2: //短路
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") +error[3]+ " " + manager.GetString("60") + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3]+ " 短路 行:" + error[1] + "列:" + error[2];
                        break;
                    case -4: //无输出
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") +error[3]+ " " + manager.GetString("61") + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 无输出 行:" + error[1] + "列:" + error[2];
                        break;
                    case -5: //多重输出
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") +error[3]+ " " + manager.GetString("62") + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 多重输出 行:" + error[1] + "列:" + error[2];
                        break;
                    case -6: //堆栈溢出
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") +error[3]+ " " + manager.GetString("63") + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 堆栈溢出 行:" + error[1] + "列:" + error[2];
                        break;
                    case -7: //无输入
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + " " + manager.GetString("64") + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 无输入 行:" + error[1] + "列:" + error[2];
                        break;
                    // This case and -10, -11, -13, -14 and -15 show only the error number, with no
                    // row or column.
                    case -8:  //梯形图面积超过2000
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55")+error[3]+ " " +manager.GetString("65");
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 梯形图超过2000行";
                        break;
                    case -9:  //此处不能有元件
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + " " + manager.GetString("66") + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 此处不能有元件 行:" + error[1] + "列:" + error[2];
                        break;
                    case -10: //无END1
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + " " + manager.GetString("67");
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 无END1";
                        break;
                    case -11: //无END2
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + " " + manager.GetString("68");
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] +  " 无END2";
                        break;
                    case -13: //END2后面不为空,为INFO语句
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + " " + manager.GetString("69");
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] + " END2后面插有语句";
                        break;
                    case -14: //有两个END1
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3]+ " " +manager.GetString("70");
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] + " 多个END1";
                        break;
                    case -15: //指令步数超过2000
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + " " + manager.GetString("71");
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] + " 指令步数超过2000";
                        break;
                    // Unlisted negative codes, such as -12, also print error[0] itself so the code
                    // can still be identified.
                    default:  //梯形图错误
                        if (ci.ToString() != "zh-CN")
                        {
                            Mtextbox1.Text = manager.GetString("55") + error[3] + " " + manager.GetString("72") + error[0] + manager.GetString("57") + error[1] + manager.GetString("58") + error[2];
                        }
                        else
                        Mtextbox1.Text = "错误号:" + error[3] + " 其他报警,报警号:" + error[0] + " 行:" + error[1] + "列:" + error[2];
                        break;
                }
            }
            else
            {
                // With no error, the ROM builder that matches the translator chosen above writes
                // its output for fileName, with SysSelect passed through.
                if (pctype == 'A')
                {
                    Rom_A rom = new Rom_A(Mtextbox1, fileName, SysSelect);
                    rom.build_Rom();
                }
                else
                {
                    if (this.CNC_TYPE)
                    {
                        Rom_B58 rom58 = new Rom_B58(Mtextbox1, fileName, SysSelect);
                        rom58.build_Rom();
                    }
                    else
                    {
                        Rom_B rom60 = new Rom_B(Mtextbox1, fileName, SysSelect);
                        rom60.build_Rom();
                    }

                }
                            }
            // Runs after both branches, so even after an error the cursor moves to column 0 of the
            // last row and the view is refreshed. The RowCount set here is also what the next
            // translatefun call uses for its RowCount - 2.
            RowCount = myList.Count;
            Row = RowCount - 1;
            Col = 0;
            refresh_ItemClick(null, null);
            //------------编译6.0环境下.LDR文件处理-----如果有ROM文件-----

            //### read .ldr file ########################################################
            if (CNC_TYPE && File.Exists(fileName.Remove(fileName.Length - 4, 4) + ".ROM"))
            {
                // Combina is cleared so bytes from an earlier packing are not carried into this
                // .LDR. The .ROM bytes go in with no length prefix. Each of .LDD, .DEF, .DGN and
                // .ALM gets a three-byte prefix from WriteFileKey right after it is read, and a
                // file that could not be read leaves fileSize at -1, so its prefix is skipped.
                Combina.Clear();
                ReadFileCOM(".ROM");
                ReadFileCOM(".LDD");
                WriteFileKey(fileSize);
                ReadFileCOM(".DEF");
                WriteFileKey(fileSize);
                ReadFileCOM(".DGN");
                WriteFileKey(fileSize);
                ReadFileCOM(".ALM");
                WriteFileKey(fileSize);
                // Writes the packed bytes as .LDR and then deletes the .ROM, so this block runs
                // again only after a new .ROM is built.
                WriteFileCOM(".LDR");
                File.Delete(fileName.Remove(fileName.Length - 4, 4) + ".ROM"); 
            }
        
        }
        /// <summary>
        /// Merges part of the compiled .ROM into a 524288-byte NC image and saves the result under
        /// the .ROM name. It acts only when ctype_M equals one of the mergeType entries in
        /// NcVer.INI in the application directory, numbered 0 through TypeCount.
        /// </summary>
        public void merge_Rom()
        {
            int i = 0;
            // int.Parse throws if TypeCount is missing or not numeric. The loop bound is
            // inclusive, so TypeCount + 1 entries are checked.
            i = int.Parse(IniReadValue("mergeType", "TypeCount", System.AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
            for (int j = 0; j <= i; j++) //检查版本是否支持梯形图合并
            {
                if (ctype_M == IniReadValue("mergeType", j.ToString(), System.AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
                {
                    FileStream fs3 = new FileStream(System.AppDomain.CurrentDomain.BaseDirectory + "NC\\" + cver_M + ".bin", FileMode.Open, FileAccess.Read);
                    BinaryReader br3 = new BinaryReader(fs3);
                    try
                    {
                        // 8 * 1024 * 64 is 524288 bytes, and the NC\<cver_M>.bin file must be at
                        // least that long, since ReadByte throws at end of stream. The finally
                        // closes the reader and stream either way.
                        for (int nc_i = 0; nc_i <= 8 * 1024 * 64 - 1; nc_i++)
                        {
                            nc_rom[nc_i] = br3.ReadByte();
                        }
                    }
                    finally
                    {
                        br3.Close();
                        fs3.Close();
                    }

                    FileStream fs2 = new FileStream(fileName.Remove(fileName.Length - 4, 4) + ".ROM", FileMode.Open, FileAccess.Read);
                    BinaryReader br2 = new BinaryReader(fs2);
                    try
                    {
                        // 0 through 0xFFFE reads 65535 bytes of the compiled ROM into plc_rom.
                        for (int i3 = 0; i3 <= 0xFFFE; i3++)
                        {
                            plc_rom[i3] = br2.ReadByte();
                        }
                    }
                    finally
                    {
                        br2.Close();
                        fs2.Close();
                    }
                    // The compiled .ROM is deleted here; the merged image written below takes its
                    // name.
                    File.Delete(fileName.Remove(fileName.Length - 4, 4) + ".ROM");  //删除编译的原来的梯形图
                    //--------------替换所选择的区域-----------------------------
                    int nc_ADR = 0x05A000;
                    int nc_add = 0x019000;
                    int plc_ADR = 0x009000;
                    int plc_addr = 0x00A000;
                    // 0 through 0x1FFF copies 0x2000, or 8192, bytes. Both destination counters
                    // advance on every pass, but only one is used. pctype 'A' copies plc_rom
                    // 0x9000 to 0xAFFF into nc_rom 0x19000 to 0x1AFFF; any other pctype copies
                    // plc_rom 0xA000 to 0xBFFF into nc_rom 0x5A000 to 0x5BFFF.
                    for (int i4 = 0; i4 <= 0x1FFF; i4++)
                    {
                        //c系统
                        if (pctype == 'A')
                        {
                            nc_rom[nc_add] = plc_rom[plc_ADR];
                            plc_ADR = plc_ADR + 1;
                        }
                        else //M0
                        {
                            nc_rom[nc_ADR] = plc_rom[plc_addr];
                            plc_addr = plc_addr + 1;
                        }
                        nc_ADR = nc_ADR + 1;
                        nc_add = nc_add + 1;
                    }
                    // FileMode.Create replaces any existing file. The whole 524288-byte nc_rom is
                    // written, not just the copied block.
                    FileStream fw1 = new FileStream(fileName.Remove(fileName.Length - 4, 4) + ".ROM", FileMode.Create, FileAccess.ReadWrite);
                    BinaryWriter bw1 = new BinaryWriter(fw1);
                    try
                    {
                        for (int i5 = 0; i5 <= 8 * 1024 * 64 - 1; i5++)
                        {
                            bw1.Write(nc_rom[i5]);
                        }
                    }
                    finally
                    {
                        bw1.Close();
                        fw1.Close();
                    }

                }
            }
        }
        #endregion------------------------------------------

        //----------------梯形图转换编译按钮-------------------------
        private void translate_Click(object sender, ItemClickEventArgs e)
        {

            // Retractcopy runs first, then unsaved edits flagged in Change[0] are saved before the
            // album's file name is checked.
            Retractcopy();
           
            if (Change[0] == true)
            {
                menuItem3save_Click(sender, e);
            }
            // With no album file name the user is asked whether to save. Answering Yes only saves
            // and does not translate on this click; answering No translates only when fileName is
            // non-empty.
            if (_album.FileName == null)
            {
                DialogResult dr ;
                if (ci.ToString() != "zh-CN")
                {
                    dr = MessageBox.Show(manager.GetString("73"),manager.GetString("10"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                dr = MessageBox.Show("是否保存文件？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    menuItem3save_Click(sender, e);
                }
                else
                    if (fileName == "")
                    {
                        if (ci.ToString() != "zh-CN")
                        {
                            MessageBox.Show(manager.GetString("74"));
                        }
                        else
                        MessageBox.Show("梯形图还没保存，请先保存!");
                    }
                    else
                    {
                        // translatefun runs twice in a row. The second pass starts from the
                        // RowCount, funList and files left by the first, so its row limit is
                        // myList.Count - 2.
                        translatefun();
                        translatefun();
                    }
            }
            else
            {
                translatefun();
                translatefun();
            }
        }

        /// <summary>
        /// Appends each byte of the sibling file with extension Ext to Combina and leaves the last
        /// byte's index in fileSize for WriteFileKey. For example, a 300-byte file adds 300 bytes
        /// and leaves fileSize at 299.
        /// </summary>
        private void ReadFileCOM(string Ext)
        {
            // -1 marks that nothing was read, and WriteFileKey then adds no prefix.
            fileSize = -1;
            try
            {
                FileStream fs = new FileStream(fileName.Remove(fileName.Length - 4, 4) + Ext, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                try
                {
                    // The bound includes fs.Length, so the final ReadByte raises at end of stream.
                    // The finally closes the file, and the empty catch below swallows that
                    // exception and any error opening the file, keeping the bytes already added to
                    // Combina.
                    for (int i = 0; i <= fs.Length; i++)
                    {
                        Combina.Add(br.ReadByte());
                        fileSize = i;
                    }
                }
                finally
                {
                    br.Close();
                    fs.Close();
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Writes each Combina item as one byte to the sibling file with extension Ext. Items are
        /// parsed from their string form because Combina holds both bytes from ReadFileCOM and ints
        /// from WriteFileKey, and each must be 0 to 255.
        /// </summary>
        private void WriteFileCOM(string Ext)
        {
            try
            {
                FileStream fw = new FileStream(fileName.Remove(fileName.Length - 4, 4) + Ext, FileMode.Create, FileAccess.ReadWrite);
                BinaryWriter bw = new BinaryWriter(fw);
                try
                {
                    for (int i = 0; i < Combina.Count; i++)
                    {
                        bw.Write(byte.Parse(Combina[i].ToString()));
                    }
                }
                finally
                {
                    bw.Close();
                    fw.Close();
                }
            }
            catch
            {
                // Any failure to create or write the file shows the read-only warning, and the
                // caller is not told.
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(manager.GetString("174"), manager.GetString("81"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                MessageBox.Show("文件属性只读！不能编译！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        //------文件长度1-3个字节---------2004.4.30
        private void WriteFileKey(int fSize)
        {
            // Inserts three bytes holding fSize, high byte first, just before the bytes of the
            // file last read. Count - (fSize + 1) is where that file begins, since it added fSize
            // + 1 bytes. Each Insert uses the same index, so the last one inserted ends up first:
            // for fSize 300 it inserts 44, then 1, then 0, giving 0, 1, 44. An fSize of 16777216
            // or more inserts nothing.
            int pFileSize;
            // -1 from ReadFileCOM means the file was not read, so no prefix is added.
            if (fSize < 0)
            {
                return;
            }
            pFileSize = Combina.Count - (fSize + 1);
            if (fSize < 256)
            {
                Combina.Insert(pFileSize, fSize % 256);
                Combina.Insert(pFileSize, 0);
                Combina.Insert(pFileSize, 0);
            }
            else
                if (fSize < 65536)
                {
                    Combina.Insert(pFileSize, fSize % 256);
                    Combina.Insert(pFileSize, (fSize >> 8) % 256);
                    Combina.Insert(pFileSize, 0);
                }
                else
                    if (fSize < 16777216)
                    {
                        Combina.Insert(pFileSize, fSize % 256);
                        Combina.Insert(pFileSize, (fSize >> 8) % 256);
                        Combina.Insert(pFileSize, (fSize >> 16) % 256);
                    }

        }

        #endregion
        #region 初始化程序处理绘图函数*******************************************
        /// <summary>
        /// Draws a contact symbol in ForeColor straight onto the form through CreateGraphics. It
        /// has a wire along y + 22 from x to x + 25, double vertical bars at x + 25/26 and x +
        /// 34/35 spanning y + 17 to y + 27, and a wire on to x + 60. Drawing done outside a Paint
        /// handler is not kept when the form repaints.
        /// </summary>
        public void PaintOnComponent(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor), x + 0, y + 22, x + 25, y + 22);
            g.DrawLine(new Pen(this.ForeColor), x + 25, y + 17, x + 25, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 26, y + 17, x + 26, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 34, y + 17, x + 34, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 35, y + 17, x + 35, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 35, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        /// <summary>
        /// Same lines as PaintOnComponent drawn in BackColor, erasing that symbol; the coordinates
        /// must stay identical to erase it fully.
        /// </summary>
        public void PaintOnComponentBack(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x + 0, y + 22, x + 25, y + 22);
            g.DrawLine(new Pen(this.BackColor), x + 25, y + 17, x + 25, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 26, y + 17, x + 26, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 34, y + 17, x + 34, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 35, y + 17, x + 35, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 35, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        /// <summary>
        /// As PaintOnComponent, plus a diagonal from (x + 26, y + 27) to (x + 34, y + 17) between
        /// the bars.
        /// </summary>
        public void PaintOffComponent(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor), x + 0, y + 22, x + 25, y + 22);
            g.DrawLine(new Pen(this.ForeColor), x + 25, y + 17, x + 25, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 26, y + 17, x + 26, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 34, y + 17, x + 34, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 35, y + 17, x + 35, y + 27);
            g.DrawLine(new Pen(this.ForeColor), x + 26, y + 27, x + 34, y + 17);
            g.DrawLine(new Pen(this.ForeColor), x + 35, y + 22, x + 60, y + 22);
            g.Dispose();

        }
        /// <summary>
        /// BackColor copy of PaintOffComponent, including the diagonal, so it erases that symbol.
        /// </summary>
        public void PaintOffComponentBack(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x + 0, y + 22, x + 25, y + 22);
            g.DrawLine(new Pen(this.BackColor), x + 25, y + 17, x + 25, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 26, y + 17, x + 26, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 34, y + 17, x + 34, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 35, y + 17, x + 35, y + 27);
            g.DrawLine(new Pen(this.BackColor), x + 26, y + 27, x + 34, y + 17);
            g.DrawLine(new Pen(this.BackColor), x + 35, y + 22, x + 60, y + 22);
            g.Dispose();

        }
        /// <summary>
        /// Coil symbol: a wire to x + 25, a 14 by 12 ellipse from (x + 25, y + 15), and a wire from
        /// x + 39, the ellipse's right edge, to x + 60.
        /// </summary>
        public void PaintOutCircle(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor), x + 0, y + 22, x + 25, y + 22);
            g.DrawEllipse(new Pen(this.ForeColor), x + 25, y + 15, 14, 12);
            g.DrawLine(new Pen(this.ForeColor), x + 39, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        /// <summary>
        /// Erases PaintOutCircle by redrawing the same shapes in BackColor.
        /// </summary>
        public void PaintOutCircleBack(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x + 0, y + 22, x + 25, y + 22);
            g.DrawEllipse(new Pen(this.BackColor), x + 25, y + 15, 14, 12);
            g.DrawLine(new Pen(this.BackColor), x + 39, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        /// <summary>
        /// Like PaintOutCircle, but the wire stops at x + 21, where a 4 by 4 circle sits against
        /// the large ellipse at x + 25.
        /// </summary>
        public void PaintOut1Circle(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor), x + 0, y + 22, x + 21, y + 22);
            g.DrawEllipse(new Pen(this.ForeColor), x + 21, y + 20, 4, 4);
            g.DrawEllipse(new Pen(this.ForeColor), x + 25, y + 15, 14, 12);
            g.DrawLine(new Pen(this.ForeColor), x + 39, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        /// <summary>
        /// Erases PaintOut1Circle by redrawing the same shapes in BackColor.
        /// </summary>
        public void PaintOut1CircleBack(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x + 0, y + 22, x + 21, y + 22);
            g.DrawEllipse(new Pen(this.BackColor), x + 21, y + 20, 4, 4);
            g.DrawEllipse(new Pen(this.BackColor), x + 25, y + 15, 14, 12);
            g.DrawLine(new Pen(this.BackColor), x + 39, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        /// <summary>
        /// A plain wire across the 60-pixel cell width at y + 22, the height at which the symbols
        /// above connect.
        /// </summary>
        public void PaintHline(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor), x + 0, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        public void PaintHlineBack(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x + 0, y + 22, x + 60, y + 22);
            g.Dispose();
        }
        /// <summary>
        /// A vertical link 40 pixels tall at column x.
        /// </summary>
        public void PaintVline(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor), x, y + 0, x, y + 40);
            g.Dispose();
        }
        public void PaintVlineBack(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x, y + 0, x, y + 40);
            g.Dispose();
        }
        /// <summary>
        /// Erases only the lower part of a vertical link, from y + 18 to y + 40.
        /// </summary>
        public void PaintVlineBack1(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x, y + 18, x, y + 40);
            g.Dispose();
        }
        /// <summary>
        /// Erases the upper part, from y to y + 18, and draws the lower part in ForeColor, leaving
        /// a link that starts at y + 18.
        /// </summary>
        public void PaintVlineBack2(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.BackColor), x, y + 0, x, y + 18);
            g.DrawLine(new Pen(this.ForeColor), x, y + 18, x, y + 40);
            g.Dispose();
        }
        /// <summary>
        /// Draws an ADD box with four input wires 40 pixels apart at y + 22, 62, 102 and 142,
        /// labelled BYT, DAT, RST and ACT. It has a 160 by 180 box from x + 70 with a divider at x
        /// + 100, and an output stub from x + 230 to x + 240. The parameter captions inside the box
        /// appear only in the zh-CN culture.
        /// </summary>
        public void PaintAdd(int x, int y)
        {
            Graphics g = this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
            g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
            g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
            g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 70, y + 142);
            g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 180);
            g.DrawLine(new Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 190);
            g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
            g.DrawString("ADD", this.Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
            if (ci.ToString() == "zh-CN")
            {
            g.DrawString("被加数地址", this.Font, new SolidBrush(this.ForeColor), x + 100, y + 18);
            g.DrawString("常数/加数地址", this.Font, new SolidBrush(this.ForeColor), x + 100, y + 58);
            g.DrawString("运算结果地址", this.Font, new SolidBrush(this.ForeColor), x + 100, y + 98);
            }
            g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
            g.DrawString("DAT", this.Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
            g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor), x + 20, y + 90);
            g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor), x + 20, y + 130);
            g.Dispose();
        }
        #endregion
	}
}
