using System;
using System.Drawing;
using System.Windows.Forms;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws the ladder diagram that myList holds. Row i, column j is the 60 by 40 cell at
		/// x = j*60+100, y = i*40+30, shifted by AutoScrollPosition, between the rails at x = 100
		/// and x = 580. Each cell is drawn by the Paint method of its type; a cell whose color is 1
		/// is the highlighted one: it is filled, and its …Back method draws it in BackColor on the
		/// fill. Function blocks (type above 12) are drawn from their first row: END1/END2 from
		/// column 0, the others from column 3, as PrintlddProcess prints them. Only the rows that
		/// meet the clip rectangle are drawn, with the row above (its vertical links reach down)
		/// and the first row of any block that funList records as reaching into them.
		/// </summary>
		private void circledata(PaintEventArgs pea)
		{
			Graphics g = pea.Graphics;
			int ox = this.AutoScrollPosition.X;
			int oy = this.AutoScrollPosition.Y;
			int first = (pea.ClipRectangle.Top - 30 - oy) / cySpace - 1;
			int last = Math.Min((pea.ClipRectangle.Bottom - 30 - oy) / cySpace, myList.Count - 1);
			for (int k = 0; k < funList.Count; k++)
			{
				DetectRegion region = (DetectRegion)funList[k];
				if (region.Start.RowRegion < first && region.End.RowRegion >= first)
				{
					first = region.Start.RowRegion;
				}
			}
			first = Math.Max(first, 0);

			// The fills come first, so that no cell's fill covers lines that reach into it from a
			// neighbour (vertical links, function boxes).
			SolidBrush markBrush = new SolidBrush(SystemColors.Highlight);
			for (int i = first; i <= last; i++)
			{
				myData[] d = (myData[])myList[i];
				for (int j = 0; j < d.Length; j++)
				{
					if (d[j].color == 1)
					{
						g.FillRectangle(markBrush, j * cxCol + 100 + ox, i * cySpace + 30 + oy, cxCol, cySpace);
					}
				}
			}
			Pen railPen = new Pen(this.ForeColor, 2);
			g.DrawLine(railPen, 100 + ox, 30 + oy, 100 + ox, myList.Count * cySpace + 30 + oy);
			g.DrawLine(railPen, 580 + ox, 30 + oy, 580 + ox, myList.Count * cySpace + 30 + oy);

			Font addrFont = new Font("Arial", 8);
			Font noteFont = new Font("Arial", 7);
			Font remarkFont = new Font("宋体", 9F);
			StringFormat center = new StringFormat();
			center.Alignment = StringAlignment.Center;
			SolidBrush foreBrush = new SolidBrush(this.ForeColor);
			SolidBrush backBrush = new SolidBrush(this.BackColor);
			for (int i = first; i <= last; i++)
			{
				myData[] d = (myData[])myList[i];
				int y = i * cySpace + 30 + oy;
				// Row numbers are one-based and four digits, left of the rail.
				g.DrawString((i + 1).ToString().PadLeft(4, '0'), this.Font, foreBrush, 60 + ox, y + 15);
				// Function boxes other than END1/END2 start at column 3, whatever column holds the
				// block's cell (column 4).
				int bx = 3 * cxCol + 100 + ox;
				for (int j = 0; j < d.Length; j++)
				{
					int x = j * cxCol + 100 + ox;
					bool mark = d[j].color == 1;
					SolidBrush textBrush = mark ? backBrush : foreBrush;
					string a = d[j].addr == null ? "" : d[j].addr;
					switch (d[j].type)
					{
						case 1: if (mark) PaintHlineBack(x, y); else PaintHline(x, y); break;
						case 2: if (mark) PaintOnComponentBack(x, y); else PaintOnComponent(x, y); break;
						case 3: if (mark) PaintOffComponentBack(x, y); else PaintOffComponent(x, y); break;
						case 4: if (mark) PaintOutCircleBack(x, y); else PaintOutCircle(x, y); break;
						case 5: if (mark) PaintOut1CircleBack(x, y); else PaintOut1Circle(x, y); break;
						case 13: if (mark) PaintEnd1Back(x, y); else PaintEnd1(x, y); break;
						case 14: if (mark) PaintEnd2Back(x, y); else PaintEnd2(x, y); break;
						case 15: if (mark) PaintTmrBack(bx, y); else PaintTmr(bx, y); break;
						case 16: if (mark) PaintDecBack(bx, y); else PaintDec(bx, y); break;
						case 17: if (mark) PaintCtrBack(bx, y); else PaintCtr(bx, y); break;
						case 18: if (mark) PaintRotBack(bx, y); else PaintRot(bx, y); break;
						case 19: if (mark) PaintCodBack(bx, y); else PaintCod(bx, y); break;
						case 20: if (mark) PaintMoveBack(bx, y); else PaintMove(bx, y); break;
						case 21: if (mark) PaintComBack(bx, y); else PaintCom(bx, y); break;
						case 22: if (mark) PaintJmpBack(bx, y); else PaintJmp(bx, y); break;
						case 23: if (mark) PaintParBack(bx, y); else PaintPar(bx, y); break;
						case 24: if (mark) PaintMwrtBack(bx, y); else PaintMwrt(bx, y); break;
						case 25: if (mark) PaintDcnvBack(bx, y); else PaintDcnv(bx, y); break;
						case 26: if (mark) PaintCompBack(bx, y); else PaintComp(bx, y); break;
						case 27: if (mark) PaintCoinBack(bx, y); else PaintCoin(bx, y); break;
						case 28: if (mark) PaintDschBack(bx, y); else PaintDsch(bx, y); break;
						case 29: if (mark) PaintXmovBack(bx, y); else PaintXmov(bx, y); break;
						case 30: if (mark) PaintAddBack(bx, y); else PaintAdd(bx, y); break;
						case 31: if (mark) PaintSubBack(bx, y); else PaintSub(bx, y); break;
						case 32: if (mark) PaintMulBack(bx, y); else PaintMul(bx, y); break;
						case 33: if (mark) PaintDivBack(bx, y); else PaintDiv(bx, y); break;
						case 34: if (mark) PaintNumeBack(bx, y); else PaintNume(bx, y); break;
						case 35: if (mark) PaintDispBack(bx, y); else PaintDisp(bx, y); break;
						case 36: if (mark) PaintDispbBack(bx, y); else PaintDispb(bx, y); break;
					}
					if (d[j].type >= 2 && d[j].type <= 5)
					{
						// The address goes under the contact or coil (a coil's text after character
						// 7 is its remark), and the address-table comment above it: characters 1-4
						// index adList, character 6 picks C0 to C6, any higher digit C7.
						g.DrawString(d[j].type >= 4 && a.Length > 7 ? a.Substring(0, 7) : a, addrFont, textBrush, x + 30, y + 27, center);
						int n, bit;
						if (a.Length >= 7 && int.TryParse(a.Substring(1, 4), out n) && n >= 0 && n < adList.Count && int.TryParse(a.Substring(6, 1), out bit))
						{
							ClassAddressTable adc = (ClassAddressTable)adList[n];
							string[] notes = { adc.C0, adc.C1, adc.C2, adc.C3, adc.C4, adc.C5, adc.C6, adc.C7 };
							g.DrawString(notes[Math.Min(bit, 7)], noteFont, mark ? textBrush : Brushes.Blue, x + 30, y + 3, center);
						}
					}
					if (d[j].type > 14)
					{
						// The fields of the block's parameter string, as PrintlddProcess prints
						// them: start and length pairs, one line 40 below the other from y+30; a
						// length of -1 takes the rest of the string.
						int[] f;
						switch (d[j].type)
						{
							case 16: f = new int[] { 0, 5, 5, 4 }; break;
							case 18: case 28: case 29: f = new int[] { 0, 4, 4, 5, 9, 5, 14, 5 }; break;
							case 19: f = new int[] { 0, 4, 4, 5, 9, 5 }; break;
							case 20: f = new int[] { 0, 4, 4, 4, 8, 5, 13, 5 }; break;
							case 21: case 22: f = new int[] { 0, 4 }; break;
							case 25: case 26: case 27: f = new int[] { 0, 5, 5, 5 }; break;
							case 30: case 31: case 32: case 33: f = new int[] { 0, 5, 5, 5, 10, 5 }; break;
							case 34: f = new int[] { 0, 4, 4, 5 }; break;
							case 35: f = new int[] { 0, 4, 4, 4, 8, 5 }; break;
							case 36: f = new int[] { 8, CNC_TYPE ? 4 : 5 }; break;
							default: f = new int[] { 0, -1 }; break;
						}
						// Without the Chinese captions these boxes move their divider right, and
						// the values with it; DISPB's values always sit there.
						int fx = bx + 105;
						if (d[j].type == 36 || (ci.ToString() != "zh-CN" && (d[j].type == 20 || (d[j].type >= 24 && d[j].type <= 29) || d[j].type == 34)))
						{
							fx = bx + 115;
						}
						for (int k = 0; k < f.Length; k += 2)
						{
							if (f[k] >= a.Length)
							{
								break;
							}
							string s = f[k + 1] < 0 ? a.Substring(f[k]) : a.Substring(f[k], Math.Min(f[k + 1], a.Length - f[k]));
							// DISPB's one value sits at y+80; a value that starts with a space is
							// drawn 5 further left.
							g.DrawString(s, this.Font, textBrush, s.StartsWith(" ") ? fx - 5 : fx, d[j].type == 36 ? y + 80 : y + 30 + k * 20);
						}
					}
					if (d[j].node == 1)
					{
						// The link runs down the cell's right edge from this rung to the next. Its
						// upper half lies in cell j+1 of this row, its lower half in cell j+1 of the
						// next row, and each half is drawn in BackColor where that cell is filled.
						bool upper = j + 1 < d.Length && d[j + 1].color == 1;
						bool lower = false;
						if (i + 1 < myList.Count && j + 1 < d.Length)
						{
							lower = ((myData[])myList[i + 1])[j + 1].color == 1;
						}
						if (upper && lower) PaintVlineBack(x + cxCol, y + 22);
						else if (upper) PaintVlineBack2(x + cxCol, y + 22);
						else
						{
							PaintVline(x + cxCol, y + 22);
							if (lower) PaintVlineBack1(x + cxCol, y + 22);
						}
					}
				}
				// The remark of the row, right of the rail where the remark box opens: a coil's
				// text after its address, the text after MOVE's, COM's, JMP's or NUME's fields,
				// or an END row's own text.
				string remark = "";
				if (d[7].type > 0 && d[7].addr != null && d[7].addr.Length > 7) remark = d[7].addr.Substring(7);
				if (d[4].type == 20 && d[4].addr != null && d[4].addr.Length > 18) remark = d[4].addr.Substring(18);
				if ((d[4].type == 21 || d[4].type == 22) && d[4].addr != null && d[4].addr.Length > 4) remark = d[4].addr.Substring(4);
				if (d[4].type == 34 && d[4].addr != null && d[4].addr.Length > 9) remark = d[4].addr.Substring(9);
				if (d[0].type > 12 && d[0].addr != null) remark = d[0].addr;
				g.DrawString(remark, remarkFont, Brushes.Blue, 580 + 12 + ox, y + 15);
			}
		}
	}
}
