/*
 * Prints the ladder program held in myList, one page per call, using the page data in
 * PrintPageEventArgs. Each element of myList is a myData[] row, and each cell in it is drawn by
 * its type code: wire segments, bar-pair and circle symbols, or boxed function blocks. Row numbers
 * go down the left margin, and blue captions from adList go above symbols. PrintRowCount is form
 * state that carries the next row index from one call to the next. Block parameters are cut from
 * fixed-width slices of cell 4's addr string, and the zh-CN culture adds Chinese captions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Timers;
using System.Drawing.Printing;


namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region 打印プログラム list表示
		/// <summary>
		/// Draws one page per call. The caller passes the page's PrintPageEventArgs. The method
		/// reads MarginBounds for layout, draws on e.Graphics and sets e.HasMorePages so that the
		/// print framework calls it again for the next page. Progress between calls is kept only in
		/// PrintRowCount, so a job must start with PrintRowCount at 0. Both the end paths and the
		/// error path set it back to 0.
		/// </summary>
		public void PrintlddProcess(PrintPageEventArgs e)
		{
            // Every parse, cast, index and Substring below can throw when the list data does not
            // have the expected shape. The catch turns any such exception into a message box
            // instead of letting it leave the print callback.
            try
            {
                Graphics g = e.Graphics;
                // i counts the rows drawn on this page and is checked against cy. It restarts at 0
                // on every call, while PrintRowCount carries the absolute row index across calls.
                int i = 0;
                // cy becomes the number of rows a page can hold. MarginBounds.Height and 40 are
                // both int, so the division truncates before the result is stored as a float. A
                // 900-unit margin gives 22 rows rather than 22.5, and each row takes 40 units of
                // height.
                float cy = 0;
                // cy1 is the top y of the row being drawn. It is still 0 when the two border lines
                // below use it.
                float cy1 = 0;
                // xp and yp are the top-left corner of the margin. Every cell x is xp plus a
                // column offset, and every row y is yp plus a multiple of 40.
                float xp = e.MarginBounds.Left;
                float yp = e.MarginBounds.Top;

			    //count the print numbers
			    cy = e.MarginBounds.Height/40;


			    // This is the stop branch. It runs once PrintRowCount has passed the last index.
			    // It prints nothing, clears HasMorePages and rewinds PrintRowCount to 0, so the
			    // next print job starts again at the first row. With an empty list, Count - 1 is
			    // -1, so this branch is taken on the first call.
			    if (PrintRowCount > myList.Count - 1) //stop
			    {
				    e.HasMorePages = false;
				    PrintRowCount = 0;
				    return;
			    }

			    // Arial 8 is used for the address text drawn under the symbol cells.
			    Font drawFontitleaddress = new Font("Arial",(float)8);
			    // Despite its name, this format centres text on the given x. An address drawn at x
			    // + 30 therefore sits in the middle of a 60-unit cell.
			    StringFormat myHorizontalRight = new StringFormat();	
			    myHorizontalRight.Alignment = StringAlignment.Center; 
	
			    // Near alignment makes text start at the given x. It is used for the blue trailing
			    // text placed at x = 590.
			    StringFormat myHorizontalLeft = new StringFormat();	
			    myHorizontalLeft.Alignment = StringAlignment.Near; 
		
			    // This 9-point font is built from the family name "ab". It draws the blue trailing
			    // text that symbol rows and some blocks put at x = 590.
			    Font drawFonttitle = new Font("ab",9);
			    // Arial 7 draws the blue captions that adList supplies above the bar and circle
			    // symbols.
			    Font drawFonttitle1 = new Font("Arial",(float)7);
		
			    // Two 2-unit black vertical lines frame the ladder at xp and xp + 480. Because cy1
			    // is still 0 here, they run from page y 70 to page y 1040 whatever the margins
			    // are, and they are redrawn on every page.
			    g.DrawLine(new Pen(Color.Black,2),xp,(float)70,xp,cy1+1040);
			    // The 480 offset here matches the 480 used by the END1 and END2 rail below, which
			    // ends at xp + n*cxCol + 480.
			    g.DrawLine(new Pen(Color.Black,2),480+xp,(float)70,480+xp,cy1+1040);

			    // Draws rows until the page holds cy of them. The end of myList is handled by the
			    // break after PrintRowCount is advanced, which leaves the loop as soon as the last
			    // row is drawn.
			    while (i < cy && i <= myList.Count)
			    {
				
				    // Each myList element must be a myData[]; otherwise the cast throws and the
				    // catch ends the job. PrintRowCount, not i, indexes the list, so the second
				    // page picks up where the first one stopped.
				    myData[] ls = (myData[])myList[PrintRowCount];

				    // Rows are 40 units apart, counted from the top margin. With yp = 100, row i =
				    // 3 on any page has cy1 = 220. Most glyphs below are offset from cy1 - 20, so
				    // their rail line, written cy1 + 22 - 20, lies at cy1 + 2.
				    cy1 = yp + (i * 40);
				    // n is the column of the cell within the row. Each cell type is tested by its
				    // own if statement, so a cell whose type matches none of them draws nothing.
				    for (int n=0;n<ls.Length;n++)
				    {
					    // Row is zero-based in the data, while the printed label is one-based.
					    int nrow = ls[n].Row + 1;
					
					    // The four ranges pad the one-based number to four digits and print it 40
					    // units left of the margin. For example, Row 4 gives nrow 5 and the label
					    // 0005. The test sits inside the cell loop, so the label is drawn once for
					    // every cell of the row, each time at the same position.
					    if ((ls[n].Row >= 0) && (ls[n].Row < 9))
					    {
						    g.DrawString("000"+nrow.ToString(), 
							    this.Font, new SolidBrush(this.ForeColor), 
							    xp - (float)40, cy1 - (float)5);
					    }
					    // Row 9 gives nrow 10 and the label 0010. Row 98 gives 0099.
					    if ((ls[n].Row >= 9) && (ls[n].Row < 99))
					    {
						    g.DrawString("00"+nrow.ToString(), 
							    this.Font, new SolidBrush(this.ForeColor), 
							    xp - (float)40, cy1 - (float)5);
					    }
					    // Row 99 gives 0100. The range bounds sit at 9, 99 and 999 because nrow is
					    // one more than Row.
					    if ((ls[n].Row >= 99) && (ls[n].Row < 999))
					    {
						    g.DrawString("0"+nrow.ToString(), 
							    this.Font, new SolidBrush(this.ForeColor), 
							    xp - (float)40, cy1 - (float)5);
					    }
					    // Row 999 gives 1000 with no padding. A Row of 9999 or more, or a negative
					    // Row, matches no range and leaves the label blank.
					    if ((ls[n].Row >= 999) && (ls[n].Row < 9999))
					    {
						    g.DrawString(nrow.ToString(), 
							    this.Font, new SolidBrush(this.ForeColor), 
							    xp - (float)40, cy1 - (float)5);
					    }
					    // Type 0 draws no symbol of its own. With node 1 it only drops a vertical
					    // link at the cell's right edge, x + 60. The link starts at the rail at
					    // cy1 + 2 and runs down 40 units, which is exactly the rail of the next
					    // row.
					    if ((ls[n].type == 0) && (ls[n].node == 1))
					    {
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 60, cy1 + 22 - 20, 
							    xp + n*cxCol + 60, cy1 + 22 - 20 + 40);
					    }
					    // Type 1 is a plain horizontal segment across the cell on the rail line.
					    // It also takes the same optional downward link as type 0.
					    if (ls[n].type == 1)
					    {
						    // A node of 1 adds the downward link in cell types 0 to 3. Types 4 and
						    // 5 never test node.
						    if (ls[n].node == 1)
						    {
							    g.DrawLine(new Pen(this.ForeColor),
								    xp + n*cxCol + 60, cy1 + 22 - 20, 
								    xp + n*cxCol + 60, cy1 + 22 - 20 + 40);
						    }
						    // The segment runs from the cell's left edge to x + 60. This drawn
						    // width is fixed at 60 units and does not depend on cxCol.
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol , cy1 + 22 - 20, 
							    xp + n*cxCol + 60 , cy1 + 22 - 20);
					    }
					    // Type 2 draws a symbol on the rail. It has a lead-in to x + 25, two thick
					    // bars at x + 25/26 and x + 34/35 running from cy1 - 3 to cy1 + 7, and a
					    // lead-out from x + 35 to x + 60. The full address goes below the symbol
					    // and an adList caption goes above it.
					    if (ls[n].type == 2)
					    {
						    if (ls[n].node == 1)
						    {
							    g.DrawLine(new Pen(this.ForeColor),
								    xp + n*cxCol + 60, cy1 + 22 - 20, 
								    xp + n*cxCol + 60, cy1 + 22 - 20 + 40);
						    }
						    // The lead-in starts at the cell's left edge and stops at the first
						    // bar, 25 units in.
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol , cy1 + 22 - 20, 
							    xp + n*cxCol + 25, cy1 + 22 - 20);
						    // Each bar is drawn as two adjacent 1-unit lines, which makes it 2
						    // units thick. The bars reach 5 units above and below the rail.
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 25 , cy1 + 17 - 20, 
							    xp + n*cxCol + 25, cy1 + 27 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 26 , cy1 + 17 - 20, 
							    xp + n*cxCol + 26, cy1 + 27 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 34 , cy1 + 17 - 20, 
							    xp + n*cxCol + 34, cy1 + 27 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 35 , cy1 + 17 - 20, 
							    xp + n*cxCol + 35, cy1 + 27 - 20);
						    // The lead-out starts at the outer edge of the second bar and reaches
						    // the cell's right edge at x + 60.
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 35, cy1 + 22 - 20, 
							    xp + n*cxCol + 60 , cy1 + 22- 20);
						    // The whole addr string is centred under the symbol at x + 30, 5 units
						    // below the bottom of the bars.
						    g.DrawString(ls[n].addr, drawFontitleaddress, new SolidBrush(this.ForeColor),
							    xp + 30 + n*cxCol , cy1 + 27 - 20, myHorizontalRight);
	
						    // Characters 1 to 4 of addr are parsed as an integer that indexes
						    // adList, whose elements must be ClassAddressTable. For an addr whose
						    // characters 1 to 4 read 0012, the caption comes from adList[12]. A
						    // non-digit there, or an index outside adList, throws, and the catch
						    // ends the job.
						    ClassAddressTable t = (ClassAddressTable)adList[Int32.Parse(ls[n].addr.Substring(1,4))];
						
						    // Character 6 of addr chooses which of C0 to C7 becomes the blue
						    // caption, centred at x + 30 at cy1 - 17, above the bars. Digits 0 to
						    // 6 map to C0 to C6, and 7, 8 and 9 all fall to default and use C7. An
						    // addr shorter than 7 characters makes Substring throw.
						    switch (Int32.Parse(ls[n].addr.Substring(6,1)))
						    {
							    case 0:
								    g.DrawString(t.C0 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 +3 - 20, myHorizontalRight);
								    break;
							    case 1:
								    g.DrawString(t.C1 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 2:
								    g.DrawString(t.C2 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 3:
								    g.DrawString(t.C3 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 +3 - 20, myHorizontalRight);
								    break;
							    case 4:
								    g.DrawString(t.C4 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 +3 - 20, myHorizontalRight);
								    break;
							    case 5:
								    g.DrawString(t.C5 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 6:
								    g.DrawString(t.C6 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    default:
								    g.DrawString(t.C7 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
						    }
					    }
					    // Type 3 repeats the drawing of type 2 and adds a diagonal stroke across
					    // the gap between the bars. The node link, centred address and caption
					    // lookup work exactly as in type 2.
					    if (ls[n].type == 3)
					    {
						    if (ls[n].node == 1)
						    {
							    g.DrawLine(new Pen(this.ForeColor),
								    xp + n*cxCol + 60, cy1 + 22 - 20, 
								    xp + n*cxCol + 60, cy1 + 22 - 20 + 40);
						    }
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol , cy1 + 22 - 20, 
							    xp + n*cxCol + 25, cy1 + 22 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 25 , cy1 + 17 - 20, 
							    xp + n*cxCol + 25, cy1 + 27 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 26 , cy1 + 17 - 20, 
							    xp + n*cxCol + 26, cy1 + 27 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 34 , cy1 + 17 - 20, 
							    xp + n*cxCol + 34, cy1 + 27 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 35, cy1 + 17 - 20, 
							    xp + n*cxCol + 35, cy1 + 27 - 20);
						    // The diagonal runs from the lower end of the left bar, (x + 26, cy1 +
						    // 7), to the upper end of the right bar, (x + 34, cy1 - 3). It is the
						    // only drawing difference from type 2.
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 26, cy1 + 27 - 20, 
							    xp + n*cxCol + 34, cy1 + 17 - 20);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 35, cy1 + 22 - 20, 
							    xp + n*cxCol + 60 , cy1 + 22- 20);
						    // This is the same centred address as in type 2. The terms of the x
						    // sum are written in another order, but the value is still x + 30.
						    g.DrawString(ls[n].addr, drawFontitleaddress, new SolidBrush(this.ForeColor),
							    xp + n*cxCol + 30, cy1 + 27 - 20, myHorizontalRight);
						    // The caption lookup mirrors type 2: the adList index comes from
						    // characters 1 to 4 and the C0 to C7 column from character 6.
						    ClassAddressTable t = (ClassAddressTable)adList[Int32.Parse(ls[n].addr.Substring(1,4))];
						
						    switch (Int32.Parse(ls[n].addr.Substring(6,1)))
						    {
							    case 0:
								    g.DrawString(t.C0 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 1:
								    g.DrawString(t.C1 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 2:
								    g.DrawString(t.C2 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3- 20, myHorizontalRight);
								    break;
							    case 3:
								    g.DrawString(t.C3 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 4:
								    g.DrawString(t.C4 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 5:
								    g.DrawString(t.C5 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 6:
								    g.DrawString(t.C6 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    default:
								    g.DrawString(t.C7 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
						    }
					    }
					    // Type 4 draws a circle symbol on the rail and prints the first seven addr
					    // characters at a fixed page column. It also prints row text taken from
					    // cell 7 and adds the adList caption above the circle. Unlike types 0 to
					    // 3, it never draws a downward link.
					    if (ls[n].type == 4)
					    {
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol , cy1 + 22 - 20, 
							    xp + n*cxCol +25, cy1 + 22 - 20);
						    // The 14 by 12 ellipse spans x + 25 to x + 39 and cy1 - 5 to cy1 + 7,
						    // so it straddles the rail at cy1 + 2. The lead-out starts at x + 39,
						    // where the ellipse ends.
						    g.DrawEllipse(new Pen(this.ForeColor),
							    xp + n*cxCol + 25, cy1 + 15 - 20,
							    14, 12);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 39 , cy1 + 22 - 20, 
							    xp + n*cxCol + 60 , cy1 + 22- 20);
						    // x = 550 is an absolute position, not offset by xp or by the column.
						    // Every type 4 and type 5 cell therefore prints its address in the
						    // same page column. Substring(0, 7) needs addr to have at least 7
						    // characters.
						    g.DrawString(ls[n].addr.Substring(0,7), drawFontitleaddress, new SolidBrush(this.ForeColor),
							    (float)550 , cy1 + 27 - 20, myHorizontalRight);
						    // This text comes from cell 7, whatever column n holds the symbol.
						    // Everything after the first 7 characters of ls[7].addr is drawn in
						    // blue, left-aligned from x = 590. The row must have at least 8 cells,
						    // and ls[7].addr must have at least 7 characters; an addr of exactly 7
						    // characters prints an empty string.
						    g.DrawString(ls[7].addr.Substring(7,ls[7].addr.Length-7) , drawFonttitle, new SolidBrush(Color.Blue),
							    (float)590, cy1 - (float)5, myHorizontalLeft);

						    // The caption lookup is the same as for types 2 and 3: the adList
						    // index comes from characters 1 to 4 and the column from character 6.
						    ClassAddressTable t = (ClassAddressTable)adList[Int32.Parse(ls[n].addr.Substring(1,4))];
						
						    switch (Int32.Parse(ls[n].addr.Substring(6,1)))
						    {
							    case 0:
								    g.DrawString(t.C0 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 1:
								    g.DrawString(t.C1 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 2:
								    g.DrawString(t.C2 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 3:
								    g.DrawString(t.C3 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 4:
								    g.DrawString(t.C4 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 5:
								    g.DrawString(t.C5 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 6:
								    g.DrawString(t.C6 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    default:
								    g.DrawString(t.C7 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
						    }
	
					    }
					    // Type 5 is type 4 with a 4 by 4 circle added just before the main circle,
					    // and its lead-in stops at x + 21 to meet it. The address, the cell 7 text
					    // and the caption steps repeat those of type 4.
					    if (ls[n].type == 5)
					    {
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol , cy1 + 22 - 20, 
							    xp + n*cxCol +21, cy1 + 22 - 20);
						    // The small circle covers x + 21 to x + 25 and cy1 to cy1 + 4, so it
						    // touches the main circle's left edge at x + 25.
						    g.DrawEllipse(new Pen(this.ForeColor),
							    xp + n*cxCol + 21, cy1 - 20 + 20,
							    4, 4);
						    g.DrawEllipse(new Pen(this.ForeColor),
							    xp + n*cxCol + 25, cy1 - 20 + 15,
							    14, 12);
						    g.DrawLine(new Pen(this.ForeColor),
							    xp + n*cxCol + 39 , cy1 + 22 - 20, 
							    xp + n*cxCol + 60 , cy1 + 22- 20);
						    // The address and the cell 7 text use the same fixed columns, 550 and
						    // 590, as type 4.
						    g.DrawString(ls[n].addr.Substring(0,7), drawFontitleaddress, new SolidBrush(this.ForeColor),
							    (float)550, cy1 + 27 - 20, myHorizontalRight);
						    g.DrawString(ls[7].addr.Substring(7,ls[7].addr.Length-7) , drawFonttitle, new SolidBrush(Color.Blue),
							    (float)590,cy1  - (float)5, myHorizontalLeft);

						    ClassAddressTable t = (ClassAddressTable)adList[Int32.Parse(ls[n].addr.Substring(1,4))];
						
						    switch (Int32.Parse(ls[n].addr.Substring(6,1)))
						    {
							    case 0:
								    g.DrawString(t.C0 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 1:
								    g.DrawString(t.C1 , drawFonttitle1, new SolidBrush(Color.Blue),
									     xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 2:
								    g.DrawString(t.C2 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 3:
								    g.DrawString(t.C3 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 4:
								    g.DrawString(t.C4 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    case 5:
								    g.DrawString(t.C5 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 +3  - 20, myHorizontalRight);
								    break;
							    case 6:
								    g.DrawString(t.C6 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
							    default:
								    g.DrawString(t.C7 , drawFonttitle1, new SolidBrush(Color.Blue),
									    xp + 30 + n*cxCol , cy1 + 3 - 20, myHorizontalRight);
								    break;
						    }
	
					    }
	
					    //SUB
					    if (ls[n].type > 12)//sub
					    {
						    // Types above 12 are boxed blocks. END1 and END2 are placed at the
						    // cell's own column n. Types 15 to 36 are drawn at the fixed column 3
						    // (x3 = xp + 3*cxCol) and read their parameters from ls[4].addr,
						    // whichever cell carries the type. Input lines run from x3 to x3 + 70
						    // at cy1 + 2, + 42, + 82 and so on. Each box starts at x3 + 70, cy1 -
						    // 10 and is 160 units wide, with the mnemonic at its top-left.
						    switch (ls[n].type) 
						    {
							    // Types 13 and 14 share one layout: a 10-unit lead-in, a 90 by 60
							    // box starting at x + 10, and a rail out to x + 480. Only the text
							    // inside the box differs.
							    case 13:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + n*cxCol ,cy1 + 22- 20, 
									    xp + n*cxCol + 10,cy1 + 22- 20);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + n*cxCol + 10, cy1 + 10 - 20,
									    90 , 60);
								    // This line continues the row's rail from the right edge of
								    // the box, at x + 100, across to x + 480. When n is 0, that is
								    // the same offset as the right border.
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + n*cxCol + 100, cy1- 20 + 22, 
									    xp + n*cxCol + 480, cy1- 20 + 22);
								    // The text is drawn in the form's Font at x + 30, on the rail
								    // and inside the box.
								    g.DrawString("END1", this.Font, new SolidBrush(this.ForeColor),
									    xp + n*cxCol + 30 ,cy1 + 22- 20);
								    break;
							    case 14:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + n*cxCol ,cy1 + 22- 20, 
									    xp + n*cxCol + 10,cy1 + 22- 20);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + n*cxCol + 10, cy1 + 10 - 20,
									    90 , 60);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + n*cxCol + 100, cy1- 20 + 22, 
									    xp + n*cxCol + 480, cy1- 20 + 22);
								    // Type 14 is identical to type 13 apart from this text.
								    g.DrawString("END2", this.Font, new SolidBrush(this.ForeColor),
									    xp + n*cxCol + 30 ,cy1 + 22- 20);
								    break;
							    // The TMR block has one input (ACT) and a box 160 units wide made
							    // of two rectangles split at x3 + 100, 30 and 130 wide, both 60
							    // high. It has an output stub to x3 + 240 and uses the whole of
							    // ls[4].addr as its single parameter.
							    case 15:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol,cy1 + 22- 20, 
									    xp + 3*cxCol +70,cy1 + 22- 20);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1 - 20 + 10,
									    30 , 60);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 100, cy1 - 20 + 10,
									    130 , 60);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol + 230, cy1 + 22 - 20,
									    xp + 3*cxCol + 240 ,cy1 + 22-20);
								    g.DrawString("TMR", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1 - 20 + 18);
								    // Chinese parameter captions are drawn only when ci's string
								    // form is exactly zh-CN. Other cultures get the mnemonic, the
								    // input labels and the values, but no captions. Here the
								    // caption is the timer number.
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("定时器号", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1 - 20 + 18);
								    }
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1 - 20 + 10);
	
								    // The whole addr of cell 4 is printed unsplit at x3 + 105, 12
								    // units below the caption line.
								    g.DrawString(ls[4].addr, this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105, cy1 - 20 + 30);
	
								    break;
							    // The DEC block has one input, a 160 by 100 box with a divider at
							    // x3 + 100, and two parameters taken from ls[4].addr. They are
							    // characters 0 to 4 and 5 to 8, so addr needs at least 9
							    // characters.
							    case 16:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol,cy1 + 22- 20, 
									    xp + 3*cxCol +70,cy1 + 22- 20);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70,  cy1-20 +10,
									    160 , 100);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 +10, 
									    xp + 3*cxCol +100,cy1-20 + 110);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1 + 22- 20, 
									    xp + 3*cxCol +240,cy1 + 22- 20);
								    g.DrawString("DEC", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20+18);
								    // In zh-CN the two parameter rows are captioned as the data
								    // address and the decode instruction, 40 units apart.
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("数据地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20+18);
									    g.DrawString("译码指令", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20+58);
								    }
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20+10);
								    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105, cy1-20+30);
								    g.DrawString(ls[4].addr.Substring(5,4), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105, cy1-20+70);
	
								    break;
							    // The CTR block has four input lines, at cy1 + 2, 42, 82 and 122,
							    // and a 160 by 180 box with a divider at x3 + 100. Its single
							    // parameter is the whole of ls[4].addr.
							    case 17:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol,cy1 + 22- 20, 
									    xp + 3*cxCol + 70,cy1 + 22- 20);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol ,cy1-20 + 62, 
									    xp + 3*cxCol + 70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol,cy1-20 + 102, 
									    xp + 3*cxCol + 70,cy1-20 + 102);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol,cy1-20 + 142, 
									    xp + 3*cxCol + 70,cy1-20 +142);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70,cy1-20 + 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 +190);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1 + 22- 20, 
									    xp + 3*cxCol +240,cy1-20+ 22);
								    g.DrawString("CTR", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    // In zh-CN the four input labels start at x3 + 20 and the
								    // counter-number caption is added. In other cultures the same
								    // four labels start at x3 + 3.
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("记数器号", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1- 20 + 18);
									    g.DrawString("CN0", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +20, cy1-20 + 10);
									    g.DrawString("UPDOWN", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +20, cy1-20 + 50);
									    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +20, cy1-20 + 90);
									    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +20, cy1-20+ 130);
								    }
								    else
								    {
									    g.DrawString("CN0", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +3, cy1-20+ 10);
									    g.DrawString("UPDOWN", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +3, cy1-20 + 50);
									    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +3, cy1-20+ 90);
									    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +3, cy1-20+ 130);
								    }
								    g.DrawString(ls[4].addr, this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+ 30);
								    break;
							    // The ROT block has six inputs, one per 40-unit step from cy1 + 2
							    // to cy1 + 202. Each input is labelled in the same step as its
							    // line, so the block reaches well into the space of the following
							    // rows.
							    case 18:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawString("RN0", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 10);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 40+10);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawString("DIR", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 80+10);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 142, 
									    xp + 3*cxCol +70,cy1-20 + 142);
								    g.DrawString("POS", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 120+10);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 182, 
									    xp + 3*cxCol +70,cy1-20 + 182);
								    g.DrawString("INC", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 160+10);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 222, 
									    xp + 3*cxCol +70,cy1-20 + 222);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 200+10);
	
								    // A box height of 260 covers all six inputs, running from cy1
								    // - 10 to cy1 + 250.
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70,  cy1-20 +10,
									    160 ,  260);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 +10, 
									    xp + 3*cxCol +100,cy1-20 + 270);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1 + 22- 20, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("ROT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20+18);
								    if (ci.ToString() == "zh-CN")
								    {
									    // The zh-CN captions name the four parameter rows:
									    // rotation position count, current position address,
									    // target position address and result address.
									    g.DrawString("旋转位置数", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20+18);
									    g.DrawString("当前位置地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20+58);
									    g.DrawString("目标位置地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20+98);
									    g.DrawString("计算结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20+138);
								    }
								    // Four fixed-width slices of ls[4].addr, at characters 0–3,
								    // 4–8, 9–13 and 14–18, are printed 40 units apart. addr needs
								    // at least 19 characters or Substring throws.
								    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+30);
								    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+70);
								    g.DrawString(ls[4].addr.Substring(9,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+110);
								    g.DrawString(ls[4].addr.Substring(14,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+150);
								    break;
							    // The COD block has three inputs (BYT, RST, ACT) and a 160 by 140
							    // box. It prints three slices of ls[4].addr, at 0–3, 4–8 and 9–13,
							    // so addr needs 14 characters.
							    case 19:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70,  cy1-20 + 10,
									    160 ,  140);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 +150);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1 + 22- 20, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("COD", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    // The zh-CN captions are the number of entries in the
								    // conversion table, the conversion parameter address and the
								    // conversion output address.
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("转换表中数据数目", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20+18);
									    g.DrawString("转换参数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 58);
									    g.DrawString("转换输出地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1- 20 + 98);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20+10);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+30);
								    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+70);
								    g.DrawString(ls[4].addr.Substring(9,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20+110);
								    break;
							    // The MOVE block has one input, a 160 by 180 box and a longer
							    // output stub to x3 + 300. Four slices of ls[4].addr, at 0–3, 4–7,
							    // 8–12 and 13–17, fill the parameter rows. The rest from character
							    // 18 onward is drawn in blue at x = 590.
							    case 20:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230,cy1-20 + 22, 
									    xp + 3*cxCol +300, cy1-20 +22);
								    g.DrawString("MOVE", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 +18);
								    // Only the divider and the value column change with the
								    // culture. zh-CN uses x3 + 100 and x3 + 105 and adds captions,
								    // while other cultures use x3 + 108 and x3 + 115.
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("高4位比较数", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +18);
									    g.DrawString("低4位比较数", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +58);
									    g.DrawString("被处理数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +98);
									    g.DrawString("操作结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +138);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 +30);
									    g.DrawString(ls[4].addr.Substring(4,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 +70);
									    g.DrawString(ls[4].addr.Substring(8,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 +110);
									    g.DrawString(ls[4].addr.Substring(13,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 +150);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +108,cy1-20 + 10, 
										    xp + 3*cxCol +108,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 +30);
									    g.DrawString(ls[4].addr.Substring(4,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 +70);
									    g.DrawString(ls[4].addr.Substring(8,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 +110);
									    g.DrawString(ls[4].addr.Substring(13,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 +150);
								    }
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 10);
								    // The characters from 18 onward become the row text at x =
								    // 590. addr must be at least 18 characters long, and an addr
								    // of exactly 18 prints nothing here.
								    g.DrawString(ls[4].addr.Substring(18,ls[4].addr.Length-18) , drawFonttitle, new SolidBrush(Color.Blue),
									    (float)590,cy1 - (float)5, myHorizontalLeft);
								    break;
							    // The COM block has one input, a 160 by 60 box with a divider, and
							    // an output stub to x3 + 300. Characters 0–3 of ls[4].addr form
							    // the single parameter, and the rest from character 4 onward is
							    // the blue row text at x = 590.
							    case 21:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 60);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100,cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 +70);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230,cy1-20 + 22, 
									    xp + 3*cxCol +300, cy1-20 +22);
								    g.DrawString("COM", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 +18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("继电器数目", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +18);
								    }
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 10);
								    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20 +30);
								    g.DrawString(ls[4].addr.Substring(4,ls[4].addr.Length-4) , drawFonttitle, new SolidBrush(Color.Blue),
									    (float)590,cy1 - (float)5, myHorizontalLeft);
								    break;
							    // JMP uses exactly the COM layout and slicing. Only the mnemonic
							    // differs, and its zh-CN caption is the same relay-count text.
							    case 22:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 60);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100,cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 +70);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230,cy1-20 + 22, 
									    xp + 3*cxCol +300, cy1-20 +22);
								    g.DrawString("JMP", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 +18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("继电器数目", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +18);
								    }
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 10);
								    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20 +30);
								    g.DrawString(ls[4].addr.Substring(4,ls[4].addr.Length-4) , drawFonttitle, new SolidBrush(Color.Blue),
									    (float)590,cy1 - (float)5, myHorizontalLeft);
								    break;
							    // The PARI block has three inputs (OE, RST, ACT), a 160 by 140 box
							    // with a divider, and the whole of ls[4].addr as its single
							    // parameter.
							    case 23:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 140);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 +150);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1-20 + 22, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("PARI", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("被校验数据地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 18);
								    }
								    g.DrawString("OE", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    g.DrawString(ls[4].addr, this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20 + 30);
								    break;
							    // The MWRT block has two inputs (DIN, ACT), a 160 by 100 box, and
							    // the whole of ls[4].addr as its parameter. No divider is drawn
							    // before the culture test; each branch draws its own.
							    case 24:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 100);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1-20 + 22, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("MWRT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("数据地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 18);
									    // In zh-CN the divider is at x3 + 100 and the value at x3
									    // + 105. The other branch moves them to x3 + 111 and x3 +
									    // 115.
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +110);
									    g.DrawString(ls[4].addr, this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 30);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111,cy1-20 + 10, 
										    xp + 3*cxCol +111,cy1-20 +110);
									    g.DrawString(ls[4].addr, this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 30);
								    }
								    g.DrawString("DIN", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    break;
							    // The DCNV block has four inputs (BYT, CNV, RST, ACT), a 160 by
							    // 180 box, and two slices of ls[4].addr at 0–4 and 5–9, so addr
							    // needs 10 characters. As in MWRT, cultures other than zh-CN move
							    // the divider to x3 + 111 and the values to x3 + 115.
							    case 25:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 142, 
									    xp + 3*cxCol +70,cy1-20 + 142);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1-20 + 22, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("DCNV", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("被处理数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 18);
									    g.DrawString("操作结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 58);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 30);
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 70);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111,cy1-20 + 10, 
										    xp + 3*cxCol +111,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 30);
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 70);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("CNV", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 130);
								    break;
							    // The COMP block has three inputs (BYT, DAT, ACT), a 160 by 140
							    // box, and two slices of ls[4].addr at 0–4 and 5–9.
							    case 26:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 140);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1-20 + 22, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("COMP", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("常数/参考数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 18);
									    g.DrawString("被比较数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 58);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +150);
									    // When the first character of addr is a space, the first
									    // value is drawn at x3 + 100 instead of x3 + 105. In the
									    // branch for other cultures, both outcomes of the same
									    // test draw at x3 + 115.
									    if (ls[4].addr.Substring(0,1) == " ")
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +100,cy1-20 + 30);
									    }
									    else
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +105,cy1-20 + 30);
									    }
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 70);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111,cy1-20 + 10, 
										    xp + 3*cxCol +111,cy1-20 +150);
									    if (ls[4].addr.Substring(0,1) == " ")
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +115,cy1-20 + 30);
									    }
									    else
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +115,cy1-20 + 30);
									    }
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 70);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("DAT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    break;
							    // COIN has the same layout, slicing and leading-space rule as
							    // COMP. Only the mnemonic differs.
							    case 27:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 140);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1-20 + 22, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("COIN", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("常数/参考数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 18);
									    g.DrawString("被比较数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 58);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +150);
									    if (ls[4].addr.Substring(0,1) == " ")
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +100,cy1-20 + 30);
									    }
									    else
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +105,cy1-20 + 30);
									    }
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 70);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111,cy1-20 + 10, 
										    xp + 3*cxCol +111,cy1-20 +150);
									    if (ls[4].addr.Substring(0,1) == " ")
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +115,cy1-20 + 30);
									    }
									    else
									    {
										    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
											    xp + 3*cxCol +115,cy1-20 + 30);
									    }
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 70);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("DAT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    break;
							    // The DSCH block has three inputs (BYT, RST, ACT) and a 160 by 180
							    // box. It prints four slices of ls[4].addr, at 0–3, 4–8, 9–13 and
							    // 14–18, so addr needs 19 characters.
							    case 28:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1-20 + 22, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("DSCH", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    // The zh-CN captions are the number of table entries, the
								    // table start address, the address of the searched data and
								    // the result address.
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("表中数据数目", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 18);
									    g.DrawString("表首地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 58);
									    g.DrawString("被检索数据地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 98);
									    g.DrawString("操作结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 138);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 30);
									    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 70);
									    g.DrawString(ls[4].addr.Substring(9,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 110);
									    g.DrawString(ls[4].addr.Substring(14,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 150);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111,cy1-20 + 10, 
										    xp + 3*cxCol +111,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 30);
									    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 70);
									    g.DrawString(ls[4].addr.Substring(9,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 110);
									    g.DrawString(ls[4].addr.Substring(14,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 150);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    break;
							    // The XMOV block has four inputs (BYT, RW, RST, ACT), a 160 by 180
							    // box, and the same four slices and culture-dependent columns as
							    // DSCH.
							    case 29:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 142, 
									    xp + 3*cxCol +70,cy1-20 + 142);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1-20 + 22, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("XMOV", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("表中数据数目", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 18);
									    g.DrawString("表首地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 58);
									    g.DrawString("输入或输出数据地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 98);
									    g.DrawString("存放相对地址的地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 138);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 30);
									    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 70);
									    g.DrawString(ls[4].addr.Substring(9,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 110);
									    g.DrawString(ls[4].addr.Substring(14,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 + 150);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111,cy1-20 + 10, 
										    xp + 3*cxCol +111,cy1-20 +190);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 30);
									    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 70);
									    g.DrawString(ls[4].addr.Substring(9,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 110);
									    g.DrawString(ls[4].addr.Substring(14,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 + 150);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("RW", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 130);
								    break;
							    // The ADD block has four inputs (BYT, DAT, RST, ACT) and a 160 by
							    // 180 box whose divider is drawn before the culture test. It
							    // prints three 5-character slices of ls[4].addr, at 0–4, 5–9 and
							    // 10–14, so addr needs 15 characters. The value column stays at x3
							    // + 105 in every culture.
							    case 30:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 142, 
									    xp + 3*cxCol +70,cy1-20 + 142);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70,cy1-20 + 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 + 190);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol + 230, cy1 + 22- 20, 
									    xp + 3*cxCol + 240, cy1-20 + 22);
								    g.DrawString("ADD", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 +18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("被加数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 100, cy1-20+18);
									    g.DrawString("常数/加数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 100,cy1-20+58);
									    g.DrawString("运算结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 100, cy1-20 +98);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 +10);
								    g.DrawString("DAT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 +50);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 +90);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 130);
								    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105,cy1-20+30);
								    // A space at character 5 moves only the second value, to x3 +
								    // 100. This is the same leading-space rule that COMP applies
								    // to its first value.
								    if (ls[4].addr.Substring(5,1) == " ")
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 100, cy1-20+70);
	
								    }
								    else
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 105,cy1-20+70);
								    }
								    g.DrawString(ls[4].addr.Substring(10,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105, cy1-20+110);
								    break;
							    // SUB repeats the layout, slices and space rule of ADD. Only the
							    // mnemonic and the zh-CN captions (minuend, constant or
							    // subtrahend, result) differ.
							    case 31:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol ,cy1-20 + 62, 
									    xp + 3*cxCol + 70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 142, 
									    xp + 3*cxCol +70,cy1-20 + 142);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70,  cy1-20+ 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1 -20+10, 
									    xp + 3*cxCol +100,cy1-20 + 190);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230, cy1 + 22- 20, 
									    xp + 3*cxCol +240,cy1-20 + 22);
								    g.DrawString("SUB", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("被减数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1- 20 + 18);
									    g.DrawString("常数/减数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +58);
									    g.DrawString("运算结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20+ 98);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20+ 10);
								    g.DrawString("DAT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 +90);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 +130);
								    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105,cy1-20 + 30);
								    if (ls[4].addr.Substring(5,1) == " ")
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 100,cy1-20 + 70);
	
								    }
								    else
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 105,cy1-20 + 70);
								    }
								    g.DrawString(ls[4].addr.Substring(10,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105,cy1-20 + 110);
	
								    break;
							    // MUL repeats the layout, slices and space rule of ADD. Only the
							    // mnemonic and the zh-CN captions (multiplicand, constant or
							    // multiplier, result) differ.
							    case 32:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol ,cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 142, 
									    xp + 3*cxCol +70, cy1-20 +142);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20+ 10,
									    160 , 180);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 +190);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230,cy1-20 + 22, 
									    xp + 3*cxCol +240, cy1-20 +22);
								    g.DrawString("MUL", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70,cy1-20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("被乘数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +18);
									    g.DrawString("常数/乘数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1- 20 + 58);
									    g.DrawString("运算结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1- 20 + 98);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20+ 10);
								    g.DrawString("DAT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20+ 50);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 90);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 130);
								    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105,cy1-20 + 30);
								    if (ls[4].addr.Substring(5,1) == " ")
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 100,cy1- 20 + 70);
	
								    }
								    else
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 105,cy1-20 + 70);
								    }
								    g.DrawString(ls[4].addr.Substring(10,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105,cy1-20 + 110);
	
								    break;
							    // DIV repeats the layout, slices and space rule of ADD. Only the
							    // mnemonic and the zh-CN captions (dividend, constant or divisor,
							    // result) differ.
							    case 33:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 102, 
									    xp + 3*cxCol +70,cy1-20 + 102);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 142, 
									    xp + 3*cxCol +70,cy1-20 + 142);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 180 );
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +100, cy1-20 + 10, 
									    xp + 3*cxCol +100,cy1-20 + 190);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230,cy1-20 + 22, 
									    xp + 3*cxCol +240, cy1-20 +22);
								    g.DrawString("DIV", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 +18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("被除数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 18);
									    g.DrawString("常数/除数地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 58);
									    g.DrawString("运算结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 98) ;
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    g.DrawString("DAT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 +50);
								    g.DrawString("RST", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 +90);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 +130);
								    g.DrawString(ls[4].addr.Substring(0,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105,cy1-20 +30);
								    if (ls[4].addr.Substring(5,1) == " ")
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 100,cy1-20 +70);
	
								    }
								    else
								    {
									    g.DrawString(ls[4].addr.Substring(5,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol + 105,cy1-20 +70);
								    }
								    g.DrawString(ls[4].addr.Substring(10,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 105,cy1-20 +110);
								    break;
							    // The NUME block has two inputs (BYT, ACT), a 160 by 100 box and
							    // an output stub to x3 + 300. It prints slices 0–3 and 4–8 of
							    // ls[4].addr, and the rest from character 9 onward is the blue row
							    // text at x = 590. Both culture branches print the same slices and
							    // differ only in the x of the divider and the values.
							    case 34:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol +70,cy1-20 + 22);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 62, 
									    xp + 3*cxCol +70,cy1-20 + 62);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 100);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol +230,cy1-20 + 22, 
									    xp + 3*cxCol +300, cy1-20 +22);
								    g.DrawString("NUME", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 +18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("常数", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +18);
									    g.DrawString("操作结果地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 +58);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 10, 
										    xp + 3*cxCol +100,cy1-20 +110);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 +30);
									    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +105,cy1-20 +70);
									    g.DrawString(ls[4].addr.Substring(9,ls[4].addr.Length-9) , drawFonttitle, new SolidBrush(Color.Blue),
										    (float)590,cy1 - (float)5, myHorizontalLeft);

								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111,cy1-20 + 10, 
										    xp + 3*cxCol +111,cy1-20 +110);
									    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 +30);
									    g.DrawString(ls[4].addr.Substring(4,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115,cy1-20 +70);
									    g.DrawString(ls[4].addr.Substring(9,ls[4].addr.Length-9) , drawFonttitle, new SolidBrush(Color.Blue),
										    (float)590,cy1 - (float)5, myHorizontalLeft);
								    }
								    g.DrawString("BYT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 10);
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 50);
								    break;
							    // The DISP block has one input and a 160 by 140 box with a
							    // divider. It prints slices 0–3, 4–7 and 8–12 of ls[4].addr in
							    // every culture, so addr needs 13 characters.
							    case 35:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol + 70, cy1-20 +22);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 140);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol + 100, cy1-20 +10, 
									    xp + 3*cxCol + 100, cy1-20 +150);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol + 230, cy1-20 + 22 , 
									    xp + 3*cxCol + 240, cy1-20 +22);
								    g.DrawString("DISP", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70,cy1- 20 + 18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("总显示信息数", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100,cy1-20 + 18);
									    g.DrawString("每段信息步数", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 58);
									    g.DrawString("信息控制地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +100, cy1-20 + 98);
								    }
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20, cy1-20 + 10);
								    g.DrawString(ls[4].addr.Substring(0,4), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105, cy1-20 + 30);
								    g.DrawString(ls[4].addr.Substring(4,4), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105, cy1-20 + 70);
								    g.DrawString(ls[4].addr.Substring(8,5), this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +105,cy1-20 + 110);
								    break;
							    // The DISPB block has one input and a 160 by 140 box. Its single
							    // value is printed at cy1 + 60, on the second parameter row, with
							    // the zh-CN caption above it at x3 + 110.
							    case 36:
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol , cy1-20 + 22, 
									    xp + 3*cxCol + 70, cy1-20 +22);
								    g.DrawRectangle(new Pen(this.ForeColor),
									    xp + 3*cxCol + 70, cy1-20 + 10,
									    160 , 140);
								    g.DrawLine(new Pen(this.ForeColor),
									    xp + 3*cxCol + 230, cy1-20 + 22, 
									    xp + 3*cxCol + 240,cy1-20 + 22);
								    g.DrawString("DISPB", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol +70, cy1-20 +18);
								    if (ci.ToString() == "zh-CN")
								    {
									    g.DrawString("信息控制地址", this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +110, cy1-20 + 58);
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol + 105, cy1-20 +10, 
										    xp + 3*cxCol + 105, cy1-20 +150);
								    }
								    else
								    {
									    g.DrawLine(new Pen(this.ForeColor),
										    xp + 3*cxCol +111, cy1-20 +10, 
										    xp + 3*cxCol +111, cy1-20 +150);
								    }
								    g.DrawString("ACT", this.Font, new SolidBrush(this.ForeColor),
									    xp + 3*cxCol + 20,cy1-20 + 10);
								    // CNC_TYPE chooses the slice width. When it is true, 4
								    // characters from index 8 are printed, so addr needs 12
								    // characters; when it is false, 5 are printed, so it needs 13.
								    // This block does not print characters 0 to 7.
								    if(CNC_TYPE == true)
								    {
									    g.DrawString(ls[4].addr.Substring(8,4), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115, cy1-20 + 80);
								    }
								    else
								    {
									    g.DrawString(ls[4].addr.Substring(8,5), this.Font, new SolidBrush(this.ForeColor),
										    xp + 3*cxCol +115, cy1-20 + 80);
								    }
								    break;
							    // Types 37 and above draw nothing. Types 6 to 12 never reach this
							    // switch because of the test above it, so they draw nothing
							    // either.
							    default:
								    break;
						    }
					    }
				    }
			
				    // PrintRowCount advances once per row, after all of that row's cells are
				    // drawn, so a row's cells are never split across two pages.
				    PrintRowCount++;
				    // i counts only the rows on this page and is checked against cy at the top of
				    // the loop.
				    i++;
				    // Leaving right after the last row leaves PrintRowCount equal to myList.Count,
				    // which the test below reads as the end of the job.
				    if(PrintRowCount > myList.Count - 1)
					    break;
			    }
			    // More pages are requested while rows of myList remain to be printed. For
			    // example, 30 rows at 25 per page: call 1 prints rows 0–24 and call 2 prints
			    // rows 25–29, ends the job and rewinds PrintRowCount for the next print.
			    if (PrintRowCount < myList.Count) //print more pages
			    {
				    e.HasMorePages = true;
				    return;
			    }
			    else //print over
			    {
				    e.HasMorePages = false;
				    PrintRowCount = 0;
				    return;
			    }
            }
            catch (Exception ex)
            {
                // On error, a message box shows the exception text. The caption comes from
                // resource "91" outside zh-CN and is fixed Chinese text in zh-CN. HasMorePages is
                // not set on this path, and PrintRowCount is rewound for the next print.
                PrintRowCount = 0;
                if (ci.ToString() != "zh-CN")
                {
                    MessageBox.Show(ex.Message, manager.GetString("91"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }


		}
		#endregion
	}
}
