/*
 * Prints a ladder-style program listing one page per call: PrintlddProcess draws rows of myList
 * from the shared PrintRowCount cursor onward and tells the caller through e.HasMorePages whether
 * another page follows. Each row is a myData[] whose cells are drawn by type code as wires,
 * contacts and coils, or, for codes above 12, as an instruction box whose parameters are cut from
 * cell 4's addr at fixed character offsets. Contacts and coils also print a comment string looked
 * up in adList from digits inside their addr. PrintRowCount is rewound to 0 when the list is used
 * up or an exception ends the page.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws one page from the PrintPageEventArgs it is given and sets e.HasMorePages before
		/// returning. It keeps no position of its own: PrintRowCount must hold its value between
		/// calls so that each page resumes at the first row the previous page did not draw, and it
		/// must be 0 before the first page of a print.
		/// </summary>
		public void PrintlddProcess(System.Drawing.Printing.PrintPageEventArgs e)
		{	
			// Any of these throws into the catch at the end, which abandons the rest of the page:
			// an addr too short for a Substring, non-digits where int.Parse expects a number, an
			// adList index out of range, or a row with too few cells for d[4] or d[7].
			try
			{   
				System.Drawing.Graphics g = e.Graphics;
				// fontHeight becomes the number of rows per page; fontHeightTop is the y of the
				// row being drawn and stays 0 until the first row is placed.
				float fontHeight = 0.0f;
				float fontHeightTop = 0.0f;
				// Count counts rows drawn on this page only; PrintRowCount counts rows across the
				// whole print.
				int Count = 0;
				// Row and cell positions are measured from the margin's top-left corner, while the
				// frame lines' y range, the coil address column at x 550 and the trailing text at
				// x 590 are fixed page coordinates.
				float left = e.MarginBounds.Left;
				float top = e.MarginBounds.Top;
				// Rows are 40 units apart, so the margin height divided by 40 is the row budget.
				// Both operands are int, so the division truncates before the float conversion: a
				// margin height of 1010 gives 25 rows, not 25.25.
				fontHeight = e.MarginBounds.Height/40;
				// A page is drawn only while PrintRowCount is below myList.Count. Otherwise the
				// else branch closes the job.
				if(PrintRowCount<myList.Count)
				{					
					// answerFont writes addresses under symbols and at x 550; answerFont1, one
					// point smaller, writes the blue adList comment above contacts and coils; the
					// row numbers and box texts use the form's own Font.
					Font answerFont = new Font("Arial",8);
					// Centred text is placed with its middle on the given x, so a cell's address
					// and comment sit over colLeft+30, the midpoint of the 60-unit symbol.
					System.Drawing.StringFormat DrawFormat = new System.Drawing.StringFormat();
					DrawFormat.Alignment = System.Drawing.StringAlignment.Center;
					// Near alignment starts text at x 590, for the trailing addr text after coils
					// and some instruction boxes.
					System.Drawing.StringFormat DrawFormat1 = new System.Drawing.StringFormat();
					DrawFormat1.Alignment = System.Drawing.StringAlignment.Near;
					// addrFont is used only for that blue trailing text at x 590.
					Font addrFont =new Font("ab",9);
					Font answerFont1 =new Font("Arial",7); 
					// Two 2-unit black vertical lines at left and left+480 frame the rows.
					// fontHeightTop is still 0 at this point, so they run from y 70 to y 1040 on
					// every page regardless of margins or of how many rows the page holds.
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black, 2), left,70,left,fontHeightTop+1040);
					g.DrawLine(new Pen(Color.Black, 2),480+left,70,480+left,fontHeightTop+1040);		  
					// Draws one row per pass until Count reaches the page's row budget; the check
					// after each row also stops the loop once the final row of myList has been
					// drawn, so a short last page ends early.
					while(Count<fontHeight)
					{
						// This only trips when the page has drawn more rows than myList holds in
						// total; the ordinary end of the list is handled by the check that follows
						// the increments.
						if(Count > myList.Count)
						{
							break;
						}
						
						// Each myList element must be a myData[]; PrintRowCount picks the row, so
						// any other element type raises InvalidCastException into the catch.
						myData[] d =(myData[])myList[PrintRowCount];
						// The y comes from Count, not from PrintRowCount, so every page starts at
						// its top margin: with top 100, the third row on a page (Count 2) is at
						// 180 whatever its place in the list.
						fontHeightTop = top+Count*40;
						// Symbols are laid out from rowTop, 20 above fontHeightTop, so the row's
						// wire at rowTop+22 runs 2 units below fontHeightTop, level with the row
						// number drawn from fontHeightTop-5.
						float rowTop = fontHeightTop-20;
						// Cells are drawn left to right; j only shifts x by cxCol, and a cell's
						// type alone decides what it contributes.
						for(int j = 0;j<d.Length;j++)
						{
							// Row is zero-based; the printed label is one-based.
							int rowNo = d[j].Row+1;
							float colLeft = left+j*cxCol;
							
							// These four ranges zero-pad the one-based number to four digits: Row
							// 4 prints 0005, Row 41 prints 0042, Row 998 prints 0999 and Row 1500
							// prints 1501. A negative Row, or one of 9999 or more, matches none
							// and gets no label. Every cell draws its label at the same point, 40
							// units left of the frame.
							if(d[j].Row>=0 && d[j].Row<9)
							{
								g.DrawString("000"+rowNo.ToString(), Font, new SolidBrush(this.ForeColor), left-40, fontHeightTop-5);
							}
							if(d[j].Row>=9   && d[j].Row<99)
							{
								g.DrawString("00"+rowNo.ToString(), Font, new SolidBrush(this.ForeColor), left-40, fontHeightTop-5);
							}
							if(d[j].Row>=99  && d[j].Row<999)
							{
								g.DrawString("0"+rowNo.ToString(), Font, new SolidBrush(this.ForeColor), left-40, fontHeightTop-5);
							}
							if(d[j].Row>=999  && d[j].Row<9999)
							{
								g.DrawString(rowNo.ToString(), Font, new SolidBrush(this.ForeColor), left-40, fontHeightTop-5);
							}
							
							// Type 0 has no wire of its own; with node 1 it still draws the link
							// down to the row below.
							if(d[j].type==0)
							{ 
								if(d[j].node==1)
								{
									// The link runs at the cell's right edge from this row's wire
									// at rowTop+22 down 40 units, which lands exactly on the next
									// row's wire because rows are 40 apart; the same line appears
									// in types 1, 2 and 3.
									g.DrawLine(new System.Drawing.Pen(this.ForeColor), colLeft+60,rowTop+22,colLeft+60,rowTop+22+40);
								}
							}
							// Type 1 is a plain wire across the cell's full 60 units, plus the
							// optional downward link.
							if(d[j].type==1)
							{
								if(d[j].node==1)
								{
									g.DrawLine(new System.Drawing.Pen(this.ForeColor),colLeft+60,rowTop+22,colLeft+60,rowTop+22+40);
								}
		
								g.DrawLine(new System.Drawing.Pen(this.ForeColor),colLeft,rowTop+22,colLeft+60,rowTop+22);//输入			
							}
							// Type 2 draws a contact: wire to x+25, two 2-unit-thick plates at
							// 25–26 and 34–35 spanning rowTop+17 to rowTop+27, and wire from 35 to
							// 60. The gap between the plates is centred on x+30, where the address
							// and comment texts are centred.
							if(d[j].type==2)
							{
								if(d[j].node==1)
								{
									g.DrawLine(new System.Drawing.Pen(this.ForeColor),colLeft+60,rowTop+22,colLeft+60,rowTop+22+40);
								}
								g.DrawLine(new Pen(this.ForeColor),colLeft,rowTop+22,colLeft+25,rowTop+22);//左边一横
								g.DrawLine(new Pen(this.ForeColor),colLeft+25,rowTop+17,colLeft+25,rowTop+27);//左边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+26,rowTop+17,colLeft+26,rowTop+27);//左边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+34,rowTop+17,colLeft+34,rowTop+27);//右边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+35,rowTop+17,colLeft+35,rowTop+27);//右边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+35,rowTop+22,colLeft+60,rowTop+22);//右边一横
								
								// The whole addr is printed under the symbol at rowTop+27;
								// left+30+j*cxCol is the same x as colLeft+30.
								g.DrawString(d[j].addr, answerFont, new SolidBrush(this.ForeColor), left+30+j*cxCol, rowTop+27,DrawFormat);
								// The characters at zero-based indexes 1 to 4 of addr are parsed
								// as an index into adList, and the character at index 6 picks
								// which of the entry's strings C0 to C7 is printed; index 5 is not
								// read. For an addr whose indexes 1 to 4 hold 0012 and whose index
								// 6 holds 3, entry 12's C3 is drawn.
								ClassAddressTable adc = (ClassAddressTable)adList[int.Parse(d[j].addr.Substring(1,4))];
								// Digits 0 to 6 select C0 to C6; any other parsed value, such as 7
								// or 9, falls to default and prints C7.
								switch(int.Parse(d[j].addr.Substring(6,1)))
								{
									case 0:
										// The chosen string is drawn in blue, in the smaller font,
										// centred over the symbol at rowTop+3.
										g.DrawString(adc.C0, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 1:
										g.DrawString(adc.C1, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 2:
										g.DrawString(adc.C2, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 3:
										g.DrawString(adc.C3, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 4:
										g.DrawString(adc.C4, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 5:
										g.DrawString(adc.C5, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 6:
										g.DrawString(adc.C6, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									default:
										g.DrawString(adc.C7, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
								}
							}
							// Type 3 draws the same contact as type 2 plus a diagonal from the
							// lower end of the left plate to the upper end of the right one; its
							// address text and adList lookup repeat the type 2 steps.
							if(d[j].type==3)
							{
								if(d[j].node==1)
								{
									g.DrawLine(new System.Drawing.Pen(this.ForeColor),colLeft+60,rowTop+22,colLeft+60,rowTop+22+40);
								}
								g.DrawLine(new Pen(this.ForeColor),colLeft,rowTop+22,colLeft+25,rowTop+22);//左边一横
								g.DrawLine(new Pen(this.ForeColor),colLeft+25,rowTop+17,colLeft+25,rowTop+27);//左边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+26,rowTop+17,colLeft+26,rowTop+27);//左边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+34,rowTop+17,colLeft+34,rowTop+27);//右边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+35,rowTop+17,colLeft+35,rowTop+27);//右边第一竖
								g.DrawLine(new Pen(this.ForeColor),colLeft+26,rowTop+27,colLeft+34,rowTop+17);//斜线
								g.DrawLine(new Pen(this.ForeColor),colLeft+35,rowTop+22,colLeft+60,rowTop+22);//右边一横
						
								g.DrawString(d[j].addr,  answerFont, new SolidBrush(this.ForeColor), colLeft+30, rowTop+27,DrawFormat);
								// Same index and selector positions as in type 2, so a change to
								// the addr layout has to be made in all four lookup blocks.
								ClassAddressTable adc = (ClassAddressTable)adList[int.Parse(d[j].addr.Substring(1,4))];
								switch(int.Parse(d[j].addr.Substring(6,1)))
								{
									case 0:
										g.DrawString(adc.C0, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 1:
										g.DrawString(adc.C1, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 2:
										g.DrawString(adc.C2, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 3:
										g.DrawString(adc.C3, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 4:
										g.DrawString(adc.C4, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 5:
										g.DrawString(adc.C5, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 6:
										g.DrawString(adc.C6, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									default:
										g.DrawString(adc.C7, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
								}
							}
							// Type 4 draws a coil: wire to x+25, a 14 by 12 ellipse from x+25 to
							// x+39, and wire from 39 to 60.
							if(d[j].type==4)//其它指令
							{
								g.DrawLine(new System.Drawing.Pen(this.ForeColor), colLeft,rowTop+22,colLeft+25, rowTop+22);
								g.DrawEllipse(new System.Drawing.Pen(this.ForeColor), colLeft+25, rowTop+15, 14, 12);
								g.DrawLine(new System.Drawing.Pen(this.ForeColor),colLeft+39, rowTop+22, colLeft+60, rowTop+22); 
								// The first seven addr characters go to the fixed column x 550,
								// not under the cell, so coil addresses line up in one column
								// whichever cell holds the coil; an addr shorter than seven
								// characters throws.
								g.DrawString(d[j].addr.Substring(0,7),   answerFont, new SolidBrush(this.ForeColor), 550, rowTop+27,DrawFormat);
								// The text from index 7 on is taken from cell 7's addr, not from
								// the current cell's, and printed left-aligned in blue at x 590 on
								// the row-number line; the row therefore needs at least eight
								// cells.
								g.DrawString(d[7].addr.Substring(7,d[7].addr.Length-7),   addrFont, new SolidBrush(Color.Blue), 590, fontHeightTop-5,DrawFormat1);
								// Then the same adList comment lookup as for contacts, centred
								// over the coil cell.
								ClassAddressTable adc = (ClassAddressTable)adList[int.Parse(d[j].addr.Substring(1,4))];
								switch(int.Parse(d[j].addr.Substring(6,1)))
								{
									case 0:
										g.DrawString(adc.C0, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 1:
										g.DrawString(adc.C1, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 2:
										g.DrawString(adc.C2, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 3:
										g.DrawString(adc.C3, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 4:
										g.DrawString(adc.C4, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 5:
										g.DrawString(adc.C5, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 6:
										g.DrawString(adc.C6, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									default:
										g.DrawString(adc.C7, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
								}
							}
							// Type 5 is type 4 with a 4 by 4 circle between the incoming wire,
							// which now stops at x+21, and the ellipse; the texts and lookup are
							// the same.
							if(d[j].type==5)
							{
								g.DrawLine(new Pen(this.ForeColor), colLeft, rowTop+22, colLeft+21, rowTop+22);
								g.DrawEllipse(new Pen(this.ForeColor), colLeft+21, rowTop+20, 4, 4);
								g.DrawEllipse(new Pen(this.ForeColor), colLeft+25, rowTop+15, 14, 12);
								g.DrawLine(new Pen(this.ForeColor), colLeft+39, rowTop+22, colLeft+60, rowTop+22);
								g.DrawString(d[j].addr.Substring(0,7), answerFont, new SolidBrush(this.ForeColor), 550, rowTop+27, DrawFormat);
								g.DrawString(d[7].addr.Substring(7,d[7].addr.Length-7), addrFont, new SolidBrush(Color.Blue), 590, fontHeightTop-5, DrawFormat1);
								ClassAddressTable adc = (ClassAddressTable)adList[int.Parse(d[j].addr.Substring(1,4))];
								switch(int.Parse(d[j].addr.Substring(6,1)))
								{
									case 0:
										g.DrawString(adc.C0, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 1:
										g.DrawString(adc.C1, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 2:
										g.DrawString(adc.C2, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 3:
										g.DrawString(adc.C3, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 4:
										g.DrawString(adc.C4, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 5:
										g.DrawString(adc.C5, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									case 6:
										g.DrawString(adc.C6, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
									default:
										g.DrawString(adc.C7, answerFont1, new SolidBrush(Color.Blue), left+30+j*cxCol, rowTop+3,DrawFormat);
										break;
								}
							}
							// Codes above 12 draw a whole instruction box instead of a one-cell
							// symbol. Codes 6 to 12 match no branch above or here and leave only
							// the row number, and a code above 36 reaches the switch but matches
							// no case.
							if(d[j].type>12)//功能指令
							{
								// One pen and brush serve every line and label of the chosen box.
								Pen linePen = new Pen(this.ForeColor);
								SolidBrush textBrush = new SolidBrush(this.ForeColor);
								// boxLeft is three cxCol steps in from the left frame. Most boxes
								// from 15 on follow one grid: input wires from boxLeft to +70 at
								// rowTop+22 and every 40 below, pin names 12 units above each wire
								// at +20, the body from +70 to +230 with the name at +70 and a
								// divider at +100, values at +105 in rows 40 apart from rowTop+30,
								// and an output stub leaving at +230.
								float boxLeft = left+3*cxCol;
								switch(d[j].type)
								{
									// Codes 13 and 14 are anchored at the current cell rather than
									// boxLeft: a 90 by 60 box at colLeft+10 with a wire from its
									// right side out to colLeft+480, and only a name inside.
									case 13:
										g.DrawLine(linePen, colLeft, rowTop+22, colLeft+10, rowTop+22);
										g.DrawRectangle(linePen, colLeft+10, rowTop+10, 90, 60);
										g.DrawLine(linePen, colLeft+100, rowTop+22, colLeft+480, rowTop+22);
										g.DrawString("END1", Font, textBrush, colLeft+30, rowTop+22);
										break;
									case 14:
										g.DrawLine(linePen, colLeft, rowTop+22, colLeft+10, rowTop+22);
										g.DrawRectangle(linePen, colLeft+10, rowTop+10, 90, 60);
										g.DrawLine(linePen, colLeft+100, rowTop+22, colLeft+480, rowTop+22);
										g.DrawString("END2", Font, textBrush, colLeft+30, rowTop+22);
										break;
									// TMR has one input and one value, cell 4's whole addr;
									// instead of one divided box it draws a 30-wide name box and a
									// 130-wide parameter box side by side, together spanning +70
									// to +230.
									case 15:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 30, 60);
										g.DrawRectangle(linePen, boxLeft+100, rowTop+10, 130, 60);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("TMR", Font, textBrush, boxLeft+70, rowTop+18);
										// The Chinese caption above the value is drawn only when
										// ci's string form is zh-CN; otherwise the parameter
										// column shows the value alone. The same test chooses
										// captions in every box below.
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("定时器号", Font, textBrush, boxLeft+100, rowTop+18);
										}
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString(d[4].addr, Font, textBrush, boxLeft+105, rowTop+30);
										break;
									// DEC: one input, a 160 by 100 box, and two values cut from
									// cell 4's addr, 5 characters from offset 0 and 4 from offset
									// 5, so addr needs at least 9 characters.
									case 16:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 100);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+110);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("DEC", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("数据地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("译码指令", Font, textBrush, boxLeft+100, rowTop+58);
										}
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
										g.DrawString(d[4].addr.Substring(5,4), Font, textBrush, boxLeft+105, rowTop+70);
										break;
									// CTR: four inputs at rowTop+22, +62, +102 and +142, a
									// 180-high box, and the whole addr as its one value.
									case 17:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("CTR", Font, textBrush, boxLeft+70, rowTop+18);
										// With zh-CN the four pin names sit at boxLeft+20; in the
										// else branch they start at boxLeft+3, nearer the left end
										// of the input wires.
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("记数器号", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("CN0", Font, textBrush, boxLeft+20, rowTop+10);
											g.DrawString("UPDOWN", Font, textBrush, boxLeft+20, rowTop+50);
											g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+90);
											g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+130);
										}
										else
										{
											g.DrawString("CN0", Font, textBrush, boxLeft+3, rowTop+10);
											g.DrawString("UPDOWN", Font, textBrush, boxLeft+3, rowTop+50);
											g.DrawString("RST", Font, textBrush, boxLeft+3, rowTop+90);
											g.DrawString("ACT", Font, textBrush, boxLeft+3, rowTop+130);
										}
										g.DrawString(d[4].addr, Font, textBrush, boxLeft+105, rowTop+30);
										break;
									// ROT: six inputs from rowTop+22 to rowTop+222, each name 12
									// units above its wire, and a 260-high box whose divider runs
									// its full height.
									case 18:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawString("RN0", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawString("DIR", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawString("POS", Font, textBrush, boxLeft+20, rowTop+130);
										g.DrawLine(linePen, boxLeft, rowTop+182, boxLeft+70, rowTop+182);
										g.DrawString("INC", Font, textBrush, boxLeft+20, rowTop+170);
										g.DrawLine(linePen, boxLeft, rowTop+222, boxLeft+70, rowTop+222);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+210);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 260);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+270);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("ROT", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("旋转位置数", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("当前位置地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("目标位置地址", Font, textBrush, boxLeft+100, rowTop+98);
											g.DrawString("计算结果地址", Font, textBrush, boxLeft+100, rowTop+138);
										}
										// addr is cut into fields of 4, 5, 5 and 5 characters at
										// offsets 0, 4, 9 and 14, so it needs at least 19
										// characters; each field goes one 40-unit row lower.
										g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
										g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+105, rowTop+70);
										g.DrawString(d[4].addr.Substring(9,5), Font, textBrush, boxLeft+105, rowTop+110);
										g.DrawString(d[4].addr.Substring(14,5), Font, textBrush, boxLeft+105, rowTop+150);
										break;
									// COD: three inputs, a 140-high box, and three values.
									case 19:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 140);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+150);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("COD", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("转换表中数据数目", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("转换参数地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("转换输出地址", Font, textBrush, boxLeft+100, rowTop+98);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+90);
										// Fields of 4, 5 and 5 characters at offsets 0, 4 and 9;
										// addr needs at least 14 characters.
										g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
										g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+105, rowTop+70);
										g.DrawString(d[4].addr.Substring(9,5), Font, textBrush, boxLeft+105, rowTop+110);
										break;
									// MOVE: one input, a 180-high box, and an output stub running
									// to +300 instead of +240.
									case 20:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+300, rowTop+22);
										g.DrawString("MOVE", Font, textBrush, boxLeft+70, rowTop+18);
										// Both branches cut the same four fields, 4, 4, 5 and 5
										// characters at offsets 0, 4, 8 and 13; they differ only
										// in placement, with the divider at +100 and values at
										// +105 under zh-CN, and +108 and +115 otherwise.
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("高4位比较数", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("低4位比较数", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("被处理数地址", Font, textBrush, boxLeft+100, rowTop+98);
											g.DrawString("操作结果地址", Font, textBrush, boxLeft+100, rowTop+138);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,4), Font, textBrush, boxLeft+105, rowTop+70);
											g.DrawString(d[4].addr.Substring(8,5), Font, textBrush, boxLeft+105, rowTop+110);
											g.DrawString(d[4].addr.Substring(13,5), Font, textBrush, boxLeft+105, rowTop+150);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+108, rowTop+10, boxLeft+108, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+115, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,4), Font, textBrush, boxLeft+115, rowTop+70);
											g.DrawString(d[4].addr.Substring(8,5), Font, textBrush, boxLeft+115, rowTop+110);
											g.DrawString(d[4].addr.Substring(13,5), Font, textBrush, boxLeft+115, rowTop+150);
										}
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+10);
										// Whatever lies from index 18 on goes to x 590 in blue,
										// like a coil's trailing text; an addr of exactly 18
										// characters leaves an empty string there and shorter ones
										// throw.
										g.DrawString(d[4].addr.Substring(18,d[4].addr.Length-18), addrFont, new SolidBrush(Color.Blue), 590, fontHeightTop-5, DrawFormat1);
										break;
									// COM: one input, a 60-high box, a 4-character value, and the
									// rest of addr from offset 4 printed at x 590.
									case 21:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 60);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+70);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+300, rowTop+22);
										g.DrawString("COM", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("继电器数目", Font, textBrush, boxLeft+100, rowTop+18);
										}
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
										g.DrawString(d[4].addr.Substring(4,d[4].addr.Length-4), addrFont, new SolidBrush(Color.Blue), 590, fontHeightTop-5, DrawFormat1);
										break;
									// JMP uses the COM layout and caption, differing only in its
									// name.
									case 22:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 60);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+70);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+300, rowTop+22);
										g.DrawString("JMP", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("继电器数目", Font, textBrush, boxLeft+100, rowTop+18);
										}
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
										g.DrawString(d[4].addr.Substring(4,d[4].addr.Length-4), addrFont, new SolidBrush(Color.Blue), 590, fontHeightTop-5, DrawFormat1);
										break;
									// PARI: three inputs named OE, RST and ACT, a 140-high box,
									// and the whole addr as one value.
									case 23:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 140);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+150);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("PARI", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("被校验数据地址", Font, textBrush, boxLeft+100, rowTop+18);
										}
										g.DrawString("OE", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawString(d[4].addr, Font, textBrush, boxLeft+105, rowTop+30);
										break;
									// MWRT: two inputs, a 100-high box, and the whole addr as one
									// value.
									case 24:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 100);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("MWRT", Font, textBrush, boxLeft+70, rowTop+18);
										// Under zh-CN the divider is at +100 and the value at
										// +105; otherwise at +111 and +115, the same shift used by
										// DCNV, COMP, COIN, DSCH, XMOV and NUME below.
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("数据地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+110);
											g.DrawString(d[4].addr, Font, textBrush, boxLeft+105, rowTop+30);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+110);
											g.DrawString(d[4].addr, Font, textBrush, boxLeft+115, rowTop+30);
										}
										g.DrawString("DIN", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+50);
										break;
									// DCNV: four inputs, a 180-high box, and two 5-character
									// fields at offsets 0 and 5, so addr needs 10 characters.
									case 25:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("DCNV", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("被处理数地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("操作结果地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+105, rowTop+70);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+115, rowTop+30);
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+115, rowTop+70);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("CNV", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+130);
										break;
									// COMP: three inputs, a 140-high box, and two 5-character
									// fields at offsets 0 and 5.
									case 26:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 140);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("COMP", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("常数/参考数地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("被比较数地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+150);
											// Under zh-CN only, a first field that begins with a
											// space is drawn 5 units further left, at +100 instead
											// of +105.
											if(d[4].addr.Substring(0,1)==" ")
												g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+100, rowTop+30);
											else
												g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+105, rowTop+70);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+150);
											g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+115, rowTop+30);
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+115, rowTop+70);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("DAT", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+90);
										break;
									// COIN repeats the COMP layout with its own name, including
									// the space test on the first field.
									case 27:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 140);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("COIN", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("常数/参考数地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("被比较数地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+150);
											if(d[4].addr.Substring(0,1)==" ")
												g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+100, rowTop+30);
											else
												g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+105, rowTop+70);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+150);
											g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+115, rowTop+30);
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+115, rowTop+70);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("DAT", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+90);
										break;
									// DSCH: three input wires but a 180-high box and four values,
									// fields of 4, 5, 5 and 5 characters at offsets 0, 4, 9 and
									// 14.
									case 28:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("DSCH", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("表中数据数目", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("表首地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("被检索数据地址", Font, textBrush, boxLeft+100, rowTop+98);
											g.DrawString("操作结果地址", Font, textBrush, boxLeft+100, rowTop+138);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+105, rowTop+70);
											g.DrawString(d[4].addr.Substring(9,5), Font, textBrush, boxLeft+105, rowTop+110);
											g.DrawString(d[4].addr.Substring(14,5), Font, textBrush, boxLeft+105, rowTop+150);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+115, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+115, rowTop+70);
											g.DrawString(d[4].addr.Substring(9,5), Font, textBrush, boxLeft+115, rowTop+110);
											g.DrawString(d[4].addr.Substring(14,5), Font, textBrush, boxLeft+115, rowTop+150);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+90);
										break;
									// XMOV: four inputs, a 180-high box, and the same four fields
									// as DSCH.
									case 29:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("XMOV", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("表中数据数目", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("表首地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("输入或输出数据地址", Font, textBrush, boxLeft+100, rowTop+98);
											g.DrawString("存放相对地址的地址", Font, textBrush, boxLeft+100, rowTop+138);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+105, rowTop+70);
											g.DrawString(d[4].addr.Substring(9,5), Font, textBrush, boxLeft+105, rowTop+110);
											g.DrawString(d[4].addr.Substring(14,5), Font, textBrush, boxLeft+105, rowTop+150);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+190);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+115, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+115, rowTop+70);
											g.DrawString(d[4].addr.Substring(9,5), Font, textBrush, boxLeft+115, rowTop+110);
											g.DrawString(d[4].addr.Substring(14,5), Font, textBrush, boxLeft+115, rowTop+150);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("RW", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+130);
										break;
									// ADD: four inputs, a 180-high box with a divider at +100 in
									// both languages, and three 5-character fields at offsets 0, 5
									// and 10, so addr needs 15 characters.
									case 30:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("ADD", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("被加数地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("常数/加数地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("运算结果地址", Font, textBrush, boxLeft+100, rowTop+98);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("DAT", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+130);
										g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
										// A second field that begins with a space is drawn at +100
										// instead of +105; unlike COMP this shift applies in both
										// languages.
										if(d[4].addr.Substring(5,1)==" ")
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+100, rowTop+70);
										else
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+105, rowTop+70);
										g.DrawString(d[4].addr.Substring(10,5), Font, textBrush, boxLeft+105, rowTop+110);
										break;
									// SUB shares the ADD layout and field cuts, with its own name
									// and captions.
									case 31:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("SUB", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("被减数地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("常数/减数地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("运算结果地址", Font, textBrush, boxLeft+100, rowTop+98);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("DAT", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+130);
										g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
										if(d[4].addr.Substring(5,1)==" ")
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+100, rowTop+70);
										else
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+105, rowTop+70);
										g.DrawString(d[4].addr.Substring(10,5), Font, textBrush, boxLeft+105, rowTop+110);
										break;
									// MUL shares the ADD layout and field cuts.
									case 32:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("MUL", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("被乘数地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("常数/乘数地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("运算结果地址", Font, textBrush, boxLeft+100, rowTop+98);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("DAT", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+130);
										g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
										if(d[4].addr.Substring(5,1)==" ")
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+100, rowTop+70);
										else
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+105, rowTop+70);
										g.DrawString(d[4].addr.Substring(10,5), Font, textBrush, boxLeft+105, rowTop+110);
										break;
									// DIV shares the ADD layout and field cuts.
									case 33:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawLine(linePen, boxLeft, rowTop+102, boxLeft+70, rowTop+102);
										g.DrawLine(linePen, boxLeft, rowTop+142, boxLeft+70, rowTop+142);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 180);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+190);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("DIV", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("被除数地址", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("常数/除数地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("运算结果地址", Font, textBrush, boxLeft+100, rowTop+98);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("DAT", Font, textBrush, boxLeft+20, rowTop+50);
										g.DrawString("RST", Font, textBrush, boxLeft+20, rowTop+90);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+130);
										g.DrawString(d[4].addr.Substring(0,5), Font, textBrush, boxLeft+105, rowTop+30);
										if(d[4].addr.Substring(5,1)==" ")
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+100, rowTop+70);
										else
											g.DrawString(d[4].addr.Substring(5,5), Font, textBrush, boxLeft+105, rowTop+70);
										g.DrawString(d[4].addr.Substring(10,5), Font, textBrush, boxLeft+105, rowTop+110);
										break;
									// NUME: two inputs, a 100-high box, an output stub to +300,
									// fields of 4 and 5 characters at offsets 0 and 4, and the
									// rest from offset 9 printed at x 590.
									case 34:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawLine(linePen, boxLeft, rowTop+62, boxLeft+70, rowTop+62);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 100);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+300, rowTop+22);
										g.DrawString("NUME", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("常数", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("操作结果地址", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+110);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+105, rowTop+70);
											g.DrawString(d[4].addr.Substring(9,d[4].addr.Length-9), addrFont, new SolidBrush(Color.Blue), 590, fontHeightTop-5, DrawFormat1);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+110);
											g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+115, rowTop+30);
											g.DrawString(d[4].addr.Substring(4,5), Font, textBrush, boxLeft+115, rowTop+70);
											g.DrawString(d[4].addr.Substring(9,d[4].addr.Length-9), addrFont, new SolidBrush(Color.Blue), 590, fontHeightTop-5, DrawFormat1);
										}
										g.DrawString("BYT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+50);
										break;
									// DISP: one input, a 140-high box, and fields of 4, 4 and 5
									// characters at offsets 0, 4 and 8.
									case 35:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 140);
										g.DrawLine(linePen, boxLeft+100, rowTop+10, boxLeft+100, rowTop+150);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("DISP", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("总显示信息数", Font, textBrush, boxLeft+100, rowTop+18);
											g.DrawString("每段信息步数", Font, textBrush, boxLeft+100, rowTop+58);
											g.DrawString("信息控制地址", Font, textBrush, boxLeft+100, rowTop+98);
										}
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+10);
										g.DrawString(d[4].addr.Substring(0,4), Font, textBrush, boxLeft+105, rowTop+30);
										g.DrawString(d[4].addr.Substring(4,4), Font, textBrush, boxLeft+105, rowTop+70);
										g.DrawString(d[4].addr.Substring(8,5), Font, textBrush, boxLeft+105, rowTop+110);
										break;
									// DISPB: one input and one value, cut from offset 8 of addr
									// and drawn at rowTop+80, between the usual value rows;
									// characters 0 to 7 are not printed.
									case 36:
										g.DrawLine(linePen, boxLeft, rowTop+22, boxLeft+70, rowTop+22);
										g.DrawRectangle(linePen, boxLeft+70, rowTop+10, 160, 140);
										g.DrawLine(linePen, boxLeft+230, rowTop+22, boxLeft+240, rowTop+22);
										g.DrawString("DISPB", Font, textBrush, boxLeft+70, rowTop+18);
										if(ci.ToString()=="zh-CN")
										{
											g.DrawString("信息控制地址", Font, textBrush, boxLeft+110, rowTop+58);
											g.DrawLine(linePen, boxLeft+105, rowTop+10, boxLeft+105, rowTop+150);
										}
										else
										{
											g.DrawLine(linePen, boxLeft+111, rowTop+10, boxLeft+111, rowTop+150);
										}
										g.DrawString("ACT", Font, textBrush, boxLeft+20, rowTop+10);
										// CNC_TYPE decides the value's width: 4 characters when
										// true, 5 when false, so addr needs 12 or 13 characters
										// respectively.
										if(CNC_TYPE)
											g.DrawString(d[4].addr.Substring(8,4), Font, textBrush, boxLeft+115, rowTop+80);
										else
											g.DrawString(d[4].addr.Substring(8,5), Font, textBrush, boxLeft+115, rowTop+80);
										break;
								}
							}
						}
						
						// Both counters advance after every row, whatever its cells held, so the
						// next row is placed 40 units lower even when a tall box drawn for this
						// row reaches further down.
						PrintRowCount =PrintRowCount+1;
						Count =Count+1;
						// Once the last index, myList.Count-1, is drawn, the loop ends early: with
						// 60 rows and 25 per page, page three draws rows 50 to 59 and leaves here
						// with PrintRowCount 60.
						if(PrintRowCount>myList.Count-1)
						{
							break;
						}
						
					}
					// More pages are requested while rows of myList remain to be printed. The
					// last page rewinds PrintRowCount for the next print.
					if(PrintRowCount<myList.Count)
						e.HasMorePages =true;
					else
					{
						e.HasMorePages = false;
						PrintRowCount=0;
					}
				}
				else
				{
					// Reached when the cursor is already at or past the end on entry, for example
					// with an empty myList: the page is left blank and no further page is
					// requested.
					e.HasMorePages =false;
					PrintRowCount=0;
				}
			}
			catch(Exception ep)
			{
				// The cursor is rewound before reporting, so the next print starts at row 0 rather
				// than at the row that failed; e.HasMorePages is not assigned on this path.
				PrintRowCount=0;
				// The exception message is the body; the caption comes from manager.GetString
				// unless ci's string form is zh-CN, in which case a fixed Chinese caption is used.
				if (ci.ToString()!="zh-CN")
					MessageBox.Show(ep.Message, manager.GetString("91"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
				else
					MessageBox.Show(ep.Message, "打印出错",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}
	}
}
