/*
 * Pastes the rows in copyList into the grid myList, whose rows are arrays of 8 myData cells, with
 * function blocks recorded as DetectRegion entries in funList. When pctype is 'A' it first parses
 * operand numbers from each copied cell's addr text and refuses the paste if any falls in a
 * forbidden range. A valid paste places a function block, a single basic element, or copied rows 0
 * to range. Each path makes room with insert_Click1 calls, moving Row temporarily and restoring
 * it, then writes cells, registers functions via funRange2 or copyfun, and refreshes.
 */
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Resources;
namespace plcprogram
{
    public partial class MainForm : System.Windows.Forms.Form
    {
//**********粘贴功能**********
private void paste_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
{
    // The operand numbers, the type-15 value and the flags are declared once for the whole scan. A
    // cell's range check therefore also sees values left by earlier cells wherever this cell's
    // case does not overwrite them. cpcopy starts true and is only ever cleared; compare records
    // that a comparison-type cell has been reached.
    int tempaddr=0;int tempaddr1=0;int tempaddr2=0;int control=0;bool cpcopy=true;bool compare=false;
    this.text.Text="2";
    Retractcopy();
    // Validation runs only for pctype 'A'; for any other value cpcopy stays true and the paste
    // goes ahead without this scan.
    if(pctype=='A')
    {
        // Each copyList entry is one copied row of 8 copyData cells. A rejected cell ends only the
        // scan of its own row; later rows are still parsed, but nothing sets cpcopy back to true.
        for(int i=0;i<copyList.Count;i++)
        {
            copyData[] temp1=(copyData[])copyList[i];
            for(int j=0;j<8;j++)
            {
                // The cell type decides which fixed-width fields of addr hold 4-digit operands. An
                // addr too short for an offset makes Substring throw, and a field that is not a
                // number makes int.Parse throw; neither is caught in this method.
                switch(temp1[j].type)
                {
                    case 2:case 3:case 4:case 5:case 16:case 23:case 24:
                        // One operand in characters 1 to 4, after a one-character prefix; for
                        // example, characters 1 to 4 reading "0100" give tempaddr 100.
                        tempaddr=int.Parse(temp1[j].addr.Substring(1,4));
                        break;
                    case 15:
                        // The whole addr is a number, checked below against the limit of 18
                        // instead of the address ranges.
                        control=int.Parse(temp1[j].addr);
                        break;
                    case 17:
                        int.Parse(temp1[j].addr);
                        break;
                    case 18:case 28:case 29:
                        // Three operands at offsets 5, 10 and 15, each 4 digits with one separator
                        // character between them.
                        tempaddr=int.Parse(temp1[j].addr.Substring(5,4));
                        tempaddr1=int.Parse(temp1[j].addr.Substring(10,4));
                        tempaddr2=int.Parse(temp1[j].addr.Substring(15,4));
                        break;
                    case 19:
                        // Two operands at offsets 5 and 10; tempaddr2 keeps whatever an earlier
                        // cell left in it.
                        tempaddr=int.Parse(temp1[j].addr.Substring(5,4));
                        tempaddr1=int.Parse(temp1[j].addr.Substring(10,4));
                        break;    
                    case 20:
                        // Only the second and third operands are read here, from offsets 9 and 14;
                        // tempaddr is left from an earlier cell.
                        tempaddr1=int.Parse(temp1[j].addr.Substring(9,4));
                        tempaddr2=int.Parse(temp1[j].addr.Substring(14,4));
                        break;
                    case 25:
                        // Two operands at offsets 1 and 6.
                        tempaddr=int.Parse(temp1[j].addr.Substring(1,4));
                        tempaddr1=int.Parse(temp1[j].addr.Substring(6,4));
                        break;
                    case 26:case 27:case 30:case 31:case 32:case 33:
                        // Comparison types are parsed after the switch, because their field layout
                        // depends on whether certain positions are blank.
                        compare=true;
                        break;
                    case 34:
                        // One operand at offset 5.
                        tempaddr=int.Parse(temp1[j].addr.Substring(5,4));
                        break;
                    case 35:
                        // Type 35 rejects the paste but does not stop the row scan. Type 36
                        // differs: the range check below also catches it and breaks.
                        cpcopy=false;
                        break;
                    case 36:
                        cpcopy=false;
                        break;
                }
                // Once set, compare stays true for the rest of the scan. The branches inside only
                // act when the current cell's own type is 26, 27 or 30 to 33.
                if(compare)
                {
                    if(temp1[j].type==26 || temp1[j].type==27)
                    {
                        // A blank first character means the first operand is absent, so only the
                        // field at offset 6 is read and tempaddr keeps its earlier value.
                        if(char.Parse(temp1[j].addr.Substring(0,1))!=' ')
                        {
                            tempaddr=int.Parse(temp1[j].addr.Substring(1,4));
                            tempaddr1=int.Parse(temp1[j].addr.Substring(6,4));
                        }
                        else
                        {
                            tempaddr1=int.Parse(temp1[j].addr.Substring(6,4));
                        }
                     }
                     if(temp1[j].type==30 || temp1[j].type==31 || temp1[j].type==32 || temp1[j].type==33)
                     {
                        // The character at index 5 decides whether the middle operand at offset 6
                        // is present; the fields at offsets 1 and 11 are read in both cases.
                        if(char.Parse(temp1[j].addr.Substring(5,1))!=' ')
                        {
                            tempaddr=int.Parse(temp1[j].addr.Substring(1,4));
                            tempaddr1=int.Parse(temp1[j].addr.Substring(6,4));
                            tempaddr2=int.Parse(temp1[j].addr.Substring(11,4));
                        }
                        else
                        {
                            tempaddr=int.Parse(temp1[j].addr.Substring(1,4));
                            tempaddr2=int.Parse(temp1[j].addr.Substring(11,4));
                        }
                    }
                }
                // Rejects the paste when any of the three operands lies in 16–31, 56–63, 82–95,
                // 128–199, 233–239, 242–595 or 640 and above. It also rejects when control is
                // above 18 or when the cell is type 36. For example 100, 240 and 600 pass while
                // 150 and 700 fail; an operand still at 0 passes.
                if( tempaddr>15&&tempaddr<32||tempaddr>55&&tempaddr<64||tempaddr>81&&tempaddr<96||tempaddr>127&&tempaddr<200||
                    tempaddr>232&&tempaddr<240||tempaddr>241&&tempaddr<596||tempaddr>639 || tempaddr1>15&&tempaddr1<32||
                    tempaddr1>55&&tempaddr1<64||tempaddr1>81&&tempaddr1<96||tempaddr1>127&&tempaddr1<200||
                    tempaddr1>232&&tempaddr1<240||tempaddr1>241&&tempaddr1<596||tempaddr1>639|| tempaddr2>15&&tempaddr2<32||
                    tempaddr2>55&&tempaddr2<64||tempaddr2>81&&tempaddr2<96||tempaddr2>127&&tempaddr2<200||
                    tempaddr2>232&&tempaddr2<240||tempaddr2>241&&tempaddr2<596||tempaddr2>639 || control>18 || temp1[j].type==36)
                {
                    cpcopy=false;
                    // This break leaves only the cell loop; the outer loop still visits the
                    // remaining rows.
                    break;
                }
            }
        }   
    }
    // All placement below needs validation to have passed; otherwise only the warning in the final
    // else is shown.
    if(cpcopy)
    {
        bool eMit=false;//EM指令
        bool mit=false;//M指令
        bool zit=false;//Z指令
        bool dit=false;//D指令
        bool compareit=false;//compare指令
        bool zhuban=false;//粘贴位置原有功能指令
        int myfunType=0;//粘贴位置原有功能指令的种类
        // The class comes from the first copied row alone: types 13 and 14 in column 0, or the
        // listed types in column 4. Its height shows in the insert counts used on the last row
        // further down: EM 2 rows, M 3, D 4, compare 5, Z 7.
        copyData[] first=(copyData[])copyList[0];
        if(first[0].type==13||first[0].type==14||first[4].type==15||first[4].type==21||first[4].type==22)//EM指令
        {
            eMit=true;
        }
        else if(first[4].type==16||first[4].type==24||first[4].type==34)//M指令
        {
            mit=true;
        }
        else if(first[4].type==18)//Z指令
        {
            zit=true;
        }
        else if(first[4].type==19||first[4].type==23||first[4].type==26||first[4].type==27||first[4].type==35||first[4].type==36)//D指令
        {
            dit=true;
        }
        else if(first[4].type>12)//compare指令
        {
            compareit=true;
        }
        // With cp false nothing further happens after validation, and no message is shown.
        if(this.cp)
        {
            // With both block flags set, element_Click and then insert_Click1 run before the
            // target position is examined.
            if(this.block&&this.block1)
            {
                this.element_Click(sender, e);
                this.insert_Click1(sender, e);
            }
            // cp1 selects the single-row paths; otherwise the else branch pastes copied rows 0 to
            // range as a block.
            if(this.cp1)
            {
                copyData[] hcopy=(copyData[])copyList[0];
                // A type above 12 in column 0 or column 4 of the first copied row means a function
                // block; anything else is pasted as one basic element into the cell at Row, Col.
                if(hcopy[0].type>12||hcopy[4].type>12)
                {
                    // In the row above the target, nodes equal to 1 are reset to 0; other node
                    // values are kept.
                    if(Row>0)
                    {
                        myData[] row=(myData[])myList[Row-1];
                        for(int i=0;i<8;i++)
                        {
                            if(row[i].node==1)
                            {
                                row[i].node=0;
                            }
                        }
                    }
                    // A cursor on a region's lower rows but outside its columns refuses the paste.
                    // A cursor inside the region moves to its top-left cell, so pasting onto any
                    // part of a function targets its start. On the region's first row, a column
                    // outside it is allowed.
                    for(int i=0;i<this.funList.Count;i++)
                    {
                        DetectRegion funData1=(DetectRegion)this.funList[i];
                        if(this.Row>funData1.Start.RowRegion && this.Row<=funData1.End.RowRegion)
                        {
                            if(this.Col>funData1.End.ColRegion || this.Col<funData1.Start.ColRegion)
                            {
                                // Culture is compared by its name text. Anything other than zh-CN
                                // shows resource string 84 through manager; zh-CN shows the
                                // built-in Chinese text. The method returns at once, but node
                                // changes made above are not undone.
                                if((ci.ToString())!="zh-CN")
                                {
                                    MessageBox.Show(manager.GetString("84"));
                                    return;
                                }
                                else
                                {
                                    MessageBox.Show("不能在此粘贴功能指令");
                                    return;
                                }
                            }
                        }
                        if(this.Row>=funData1.Start.RowRegion && this.Row<=funData1.End.RowRegion && this.Col<=funData1.End.ColRegion && this.Col>=funData1.Start.ColRegion)
                        {
                            this.Row=funData1.Start.RowRegion;
                            this.Col=funData1.Start.ColRegion;
                        }
                    }
                    // A region that starts on Row is the function being overwritten. Its cells get
                    // type and color 0 while addr and node are untouched. Its type is kept in
                    // myfunType, and the region is removed from funList.
                    for(int k=0;k<this.funList.Count;k++)
                    {
                        DetectRegion funData1=(DetectRegion)this.funList[k];
                        if(this.Row==funData1.Start.RowRegion)
                        {
                            zhuban=true;
                            myfunType=funData1.type;
                            for(int i=funData1.Start.RowRegion;i<=funData1.End.RowRegion;i++)
                            {
                                myData[] temp=(myData[])this.myList[i];
                                for(int j=funData1.Start.ColRegion;j<=funData1.End.ColRegion;j++)
                                {
                                    temp[j].type=0;
                                    temp[j].color=0;
                                }
                            }
                            this.funList.RemoveAt(k);
                        }
                    }
                    // When overwriting, only the extra height is inserted. Old heights by
                    // myfunType: 13, 14, 15, 21, 22 two rows; 16, 24, 34 three; 19, 23, 26, 27,
                    // 35, 36 four; 17, 20, 25, 28–33 five. Row moves to Row+old−1 for new−old
                    // insert_Click1 calls. An EM block, or a block no taller than the old one,
                    // inserts nothing.
                    if(zhuban)
                    {
                        if(!eMit)
                        {
                            if(mit)
                            {
                                if(myfunType==13 || myfunType==14 || myfunType==15 || myfunType==21 || myfunType==22)
                                {
                                    // Example of the rule: an M block (3 rows) over a 2-row
                                    // function calls insert_Click1 once, with Row moved down by 1.
                                    // Row is restored straight after, and the cell at Col in that
                                    // lower row gets color 0.
                                    this.Row=this.Row+1;
                                    for(int i=0;i<1;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-1;
                                    myData[] row1=(myData[])this.myList[this.Row+1];
                                    row1[this.Col].color=0;
                                }
                            }
                            else if(dit)
                            {
                                // A D block needs 2 more rows than a 2-row function and 1 more
                                // than a 3-row one.
                                if(myfunType==13 || myfunType==14 || myfunType==15 || myfunType==21 || myfunType==22)
                                {
                                    this.Row=this.Row+1;
                                    for(int i=0;i<2;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-1;
                                    myData[] row1=(myData[])this.myList[this.Row+1];
                                    row1[this.Col].color=0;
                                }
                                else if(myfunType==16 || myfunType==24 || myfunType==34)
                                {
                                    this.Row=this.Row+2;
                                    for(int i=0;i<1;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-2;
                                    myData[] row1=(myData[])this.myList[this.Row+2];
                                    row1[this.Col].color=0;
                                }
                            }
                            else if(compareit)
                            {
                                // A compare block (5 rows) adds 3, 2 or 1 rows over 2-, 3- or
                                // 4-row functions, each time at the old block's last row.
                                if(myfunType==13 || myfunType==14 || myfunType==15 || myfunType==21 || myfunType==22)
                                {
                                    this.Row=this.Row+1;
                                    for(int i=0;i<3;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-1;
                                    myData[] row1=(myData[])this.myList[this.Row+1];
                                    row1[this.Col].color=0;
                                }
                                else if(myfunType==16 || myfunType==24 || myfunType==34)
                                {
                                    this.Row=this.Row+2;
                                    for(int i=0;i<2;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-2;
                                    myData[] row1=(myData[])this.myList[this.Row+2];
                                    row1[this.Col].color=0;
                                }
                                else if(myfunType==19 || myfunType==23 || myfunType==26 || myfunType==27 || myfunType==35 || myfunType==36)
                                {
                                    this.Row=this.Row+3;
                                    for(int i=0;i<1;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-3;
                                    myData[] row1=(myData[])this.myList[this.Row+3];
                                    row1[this.Col].color=0;
                                }
                            }
                            else if(zit)
                            {
                                // A Z block (7 rows) adds 5, 4, 3 or 2 rows over functions 2 to 5
                                // rows high.
                                if(myfunType==13 || myfunType==14 || myfunType==15 || myfunType==21 || myfunType==22)
                                {
                                    this.Row=this.Row+1;
                                    for(int i=0;i<5;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-1;
                                    myData[] row1=(myData[])this.myList[this.Row+1];
                                    row1[this.Col].color=0;
                                }
                                else if(myfunType==16 || myfunType==24 || myfunType==34)
                                {
                                    this.Row=this.Row+2;
                                    for(int i=0;i<4;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-2;
                                    myData[] row1=(myData[])this.myList[this.Row+2];
                                    row1[this.Col].color=0;
                                }
                                else if(myfunType==19 || myfunType==23 || myfunType==26 || myfunType==27 || myfunType==35 || myfunType==36)
                                {
                                    this.Row=this.Row+3;
                                    for(int i=0;i<3;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-3;
                                    myData[] row1=(myData[])this.myList[this.Row+3];
                                    row1[this.Col].color=0;
                                }
                                else if(myfunType==17 || myfunType==20 || myfunType==25 || myfunType==28 || myfunType==29 || myfunType==30 || myfunType==31 || myfunType==32 || myfunType==33)
                                {
                                    this.Row=this.Row+4;
                                    for(int i=0;i<2;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-4;
                                    myData[] row1=(myData[])this.myList[this.Row+4];
                                    row1[this.Col].color=0;
                                }
                            }
                        }
                    }
                    else if(Row!=myList.Count-1)
                    {
                        // Snapshot of rows Row+1 to Row+6. The names do not follow position, so
                        // each group below lists where its values come from. Any row not covered
                        // by the RowCount guards leaves its values at 0, which the checks treat as
                        // empty.
                        int row00=0;int row01=0;int row02=0;int row03=0;int row04=0;int row05=0;int row06=0;int row07=0;
                        int row10=0;int row11=0;int row12=0;int row13=0;int row14=0;int row15=0;int row16=0;int row17=0;
                        int row20=0;int row21=0;int row22=0;int row23=0;int row24=0;int row25=0;int row26=0;int row27=0;
                        int row30=0;int row31=0;int row32=0;int row33=0;int row34=0;int row35=0;int row36=0;int row37=0;
                        int row40=0;int row41=0;int row42=0;int row43=0;int row44=0;int row45=0;int row46=0;int row47=0;
                        int row50=0;int row51=0;int row52=0;int row53=0;int row54=0;int row55=0;
                        int row60=0;int row61=0;int row62=0;int row63=0;int row64=0;int row65=0;
                        int row70=0;int row71=0;int row72=0;int row73=0;int row74=0;int row75=0;
                        int row80=0;int row81=0;int row82=0;int row83=0;int row84=0;int row85=0;
                        myData[] row0=(myData[])this.myList[Row];
                        if(Row<=RowCount-2)
                        {
                            myData[] row1=(myData[])this.myList[Row+1];
                            // Row+1: row10 is column 0's type, row14–row17 and row20–row22 are the
                            // types of columns 1 to 7, and row40–row45 are the nodes of columns 1
                            // to 6.
                            row10=row1[0].type; row14=row1[1].type; row15=row1[2].type;
                            row16=row1[3].type; row17=row1[4].type; row20=row1[5].type;
                            row21=row1[6].type; row22=row1[7].type;
                            row40=row1[1].node; row41=row1[2].node; row42=row1[3].node;
                            row43=row1[4].node; row44=row1[5].node; row45=row1[6].node;
                        }
                        if(Row<=RowCount-3)
                        {
                            myData[] row2=(myData[])this.myList[Row+2];
                            // Row+2: row11 is column 0's type, row23–row25 are the types of
                            // columns 4 to 6, and row30–row35 are the nodes of columns 1 to 6.
                            row11=row2[0].type; row23=row2[4].type; row24=row2[5].type;
                            row25=row2[6].type; row30=row2[1].node; row31=row2[2].node;
                            row32=row2[3].node; row33=row2[4].node; row34=row2[5].node;
                            row35=row2[6].node;
                        }
                        if(Row<=RowCount-4)
                        {
                            myData[] row3=(myData[])this.myList[Row+3];
                            // Row+3: row12 is column 0's type, row26, row27 and row00 are the
                            // types of columns 4 to 6, and row50–row55 are the nodes of columns 1
                            // to 6.
                            row12=row3[0].type; row26=row3[4].type; row27=row3[5].type;
                            row00=row3[6].type; row50=row3[1].node; row51=row3[2].node;
                            row52=row3[3].node; row53=row3[4].node; row54=row3[5].node;
                            row55=row3[6].node;
                        }
                        if(Row<=RowCount-5)
                        {
                            myData[] row4=(myData[])this.myList[Row+4];
                            // Row+4: row13 is column 0's type, row01–row03 are the types of
                            // columns 4 to 6, and row60–row65 are the nodes.
                            row13=row4[0].type; row01=row4[4].type; row02=row4[5].type;
                            row03=row4[6].type; row60=row4[1].node; row61=row4[2].node;
                            row62=row4[3].node; row63=row4[4].node; row64=row4[5].node;
                            row65=row4[6].node;
                        }
                        if(Row<=RowCount-6)
                        {
                            myData[] row5=(myData[])this.myList[Row+5];
                            // Row+5: row04 is column 0's type, row05, row06 and row36 are the
                            // types of columns 4 to 6, and row70–row75 are the nodes.
                            row04=row5[0].type; row05=row5[4].type; row06=row5[5].type;
                            row36=row5[6].type; row70=row5[1].node; row71=row5[2].node;
                            row72=row5[3].node; row73=row5[4].node; row74=row5[5].node;
                            row75=row5[6].node;
                        }
                        if(Row<=RowCount-7)
                        {
                            myData[] row6=(myData[])this.myList[Row+6];
                            // Row+6: row07 is column 0's type, row37, row46 and row47 are the
                            // types of columns 4 to 6, and row80–row85 are the nodes.
                            row07=row6[0].type; row37=row6[4].type; row46=row6[5].type;
                            row47=row6[6].type; row80=row6[1].node; row81=row6[2].node;
                            row82=row6[3].node; row83=row6[4].node; row84=row6[5].node;
                            row85=row6[6].node;
                        }
                        if(eMit)
                        {
                            // An EM block needs the target row empty in all 8 types and in nodes 1
                            // to 6. When the row is not empty, a column-0 block inserts 2 rows at
                            // Row.
                            if(row0[0].type!=0 || row0[1].type!=0 || row0[2].type!=0 || row0[3].type!=0 || row0[4].type!=0 || row0[5].type!=0 || row0[6].type!=0 || row0[7].type!=0 || row0[1].node!=0 || row0[2].node!=0|| row0[3].node!=0|| row0[4].node!=0|| row0[5].node!=0|| row0[6].node!=0)
                            {
                                if(hcopy[0].type>12)
                                {
                                    for(int i=0;i<2;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    myData[] currow=(myData[])this.myList[Row];
                                    currow[Col].color=0;
                                }
                                else if(hcopy[4].type>12)
                                {
                                    // A column-4 EM block is stricter about what blocks it. Only a
                                    // function in column 0, types in columns 3 to 5, or nodes 4 to
                                    // 6 cause the 2 inserts.
                                    if(row0[0].type>12 || row0[3].type!=0 || row0[4].type!=0 || row0[5].type!=0 || row0[4].node!=0 || row0[5].node!=0 || row0[6].node!=0)
                                    {
                                        for(int i=0;i<2;i++)
                                        {
                                            this.insert_Click1(sender, e);
                                        }
                                        myData[] currow=(myData[])this.myList[Row];
                                        currow[Col].color=0;
                                    }
                                }
                            }
                            else if(row40!=0 || row41!=0 || row42!=0 || row43!=0 || row44!=0 || row45!=0 || row10!=0 || row14!=0 || row15!=0 || row16!=0 || row17!=0 || row20!=0 || row21!=0 || row22!=0 || Row==RowCount-2)
                            {
                                if(hcopy[0].type>12)
                                {
                                    this.Row=this.Row+1;
                                    for(int i=0;i<1;i++)
                                    {
                                        this.insert_Click1(sender, e);
                                    }
                                    this.Row=this.Row-1;
                                    myData[] row1=(myData[])this.myList[Row+1];
                                    row1[this.Col].color=0;
                                }
                                else if(hcopy[4].type>12)
                                {
                                    // For a column-4 block the next row only counts when column 0
                                    // holds a function, columns 4 to 6 hold a type, nodes 3 to 5
                                    // are set, or Row is RowCount−2.
                                    if(row10>12 || row42!=0 || row43!=0 || row44!=0|| row17!=0 || row20!=0 || row21!=0 || Row==RowCount-2)
                                    {
                                        this.Row=this.Row+1;
                                        for(int i=0;i<1;i++)
                                        {
                                            this.insert_Click1(sender, e);
                                        }
                                        this.Row=this.Row-1;
                                        myData[] row1=(myData[])this.myList[Row+1];
                                        row1[this.Col].color=0;
                                    }
                                }
                            }
                        }
                        // M, D, compare and Z share one pattern. If columns 4 to 6 or nodes 1 to 6
                        // of the target row are non-zero, the full height is inserted at Row.
                        // Otherwise Row+k for k = 1, 2, … is tested in turn. The first one in use,
                        // or with Row equal to RowCount−(k+1), gets height−k inserts at Row+k. If
                        // none is in use, no rows are inserted.
                        if(mit)
                        {
                            if(row0[4].type!=0 || row0[5].type!=0 || row0[6].type!=0 || row0[1].node!=0 || row0[2].node!=0|| row0[3].node!=0|| row0[4].node!=0|| row0[5].node!=0|| row0[6].node!=0)
                            {
                                for(int i=0;i<3;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                myData[] currow=(myData[])this.myList[Row];
                                currow[Col].color=0;
                            }
                            else if(row17!=0 || row20!=0 || row21!=0 || Row==RowCount-2 || row10!=0 || row40!=0 || row41!=0 || row42!=0 || row43!=0 || row44!=0 || row45!=0)
                            {
                                this.Row=this.Row+1;
                                for(int i=0;i<2;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-1;
                                myData[] row2=(myData[])this.myList[Row+1];
                                row2[this.Col].color=0;
                            }
                            else if(row23!=0 || row24!=0 || row25!=0 || Row==RowCount-3 || row11>12 || row30!=0 || row31!=0 || row32!=0 || row33!=0 || row34!=0 || row35!=0)
                            {
                                this.Row=this.Row+2;
                                for(int i=0;i<1;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-2;
                                myData[] row3=(myData[])this.myList[Row+2];
                                row3[this.Col].color=0;
                            }
                        }
                        if(dit)
                        {
                            if(row0[4].type!=0 || row0[5].type!=0 || row0[6].type!=0 || row0[1].node!=0 || row0[2].node!=0|| row0[3].node!=0|| row0[4].node!=0|| row0[5].node!=0|| row0[6].node!=0)
                            {
                                for(int i=0;i<4;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                myData[] currow=(myData[])this.myList[Row+1];
                                currow[Col].color=0;
                            }
                            else if(row17!=0 || row20!=0 || row21!=0 || Row==RowCount-2 || row10>12 || row40!=0 || row41!=0 || row42!=0 || row43!=0 || row44!=0 || row45!=0)
                            {
                                this.Row=this.Row+1;
                                for(int i=0;i<3;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-1;
                                myData[] row3=(myData[])this.myList[Row+1];
                                row3[this.Col].color=0;
                            }
                            else if(row23!=0 || row24!=0 || row25!=0 || Row==RowCount-3 || row11>12 || row30!=0 || row31!=0 || row32!=0 || row33!=0 || row34!=0 || row35!=0)
                            {
                                this.Row=this.Row+2;
                                for(int i=0;i<2;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-2;
                                myData[] row4=(myData[])this.myList[Row+2];
                                row4[this.Col].color=0;
                            }
                            else if(row26!=0 || row27!=0 || row00!=0 || Row==RowCount-4 || row12>12 || row50!=0 || row51!=0 || row52!=0 || row53!=0 || row54!=0 || row55!=0)
                            {
                                this.Row=this.Row+3;
                                for(int i=0;i<1;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-3;
                                myData[] row4=(myData[])this.myList[Row+3];
                                row4[this.Col].color=0;
                            }
                        }
                        if(compareit)
                        {
                            // A compare block follows the same pattern one level further, down to
                            // Row+4 with RowCount−5.
                            if(row0[4].type!=0 || row0[5].type!=0 || row0[6].type!=0 || row0[1].node!=0 || row0[2].node!=0|| row0[3].node!=0|| row0[4].node!=0|| row0[5].node!=0|| row0[6].node!=0)
                            {
                                for(int i=0;i<5;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                myData[] currow=(myData[])this.myList[Row+1];
                                currow[Col].color=0;
                            }
                            else if(row17!=0 || row20!=0 || row21!=0 || Row==RowCount-2 || row10>12 || row40!=0 || row41!=0 || row42!=0 || row43!=0 || row44!=0 || row45!=0)
                            {
                                this.Row=this.Row+1;
                                for(int i=0;i<4;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-1;
                                myData[] row3=(myData[])this.myList[Row+1];
                                row3[this.Col].color=0;
                            }
                            else if(row23!=0 || row24!=0 || row25!=0 || Row==RowCount-3 || row11>12 || row30!=0 || row31!=0 || row32!=0 || row33!=0 || row34!=0 || row35!=0)
                            {
                                this.Row=this.Row+2;
                                for(int i=0;i<3;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-2;
                                myData[] row4=(myData[])this.myList[Row+2];
                                row4[this.Col].color=0;
                            }
                            else if(row26!=0 || row27!=0 || row00!=0 || Row==RowCount-4 || row12>12 || row50!=0 || row51!=0 || row52!=0 || row53!=0 || row54!=0 || row55!=0)
                            {
                                this.Row=this.Row+3;
                                for(int i=0;i<2;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-3;
                                myData[] row5=(myData[])this.myList[Row+3];
                                row5[this.Col].color=0;
                            }
                            else if(row01!=0 || row02!=0 || row03!=0 || Row==RowCount-5 || row13>12 || row60!=0 || row61!=0 || row62!=0 || row63!=0 || row64!=0 || row65!=0)
                            {
                                this.Row=this.Row+4;
                                for(int i=0;i<1;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-4;
                                myData[] row5=(myData[])this.myList[Row+4];
                                row5[this.Col].color=0;
                            }
                        }
                        // The Z class takes 7 rows, checked from Row+1 down to Row+6.
                        if(zit)
                        {
                            // With the target row in use, all 7 rows are inserted at Row; when
                            // Row+k is the first row in use, 7−k rows go in at Row+k.
                            if(row0[4].type!=0 || row0[5].type!=0 || row0[6].type!=0 || row0[1].node!=0 || row0[2].node!=0|| row0[3].node!=0|| row0[4].node!=0|| row0[5].node!=0|| row0[6].node!=0)
                            {
                                for(int i=0;i<7;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                myData[] currow=(myData[])this.myList[Row+1];
                                currow[Col].color=0;
                            }
                            else if(row17!=0 || row20!=0 || row21!=0 || Row==RowCount-2 || row10>12 || row40!=0 || row41!=0 || row42!=0 || row43!=0 || row44!=0 || row45!=0)
                            {
                                this.Row=this.Row+1;
                                for(int i=0;i<6;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-1;
                                myData[] row3=(myData[])this.myList[Row+1];
                                row3[this.Col].color=0;
                            }
                            else if(row23!=0 || row24!=0 || row25!=0 || Row==RowCount-3 || row11>12 || row30!=0 || row31!=0 || row32!=0 || row33!=0 || row34!=0 || row35!=0)
                            {
                                this.Row=this.Row+2;
                                for(int i=0;i<5;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-2;
                                myData[] row4=(myData[])this.myList[Row+2];
                                row4[this.Col].color=0;
                            }
                            else if(row26!=0 || row27!=0 || row00!=0 || Row==RowCount-4 || row12>12 || row50!=0 || row51!=0 || row52!=0 || row53!=0 || row54!=0 || row55!=0)
                            {
                                this.Row=this.Row+3;
                                for(int i=0;i<4;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-3;
                                myData[] row5=(myData[])this.myList[Row+3];
                                row5[this.Col].color=0;
                            }
                            else if(row01!=0 || row02!=0 || row03!=0 || Row==RowCount-5 || row13>12 || row60!=0 || row61!=0 || row62!=0 || row63!=0 || row64!=0 || row65!=0)
                            {
                                this.Row=this.Row+4;
                                for(int i=0;i<3;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-4;
                                myData[] row6=(myData[])this.myList[Row+4];
                                row6[this.Col].color=0;
                            }
                            else if(row05!=0 || row06!=0 || row36!=0 || Row==RowCount-6 || row04>12 || row70!=0 || row71!=0 || row72!=0 || row73!=0 || row74!=0 || row75!=0)
                            {
                                this.Row=this.Row+5;
                                for(int i=0;i<2;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-5;
                                myData[] row6=(myData[])this.myList[Row+5];
                                row6[this.Col].color=0;
                            }
                            else if(row37!=0 || row46!=0 || row47!=0 || Row==RowCount-7 || row07>12 || row80!=0 || row81!=0 || row82!=0 || row83!=0 || row84!=0 || row85!=0)
                            {
                                this.Row=this.Row+6;
                                for(int i=0;i<1;i++)
                                {
                                    this.insert_Click1(sender, e);
                                }
                                this.Row=this.Row-6;
                                myData[] row7=(myData[])this.myList[Row+6];
                                row7[this.Col].color=0;
                            }
                        }
                    }
                    else
                    {
                        // On the last row there is nothing below to inspect, so the full height is
                        // inserted. For EM, the type in column 3 of the target row is cleared
                        // first.
                        if(eMit)
                        {
                            myData[] row0=(myData[])this.myList[Row];
                            row0[3].type=0;
                            for(int i=0;i<2;i++)
                            {
                                this.insert_Click1(sender, e);
                            }
                        }
                        else if(mit)
                        {
                            for(int i=0;i<3;i++)
                            {
                                this.insert_Click1(sender, e);
                            }
                        }
                        else if(dit)
                        {
                            for(int i=0;i<4;i++)
                            {
                                this.insert_Click1(sender, e);
                            }
                        }
                        else if(compareit)
                        {
                            for(int i=0;i<5;i++)
                            {
                                this.insert_Click1(sender, e);
                            }
                        }
                        else if(zit)
                        {
                            for(int i=0;i<7;i++)
                            {
                                this.insert_Click1(sender, e);
                            }
                        }
                    }
                    // Shared with the basic-element path: a target still on the final list entry
                    // gets one more insert_Click1 call.
                    if(Row==myList.Count-1)
                    {
                        insert_Click1(sender, e);
                    }
                    myData[] Row1=(myData[])this.myList[Row];
                    // For a column-4 block (column 0 of the copy below 12), empty cells from Col
                    // through column 3 of the target row get type 1, so no cell before the block
                    // stays at 0. A type of exactly 12 in column 0 matches neither this test nor
                    // the next.
                    if(hcopy[0].type<12)
                    {
                        for(int i=Col;i<4;i++)
                        {
                            if(Row1[i].type==0)
                            {
                                Row1[i].type=1;
                            }
                        }
                    }
                    // A column-0 function is written directly. funRange2 gets its type and start
                    // row first, then addr and type of copied rows 0 and 1 go into Row and Row+1.
                    // Node and color are not copied, and only two rows are written whatever the
                    // class.
                    if(hcopy[0].type>12)
                    {
                        this.funRange2(hcopy[0].type,this.Row);
                        for(int i=Row;i<=Row+1;i++)
                        {
                            myData[] currow=(myData[])this.myList[i];
                            copyData[] curcopy=(copyData[])this.copyList[i-Row];
                            for(int j=0;j<8;j++)
                            {
                                currow[j].addr=curcopy[j].addr;
                                currow[j].type=curcopy[j].type;
                            }
                        }
                    }
                    // A column-4 function is placed by copyfun with a class number: 1 EM, 2 M, 3
                    // D, 4 compare, 6 Z. The flags come from one if/else chain, so at most one
                    // copyfun call is made.
                    if(hcopy[4].type>12)
                    {
                        this.funRange2(hcopy[4].type,this.Row);
                        if(eMit)
                        {
                            this.copyfun(1);
                        }
                        if(mit)
                        {
                            this.copyfun(2);
                        }
                        if(dit)
                        {
                            this.copyfun(3);
                        }
                        if(compareit)
                        {
                            this.copyfun(4);
                        }
                        if(zit)
                        {
                            this.copyfun(6);
                        }
                    }
                    // Redraws through the refresh handler, passed a null sender and null
                    // arguments.
                    this.refresh_ItemClick(null, null);
                }
                else
                {
                    // A basic element may not land anywhere inside a function region. Unlike the
                    // function path, the cursor is not moved to the region start.
                    if(funList.Count>0)
                    {
                        for(int i=0;i<funList.Count;i++)
                        {
                            DetectRegion funData1=(DetectRegion)funList[i];
                            if(Row>=funData1.Start.RowRegion && Row<=funData1.End.RowRegion && Col<=funData1.End.ColRegion && Col>=funData1.Start.ColRegion)
                            {
                                // Shows resource string 85, or for zh-CN the built-in text saying
                                // a basic instruction cannot be pasted here.
                                if((ci.ToString())!="zh-CN")
                                {
                                    MessageBox.Show(manager.GetString("85"));
                                    return;
                                }
                                else
                                {
                                    MessageBox.Show("不能在此粘贴基本指令！");
                                    return;
                                }
                            }
                        }
                    }
                    if(Row==myList.Count-1)
                    {
                        insert_Click1(sender, e);
                    }
                    // Column 7 is reserved: types 4 and 5 may only go there, and every other type
                    // may not. For example, type 4 at Col 3 is refused with string 86, and type 2
                    // at Col 7 with string 87.
                    if(hcopy[0].type==4 || hcopy[0].type==5)
                    {
                        if(Col!=7)
                        {
                            if((ci.ToString())!="zh-CN")
                            {
                                MessageBox.Show(manager.GetString("86"));
                                return;
                            }
                            else
                            {
                                MessageBox.Show("不能在此位置粘贴输出线圈！");
                                return;
                            }
                        }
                    }
                    if(hcopy[0].type!=4 && hcopy[0].type!=5)
                    {
                        if(Col==7)
                        {
                            if((ci.ToString())!="zh-CN")
                            {
                                MessageBox.Show(manager.GetString("87"));
                                return;
                            }
                            else
                            {
                                MessageBox.Show("不能在此位置粘贴非输出器件！");
                                return;
                            }
                        }
                    }
                    // Only addr and type are written. The node and color of the target cell are
                    // left as they were, and the cells around it are not touched.
                    myData[] currow=(myData[])this.myList[this.Row];
                    currow[this.Col].addr=hcopy[0].addr;
                    currow[this.Col].type=hcopy[0].type;
                    // Repaints a 120×80 area starting at the cell's corner, shifted by the scroll
                    // position. Columns are 60 pixels apart with a 100-pixel left offset; rows are
                    // 40 pixels apart with a 30-pixel top offset. For Col 2, Row 3 unscrolled that
                    // is x 220, y 150, covering two columns and two rows.
                    this.Invalidate(new Rectangle(this.Col*60+100+this.AutoScrollPosition.X,this.Row*40+30+this.AutoScrollPosition.Y,120,80));
                }
                // Resets the scroll area to 800 by InitialSize and moves textBox1 to the left edge
                // at Row's top, using the same row geometry as the repaint.
                this.AutoScrollMinSize = new Size(800,InitialSize);
                this.textBox1.Location = new Point(0,Row*40+30+this.AutoScrollPosition.Y);
            }
            else
            {
                // Block path: a cursor anywhere in a region of type 13 or 14 is moved to that
                // region's first row, column 0, so the block starts where that region starts.
                for(int i=0;i<funList.Count;i++)
                {
                    DetectRegion funData1=(DetectRegion)funList[i];
                    if(Row>=funData1.Start.RowRegion && Row<=funData1.End.RowRegion)
                    {
                        if(funData1.type==13 || funData1.type==14)
                        {
                            this.Row=funData1.Start.RowRegion;
                            this.Col=0;
                        }
                    }
                }
                // After that move, a cursor on any region's rows below its first row refuses the
                // paste whatever the region's type. The message is string 88, or its zh-CN text.
                for(int i=0;i<funList.Count;i++)
                {
                    DetectRegion funData1=(DetectRegion)funList[i];
                    if(Row>funData1.Start.RowRegion && Row<=funData1.End.RowRegion)
                    {
                        if(funData1.type!=13||funData1.type!=14)
                        {
                            if((ci.ToString())!="zh-CN")
                            {
                                MessageBox.Show(manager.GetString("88"));
                                return;
                            }
                            else
                            {
                                MessageBox.Show("不能在此位置进行多行粘贴");
                                return;
                            }
                        }
                    }
                }
                // Insert count for a block of range+1 rows: an empty target row, when Row is not
                // RowCount−1, is reused and saves one insert. A last copied row with any node set
                // needs one extra. With range 2, an empty target and no nodes gives 2 inserts, an
                // occupied target 3, and an occupied target plus nodes 4.
                copyData[] temp=(copyData[])copyList[range];
                myData[] temp1=(myData[])this.myList[Row];
                if(temp[0].node!=0 || temp[1].node!=0 || temp[2].node!=0 || temp[3].node!=0 || temp[4].node!=0 || temp[5].node!=0 || temp[6].node!=0 || temp[7].node!=0)
                {
                    if(temp1[0].type!=0 || temp1[1].type!=0 || temp1[2].type!=0 || temp1[3].type!=0 || temp1[4].type!=0 || temp1[5].type!=0 || temp1[6].type!=0 || temp1[7].type!=0 || Row==RowCount-1)
                    {
                        for(int i=0;i<=range+1;i++)
                        {
                            this.insert_Click1(sender, e);
                        }
                    }
                    else
                    {
                        for(int i=0;i<=range;i++)
                        {
                            this.insert_Click1(sender, e);
                        }
                    }
                }
                else if(temp1[0].type!=0 || temp1[1].type!=0 || temp1[2].type!=0 || temp1[3].type!=0 || temp1[4].type!=0 || temp1[5].type!=0 || temp1[6].type!=0 || temp1[7].type!=0 || Row==RowCount-1)
                {
                    for(int i=0;i<=range;i++)
                    {
                        this.insert_Click1(sender, e);
                    }
                }
                else
                {
                    for(int i=0;i<range;i++)
                    {
                        this.insert_Click1(sender, e);
                    }
                }
                // Copies addr, node and type, but not color, of copied rows 0 to range into rows
                // Row to Row+range.
                for(int i=Row;i<=Row+range;i++)
                {
                    myData[] temp2=(myData[])this.myList[i];
                    copyData[] temp3=(copyData[])copyList[i-Row];
                    for(int j=0;j<8;j++)
                    {
                        temp2[j].addr=temp3[j].addr;
                        temp2[j].node=temp3[j].node;
                        temp2[j].type=temp3[j].type;
                    }
                }
                // Every pasted cell with a type above 12 is registered with funRange2 under its
                // own row, so one block can carry several functions.
                for(int i=Row;i<=Row+range;i++)
                {
                    myData[] temp2=(myData[])this.myList[i];
                    for(int j=0;j<8;j++)
                    {
                        if(temp2[j].type>12)
                        {
                            this.funRange2(temp2[j].type,i);
                        }
                    }
                }
                // When the row above has any node set, one more insert_Click1 call is made. Column
                // 0 of the current row then gets color 0, the cursor moves down a row, and that
                // row's column 0 gets color 1.
                if(this.Row>0)
                {
                    myData[] temp2=(myData[])this.myList[this.Row-1];
                    if(temp2[0].node!=0 || temp2[1].node!=0 || temp2[2].node!=0 || temp2[3].node!=0 || temp2[4].node!=0 || temp2[5].node!=0 || temp2[6].node!=0 || temp2[7].node!=0)
                    {
                        this.insert_Click1(sender, e);
                        myData[] temp3=(myData[])this.myList[this.Row];
                        temp3[0].color=0;
                        Row++;
                        myData[] temp5=(myData[])this.myList[this.Row];
                        temp5[0].color=1;
                    }
                }
                // A function in column 0 of the final cursor row gets color 1 in all 8 cells of
                // that row and the next one.
                myData[] temp4=(myData[])this.myList[this.Row];
                if(temp4[0].type>12)
                {
                    for(int i=this.Row;i<this.Row+2;i++)
                    {
                        myData[] temp2=(myData[])this.myList[i];
                        for(int j=0;j<8;j++)
                        {
                            temp2[j].color=1;
                        }
                    }
                }
                // Same scroll and textBox1 placement as the single-row path, followed by a full
                // refresh.
                this.AutoScrollMinSize = new Size(800,InitialSize);
                this.textBox1.Location = new Point(0,Row*40+30+this.AutoScrollPosition.Y);
                refresh_ItemClick(null,null);
            }
        }
    }
    else
    {
        // Validation failed, so nothing is pasted. Non-zh-CN cultures get resource strings 89 and
        // 90 as text and caption. zh-CN gets the built-in warning about out-of-range addresses or
        // instructions. Both use the Hand icon.
        if((ci.ToString())!="zh-CN")
        {
            MessageBox.Show(manager.GetString("89"),manager.GetString("90"),MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            MessageBox.Show("拷贝的数据中存在超范围地址或指令!","警告",MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
    }
}
