/*
 * Loads and saves a ladder-diagram document and edits its rows from menu commands on the form. The
 * document lives in shared form state: myList holds one eight-cell myData array per row, funList
 * holds DetectRegion boxes that span several rows and columns, and Row, Col, RowCount and
 * InitialSize track the cursor, the row count and the scroll height at 40 pixels per row. Openfile
 * reads the same binary .ldd layout that Savefun writes, and Savefun also writes a .DEF table and,
 * when CNC_TYPE is set, .ALM and .DGN text files beside it. Most edit handlers call Retractcopy
 * first, change myList and funList in place, set Change[0] and leave repainting to Invalidate,
 * while retract_Click rebuilds both lists from one of five numbered snapshots chosen by
 * retractNum.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Manning.MyPhotoAlbum;
using DevExpress.XtraEditors;
using System.IO;
using System.Resources;
using DevExpress.XtraBars;

namespace plcprogram  {
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Open
        /// <summary>
        /// Asks for a file and, on OK, replaces myList and funList with its contents, so every read
        /// must stay in the exact order Savefun writes. The scroll size and position are reset
        /// after the dialog even when it is cancelled, using whatever InitialSize holds at that
        /// point.
        /// </summary>
        public void Openfile(){
            
            OpenFileDialog openFileDialog1 =new OpenFileDialog();
            // The title comes from manager.GetString("79") unless ci.ToString() is zh-CN, in which
            // case a fixed Chinese title is used; the save dialog and the warnings below follow
            // the same pattern.
            if(ci.ToString() != "zh-CN"){
                openFileDialog1.Title = manager.GetString("79");
            }
            else{
                openFileDialog1.Title = "打开梯形图";
            }
            openFileDialog1.Filter ="LDD files(*.ldd)|*.ldd|All files(*.*)|*.*"; 
            openFileDialog1.InitialDirectory = PhotoAlbum.DefaultDir;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so the folder the user browsed to does not change later relative paths.
            openFileDialog1.RestoreDirectory =true ; 
			
            if(openFileDialog1.ShowDialog() == DialogResult.OK) 
            { 
                // Both lists are emptied before the file is opened, so if opening or reading then
                // throws, the form is left with no rows.
                myList.Clear();
                funList.Clear();
                System.IO.FileStream fs = new System.IO.FileStream(openFileDialog1.FileName,System.IO.FileMode.Open,System.IO.FileAccess.Read);
                BinaryReader sr = new BinaryReader(fs);
                try{
                    // Header order is two length-prefixed strings, then Row, Col, RowCount and
                    // InitialSize as Int32.
                    ctype_M = sr.ReadString();
                    cver_M = sr.ReadString();
                    Row = sr.ReadInt32();
                    Col = sr.ReadInt32();
                    RowCount = sr.ReadInt32();
                    InitialSize = sr.ReadInt32();
                    // Eleven Int32 values follow. Each overwrites scrollstart, so only the last
                    // survives, but all eleven must be read to reach the row data; Savefun writes
                    // scrollstart eleven times to match.
                    scrollstart = sr.ReadInt32();
                    scrollstart = sr.ReadInt32();
                    scrollstart = sr.ReadInt32();
                    scrollstart = sr.ReadInt32();
                    scrollstart = sr.ReadInt32();
                    scrollstart = sr.ReadInt32();	
                    scrollstart = sr.ReadInt32();	
                    scrollstart = sr.ReadInt32();	
                    scrollstart = sr.ReadInt32();
                    scrollstart = sr.ReadInt32();
                    scrollstart = sr.ReadInt32();
                    // Each row record holds type, Row and Col as Int32, then addr as a
                    // length-prefixed string in the form BinaryWriter.Write(string) produces, then
                    // node as Int32. Rows are read until the next char is '#', and at least one
                    // row is always read.
                    do{
                        // A fresh array is made for every row, and the '#' peek runs only after a
                        // whole group of eight cells has been read.
                        myData[] myx = new myData[8];
                        for (int i=0; i< myx.Length; i++)
                        {
                            myx[i].type = sr.ReadInt32();
                            myx[i].Row = sr.ReadInt32();
                            myx[i].Col = sr.ReadInt32();
                            myx[i].addr=sr.ReadString();
                            myx[i].node = sr.ReadInt32();
                        }
                        myList.Add(myx);
                        }while(sr.PeekChar() != '#');
                        // Consumes the '#' marker so that the next peek sees either the first
                        // region or the Int32 0 that Savefun writes for an empty funList; that
                        // zero's first byte reads as char 0, so the region loop is skipped.
                        sr.ReadChar();
                    if(sr.PeekChar() != 0){
                        // Each region is five Int32 values: type, start row, start column, end row
                        // and end column. They are read until the '.' that Savefun writes after
                        // the last one.
                        do{
                            DetectRegion region= new DetectRegion();
                            region.type= sr.ReadInt32();
                            region.Start.RowRegion= sr.ReadInt32();
                            region.Start.ColRegion= sr.ReadInt32();
                            region.End.RowRegion= sr.ReadInt32();
                            region.End.ColRegion= sr.ReadInt32();
                            funList.Add(region);
                        }while(sr.PeekChar() != '.');
                    }
                }
                finally{
                    // Closing in finally releases the file even when a short or malformed file
                    // makes a read throw; the exception itself still leaves Openfile, since there
                    // is no catch.
                    sr.Close();
                    fs.Close();
                }
                // Only a successful read records the path and clears the unsaved flag, so a later
                // Save writes back to this same file.
                _album.FileName = openFileDialog1.FileName;
                _bAlbumChanged = false;
                this.Invalidate();
            }
            openFileDialog1.Dispose();
            this.AutoScrollMinSize = new System.Drawing.Size(800, InitialSize);
            this.AutoScrollPosition = new Point(0, 0);
            this.Invalidate();
         }
        private void menuItem2open_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With unsaved changes and a known file name, the current document is saved without
            // asking. Opening is then skipped while MFormCount is above zero, so the save can
            // happen even when no file gets opened.
            if(_bAlbumChanged && _album.FileName != null){
                menuItem3save_Click(sender, e);
            }
            if(MFormCount > 0){
                return;
            }
            else{
                Openfile();
            }
        }
        #endregion
        #region Save
        /// <summary>
        /// Writes the .ldd file at _album.FileName and its companion files, so callers must set
        /// _album.FileName first. Any exception anywhere in the method, not only one from a
        /// read-only file, lands in the catch below and shows the same warning, and the flags at
        /// the end are then left as they were.
        /// </summary>
        public void Savefun()
        {
            try{            
            // FileMode.Create truncates an existing file, so a failure part way through leaves a
            // partly written file.
            System.IO.FileStream fs = new System.IO.FileStream(_album.FileName,System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite);
            BinaryWriter sw = new BinaryWriter(fs);
            try{
                // Field order must mirror Openfile exactly, including the eleven scrollstart
                // copies.
                sw.Write(ctype_M);
                sw.Write(cver_M);
                sw.Write(Row);
                sw.Write(Col);
                sw.Write(RowCount);
                sw.Write(InitialSize);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                sw.Write(scrollstart);
                // Rows are written eight cells at a time with no count in front; Openfile finds
                // the end of the rows only by peeking for the '#' written next.
                for(int j = 0; j < myList.Count; j++)
                {
                    myData[] myd = (myData[])myList[j];
                    for(int i =0; i < myd.Length; i++)
                    {
                        sw.Write(myd[i].type);
                        sw.Write(myd[i].Row);
                        sw.Write(myd[i].Col);
                        sw.Write(myd[i].addr);
                        sw.Write(myd[i].node);
                    }            
                }
                // BinaryWriter encodes a char with its text encoding, so '#' takes a single byte
                // here, and Openfile's PeekChar sees it as '#'.
                sw.Write('#');
                if(funList.Count == 0){
                    // Openfile never reads this zero or the '.' after it; it stops once its peek
                    // returns 0.
                    sw.Write(0);
                }
                else{
                    for(int i = 0; i <funList.Count;i++){
                        DetectRegion f = (DetectRegion)funList[i];
                        sw.Write(f.type);
                        sw.Write(f.Start.RowRegion);
                        sw.Write(f.Start.ColRegion);
                        sw.Write(f.End.RowRegion);
                        sw.Write(f.End.ColRegion);}
                }
            
                // The '.' closes the region list and is where Openfile's region loop stops.
                sw.Write('.');
            }
            finally{
                sw.Close();
                fs.Close();
            }

            // The companion name drops the last four characters and appends .DEF, so prog.ldd
            // becomes prog.DEF. This relies on a four-character extension such as .ldd, and a name
            // shorter than four characters makes Remove throw into the catch.
            System.IO.FileStream fs1 = new System.IO.FileStream(_album.FileName.Remove(_album.FileName.Length-4,4)+".DEF",System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite);
            BinaryWriter sw1 = new BinaryWriter(fs1);
            try{
                // Exactly the first 1000 entries of adList are written, eight fields each,
                // followed by '.'. adList must therefore hold at least 1000 ClassAddressTable
                // items, or the indexer throws into the catch.
                for(int i = 0; i < 1000; i++)
                {
                    ClassAddressTable classaddress = (ClassAddressTable)adList[i];
                    sw1.Write(classaddress.C0);
                    sw1.Write(classaddress.C1);
                    sw1.Write(classaddress.C2);
                    sw1.Write(classaddress.C3);
                    sw1.Write(classaddress.C4);
                    sw1.Write(classaddress.C5);
                    sw1.Write(classaddress.C6);
                    sw1.Write(classaddress.C7);
                }
                 sw1.Write('.');
            }
                 finally{
                  sw1.Close();
                  fs1.Close();
           }
           // The two text files are written only when CNC_TYPE is true; otherwise any existing
           // .ALM and .DGN files are not touched.
           if(CNC_TYPE){
              
             using(System.IO.StreamWriter sw2 = new System.IO.StreamWriter(_album.FileName.Remove(_album.FileName.Length-4,4)+ ".ALM"))
             {
              // One line per alarmNote entry: its No text, or #### when No is null or empty,
              // followed directly by M with no separator.
              for (int i = 0; i < alarmNote.Length; i++)
              {
                if(alarmNote[i].No == null||alarmNote[i].No == "")
                {
                  sw2.Write("####");
                }
                else
                 {
                  sw2.Write(alarmNote[i].No);
                }
                 sw2.WriteLine(alarmNote[i].M);
              }
             }
               
             using(System.IO.StreamWriter sw3 = new System.IO.StreamWriter(_album.FileName.Remove(_album.FileName.Length-4,4)+".DGN"))
             {
             // Labels repeat for each 3182-entry block of mNote. temp holds the first index of the
             // block that i falls in, and o = i - temp is the offset within that block.
             int temp = 0;
             for (int i = 0; i < mNote.Length; i++, temp++)
             {
               // For i below 9546, temp is assigned anew on every pass, which overrides the loop's
               // temp++. For example, i = 3190 gives temp = 3182 and o = 8, which is labelled
               // 0001.0.
               if(i < 3182){
                  temp = 0;
               }
               else if(i >= 3182 && i < 6364){
                  temp = 3182;
               }
               else if(i >= 6364 && i < 9546){
                  temp = 6364;
               }
               // Labels of this form are a four-digit number, a dot and o % 8, where the number is
               // o / 8 plus a base for each range: 0 below 128 (o = 10 gives 0001.2), 16 for 128
               // to 319 (o = 128 gives 0032.0), 24 for 320 to 831 (o = 320 gives 0064.0, o = 576
               // gives 0096.0), 96 for 832 to 1599 (o = 832 gives 0200.0) and 360 for 1600 to 3007
               // (o = 1600 gives 0560.0).
               if(i < temp + 128){sw3.Write((((i - temp) / 8).ToString().PadLeft(4,'0') + "." + ((i - temp) % 8).ToString()));}
               else if(i >= temp + 128 && i < temp + 320){sw3.Write(((16 + (i - temp) / 8).ToString().PadLeft(4,'0') + "." + ((i - temp) % 8).ToString()));}
               else if(i >= temp + 320 && i < temp + 576){sw3.Write(((24 + (i - temp ) / 8).ToString().PadLeft(4,'0') + "." + ((i - temp) % 8).ToString()));}
               else if(i >= temp + 576 && i < temp + 832){sw3.Write(((24 + (i - temp ) / 8).ToString().PadLeft(4,'0') + "." + ((i - temp) % 8).ToString()));}       
               else if(i >= temp + 832 && i < temp + 1600){sw3.Write(((96 + (i - temp) / 8).ToString().PadLeft(4,'0') + "." + ((i - temp) % 8).ToString()));}
               else if(i >= temp + 1600 && i < temp + 3008){sw3.Write(((360 + (i - temp) / 8).ToString().PadLeft(4,'0') + "." + ((i - temp) % 8).ToString()));}
               else if(i >= temp + 3008 && i < temp + 3048){sw3.Write((i - (temp + 3008) + 1001).ToString().PadLeft(6,'0'));}
               else if(i >= temp + 3048 && i < temp + 3058){sw3.Write((i - (temp + 3048) + 2001).ToString().PadLeft(6,'0'));}
               else if(i >= temp + 3058 && i < temp + 3068){sw3.Write((i - (temp + 3058) + 2101).ToString().PadLeft(6,'0'));}
               else if(i >= temp + 3068 && i < temp + 3082){sw3.Write((i - (temp + 3068) + 3001).ToString().PadLeft(6,'0'));}
               else if(i >= temp + 3082 && i < temp + 3182){sw3.Write((i - (temp + 3082) + 4000).ToString().PadLeft(6,'0'));}
                           
               // The note text follows the label with no separator. The six-digit labels above are
               // o minus the start of their range plus a base: 1001 for the 40 offsets from 3008
               // (001001 to 001040), then 2001, 2101, 3001 and 4000 for runs of 10, 10, 14 and
               // 100, so o = 3082 gives 004000 and o = 3181 gives 004099.
               sw3.WriteLine(mNote[i]);
             }
             }
            }
            // Reached only when every write above succeeded. A caught exception skips these lines,
            // so the document still counts as changed.
            _bAlbumChanged = false;
            Change[0] = false;
            }
            catch{
               if(ci.ToString() != "zh-CN"){
                   MessageBox.Show(manager.GetString("80"),manager.GetString("81"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
              }
              else{
                   MessageBox.Show("文件属性只读！不能保存！","错误",MessageBoxButtons.OK,MessageBoxIcon.Warning);
              }

            }
        }
        private void menuItem3save_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
             // With no file name yet, Save goes through Save As, which sets the name and calls
             // back into this handler to reach Savefun.
             if(_album.FileName == null){
                 menuSaveAs_Click(sender, e);
             }
            else{
                Savefun();              
            }
            this.Invalidate();
        }
        /// <summary>
        /// On OK the chosen path becomes _album.FileName before menuItem3save_Click runs, so that
        /// call always takes the Savefun branch. The window title and fileName are updated
        /// afterwards even if Savefun showed its warning, and Cancel changes nothing.
        /// </summary>
        private void menuSaveAs_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            if(ci.ToString() != "zh-CN"){
                saveFileDialog1.Title = manager.GetString("82");
            }
            else{
                saveFileDialog1.Title = "保存梯形图";
            }
            // DefaultExt adds .ldd when the typed name has no extension, which gives Savefun the
            // four-character suffix it strips for its companion files.
            saveFileDialog1.DefaultExt = "ldd"; 
            saveFileDialog1.Filter = "LDD files(*.ldd)|*.ldd|All files|*.*";      
            saveFileDialog1.InitialDirectory = PhotoAlbum.DefaultDir;
            saveFileDialog1.RestoreDirectory =true ; 
            // Pre-fills the dialog with fileName, which a successful pass through this dialog
            // updates below.
            saveFileDialog1.FileName = fileName;
            if(saveFileDialog1.ShowDialog() == DialogResult.OK){ 
                _album.FileName = saveFileDialog1.FileName;
                menuItem3save_Click(sender,e);
                this.Text = saveFileDialog1.FileName;
                fileName = saveFileDialog1.FileName;
            }
            saveFileDialog1.Dispose();
        }
        #endregion
    #region 操作功能
    private void retract_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
         // retractNum is capped at 5 and then decremented, and the result picks the snapshot: 0
         // restores set 1 up to 4 for set 5. For example, 7 becomes 5, then 4, which restores
         // retractList5. A result below 0 matches no case and restores nothing, though retractNum
         // has still dropped.
         if(retractNum > 5 ){retractNum = 5;}
         retractNum--;
         switch(retractNum){
                case 0:
                    // With an empty retractList1, case 0 only sets text to 5. Otherwise it
                    // restores set 1 like the other cases and also disables retract and popundo,
                    // sets text to 4 and clears retractaction.
                    if (retractList1.Count == 0){text.Text = "5";}
                    else{
                    
                    clear();
                    myList.Clear();
                    funList.Clear();
                    // Each snapshot row is copied field by field (addr, Col, color, node, Row,
                    // type) into a new eight-cell myData array, so myList never shares row arrays
                    // with the snapshot list.
                    for(int i = 0;i < retractList1.Count;i++){
                        myData1[] mytemp = (myData1[])retractList1[i];
                        myData[] mytemp1 = new myData[8];
                        for(int j = 0; j < 8; j++){
                            mytemp1[j].addr = mytemp[j].addr;
                            mytemp1[j].Col = mytemp[j].Col;
                            mytemp1[j].color = mytemp[j].color;
                            mytemp1[j].node = mytemp[j].node;
                            mytemp1[j].Row = mytemp[j].Row;
                            mytemp1[j].type = mytemp[j].type;
                        }
                        myList.Add(mytemp1);                     
                    }
                        
                    // Regions are rebuilt the same way, from DetectRegion1 into new DetectRegion
                    // values.
                    for(int i = 0;i < retractfunList1.Count;i++){
                        DetectRegion1 mDetect = (DetectRegion1)retractfunList1[i];
                        DetectRegion detect = new DetectRegion();
                        detect.End.ColRegion = mDetect.End.ColRegion;
                        detect.End.RowRegion = mDetect.End.RowRegion;
                        detect.Start.ColRegion = mDetect.Start.ColRegion;
                        detect.Start.RowRegion = mDetect.Start.RowRegion;
                        detect.type = mDetect.type;
                        funList.Add(detect);
                    }
                    // Invalidate only queues a repaint, so the cursor and size fields restored
                    // after it are already in place when painting runs.
                    this.Invalidate();
                    RowCount = retractRowCount1;
                    Row = retractRow1;
                    Col = retractCol1;
                    endRow = retractendRow1;
                    begRow = retractbegRow1;
                    block = retractblock_1;
                    block1 = retractblock1_1;
                    InitialSize = retractInitialSize1;
                    retract.Enabled = false;
                    popundo.Enabled = false;
                    // textBox1 is placed at Row * 40 + 70 plus the vertical scroll offset; for
                    // example, Row 3 with no scroll gives y = 190. The edit handlers below end
                    // with the same formula.
                    textBox1.Location = new Point(0,Row * 40 +  70 + this.AutoScrollPosition.Y);
                    text.Text = "4";
                    retractaction = false;
                    }
                    break;
                case 1:
                    
                    // Cases 1 to 4 restore sets 2 to 5 exactly as case 0 restores set 1, but leave
                    // retract, popundo, text and retractaction as they are.
                    clear();
                    myList.Clear();
                    funList.Clear();
                    for(int i = 0;i < retractList2.Count;i++){
                        myData1[] mytemp = (myData1[])retractList2[i];
                        myData[] mytemp1 = new myData[8];
                        for(int j = 0; j < 8; j++){
                            mytemp1[j].addr = mytemp[j].addr;
                            mytemp1[j].Col = mytemp[j].Col;
                            mytemp1[j].color = mytemp[j].color;
                            mytemp1[j].node = mytemp[j].node;
                            mytemp1[j].Row = mytemp[j].Row;
                            mytemp1[j].type = mytemp[j].type;
                        }
                        myList.Add(mytemp1);                     
                    }
                        
                    for(int i = 0;i < retractfunList2.Count;i++){
                        DetectRegion1 mDetect = (DetectRegion1)retractfunList2[i];
                        DetectRegion detect = new DetectRegion();
                        detect.End.ColRegion = mDetect.End.ColRegion;
                        detect.End.RowRegion = mDetect.End.RowRegion;
                        detect.Start.ColRegion = mDetect.Start.ColRegion;
                        detect.Start.RowRegion = mDetect.Start.RowRegion;
                        detect.type = mDetect.type;
                        funList.Add(detect);
                    }

                    this.Invalidate();
                    RowCount = retractRowCount2;
                    Row = retractRow2;
                    Col = retractCol2;
                    endRow = retractendRow2;
                    begRow = retractbegRow2;
                    block = retractblock_2;
                    block1 = retractblock1_2;
                    InitialSize = retractInitialSize2;
                    textBox1.Location = new Point(0,Row * 40 +  70 + this.AutoScrollPosition.Y);
                    break;
               case 2:
                    
                    clear();
                    myList.Clear();
                    funList.Clear();
                    for(int i = 0;i < retractList3.Count;i++){
                        myData1[] mytemp = (myData1[])retractList3[i];
                        myData[] mytemp1 = new myData[8];
                        for(int j = 0; j < 8; j++){
                            mytemp1[j].addr = mytemp[j].addr;
                            mytemp1[j].Col = mytemp[j].Col;
                            mytemp1[j].color = mytemp[j].color;
                            mytemp1[j].node = mytemp[j].node;
                            mytemp1[j].Row = mytemp[j].Row;
                            mytemp1[j].type = mytemp[j].type;
                        }
                        myList.Add(mytemp1);                     
                    }
                        
                    for(int i = 0;i < retractfunList3.Count;i++){
                        DetectRegion1 mDetect = (DetectRegion1)retractfunList3[i];
                        DetectRegion detect = new DetectRegion();
                        detect.End.ColRegion = mDetect.End.ColRegion;
                        detect.End.RowRegion = mDetect.End.RowRegion;
                        detect.Start.ColRegion = mDetect.Start.ColRegion;
                        detect.Start.RowRegion = mDetect.Start.RowRegion;
                        detect.type = mDetect.type;
                        funList.Add(detect);
                    }   
                    this.Invalidate();
                    RowCount = retractRowCount3;
                    Row = retractRow3;
                    Col = retractCol3;
                    endRow = retractendRow3;
                    begRow = retractbegRow3;
                    block = retractblock_3;
                    block1 = retractblock1_3;
                    InitialSize = retractInitialSize3;
                    textBox1.Location = new Point(0,Row * 40 +  70 + this.AutoScrollPosition.Y);
                    break;
                case 3:
                    
                    clear();
                    myList.Clear();
                    funList.Clear();
                    for(int i = 0;i < retractList4.Count;i++){
                        myData1[] mytemp = (myData1[])retractList4[i];
                        myData[] mytemp1 = new myData[8];
                        for(int j = 0; j < 8; j++){
                            mytemp1[j].addr = mytemp[j].addr;
                            mytemp1[j].Col = mytemp[j].Col;
                            mytemp1[j].color = mytemp[j].color;
                            mytemp1[j].node = mytemp[j].node;
                            mytemp1[j].Row = mytemp[j].Row;
                            mytemp1[j].type = mytemp[j].type;
                        }
                        myList.Add(mytemp1);                     
                    }
                        
                    for(int i = 0;i < retractfunList4.Count;i++){
                        DetectRegion1 mDetect = (DetectRegion1)retractfunList4[i];
                        DetectRegion detect = new DetectRegion();
                        detect.End.ColRegion = mDetect.End.ColRegion;
                        detect.End.RowRegion = mDetect.End.RowRegion;
                        detect.Start.ColRegion = mDetect.Start.ColRegion;
                        detect.Start.RowRegion = mDetect.Start.RowRegion;
                        detect.type = mDetect.type;
                        funList.Add(detect);
                    }
                    this.Invalidate();
                    RowCount = retractRowCount4;
                    Row = retractRow4;
                    Col = retractCol4;
                    endRow = retractendRow4;
                    begRow = retractbegRow4;
                    block = retractblock_4;
                    block1 = retractblock1_4;
                    InitialSize = retractInitialSize4;
                    textBox1.Location = new Point(0,Row * 40 +  70 + this.AutoScrollPosition.Y);
                    break;
                case 4:
                    
                    clear();
                    myList.Clear();
                    funList.Clear();
                    for(int i = 0;i < retractList5.Count;i++){
                        myData1[] mytemp = (myData1[])retractList5[i];
                        myData[] mytemp1 = new myData[8];
                        for(int j = 0; j < 8; j++){
                            mytemp1[j].addr = mytemp[j].addr;
                            mytemp1[j].Col = mytemp[j].Col;
                            mytemp1[j].color = mytemp[j].color;
                            mytemp1[j].node = mytemp[j].node;
                            mytemp1[j].Row = mytemp[j].Row;
                            mytemp1[j].type = mytemp[j].type;
                        }
                        myList.Add(mytemp1);                     
                    }   
                    for(int i = 0;i < retractfunList5.Count;i++){
                        DetectRegion1 mDetect = (DetectRegion1)retractfunList5[i];
                        DetectRegion detect = new DetectRegion();
                        detect.End.ColRegion = mDetect.End.ColRegion;
                        detect.End.RowRegion = mDetect.End.RowRegion;
                        detect.Start.ColRegion = mDetect.Start.ColRegion;
                        detect.Start.RowRegion = mDetect.Start.RowRegion;
                        detect.type = mDetect.type;
                        funList.Add(detect);
                    }
                    this.Invalidate();
                    RowCount = retractRowCount5;
                    Row = retractRow5;
                    Col = retractCol5;
                    endRow = retractendRow5;
                    begRow = retractbegRow5;
                    block = retractblock_5;
                    block1 = retractblock1_5;
                    InitialSize = retractInitialSize5;
                    textBox1.Location = new Point(0,Row * 40 +  70 + this.AutoScrollPosition.Y);
                    break;
            }
    }    
    /// <summary>
    /// Inserts a row at the cursor with the same steps as insert_Click, except that Retractcopy is
    /// not called first.
    /// </summary>
    private void insert_Click1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(funList.Count > 0){
			  for(int i = 0; i < funList.Count; i ++){
                    DetectRegion region= (DetectRegion)funList[i];
                    // A cursor on a region's lower rows but outside its columns is refused with a
                    // message (resource 83, or the Chinese text when ci is zh-CN) and nothing
                    // changes; a region's first row is never refused, because the test uses Row >
                    // Start.RowRegion. A cursor inside a region's box moves Row up to the region's
                    // first row, so the new row goes above the whole region.
                    if(Row > region.Start.RowRegion && Row <= region.End.RowRegion &&( Col > region.End.ColRegion || Col  <region.Start.ColRegion))
                    {
                        if(ci.ToString() != "zh-CN"){
                            MessageBox.Show(manager.GetString("83"));
                        }
                        else{
                            MessageBox.Show("不能在此插入一行");
                        }
                              return;
                    }
                    if(Row >= region.Start.RowRegion && Row <= region.End.RowRegion && Col <= region.End.ColRegion && Col >= region.Start.ColRegion)
                        Row = region.Start.RowRegion;
               }
               }
			
				// The cursor's color is cleared on the row at index Row before the insert, and it
				// is set again below on whatever row is at index Row after funNewRow1.
				myData[] mydata = (myData[])myList[Row];
				mydata[Col].color = 0;               
				// A type above 12 in cell 0 or cell 4 passes 1 as the third argument to funNewRow1
				// and skips the region shift; otherwise 0 is passed and regions are shifted.
				if(mydata[4].type > 12 || mydata[0].type >12)
				{
					funNewRow1(1,Row,1);
				}
				else{
                    funNewRow1(1,Row,0);
                    if(funList.Count > 0){
                        for(int i = 0; i < funList.Count; i ++){
                            DetectRegion region= (DetectRegion)funList[i];
                            DetectRegion temp= (DetectRegion)funList[i];
                            // Regions starting at or below the insert row move down one row. With
                            // Row 2, a region over rows 3 to 4 becomes 4 to 5, and one starting at
                            // row 2 moves too. temp is read from the same entry, so only the two
                            // row bounds change.
                            if(region.Start.RowRegion >= Row)
                            { 
                               region.type = temp.type;
                               region.Start.ColRegion = temp.Start.ColRegion;
                               region.End.ColRegion = temp.End.ColRegion;
                               region.Start.RowRegion = region.Start.RowRegion + 1;
                               region.End.RowRegion = region.End.RowRegion + 1;
                               // Replaces entry i with the shifted region. The insert at i pushes
                               // the old entry to i+1, and that entry is then removed, so the
                               // count and order stay the same.
                               funList.Insert(i,region);
                               funList.RemoveAt(i+1);
                            } 
                        }
                    }
                 }
				myData[] mydata1 = (myData[])myList[Row];
				mydata1[Col].color = 1;
				// Each row is 40 pixels tall, so the scroll height grows by one row. Clearing
				// block and block1 keeps element_Click from deleting a begRow..endRow range after
				// the rows have moved.
				InitialSize += 40;
				this.AutoScrollMinSize = new System.Drawing.Size(800, InitialSize);
				block = false;
				block1 = false;
				PopDeleteRow.Enabled = false;
				DeleteRow.Enabled = false;
                // Change[0] marks the document as edited, and a successful Savefun clears it.
                Change[0] = true;
		}
    
        /// <summary>
        /// Calls Retractcopy before inserting; every step after that matches insert_Click1.
        /// </summary>
        private void insert_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            Retractcopy();
			if(funList.Count > 0){
			  for(int i = 0; i < funList.Count; i ++){
                    DetectRegion region= (DetectRegion)funList[i];
                    if(Row > region.Start.RowRegion && Row <= region.End.RowRegion &&( Col > region.End.ColRegion || Col  <region.Start.ColRegion))
                    {
                        if(ci.ToString() != "zh-CN"){
                            MessageBox.Show(manager.GetString("83"));
                        }
                        else{
                            MessageBox.Show("不能在此插入一行");
                        }
                              return;
                    }
                    if(Row >= region.Start.RowRegion && Row <= region.End.RowRegion && Col <= region.End.ColRegion && Col >= region.Start.ColRegion)
                        Row = region.Start.RowRegion;
               }
               }
			
				myData[] mydata = (myData[])myList[Row];
				mydata[Col].color = 0;               
				if(mydata[4].type > 12 || mydata[0].type >12)
				{
					funNewRow1(1,Row,1);
				}
				else{
                    funNewRow1(1,Row,0);
                    if(funList.Count > 0){
                        for(int i = 0; i < funList.Count; i ++){
                            DetectRegion region= (DetectRegion)funList[i];
                            DetectRegion temp= (DetectRegion)funList[i];
                            if(region.Start.RowRegion >= Row)
                            { 
                               region.type = temp.type;
                               region.Start.ColRegion = temp.Start.ColRegion;
                               region.End.ColRegion = temp.End.ColRegion;
                               region.Start.RowRegion = region.Start.RowRegion + 1;
                               region.End.RowRegion = region.End.RowRegion + 1;
                               // As in insert_Click1, the shifted copy replaces entry i, keeping
                               // funList's count and order.
                               funList.Insert(i,region);
                               funList.RemoveAt(i+1);
                            } 
                        }
                    }
                 }
				myData[] mydata1 = (myData[])myList[Row];
				mydata1[Col].color = 1;
				InitialSize += 40;
				this.AutoScrollMinSize = new System.Drawing.Size(800, InitialSize);
				block = false;
				block1 = false;
				PopDeleteRow.Enabled = false;
				DeleteRow.Enabled = false;
                Change[0] = true;
		}
		/// <summary>
		/// Empties the cell under the cursor and steps the cursor forward, and when block and
		/// block1 are both set it also deletes rows begRow to endRow. Before any change it copies
		/// myList, funList, Row, Col, RowCount, block and block1 into retractList, retractfunList
		/// and the retract fields, then enables retract.
		/// </summary>
		private void element_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            Retractcopy();
			retractList.Clear();
			retractfunList.Clear();
			for(int i = 0;i < myList.Count;i++)
			{
				// The copies go into new myData1 arrays, so later edits to myList rows do not
				// reach the snapshot.
				myData1[] temp = new myData1[8];
				myData[] mytemp = (myData[])myList[i];
				for(int j = 0; j < 8; j++){
					temp[j].addr = mytemp[j].addr;
					temp[j].Col = mytemp[j].Col;
					temp[j].color = mytemp[j].color;
					temp[j].node = mytemp[j].node;
					temp[j].Row = mytemp[j].Row;
					temp[j].type = mytemp[j].type;
				}
				retractList.Add(temp);
			} 
	
			for(int i =0; i < funList.Count;i++)
			{
				DetectRegion1 mtemp = new DetectRegion1();
				DetectRegion temp = (DetectRegion)funList[i];
				mtemp.End.ColRegion = temp.End.ColRegion;
				mtemp.End.RowRegion = temp.End.RowRegion;
				mtemp.Start.ColRegion = temp.Start.ColRegion;
				mtemp.Start.RowRegion = temp.Start.RowRegion;
				mtemp.type = temp.type;
				retractfunList.Add(mtemp);
			}

			
			retractRow = Row;
			retractCol = Col;
			retractRowCount = RowCount;
			retractblock = block;
			retractblock1 = block1;
			retract.Enabled = true;
			if(funList.Count >0){
				for(int i = 0;i < funList.Count;i++){
					DetectRegion region = (DetectRegion)funList[i];
					// A cursor inside a region's box clears every cell the region covers (type,
					// color and node set to 0, addr set to empty) and removes the region from
					// funList. The repaint area uses the cell geometry found throughout this file:
					// x = col * 60 + 100 and y = row * 40 + 30, plus the scroll offset.
					if(Row >= region.Start.RowRegion && Row <=region.End.RowRegion && Col >=region.Start.ColRegion && Col <= region.End.ColRegion)
					{
						for(int j = region.Start.RowRegion; j <= region.End.RowRegion;j ++){
							myData[] mytemp = (myData[])myList[j];
							for(int k = region.Start.ColRegion; k <= region.End.ColRegion;k++){
								mytemp[k].type = 0;
								mytemp[k].color = 0;
								mytemp[k].node = 0;
								mytemp[k].addr = "";
							}
						} 
						funList.RemoveAt(i);
						this.Invalidate(new Rectangle(region.Start.ColRegion*60+100 + this.AutoScrollPosition.X,region.Start.RowRegion*40+30 + this.AutoScrollPosition.Y,region.End.ColRegion*60+100 + this.AutoScrollPosition.X,(region.End.RowRegion+1)*40+30 + this.AutoScrollPosition.Y));
					}
				}
			}
			// The cursor cell is emptied whether or not a region was removed.
			myData[] mydata = (myData[])myList[Row];
			mydata[Col].type = 0;
			mydata[Col].color = 0;
			this.Invalidate(new Rectangle(Col* 60 + 100 + this.AutoScrollPosition.X,Row *40+30 + this.AutoScrollPosition.Y,120,80));
			mydata[Col].node = 0;
			mydata[Col].addr = "";
					// On the last cell of the last row, the cursor stays where it is and is
					// highlighted again. Otherwise it moves one cell right, or wraps to column 0
					// of the next row.
					if(Row == RowCount-1 && Col == 7)
					{
						Col = 7;
				mydata[Col].color = 1;
					}
			if(Col < 7){
				Col++;
				mydata[Col].color = 1;
			}
			else if(Col == 7 &&  Row < RowCount-1){
					this.Invalidate(new Rectangle((Col)*60+100 + this.AutoScrollPosition.X, Row *40+30 + this.AutoScrollPosition.Y,360,40));
					Row++;
					Col = 0;
					myData[] mytemp = (myData[])myList[Row];
					// On the new row, a cell-0 type below 12 highlights only that cell. A type of
					// 12 or more highlights all eight cells of that row and the next, which reads
					// myList[Row + 1].
					if(mytemp[0].type < 12)
						mytemp[Col].color = 1;
				  else
				  {
					for(int i = Row;i <= Row+1 ;i++)
					{
				    myData[] mydata1 = (myData[])myList[i];
					for(int j = 0; j < 8; j++){
						mydata1[j].color = 1;
					}
				   }
				  }
				}
			this.Invalidate(new Rectangle(Col*60+100 + this.AutoScrollPosition.X,Row*40+30 + this.AutoScrollPosition.Y,120,80));
			// Block delete runs only when both block flags are set and endRow lies inside myList.
			// How many rows go and how cells are renumbered depend on whether endRow is the last
			// row.
			if(block && block1 && myList.Count > endRow){
				// When endRow is not last, cells after the range have Row reduced by endRow -
				// begRow + 1, and that many rows are removed at begRow. For example, begRow 2 and
				// endRow 4 remove three rows, and row 5 becomes row 2. InitialSize shrinks by 40
				// per row only while it is above 640.
				if(endRow < myList.Count -1){
					for(int j = endRow+1;j < myList.Count;j++){
						myData[] mytemp = (myData[])myList[j];
						for(int k = 0;k<8;k++){
							mytemp[k].Row = mytemp[k].Row - (endRow - begRow + 1);
						}
					}
					for(int i = begRow; i <= endRow;i++){
						myList.RemoveAt(begRow);
						RowCount--;
						if(InitialSize > 640){InitialSize -= 40;}
						this.AutoScrollMinSize = new System.Drawing.Size(800, InitialSize+this.AutoScrollPosition.Y);
						textBox1.Location = new Point(0,Row * 40 + this.AutoScrollPosition.Y);
					}
				}
				else{
					// When endRow is the last row, that row is kept, renumbered by endRow - begRow
					// and uncolored, and only the rows before it are removed. For example, begRow
					// 3 and endRow 5 remove rows 3 and 4, and old row 5 becomes row 3. Here
					// InitialSize drops by 40 per row with no 640 floor.
					myData[] mydata1 = (myData[])myList[endRow];
					for(int j = 0; j < 8 ;j++){
						mydata1[j].Row = mydata1[j].Row - (endRow-begRow);
						mydata1[j].color = 0;
					}
				     for(int i = begRow; i < endRow;i++){
						myList.RemoveAt(begRow);
						RowCount--;
						InitialSize -= 40;
						this.AutoScrollMinSize = new System.Drawing.Size(800, InitialSize);
						textBox1.Location = new Point(0,Row * 40 + this.AutoScrollPosition.Y);
					}
				}
			if(funList.Count > 0){
				for(int i = 0; i <funList.Count; i ++){
					DetectRegion temp = (DetectRegion)funList[i];
					// Regions starting inside the deleted range are dropped, and i-- keeps the
					// loop on the entry that slid into slot i.
					if(temp.Start.RowRegion >= begRow &&temp.Start.RowRegion<= endRow){
						funList.RemoveAt(i);i--;
					}
				}
				
				for(int i = 0; i < funList.Count; i ++){
					DetectRegion region= (DetectRegion)funList[i];
					DetectRegion temp= (DetectRegion)funList[i];
					// Regions below the range move up by endRow - begRow + 1, and each shifted
					// copy replaces entry i.
					if(region.Start.RowRegion > endRow)
					{ 
						region.type = temp.type;
						region.Start.ColRegion = temp.Start.ColRegion;
						region.End.ColRegion = temp.End.ColRegion;
						region.Start.RowRegion = region.Start.RowRegion - (endRow - begRow +1);
						region.End.RowRegion = region.End.RowRegion - (endRow - begRow +1);
						funList.Insert(i,region);
						funList.RemoveAt(i+1);
					} 
				}
			}
			// mydata is still the array fetched before the deletion, so the color cleared here
			// belongs to that row. The cursor then goes to column 0 of begRow.
			Row = begRow; mydata[Col].color = 0; Col = 0;
			// Every node flag on the row just above the new cursor row is set to 0.
			if(Row > 0){
				myData[] mytemp = (myData[])myList[Row -1];
				for(int i = 0; i < 8; i++){
				  if(mytemp[i].node != 0)
					  mytemp[i].node = 0;
				}
			}
                     for(int i = 0; i <funList.Count; i ++){
                     DetectRegion region= (DetectRegion)funList[i];
                     // When a region of type 13 or 14 starts on the cursor row, all cells of this
                     // row and the next are highlighted, which reads myList[Row + 1].
                     if(region.Start.RowRegion == Row && (region.type == 13 || region.type == 14))
                     {
                            myData[] mytemp = (myData[])myList[Row];
				            myData[] mytemp1 = (myData[])myList[Row + 1];
				            for(int j = 0; j < 8; j++){
					        mytemp[j].color = 1;
					        mytemp1[j].color = 1;
				            }
                      }
               }
			myData[] mytemp11 = (myData[])myList[Row];
			mytemp11[Col].color = 1;
			block = false;
			block1 = false;
			PopDeleteRow.Enabled = false;
			DeleteRow.Enabled = false;
			this.Invalidate();
	}
	// Runs on every element_Click, with or without a block delete, placing textBox1 from the final
	// Row.
	textBox1.Location = new Point(0,Row * 40 + 70 + this.AutoScrollPosition.Y);
    Change[0] = true;
}
    /// <summary>
    /// Removes the node flag from the cell left of the cursor and, if the row below also has a node
    /// in that column, moves the cursor down one row. Nothing changes on the last row, in column 0,
    /// or when that left cell's node is not 1, yet Retractcopy, the textBox1 move and Change[0] =
    /// true still happen.
    /// </summary>
    private void node_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            Retractcopy();
			if(Row < RowCount -1){
			myData[] mydata = (myData[])myList[Row];
			myData[] mydata1 = (myData[])myList[Row+1];
			if(Col >0 && Col <= 7 && mydata[Col-1].node == 1){
			myData[] mydata11 = (myData[])myList[Row];
			mydata11[Col-1].node=0;
			this.Invalidate(new Rectangle((Col-1)*60+100 + this.AutoScrollPosition.X,Row*40+30 + this.AutoScrollPosition.Y,(Col-1)*60+100 + this.AutoScrollPosition.X ,(Row+1)*40+30 + this.AutoScrollPosition.Y));
			// The cursor's color moves with it, cleared on the old row and set on the new one at
			// the same column. For example, Row 2 and Col 3, with node 1 in column 2 of rows 2 and
			// 3, clears row 2's node and leaves the cursor at Row 3, Col 3.
			if(mydata1[Col-1].node == 1){
				myData[] mydata0 = (myData[])myList[Row];
				mydata0[Col].color = 0;
				Row++;
				myData[] mydata00 = (myData[])myList[Row];
				mydata00[Col].color = 1;
				this.Invalidate(new Rectangle(Col*60+ 100 + this.AutoScrollPosition.X,( Row-1)*40+30 + this.AutoScrollPosition.Y,60,80));
							}			}
		}
	textBox1.Location = new Point(0,Row * 40 + 70 + this.AutoScrollPosition.Y);
    Change[0] = true;
}
        #endregion
    }
}
