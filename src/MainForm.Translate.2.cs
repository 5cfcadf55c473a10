/*
 * Compiles the ladder diagram in memory into a listing in Mtextbox1 or an error message, then
 * builds the output files and draws ladder elements on the form. translatefun picks one of three
 * translator and ROM-builder pairs from pctype and CNC_TYPE, rebuilds funList from the function
 * cells, and reports the first error code or generates the machine code. On CNC builds it then
 * joins the .ROM file and four companion files, each with a size header, into one .LDR file
 * through the shared Combina list and fileSize field. merge_Rom copies an 8192-byte block of the
 * .ROM into a 512 KiB image and writes the result back as the .ROM. The Paint methods come in
 * pairs: one draws a shape in ForeColor, the other draws the same strokes in BackColor to erase
 * it.
 */
namespace plcprogram
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using plcprogram.Properties;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList;
    using System.IO;
    using DevExpress.XtraEditors;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    
	public partial class MainForm : Form
	{
        /// <summary>
        /// 转换梯形图(生成文本打开界面)
        /// </summary>
        public void translatefun()
        {	
            // Shows the output panel and clears the old listing before the translator writes its
            // result.
            MPdockPanel.Visibility = DockVisibility.Visible;
		    Mtextbox1.Text="";
            if(pctype == 'A')
            {
                // Type 'A' is checked before CNC_TYPE, so an 'A' project uses Translate_A even
                // when CNC_TYPE is set. Each branch runs the same two calls: plctest on myList
                // with RowCount-2, then Plc_Error with the shared error array that is read below.
                Translate_A T1 = new Translate_A(fileName);
                T1.plctest(myList,RowCount-2);
	            T1.Plc_Error(error);//错误
            }
            else if(CNC_TYPE)
            {
                Translate_B58 T2 = new Translate_B58(fileName);
                T2.plctest(myList,RowCount-2);
	            T2.Plc_Error(error);//错误
            }
			else
			{
                Translate_B T3 = new Translate_B(fileName);
                T3.plctest(myList,RowCount-2);
	            T3.Plc_Error(error);//错误
			}
            // funList is emptied so that it holds only entries for the function cells found in
            // this pass.
            funList.RemoveRange(0,funList.Count);//清除funlist的全部内容
            for(int i=0;i<myList.Count;++i)
            {
                // Each myList entry is one ladder row, stored as an array of myData cells.
                myData[] a=(myData[])myList[i];
                for(int j=0;j<a.Length;++j)
                {
                    // Only cell types above 12 are function elements and get a funList entry.
                    // Contacts, coils and lines are skipped.
                    if(a[j].type > 12)
                    {
                        // The type picks the third and fifth arguments and how far past Row the
                        // fourth one reaches. For example, type 18 gives (18, Row, 3, Row+6, 6).
                        // NOP and END use 0 as the third argument. Any type above 12 that is not
                        // listed, such as 17 or 25, takes the last branch with Row+4 and 6.
                        if(a[j].type == 13)
                            refunlist(a[j].type,a[j].Row,0,a[j].Row+1,7);//NOP
                        else if(a[j].type == 14)
                            refunlist(a[j].type,a[j].Row,0,a[j].Row+1,7);//END
                        else if(a[j].type == 15)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+1,6);//子程序调用
                        else if(a[j].type == 16)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+2,6);//子程序调用2
                        else if(a[j].type == 18)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+6,6);//二进制常数
                        else if(a[j].type == 19)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+3,6);//二进制增
                        else if(a[j].type == 20)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+4,7);//二进制加
                        else if(a[j].type == 21)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+1,7);//减
                        else if(a[j].type == 22)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+1,7);//乘
                        else if(a[j].type == 23)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+3,6);//BCD常数
                        else if(a[j].type == 24)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+2,6);//BCD增
                        else if(a[j].type == 26)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+3,6);//BCD减
                        else if(a[j].type == 27)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+3,6);//BCD乘
                        else if(a[j].type == 34)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+2,7);//二进制信息分配
                        else if(a[j].type == 35)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+3,6);//二进制传送
                        else if(a[j].type == 36)
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+3,6);//BCD传送
                        else
                            refunlist(a[j].type,a[j].Row,3,a[j].Row+4,6);//BMV传送

                    }
                }
            }

            // A negative error[0] is the error code. In the messages error[1] is shown as the row,
            // error[2] as the column and error[3] as the error number. A zero or positive code
            // goes on to ROM generation.
            if(error[0] < 0)//错误处理
            {
                // Each case builds the text in two ways: from resource strings when the culture is
                // not zh-CN, or from Chinese literals when it is. Cases -8, -10, -11, -13, -14 and
                // -15 leave out the row and column.
                switch(error[0])
                {
                    case -3:
                        Mtextbox1.Text = ((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+"  "+manager.GetString("56")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+"  重叠 "+"行:"+error[1]+"列:"+error[2])) ;
                        break;
                    case -1:
                        Mtextbox1.Text = ((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("59")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 断路 "+"行:"+error[1]+"列:"+error[2]));
                        break;
                    case -2:
                        Mtextbox1.Text =((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("60")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 短路 "+"行:"+error[1]+"列:"+error[2]));
                        break;
                    case -4:
                        Mtextbox1.Text="";
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("61")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 无输出 "+"行:"+error[1]+"列:"+error[2]));
                        break;
                    case -5:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("62")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 多重输出 "+"行:"+error[1]+"列:"+error[2]));
                        break;
                    case -6:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("63")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 堆栈溢出 "+"行:"+error[1]+"列:"+error[2]));
                        break;
                    case -7:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("64")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 无输入 "+"行:"+error[1]+"列:"+error[2]));
                        break;
                    case -8:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("65")):("错误号:"+error[3]+" 梯形图超过2000行"));		
                        break;
                    case -9:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("66")+manager.GetString("57")+(error[1])+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 此处不能有元件 "+"行:"+error[1]+"列:"+error[2]));
                        break;
                    case -10:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("67")):("错误号:"+error[3]+" 无END1"));		
                        break;
                    case -11:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("68")):("错误号:"+error[3]+" 无END2"));		
                        break;
                    case -13:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("69")):("错误号:"+error[3]+" END2后面插有语句"));		
                        break;
                    case -14:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("70")):("错误号:"+error[3]+" 多个END1"));		
                        break;
                    case -15:
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("71")):("错误号:"+error[3]+" 指令步数超过2000"));		
                        break;
                    default:
                        // Codes with no case of their own, including -12, put the raw code into
                        // the text.
                        Mtextbox1.Text=((ci.ToString() != "zh-CN")?(manager.GetString("55")+error[3]+" "+manager.GetString("72")+error[0]+manager.GetString("57")+error[1]+manager.GetString("58")+error[2]):("错误号:"+error[3]+" 其他报警,报警号:"+error[0]+" 行:"+error[1]+"列:"+error[2]));		
                        break;
                }
            }
            else
            {
//生成机器语言
                if(pctype == 'A')
                {
                    // Each builder gets the text box, the project file name and SysSelect, and
                    // build_Rom writes the output. The same pctype and CNC_TYPE test as above
                    // picks it, so the builder always matches the translator.
                    Rom_A R1 = new Rom_A(Mtextbox1,fileName,SysSelect);
                    R1.build_Rom();
                }
                else if(CNC_TYPE)
                {
                    Rom_B58 R2 = new Rom_B58(Mtextbox1,fileName,SysSelect);
                    R2.build_Rom();
                }
				else
				{
                    Rom_B R3 = new Rom_B(Mtextbox1,fileName,SysSelect);
                    R3.build_Rom();
				}
            }

            // The cursor moves to the last row of the diagram and column 0, and the view is
            // redrawn.
            RowCount=myList.Count;
            Row=RowCount-1;//有效行数-1
            Col=0;
            refresh_ItemClick(null,null);

        // The CNC output step runs even after a translation error, but only when a .ROM file
        // exists beside the project.
        if(CNC_TYPE)
        {
            // Remove(Length-4, 4) cuts off a four-character extension such as ".abc", so
            // "D:\\p\\test.abc" gives "D:\\p\\test.ROM".
            if(File.Exists(fileName.Remove(fileName.Length-4,4)+".ROM"))
            {
                // Combina is cleared so the .LDR holds only this build. The .ROM bytes go first
                // with no header. Each later file gets a 3-byte size header from WriteFileKey,
                // which must run right after its ReadFileCOM, while that file's bytes are still at
                // the end of Combina and fileSize still holds its value.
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
                WriteFileCOM(".LDR");
                // The .ROM is deleted once its bytes are in the .LDR.
                File.Delete(fileName.Remove(fileName.Length-4,4)+".ROM");
            }
        }
    }
    
        /// <summary>
        /// merge梯形图控制程序到RAM+FLASH
        /// </summary>
        public void merge_Rom()
        {
            int count=0;
            // TypeCount is read from NcVer.INI in the program folder. Int32.Parse throws if the
            // value is not a whole number.
            count= Int32.Parse(IniReadValue("mergeType","TypeCount",AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
            // Keys "0" through TypeCount are checked, with the upper bound included, against
            // ctype_M. Each match runs the whole merge again.
            for(int x=0;x <= count;++x)
            {
                if(ctype_M == IniReadValue("mergeType",x.ToString(),AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
                {
                    // The base image is NC\\<cver_M>.bin. Exactly 524288 bytes (indices 0 to
                    // 524287) are read into nc_rom, so the file and the buffer must hold at least
                    // that many.
                    FileStream myStream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "NC\\" + cver_M +".bin", FileMode.Open, FileAccess.Read);
                    BinaryReader br = new BinaryReader(myStream);
                    try
                    {
                        for(int i=0; i <= 524287; ++i)
                        {
                            nc_rom[i]=br.ReadByte();
                        }
                    }
                    finally
                    {
                        br.Close();
                        myStream.Close();
                    }
                    // The first 65535 bytes of the .ROM, indices 0 to 65534, are read into
                    // plc_rom. Then the file is deleted and written again below under the same
                    // name.
                    FileStream fp = new FileStream(fileName.Remove(fileName.Length-4,4)+".ROM",FileMode.Open,FileAccess.Read);
                    BinaryReader plc = new BinaryReader(fp);
                    try
                    {
                        for(int i=0;i <= 65534;++i)
                        {
                            plc_rom[i]=plc.ReadByte();
                        }
                    }
                    finally
                    {
                        plc.Close();
                        fp.Close();
                    }
                    File.Delete(fileName.Remove(fileName.Length-4,4)+".ROM");
                    // k and j are target offsets in nc_rom. l and m are source offsets in plc_rom.
                    // All four move forward together, but each project type uses only one pair.
                    int k=368640;
                    int j=102400;
                    int l=36864;
                    int m=40960;
                    // 8192 bytes are copied. For type 'A', plc_rom[36864..45055] goes to
                    // nc_rom[102400..110591]. For the other types, plc_rom[40960..49151] goes to
                    // nc_rom[368640..376831].
                    for(int i=0;i <= 8191;++i)
                    {
                        if(pctype == 'A')
                        {
                            nc_rom[j]=plc_rom[l];
                            ++l;
                        }
                        else
                        {
                            nc_rom[k]=plc_rom[m];
                            ++m;
                        }
                        ++k;
                        ++j;
                    }
                    // The whole 524288-byte image is written as the new .ROM, so the file is
                    // replaced by the merged image.
                    FileStream fp1 = new FileStream(fileName.Remove(fileName.Length-4,4)+".ROM",FileMode.Create,FileAccess.ReadWrite);
                    BinaryWriter bw = new BinaryWriter(fp1);
                    try
                    {
                        for(int i=0;i <= 524287;++i)
                        {
                            bw.Write(nc_rom[i]);
                        }
                    }
                    finally
                    {
                        bw.Close();
                        fp1.Close();
                    }
                }//number of types	
            }
        }

        private void translate_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Retractcopy runs before any save check or translation.
            Retractcopy();
            // A null album file name means the diagram has not been saved.
            if(_album.FileName == null)
            {
                DialogResult dr;
                // Choosing Yes runs the save menu handler and returns without translating.
                dr = (ci.ToString() != "zh-CN")?MessageBox.Show(manager.GetString("73"),manager.GetString("10"),MessageBoxButtons.YesNo,MessageBoxIcon.Question):MessageBox.Show("是否保存文件？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                if(dr == DialogResult.Yes)
                {
                    //保存 菜单
                    menuItem3save_Click(sender,e);
                    return;
                }
                else
                {
                    // Choosing No still translates if fileName is not empty. An empty fileName
                    // stops here, because every output path is built from it.
                    if(fileName == "")
                    {
                        if(ci.ToString() != "zh-CN")
                            MessageBox.Show(manager.GetString("74"));
                        else
                            MessageBox.Show("梯形图还没保存，请先保存!");
                        return ;
                    }
                    // Each path that translates calls translatefun twice in a row.
                    translatefun();
                    translatefun();
                }
            }
            else//已经保存了
            {
                translatefun();
                translatefun();
            }
        }

        //Read binary file
        private void ReadFileCOM(string Ext)
        {
            // fileSize is reset first so that a file that is missing or empty leaves -1, and
            // WriteFileKey then adds no header, instead of using the size from the last file.
            fileSize = -1;
            try
            {
                // The file name is the project name with its four-character extension replaced by
                // Ext. Any failure to open or read is swallowed by the outer catch.
                FileStream fs = new FileStream(fileName.Remove(fileName.Length-4,4)+Ext,FileMode.Open,FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                try
                {
                    for(int i=0;i <= fs.Length;++i)
                    {
                        Combina.Add(br.ReadByte());
                        // fileSize keeps the last index read, which is one less than the byte
                        // count. For a 300-byte file it ends as 299, and WriteFileKey adds the 1
                        // back. If the file cannot be opened or is empty, Combina is unchanged and
                        // fileSize stays -1.
                        fileSize = i;
                    }
                }
                finally
                {
                    br.Close();
                    fs.Close();
                }
            }
            catch{}
        }
//------------------------------------------------------------------
//Write binary file
        private void WriteFileCOM(string Ext)
        {
            try
            {
                // FileMode.Create makes a new file or empties an existing one, so the output holds
                // only the bytes now in Combina.
                FileStream fs = new FileStream(fileName.Remove(fileName.Length-4,4)+Ext,FileMode.Create,FileAccess.ReadWrite);
                BinaryWriter bw = new BinaryWriter(fs);
                try
                {
                    for(int i=0;i < Combina.Count;++i)
                    {
                        // Combina holds both bytes (from ReadFileCOM) and ints (the headers from
                        // WriteFileKey). Going through the text turns either kind into a byte, and
                        // works for any value from 0 to 255.
                        bw.Write(byte.Parse(Combina[i].ToString()));
                    }
                }
                finally
                {
                    bw.Close();
                    fs.Close();
                }
            }
            catch
            {
                // Any failure to open or write the file shows the same warning, whose Chinese text
                // says the file is read-only and cannot be compiled.
                if(ci.ToString() != "zh-CN")
                    MessageBox.Show(manager.GetString("174"),manager.GetString("81"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
                else
                    MessageBox.Show("文件属性只读！不能编译！","错误",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
//------------------------------------------------------------------
        private void WriteFileKey(int fSize)
        {
            // Combina ends with the file just appended, and fSize is its last index, so
            // Count-(fSize+1) is where that file starts. Each Insert at the same position pushes
            // the previous one right, so the bytes end up high, middle, low. For example, fSize
            // 0x1234 gives 00 12 34 in front of the file. fSize of 0x1000000 or more inserts
            // nothing, and fSize -1 (no file read) adds no header.
            if(fSize < 0)
            {
                return;
            }
            // iPos is the index in Combina where the last appended file begins.
            int iPos=Combina.Count-(fSize+1);
            if(fSize <  0x100)
            {
                Combina.Insert(iPos,fSize%0x100);
                Combina.Insert(iPos,0x00);
                Combina.Insert(iPos,0x00);
            }
            else if(fSize < 0x10000)
            {
                Combina.Insert(iPos,fSize%0x100);
                Combina.Insert(iPos,(fSize >> 8)%0x100);
                Combina.Insert(iPos,0x00);
            }
            else if(fSize < 0x1000000)
            {
                Combina.Insert(iPos,fSize%0x100);
                Combina.Insert(iPos,(fSize >> 8)%0x100);
                Combina.Insert(iPos,(fSize >> 16)%0x100);
            }
        }

        #region 梯形图元件画图函数

        /// <summary>
        /// A normally open contact in a 60-pixel-wide cell: wire along y+22 from x to x+25, two
        /// 2-pixel-thick bars from y+17 to y+27 at x+25 and x+34, then wire on to x+60.
        /// </summary>
        public void PaintOnComponent(int x,int y)
        {
            Graphics g=this.CreateGraphics();
            g.DrawLine(new Pen(this.ForeColor),x,y+22,x+25,y+22);
            g.DrawLine(new Pen(this.ForeColor),x+25,y+17,x+25,y+27);
            g.DrawLine(new Pen(this.ForeColor),x+26,y+17,x+26,y+27);
            g.DrawLine(new Pen(this.ForeColor),x+34,y+17,x+34,y+27);
            g.DrawLine(new Pen(this.ForeColor),x+35,y+17,x+35,y+27);
            g.DrawLine(new Pen(this.ForeColor),x+35,y+22,x+60,y+22);
            g.Dispose();
        }
		/// <summary>
		/// Erases the contact drawn by PaintOnComponent by drawing the same strokes in the
		/// background colour, so the coordinates in both must stay the same.
		/// </summary>
		public void PaintOnComponentBack(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y+22,x+25,y+22);
			g.DrawLine(new Pen(this.BackColor),x+25,y+17,x+25,y+27);
			g.DrawLine(new Pen(this.BackColor),x+26,y+17,x+26,y+27);
			g.DrawLine(new Pen(this.BackColor),x+34,y+17,x+34,y+27);
			g.DrawLine(new Pen(this.BackColor),x+35,y+17,x+35,y+27);
			g.DrawLine(new Pen(this.BackColor),x+35,y+22,x+60,y+22);
			g.Dispose();
		}
		/// <summary>
		/// The same as PaintOnComponent, plus a diagonal from the lower left (x+26, y+27) to the
		/// upper right (x+34, y+17) that marks the contact as normally closed.
		/// </summary>
		public void PaintOffComponent(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor),x,y+22,x+25,y+22);
			g.DrawLine(new Pen(this.ForeColor),x+25,y+17,x+25,y+27);
			g.DrawLine(new Pen(this.ForeColor),x+26,y+17,x+26,y+27);
			g.DrawLine(new Pen(this.ForeColor),x+34,y+17,x+34,y+27);
			g.DrawLine(new Pen(this.ForeColor),x+35,y+17,x+35,y+27);
			g.DrawLine(new Pen(this.ForeColor),x+26,y+27,x+34,y+17);//斜线
			g.DrawLine(new Pen(this.ForeColor),x+35,y+22,x+60,y+22);
			g.Dispose();
		}
		/// <summary>
		/// Erases the normally closed contact, diagonal included, with the same strokes in
		/// BackColor.
		/// </summary>
		public void PaintOffComponentBack(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y+22,x+25,y+22);
			g.DrawLine(new Pen(this.BackColor),x+25,y+17,x+25,y+27);
			g.DrawLine(new Pen(this.BackColor),x+26,y+17,x+26,y+27);
			g.DrawLine(new Pen(this.BackColor),x+34,y+17,x+34,y+27);
			g.DrawLine(new Pen(this.BackColor),x+35,y+17,x+35,y+27);
			g.DrawLine(new Pen(this.BackColor),x+26,y+27,x+34,y+17);
			g.DrawLine(new Pen(this.BackColor),x+35,y+22,x+60,y+22);
			g.Dispose();
		}
		/// <summary>
		/// A coil: the ellipse covers x+25 to x+39 and y+15 to y+27, so the wires meet it at x+25
		/// and x+39 on the y+22 line.
		/// </summary>
		public void PaintOutCircle(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor),x,y+22,x+25,y+22);
			g.DrawEllipse(new Pen(this.ForeColor),x+25,y+15,14,12);
			g.DrawLine(new Pen(this.ForeColor), x + 39, y + 22, x + 60, y + 22);
			g.Dispose();
		}
		/// <summary>
		/// Erases the coil drawn by PaintOutCircle.
		/// </summary>
		public void PaintOutCircleBack(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y+22,x+25,y+22);
			g.DrawEllipse(new Pen(this.BackColor),x+25,y+15,14,12);
			g.DrawLine(new Pen(this.BackColor),x+39,y+22,x+60,y+22);
			g.Dispose();
		}
		/// <summary>
		/// Like PaintOutCircle, but the left wire stops at x+21 and a 4x4 circle fills the gap from
		/// x+21 to x+25 before the coil.
		/// </summary>
		public void PaintOut1Circle(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor),x,y+22,x+21,y+22);
			g.DrawEllipse(new Pen(this.ForeColor),x+21,y+20,4,4);
			g.DrawEllipse(new Pen(this.ForeColor),x+25,y+15,14,12);
			g.DrawLine(new Pen(this.ForeColor),x+39,y+22,x+60,y+22);
			g.Dispose();
		}
		/// <summary>
		/// Erases the coil with the small circle drawn by PaintOut1Circle.
		/// </summary>
		public void PaintOut1CircleBack(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y+22,x+21,y+22);
			g.DrawEllipse(new Pen(this.BackColor),x+21,y+20,4,4);
			g.DrawEllipse(new Pen(this.BackColor),x+25,y+15,14,12);
			g.DrawLine(new Pen(this.BackColor),x+39,y+22,x+60,y+22);
			g.Dispose();
		}
		/// <summary>
		/// A plain horizontal wire across the full 60-pixel cell on the y+22 line.
		/// </summary>
		public void PaintHline(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor),x,y+22,x+60,y+22);
			g.Dispose();
		}
		public void PaintHlineBack(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y+22,x+60,y+22);
			g.Dispose();
		}
		/// <summary>
		/// A vertical link spanning the full 40-pixel row height from y to y+40 at column x.
		/// </summary>
		public void PaintVline(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor),x,y,x,y+40);//垂线
			g.Dispose();
		}
		public void PaintVlineBack(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y,x,y+40);
			g.Dispose();
		}
		/// <summary>
		/// Erases only the lower part of a vertical link, from y+18 to y+40.
		/// </summary>
		public void PaintVlineBack1(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y+18,x,y+40);
			g.Dispose();
		}
		/// <summary>
		/// Erases the upper part of a vertical link, from y to y+18, and draws the lower part from
		/// y+18 to y+40, so only a link coming down from near the rung line is left.
		/// </summary>
		public void PaintVlineBack2(int x,int y)
		{
			Graphics g=this.CreateGraphics();
			g.DrawLine(new Pen(this.BackColor),x,y,x,y+18);
			g.DrawLine(new Pen(this.ForeColor),x,y+18,x,y+40);
			g.Dispose();
		}

		/// <summary>
		/// Draws an ADD function block. Input wires at y+22, y+62, y+102 and y+142 are 40 pixels
		/// apart, one row height, and run from x to the 160x180 box at x+70. A divider at x+100
		/// separates the name column from the fields, and an output stub runs from x+230 to x+240
		/// on the top line.
		/// </summary>
		public void PaintAdd(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
			g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 70, y + 142);
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 180); //x,y,width,height
			g.DrawLine(new Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 190);  //x1,y1,x2,y2
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("ADD", this.Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
			// The field captions inside the box are drawn only in the zh-CN culture. The ADD title
			// and the BYT, DAT, RST and ACT input labels are drawn in every culture.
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
