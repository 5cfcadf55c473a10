/*
 * Draws PLC instruction blocks straight onto the form through CreateGraphics, each anchored at the
 * caller's (x, y) point. Each Paint method draws its input wires, box, divider, captions and
 * output wire in ForeColor. The matching Back method repeats the same coordinates in BackColor to
 * erase the block. All Back methods except the END ones redraw the input wires up to x+60 and
 * their labels in ForeColor, so the rung stays visible. Erasing only lines up if the Back call
 * gets the same x, y and sees the same ci culture string as the Paint call. The divider position
 * and the Chinese captions both depend on that culture check.
 */
using System.Drawing;
using System.Windows.Forms;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region private
		///< DEC指令绘制
		///< x,y为坐标点
		public void PaintDecBack(int x, int y)
		{
			// Erases a DEC block: box 160x100 at (x+70, y+10), divider at x+100 and output stub
			// x+230..x+240, all redrawn in BackColor.
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			Pen myPen2=new Pen(this.BackColor);
			// The input wire stays in ForeColor up to x+60, and only its last 10 pixels before the
			// box are blanked, leaving a gap that marks the block as removed.
			grf.DrawLine(myPen,x,y+22,x+60,y+22);
			grf.DrawLine(myPen2,x+70,y+22,x+60,y+22);
			grf.DrawRectangle(myPen2,x+70,y+10,160,100);
			grf.DrawLine(myPen2,x+100,y+10,x+100,y+110);
			grf.DrawLine(myPen2,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
			grf.DrawString("DEC",this.Font,myBrush,x+70,y+18);
			// Captions are drawn only when ci prints as "zh-CN"; other cultures get the bare box,
			// so the erase must take the same branch the paint did.
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("数据地址",this.Font,myBrush,x+100,y+18);
				grf.DrawString("译码指令",this.Font,myBrush,x+100,y+58);
			}
 		    // myPen.Brush is ForeColor, so the ACT input label is repainted rather than erased and
 		    // stays beside the surviving wire.
 		    grf.DrawString("ACT",this.Font,myPen.Brush,x+20,y+10);
			grf.Dispose();
		}

		/// <summary>
		/// Four input wires sit 40 pixels apart at y+22, y+62, y+102 and y+142, each ending at the
		/// box's left edge x+70. The box is 160x180. With x=0, y=0 it spans (70,10) to (230,190),
		/// and the divider at x+100 splits off the name column.
		/// </summary>
		public void PaintDiv(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+70,y+22);
			grf.DrawLine(myPen,x,y+62,x+70,y+62);
			grf.DrawLine(myPen,x,y+102,x+70,y+102);
			grf.DrawLine(myPen,x,y+142,x+70,y+142);
			grf.DrawRectangle(myPen,x+70,y+10,160,180);
			grf.DrawLine(myPen,x+100,y+10,x+100,y+190);
			grf.DrawLine(myPen,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
 			// The instruction name sits in the narrow column left of the divider, while captions
 			// start at x+100 on the same 40-pixel row pitch as the wires.
 			grf.DrawString("DIV",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("被除数地址",this.Font,myBrush,x+100,y+18);
				grf.DrawString("常数/除数地址",this.Font,myBrush,x+100,y+58);
				grf.DrawString("运算结果地址",this.Font,myBrush,x+100,y+98);
			}
 		    // Each input label is drawn 12 pixels above its wire (y+10 over y+22, and so on), in
 		    // the area between x and the box.
 		    grf.DrawString("BYT",this.Font,myBrush,x+20,y+10);
 		    grf.DrawString("DAT",this.Font,myBrush,x+20,y+50);
 		    grf.DrawString("RST",this.Font,myBrush,x+20,y+90);
 		    grf.DrawString("ACT",this.Font,myBrush,x+20,y+130);
			grf.Dispose();
		}

		/// <summary>
		/// Uses PaintDiv's exact rectangle, divider and output coordinates in BackColor, so only
		/// pixels PaintDiv set are overwritten.
		/// </summary>
		public void PaintDivBack(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			Pen myPen2=new Pen(this.BackColor);
			grf.DrawLine(myPen,x,y+22,x+60,y+22);
			grf.DrawLine(myPen,x,y+62,x+60,y+62);
			grf.DrawLine(myPen,x,y+102,x+60,y+102);
			grf.DrawLine(myPen,x,y+142,x+60,y+142);
			grf.DrawLine(myPen2,x+60,y+22,x+70,y+22);
			grf.DrawLine(myPen2,x+60,y+62,x+70,y+62);
			grf.DrawLine(myPen2,x+60,y+102,x+70,y+102);
			grf.DrawLine(myPen2,x+60,y+142,x+70,y+142);
			// Same 160x180 rectangle as PaintDiv; a different size here would leave part of the
			// old outline on screen.
			grf.DrawRectangle(myPen2,x+70,y+10,160,180);
			grf.DrawLine(myPen2,x+100,y+10,x+100,y+190);
			grf.DrawLine(myPen2,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
			grf.DrawString("DIV",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("被除数地址",this.Font,myBrush,x+100,y+18);
				grf.DrawString("常数/除数地址",this.Font,myBrush,x+100,y+58);
				grf.DrawString("运算结果地址",this.Font,myBrush,x+100,y+98);
			}
 		    // Input labels use ForeColor through myPen.Brush so they survive the erase, unlike the
 		    // name and captions drawn with the BackColor brush.
 		    grf.DrawString("BYT",this.Font,myPen.Brush,x+20,y+10);
 		    grf.DrawString("DAT",this.Font,myPen.Brush,x+20,y+50);
 		    grf.DrawString("RST",this.Font,myPen.Brush,x+20,y+90);
 		    grf.DrawString("ACT",this.Font,myPen.Brush,x+20,y+130);
			grf.Dispose();
		}

		/// <summary>
		/// Draws DSCH with three input wires (BYT, RST, ACT) but a 180-pixel box holding four
		/// caption rows, so the fourth row has no wire beside it.
		/// </summary>
		public void PaintDsch(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+70,y+22);
			grf.DrawLine(myPen,x,y+62,x+70,y+62);
			grf.DrawLine(myPen,x,y+102,x+70,y+102);
			grf.DrawRectangle(myPen,x+70,y+10,160,180);
			grf.DrawLine(myPen,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
			grf.DrawString("DSCH",this.Font,myBrush,x+70,y+18);
			// The divider moves with the language: x+100 when the Chinese captions are shown,
			// x+111 otherwise.
			if(ci.ToString()=="zh-CN")
			{
				grf.DrawString("表中数据数目",this.Font,myBrush,x+100,y+18);
				grf.DrawString("表首地址",this.Font,myBrush,x+100,y+58);
				grf.DrawString("被检索数据地址",this.Font,myBrush,x+100,y+98);
				grf.DrawString("操作结果地址",this.Font,myBrush,x+100,y+138);
				grf.DrawLine(myPen,x+100,y+10,x+100,y+190);
			}
			else
			{
				grf.DrawLine(myPen,x+111,y+10,x+111,y+190);
			}
			grf.DrawString("BYT",this.Font,myBrush,x+20,y+10);
			grf.DrawString("RST",this.Font,myBrush,x+20,y+50);
			grf.DrawString("ACT",this.Font,myBrush,x+20,y+90);
			grf.Dispose();
		}

		/// <summary>
		/// Erases a DSCH block using PaintDsch's geometry, keeping the three input wires to x+60 in
		/// ForeColor.
		/// </summary>
		public void PaintDschBack(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			Pen myPen2=new Pen(this.BackColor);
			grf.DrawLine(myPen,x,y+22,x+60,y+22);
			grf.DrawLine(myPen,x,y+62,x+60,y+62);
			grf.DrawLine(myPen,x,y+102,x+60,y+102);
			grf.DrawLine(myPen2,x+60,y+22,x+70,y+22);
			grf.DrawLine(myPen2,x+60,y+62,x+70,y+62);
			grf.DrawLine(myPen2,x+60,y+102,x+70,y+102);
			grf.DrawRectangle(myPen2,x+70,y+10,160,180);
			grf.DrawLine(myPen2,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
			grf.DrawString("DSCH",this.Font,myBrush,x+70,y+18);
			// Must branch exactly as PaintDsch did. If ci changed between the two calls, the
			// divider would be blanked at the wrong x and the old one would remain.
			if(ci.ToString()=="zh-CN")
			{
				grf.DrawString("表中数据数目",this.Font,myBrush,x+100,y+18);
				grf.DrawString("表首地址",this.Font,myBrush,x+100,y+58);
				grf.DrawString("被检索数据地址",this.Font,myBrush,x+100,y+98);
				grf.DrawString("操作结果地址",this.Font,myBrush,x+100,y+138);
				grf.DrawLine(myPen2,x+100,y+10,x+100,y+190);
			}
			else
			{
				grf.DrawLine(myPen2,x+111,y+10,x+111,y+190);
			}
			// Repaints the three input labels in ForeColor at the same 40-pixel pitch used for the
			// wires.
			grf.DrawString("BYT",this.Font,myPen.Brush,x+20,y+10);
			grf.DrawString("RST",this.Font,myPen.Brush,x+20,y+50);
			grf.DrawString("ACT",this.Font,myPen.Brush,x+20,y+90);
			grf.Dispose();
		}

		/// <summary>
		/// END1 layout: a 10-pixel stub from x, a 90x60 box at (x+10, y+10), then a wire from the
		/// box's right edge x+100 out to x+480. With x=20 that wire ends at 500.
		/// </summary>
		public void PaintEnd1(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+10,y+22);
			grf.DrawRectangle(myPen,x+10,y+10,90,60);
			grf.DrawLine(myPen,x+100,y+22,x+480,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
 			// Text is placed at y+22, the wire height, rather than the y+18 the other blocks use
 			// for their names.
 			grf.DrawString("END1",this.Font,myBrush,x+30,y+22);
			grf.Dispose();
		}

		/// <summary>
		/// Unlike the other Back methods, this one keeps nothing: the input stub, box, long output
		/// wire and text are all drawn in BackColor.
		/// </summary>
		public void PaintEnd1Back(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen2=new Pen(this.BackColor);
			grf.DrawLine(myPen2,x,y+22,x+10,y+22);
			grf.DrawRectangle(myPen2,x+10,y+10,90,60);
			grf.DrawLine(myPen2,x+100,y+22,x+480,y+22);
			SolidBrush myBrush2 = new SolidBrush(this.BackColor);
			grf.DrawString("END1",this.Font,myBrush2,x+30,y+22);
			grf.Dispose();
		}

		/// <summary>
		/// Same geometry as PaintEnd1; only the "END2" text differs, so PaintEnd2Back can erase it
		/// with the same coordinates.
		/// </summary>
		public void PaintEnd2(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+10,y+22);
			grf.DrawRectangle(myPen,x+10,y+10,90,60);
			grf.DrawLine(myPen,x+100,y+22,x+480,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
			grf.DrawString("END2",this.Font,myBrush,x+30,y+22);
			grf.Dispose();
		}

		/// <summary>
		/// Blanks every element PaintEnd2 drew, including the input stub and the wire out to x+480.
		/// </summary>
		public void PaintEnd2Back(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.BackColor);
			grf.DrawLine(myPen,x,y+22,x+10,y+22);
			grf.DrawRectangle(myPen,x+10,y+10,90,60);
			grf.DrawLine(myPen,x+100,y+22,x+480,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
			grf.DrawString("END2",this.Font,myBrush,x+30,y+22);
			grf.Dispose();
		}

		/// <summary>
		/// JMP has a single ACT input and a 160x60 box. Its output wire runs on to x+300, past the
		/// 10-pixel stub most other blocks use.
		/// </summary>
		public void PaintJmp(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+70,y+22);
			grf.DrawRectangle(myPen,x+70,y+10,160,60);
			grf.DrawLine(myPen,x+100,y+10,x+100,y+70);
			grf.DrawLine(myPen,x+230,y+22,x+300,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
			grf.DrawString("JMP",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("继电器数目",this.Font,myBrush,x+100,y+18);
			}
 		    grf.DrawString("ACT",this.Font,myBrush,x+20,y+10);
			grf.Dispose();
		}

		/// <summary>
		/// Erases the JMP box, keeping the input wire to x+60 in ForeColor.
		/// </summary>
		public void PaintJmpBack(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			Pen myPen2=new Pen(this.BackColor);
			grf.DrawLine(myPen,x,y+22,x+60,y+22);
			grf.DrawLine(myPen2,x+60,y+22,x+70,y+22);
			grf.DrawRectangle(myPen2,x+70,y+10,160,60);
			grf.DrawLine(myPen2,x+100,y+10,x+100,y+70);
			grf.DrawLine(myPen2,x+230,y+22,x+240,y+22);
			grf.DrawLine(myPen,x+240,y+22,x+300,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
 			grf.DrawString("JMP",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN")
			{ 
				grf.DrawString("继电器数目",this.Font,myBrush,x+100,y+18);
			}
 		    grf.DrawString("ACT",this.Font,myPen.Brush,x+20,y+10);
			grf.Dispose();
		}

		/// <summary>
		/// MOVE draws one ACT input, a 160x180 box with four caption rows, and an output wire to
		/// x+300. The divider is at x+100 for zh-CN and x+108 otherwise.
		/// </summary>
		public void PaintMove(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+70,y+22);
			grf.DrawRectangle(myPen,x+70,y+10,160,180);
			grf.DrawLine(myPen,x+230,y+22,x+300,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
			grf.DrawString("MOVE",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN")
			{
				grf.DrawString("高4位比较数",this.Font,myBrush,x+100,y+18);
				grf.DrawString("低4位比较数",this.Font,myBrush,x+100,y+58);
				grf.DrawString("被处理数地址",this.Font,myBrush,x+100,y+98);
				grf.DrawString("操作结果地址",this.Font,myBrush,x+100,y+138);
				grf.DrawLine(myPen,x+100,y+10,x+100,y+190);
			}
			else
			{
				grf.DrawLine(myPen,x+108,y+10,x+108,y+190);
			}
 		    grf.DrawString("ACT",this.Font,myBrush,x+20,y+10);
			grf.Dispose();
		}

		/// <summary>
		/// Erases MOVE with PaintMove's geometry, blanking output x+230..x+240 and repainting
		/// x+240..x+300 in ForeColor, as PaintJmpBack does.
		/// </summary>
		public void PaintMoveBack(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			Pen myPen2=new Pen(this.BackColor);
			grf.DrawLine(myPen,x,y+22,x+60,y+22);
			grf.DrawLine(myPen2,x+60,y+22,x+70,y+22);
			grf.DrawRectangle(myPen2,x+70,y+10,160,180);
			grf.DrawLine(myPen2,x+230,y+22,x+240,y+22);
			grf.DrawLine(myPen,x+240,y+22,x+300,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
 			grf.DrawString("MOVE",this.Font,myBrush,x+70,y+18);
			// The language branch picks the divider x to blank (100 or 108), so it must match the
			// one PaintMove took.
			if(ci.ToString()=="zh-CN")
			{
				grf.DrawString("高4位比较数",this.Font,myBrush,x+100,y+18);
				grf.DrawString("低4位比较数",this.Font,myBrush,x+100,y+58);
				grf.DrawString("被处理数地址",this.Font,myBrush,x+100,y+98);
				grf.DrawString("操作结果地址",this.Font,myBrush,x+100,y+138);
				grf.DrawLine(myPen2,x+100,y+10,x+100,y+190);
			}
			else
			{
				grf.DrawLine(myPen2,x+108,y+10,x+108,y+190);
			}
 		    grf.DrawString("ACT",this.Font,myPen.Brush,x+20,y+10);
			grf.Dispose();
		}

		/// <summary>
		/// Same layout as PaintDiv: four inputs 40 pixels apart, a 160x180 box, divider at x+100
		/// and output stub to x+240; only the name and captions differ.
		/// </summary>
		public void PaintMul(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+70,y+22);
			grf.DrawLine(myPen,x,y+62,x+70,y+62);
			grf.DrawLine(myPen,x,y+102,x+70,y+102);
			grf.DrawLine(myPen,x,y+142,x+70,y+142);
			grf.DrawRectangle(myPen,x+70,y+10,160,180);
			grf.DrawLine(myPen,x+100,y+10,x+100,y+190);
			grf.DrawLine(myPen,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
 			grf.DrawString("MUL",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("被乘数地址",this.Font,myBrush,x+100,y+18);
				grf.DrawString("常数/乘数地址",this.Font,myBrush,x+100,y+58);
				grf.DrawString("运算结果地址",this.Font,myBrush,x+100,y+98);
			}
 		    grf.DrawString("BYT",this.Font,myBrush,x+20,y+10);
 		    grf.DrawString("DAT",this.Font,myBrush,x+20,y+50);
 		    grf.DrawString("RST",this.Font,myBrush,x+20,y+90);
 		    grf.DrawString("ACT",this.Font,myBrush,x+20,y+130);
			grf.Dispose();
		}

		/// <summary>
		/// Erases MUL the same way PaintDivBack erases DIV, trimming each input wire back to x+60.
		/// </summary>
		public void PaintMulBack(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			Pen myPen2=new Pen(this.BackColor);
			grf.DrawLine(myPen,x,y+22,x+60,y+22);
			grf.DrawLine(myPen,x,y+62,x+60,y+62);
			grf.DrawLine(myPen,x,y+102,x+60,y+102);
			grf.DrawLine(myPen,x,y+142,x+60,y+142);
			grf.DrawLine(myPen2,x+60,y+22,x+70,y+22);
			grf.DrawLine(myPen2,x+60,y+62,x+70,y+62);
			grf.DrawLine(myPen2,x+60,y+102,x+70,y+102);
			grf.DrawLine(myPen2,x+60,y+142,x+70,y+142);
			grf.DrawRectangle(myPen2,x+70,y+10,160,180);
			grf.DrawLine(myPen2,x+100,y+10,x+100,y+190);
			grf.DrawLine(myPen2,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
 			grf.DrawString("MUL",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("被乘数地址",this.Font,myBrush,x+100,y+18);
				grf.DrawString("常数/乘数地址",this.Font,myBrush,x+100,y+58);
				grf.DrawString("运算结果地址",this.Font,myBrush,x+100,y+98);
			}
		    grf.DrawString("BYT",this.Font,myPen.Brush,x+20,y+10);
 		    grf.DrawString("DAT",this.Font,myPen.Brush,x+20,y+50);
 		    grf.DrawString("RST",this.Font,myPen.Brush,x+20,y+90);
 		    grf.DrawString("ACT",this.Font,myPen.Brush,x+20,y+130);
			grf.Dispose();
		}

		/// <summary>
		/// NUME has two inputs (BYT at y+22, ACT at y+62), a 160x100 box and an output wire to
		/// x+300. Its divider is at x+100 for zh-CN and x+111 otherwise.
		/// </summary>
		public void PaintNume(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+70,y+22);
			grf.DrawLine(myPen,x,y+62,x+70,y+62);
			grf.DrawRectangle(myPen,x+70,y+10,160,100);
			grf.DrawLine(myPen,x+230,y+22,x+300,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
			grf.DrawString("NUME",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("常数",this.Font,myBrush,x+100,y+18);
				grf.DrawString("操作结果地址",this.Font,myBrush,x+100,y+58);
				grf.DrawLine(myPen,x+100,y+10,x+100,y+110);
			}
			else
			{
				grf.DrawLine(myPen,x+111,y+10,x+111,y+110);
			}
 		    grf.DrawString("BYT",this.Font,myBrush,x+20,y+10);
 		    grf.DrawString("ACT",this.Font,myBrush,x+20,y+50);
			grf.Dispose();
		}

		/// <summary>
		/// Erases NUME, keeping both inputs to x+60 and the output from x+240 to x+300 in
		/// ForeColor.
		/// </summary>
		public void PaintNumeBack(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			Pen myPen2=new Pen(this.BackColor);
			grf.DrawLine(myPen,x,y+22,x+60,y+22);
			grf.DrawLine(myPen,x,y+62,x+60,y+62);
			grf.DrawLine(myPen2,x+60,y+22,x+70,y+22);
			grf.DrawLine(myPen2,x+60,y+62,x+70,y+62);
			grf.DrawRectangle(myPen2,x+70,y+10,160,100);
			// This blanks x+100 unconditionally before the language branch, so the zh-CN path
			// blanks that divider twice; the else path blanks both x+100 and x+111.
			grf.DrawLine(myPen2,x+100,y+10,x+100,y+110);
			grf.DrawLine(myPen2,x+230,y+22,x+240,y+22);
			grf.DrawLine(myPen,x+240,y+22,x+300,y+22);
			SolidBrush myBrush = new SolidBrush(this.BackColor);
			grf.DrawString("NUME",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("常数",this.Font,myBrush,x+100,y+18);
				grf.DrawString("操作结果地址",this.Font,myBrush,x+100,y+58);
				grf.DrawLine(myPen2,x+100,y+10,x+100,y+110);
			}
			else
			{
				grf.DrawLine(myPen2,x+111,y+10,x+111,y+110);
			}
 		    grf.DrawString("BYT",this.Font,myPen.Brush,x+20,y+10);
 		    grf.DrawString("ACT",this.Font,myPen.Brush,x+20,y+50);
			grf.Dispose();
		}

		/// <summary>
		/// MWRT has two inputs (DIN, ACT), a 160x100 box and only a 10-pixel output stub. Its one
		/// caption shows for zh-CN, with the divider at x+100, or x+108 otherwise.
		/// </summary>
		public void PaintMwrt(int x, int y)
		{
			System.Drawing.Graphics grf = this.CreateGraphics();
			Pen myPen=new Pen(this.ForeColor);
			grf.DrawLine(myPen,x,y+22,x+70,y+22);
			grf.DrawLine(myPen,x,y+62,x+70,y+62);
			grf.DrawRectangle(myPen,x+70,y+10,160,100);
			grf.DrawLine(myPen,x+230,y+22,x+240,y+22);
			SolidBrush myBrush = new SolidBrush(this.ForeColor);
			grf.DrawString("MWRT",this.Font,myBrush,x+70,y+18);
			if(ci.ToString()=="zh-CN") 
			{
				grf.DrawString("数据地址",this.Font,myBrush,x+100,y+18);
				grf.DrawLine(myPen,x+100,y+10,x+100,y+110);
			}
			else
			{
				grf.DrawLine(myPen,x+108,y+10,x+108,y+110);
			}
 		    // Input labels are drawn 12 pixels above the wires at y+22 and y+62.
 		    grf.DrawString("DIN",this.Font,myBrush,x+20,y+10);
 		    grf.DrawString("ACT",this.Font,myBrush,x+20,y+50);
			grf.Dispose();
		}
		#endregion
	}
}
