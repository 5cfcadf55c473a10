using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using DevExpress.XtraEditors;

namespace plcprogram
{	
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erases an MWRT block at (x, y) while keeping its two input lines, cut to 60 px, and
		/// their DIN and ACT labels.
		/// </summary>
		public void PaintMwrtBack(int x, int y)
		{
			// CreateGraphics paints straight onto the form, so these strokes do not survive a
			// later repaint of the form; the Graphics is disposed at the end.
			Graphics g = this.CreateGraphics();
			// Input lines run at y+22 and y+62, 40 px apart; they are redrawn to x+60 and the x+60
			// to x+70 piece is blanked next, leaving a 10 px gap where the box edge stood.
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
			// Box spans y+10 to y+110; the height follows 40 px per input row plus 20, so 2 rows
			// give 100.
			g.DrawRectangle(new Pen(this.BackColor), x + 70, y + 10, 160, 100);
			g.DrawLine(new Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("MWRT", Font, new SolidBrush(this.BackColor), x + 70, y + 18);
			// The divider sits at x+100 under zh-CN, next to the "data address" caption, and at
			// x+108 otherwise, so the erase must follow the same branch as the drawing.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("数据地址", Font, new SolidBrush(this.BackColor), x + 100, y + 18);
				g.DrawLine(new Pen(this.BackColor), x + 100, y+10, x + 100, y + 110);
			}
			else
			{
				g.DrawLine(new Pen(this.BackColor), x + 108, y+10, x + 108, y + 110);
			}
			// Pin names are painted in ForeColor after the erase, their text top 12 px above their
			// line (y+10 over y+22), so they stay visible.
			g.DrawString("DIN", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
			g.Dispose();
		}
		/// <summary>
		/// Draws a PARI block with three input lines that end at the box edge x+70, a divider at
		/// x+100, and OE, RST and ACT pin names.
		/// </summary>
		public void PaintPar(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
			// Height 140 = 3 rows × 40 + 20, so the box bottom is y+150, where the divider also
			// ends.
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 140);
			g.DrawLine(new Pen(this.ForeColor), x + 100, y+10, x + 100, y + 150);
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("PARI", Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
			// Only the first row gets a caption ("address of the data being checked"), and only
			// under zh-CN; the divider is drawn for every culture.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("被校验数据地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 18);
			}
			g.DrawString("OE", Font, new SolidBrush(this.ForeColor), x + 20, y+10);
			g.DrawString("RST", Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y+90);
			g.Dispose();
		}
		/// <summary>
		/// Erases what PaintPar drew at the same (x, y), keeping the three input lines at 60 px
		/// with their pin names.
		/// </summary>
		public void PaintParBack(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
			// These three 10 px pieces are exactly the ends PaintPar drew between x+60 and x+70.
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
			g.DrawRectangle(new Pen(this.BackColor), x + 70, y + 10, 160, 140);
			g.DrawLine(new Pen(this.BackColor), x + 100, y+10, x + 100, y + 150);
			g.DrawLine(new Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("PARI", Font, new SolidBrush(this.BackColor), x + 70, y + 18);
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("被校验数据地址", Font, new SolidBrush(this.BackColor), x + 100, y + 18);
			}
			g.DrawString("OE", Font, new SolidBrush(this.ForeColor), x + 20, y+10);
			g.DrawString("RST", Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y+90);
			g.Dispose();
		}
		/// <summary>
		/// Draws a ROT block with six input rows, RN0, BYT, DIR, POS, INC and ACT; row k has its
		/// line at y+22+40k and its name at y+10+40k.
		/// </summary>
		public void PaintRot(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			g.DrawString("RN0", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
			// y + 40 + 10 is y+50, the same 12 px offset above the line at y+62 used for every
			// row.
			g.DrawString("BYT", Font, new SolidBrush(this.ForeColor), x + 20, y + 40 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
			g.DrawString("DIR", Font, new SolidBrush(this.ForeColor), x + 20, y + 80 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 70, y + 142);
			g.DrawString("POS", Font, new SolidBrush(this.ForeColor), x + 20, y + 120 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 182, x + 70, y + 182);
			g.DrawString("INC", Font, new SolidBrush(this.ForeColor), x + 20, y + 160 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 222, x + 70, y + 222);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 200 + 10);
			// Height 260 = 6 × 40 + 20; with y = 0 the box runs from 10 to 270 and the last input
			// line at 222 lies inside it.
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 260);
			g.DrawLine(new Pen(this.ForeColor), x + 100, y+10, x + 100, y + 270);
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("ROT", Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
			
			// Four captions fill the first four rows (number of rotation positions, current
			// position address, target position address, result address); rows five and six get
			// none.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("旋转位置数", Font, new SolidBrush(this.ForeColor), x + 100, y + 18);
				g.DrawString("当前位置地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 58);
				g.DrawString("目标位置地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 98);
				g.DrawString("计算结果地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 138);
			}
			g.Dispose();
		}
		/// <summary>
		/// Erases what PaintRot drew at the same (x, y), keeping the six input lines at 60 px with
		/// their pin names.
		/// </summary>
		public void PaintRotBack(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
			g.DrawString("RN0", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
			g.DrawString("BYT", Font, new SolidBrush(this.ForeColor), x + 20, y + 40 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
			g.DrawString("DIR", Font, new SolidBrush(this.ForeColor), x + 20, y + 80 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 60, y + 142);
			g.DrawString("POS", Font, new SolidBrush(this.ForeColor), x + 20, y + 120 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 182, x + 60, y + 182);
			g.DrawString("INC", Font, new SolidBrush(this.ForeColor), x + 20, y + 160 + 10);

			g.DrawLine(new Pen(this.ForeColor), x, y + 222, x + 60, y + 222);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 200 + 10);
			// Blanks the six 10 px joins between x+60 and x+70, one per input row, before wiping
			// the box.
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 142, x + 70, y + 142);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 182, x + 70, y + 182);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 222, x + 70, y + 222);
			g.DrawRectangle(new Pen(this.BackColor), x + 70, y + 10, 160, 260);
			g.DrawLine(new Pen(this.BackColor), x + 100, y+10, x + 100, y + 270);
			g.DrawLine(new Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("ROT", Font, new SolidBrush(this.BackColor), x + 70, y + 18);

			// Caption erasing is skipped for other cultures because PaintRot drew none there.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("旋转位置数", Font, new SolidBrush(this.BackColor), x + 100, y + 18);
				g.DrawString("当前位置地址", Font, new SolidBrush(this.BackColor), x + 100, y + 58);
				g.DrawString("目标位置地址", Font, new SolidBrush(this.BackColor), x + 100, y + 98);
				g.DrawString("计算结果地址", Font, new SolidBrush(this.BackColor), x + 100, y + 138);
			}
			g.Dispose();
		}
		/// <summary>
		/// Draws a SUB block with four input rows, BYT, DAT, RST and ACT, and a box 180 high (4 ×
		/// 40 + 20) with a divider at x+100.
		/// </summary>
		public void PaintSub(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
			g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 70, y + 142);
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 180);
			g.DrawLine(new Pen(this.ForeColor), x + 100, y+10, x + 100, y + 190);
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("SUB", Font, new SolidBrush(this.ForeColor), x + 70, y + 18);

			// Three captions fill the first three rows: minuend address, constant or subtrahend
			// address, and result address.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("被减数地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 18);
				g.DrawString("常数/减数地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 58);
				g.DrawString("运算结果地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 98);
			}
			g.DrawString("BYT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.DrawString("DAT", Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
			g.DrawString("RST", Font, new SolidBrush(this.ForeColor), x + 20, y + 90);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 130);
			g.Dispose();
		}
		/// <summary>
		/// Erases what PaintSub drew at the same (x, y), keeping the four input lines at 60 px with
		/// their pin names.
		/// </summary>
		public void PaintSubBack(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
			g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 60, y + 142);
			// One blanked join per input row, matching the four lines PaintSub ran up to x+70.
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 142, x + 70, y + 142);
			g.DrawRectangle(new Pen(this.BackColor), x + 70, y + 10, 160, 180);
			g.DrawLine(new Pen(this.BackColor), x + 100, y+10, x + 100, y + 190);
			g.DrawLine(new Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("SUB", Font, new SolidBrush(this.BackColor), x + 70, y + 18);
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("被减数地址", Font, new SolidBrush(this.BackColor), x + 100, y + 18);
				g.DrawString("常数/减数地址", Font, new SolidBrush(this.BackColor), x + 100, y + 58);
				g.DrawString("运算结果地址", Font, new SolidBrush(this.BackColor), x + 100, y + 98);
			}
			g.DrawString("BYT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.DrawString("DAT", Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
			g.DrawString("RST", Font, new SolidBrush(this.ForeColor), x + 20, y + 90);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 130);
			g.Dispose();
		}
		/// <summary>
		/// Draws a TMR block with one ACT input; the box is two adjoining rectangles, 30 and 130
		/// wide, so the split at x+100 exists in every culture without a separate divider line.
		/// </summary>
		public void PaintTmr(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			// Height 60 = 1 row × 40 + 20.
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 30, 60);
			g.DrawRectangle(new Pen(this.ForeColor), x + 100, y + 10, 130, 60);
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("TMR", Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("定时器号", Font, new SolidBrush(this.ForeColor), x + 100, y + 18);
			}
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.Dispose();
		}
		/// <summary>
		/// Erases what PaintTmr drew at the same (x, y), keeping the single input line at 60 px
		/// with its ACT name.
		/// </summary>
		public void PaintTmrBack(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
			// Endpoints are given right to left here but cover the same x+60 to x+70 segment as
			// the other erase methods.
			g.DrawLine(new Pen(this.BackColor), x + 70, y + 22, x + 60, y + 22);
			g.DrawRectangle(new Pen(this.BackColor), x + 70, y + 10, 30, 60);
			g.DrawRectangle(new Pen(this.BackColor), x + 100, y + 10, 130, 60);
			g.DrawLine(new Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("TMR", Font, new SolidBrush(this.BackColor), x + 70, y + 18);
			if (ci.ToString() == "zh-CN")
			{
				// Erases the "timer number" caption only when PaintTmr would have drawn it.
				g.DrawString("定时器号", Font, new SolidBrush(this.BackColor), x + 100, y + 18);
			}
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.Dispose();
		}
		/// <summary>
		/// Draws an XMOV block with four input rows, BYT, RW, RST and ACT, and a 160 by 180 box
		/// whose divider position depends on the culture.
		/// </summary>
		public void PaintXmov(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
			g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 70, y + 142);
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 180);
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("XMOV", Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
			// Under zh-CN the captions are the table entry count, the table start address, the
			// input or output data address, and the address holding the relative address, with the
			// divider at x+100.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("表中数据数目", Font, new SolidBrush(this.ForeColor), x + 100, y + 18);
				g.DrawString("表首地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 58);
				g.DrawString("输入或输出数据地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 98);
				g.DrawString("存放相对地址的地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 138);
				g.DrawLine(new Pen(this.ForeColor), x + 100, y+10, x + 100, y + 190);
			}
			else
			{
				// Without captions the divider moves to x+111.
				g.DrawLine(new Pen(this.ForeColor), x + 111, y+10, x + 111, y + 190);
			}
			g.DrawString("BYT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.DrawString("RW", Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
			g.DrawString("RST", Font, new SolidBrush(this.ForeColor), x + 20, y + 90);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 130);
			g.Dispose();
		}
		/// <summary>
		/// Erases what PaintXmov drew at the same (x, y), keeping the four input lines at 60 px
		/// with their pin names.
		/// </summary>
		public void PaintXmovBack(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
			g.DrawLine(new Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
			g.DrawLine(new Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
			g.DrawLine(new Pen(this.ForeColor), x, y + 142, x + 60, y + 142);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
			g.DrawLine(new Pen(this.BackColor), x + 60, y + 142, x + 70, y + 142);
			g.DrawRectangle(new Pen(this.BackColor), x + 70, y + 10, 160, 180);
			g.DrawLine(new Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("XMOV", Font, new SolidBrush(this.BackColor), x + 70, y + 18);
			// The divider erase follows the same culture branch as PaintXmov, x+100 or x+111, so
			// the right line is covered.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("表中数据数目", Font, new SolidBrush(this.BackColor), x + 100, y + 18);
				g.DrawString("表首地址", Font, new SolidBrush(this.BackColor), x + 100, y + 58);
				g.DrawString("输入或输出数据地址", Font, new SolidBrush(this.BackColor), x + 100, y + 98);
				g.DrawString("存放相对地址的地址", Font, new SolidBrush(this.BackColor), x + 100, y + 138);
				g.DrawLine(new Pen(this.BackColor), x + 100, y+10, x + 100, y + 190);
			}
			else
			{
				g.DrawLine(new Pen(this.BackColor), x + 111, y+10, x + 111, y + 190);
			}
			g.DrawString("BYT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.DrawString("RW", Font, new SolidBrush(this.ForeColor), x + 20, y + 50);
			g.DrawString("RST", Font, new SolidBrush(this.ForeColor), x + 20, y + 90);
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 130);
			g.Dispose();
		}
		/// <summary>
		/// Draws a DISP block with a single ACT input but a 140 high box, breaking the 40-per-row
		/// pattern to leave room for three caption rows at y+18, y+58 and y+98.
		/// </summary>
		public void PaintDisp(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 140);
			g.DrawLine(new Pen(this.ForeColor), x + 100, y+10, x + 100, y + 150);
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("DISP", Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
			if (ci.ToString() == "zh-CN")
			{
				// Captions: total number of messages shown, steps per message segment, and message
				// control address.
				g.DrawString("总显示信息数", Font, new SolidBrush(this.ForeColor), x + 100, y + 18);
				g.DrawString("每段信息步数", Font, new SolidBrush(this.ForeColor), x + 100, y + 58);
				g.DrawString("信息控制地址", Font, new SolidBrush(this.ForeColor), x + 100, y + 98);
			}
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.Dispose();
		}
		/// <summary>
		/// Erases what PaintDisp drew at the same (x, y), keeping the single input line at 60 px
		/// with its ACT name.
		/// </summary>
		public void PaintDispBack(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
			g.DrawLine(new Pen(this.BackColor), x + 70, y + 22, x + 60, y + 22);
			g.DrawRectangle(new Pen(this.BackColor), x + 70, y + 10, 160, 140);
			g.DrawLine(new Pen(this.BackColor), x + 100, y+10, x + 100, y + 150);
			g.DrawLine(new Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("DISP", Font, new SolidBrush(this.BackColor), x + 70, y + 18);
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("总显示信息数", Font, new SolidBrush(this.BackColor), x + 100, y + 18);
				g.DrawString("每段信息步数", Font, new SolidBrush(this.BackColor), x + 100, y + 58);
				g.DrawString("信息控制地址", Font, new SolidBrush(this.BackColor), x + 100, y + 98);
			}
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.Dispose();
		}
		/// <summary>
		/// Draws a DISPB block with the same 140 high box and single ACT input as PaintDisp, but
		/// with a different divider and caption layout.
		/// </summary>
		public void PaintDispb(int x, int y)
		{
			Graphics g = this.CreateGraphics();
			g.DrawLine(new Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
			g.DrawRectangle(new Pen(this.ForeColor), x + 70, y + 10, 160, 140);
			g.DrawLine(new Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
			g.DrawString("DISPB", Font, new SolidBrush(this.ForeColor), x + 70, y + 18);
			// Under zh-CN one caption, the message control address, goes on the second row at
			// x+110, with the divider at x+105; otherwise the divider is at x+111.
			if (ci.ToString() == "zh-CN")
			{
				g.DrawString("信息控制地址", Font, new SolidBrush(this.ForeColor), x + 110, y + 58);
				g.DrawLine(new Pen(this.ForeColor), x + 105, y+10, x + 105, y + 150);
			}
			else
			{
				g.DrawLine(new Pen(this.ForeColor), x + 111, y+10, x + 111, y + 150);
			}
			g.DrawString("ACT", Font, new SolidBrush(this.ForeColor), x + 20, y + 10);
			g.Dispose();
		}
	}
}
