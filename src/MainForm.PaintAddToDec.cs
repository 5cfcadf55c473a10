/*
 * Draws ladder-style function-instruction blocks straight onto the form's surface, each method
 * anchored at (x, y) with input wires on the left, a titled box, and an output wire on the right.
 * Plain methods draw a whole block in ForeColor. Each Back method retraces the box, divider,
 * output stub and box text in BackColor so they vanish, while redrawing the left wires up to x+60
 * and the pin labels in ForeColor so those stay. Chinese field labels are drawn only when ci's
 * text equals "zh-CN", and in some blocks that test also moves the divider or the pin labels. An
 * erase only leaves no traces where its coordinates match those the block was drawn with.
 */
using System.Drawing;
using System.Windows.Forms;

namespace plcprogram
{
    public partial class MainForm : System.Windows.Forms.Form
    {
			/// <summary>
			/// Erases the four-input ADD block at (x, y). The box, the last 10 px of each input
			/// wire, the output stub, the mnemonic and the Chinese field labels go to BackColor.
			/// Wires x..x+60 and the BYT/DAT/RST/ACT labels are redrawn in ForeColor. Example: for
			/// x=100, y=40 the erased box spans 170..330 across and 50..230 down.
			/// </summary>
			public void PaintAddBack(int x, int y)	//画功能指令ADD
			{
				// Each call opens its own Graphics on the form and disposes it at the end. What it
				// draws is not retained by the form, so a later repaint of that area will not
				// bring it back.
				System.Drawing.Graphics pic = this.CreateGraphics();
				// Input wires lie at y+22, +62, +102 and +142, 40 px apart, one per pin-label row.
				// The fourth row is why four-input blocks use a 180-px-tall box.
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 142, x + 60, y + 142);
				// Only the segment x+60..x+70, where each wire met the box's left edge, is
				// blanked, so the remaining wires stop 10 px short of where the box was.
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 142, x + 70, y + 142);
				pic.DrawRectangle(new System.Drawing.Pen(this.BackColor), x + 70, y + 10, 160, 180);
				// Divider at x+100 separates the mnemonic column (x+70..x+100) from the field
				// labels.
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 100, y + 10, x + 100, y + 190);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
				// The mnemonic sits at y+18, on the row of the first input wire at y+22.
				pic.DrawString("ADD", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 70, y + 18);
				// Field labels exist only in the Chinese layout, so in any other case there is no
				// box text here to erase besides the mnemonic.
				if (ci.ToString() == "zh-CN")
				{
					// Field labels start at the divider and step down 40 px (y+18, +58, +98) in
					// line with the wire rows. Only three of the four rows carry a label.
					pic.DrawString("被加数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 18);
					pic.DrawString("常数/加数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 58);
					pic.DrawString("运算结果地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 98);
				}
				// Pin labels stay in ForeColor even in this erasing method. Each sits 12 px above
				// its wire (y+10 over y+22), so they keep naming the wires that remain.
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("DAT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 130);
				pic.Dispose();
			}

			/// <summary>
			/// Draws the three-input COD block at (x, y). Wires run from x to the box edge at x+70
			/// on rows y+22, +62 and +102. The box is 160 by 140 with a divider at x+100, and a 10
			/// px output stub runs from x+230. The divider here is drawn in both cultures, unlike
			/// COIN, COMP and DCNV.
			/// </summary>
			public void PaintCod(int x, int y)	//画功能指令COD
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
				// Height 140 covers three 40-px rows from y+10 to y+150, and the divider on the
				// next line spans exactly that range.
				pic.DrawRectangle(new System.Drawing.Pen(this.ForeColor), x + 70, y + 10, 160, 140);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 150);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("COD", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 70, y + 18);
				// Three field labels, one per wire row, drawn only for the Chinese layout.
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("转换表中数据数目", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 18);
					pic.DrawString("转换参数地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 58);
					pic.DrawString("转换输出地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 98);
				}
				// Three pin labels with no DAT row, aligned with the three wires.
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.Dispose();
			}

			/// <summary>
			/// Erases the block PaintCod draws. Every coordinate it paints in BackColor must stay
			/// equal to PaintCod's, or outline pixels are left on screen.
			/// </summary>
			public void PaintCodBack(int x, int y)	//画功能指令COD
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
				// Endpoints run from x+70 back to x+60, the reverse order of the other Back
				// methods, but the segment covered is the same.
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 70, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 70, y + 62, x + 60, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 70, y + 102, x + 60, y + 102);
				// Retraces PaintCod's rectangle exactly, which removes its outline.
				pic.DrawRectangle(new System.Drawing.Pen(this.BackColor), x + 70, y + 10, 160, 140);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 100, y + 10, x + 100, y + 150);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("COD", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("转换表中数据数目", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 18);
					pic.DrawString("转换参数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 58);
					pic.DrawString("转换输出地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 98);
				}
				// Pin labels are kept in ForeColor beside the remaining wires.
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.Dispose();
			}

			/// <summary>
			/// Draws the three-input COIN block. The divider moves with culture: x+100 alongside
			/// Chinese labels, x+111 otherwise, which gives the four-letter mnemonic 41 px of
			/// column instead of 30. Only two field labels are drawn, although three wires enter
			/// the box.
			/// </summary>
			public void PaintCoin(int x, int y)	//画功能指令COIN
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
				pic.DrawRectangle(new System.Drawing.Pen(this.ForeColor), x + 70, y + 10, 160, 140);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("COIN", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("常数/参考数地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 18);
					pic.DrawString("被比较数地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 58);
					// Because the divider is drawn inside the culture branch, both branches must
					// stay in step with the matching branches in PaintCoinBack.
					pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 150);
				}
				else
				{
					// Divider for non-Chinese layouts, 11 px further right.
					pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 111, y + 10, x + 111, y + 150);
				}
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("DAT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.Dispose();
			}

			/// <summary>
			/// Erases COIN. This relies on ci giving the same result as when the block was drawn.
			/// Otherwise it blanks a divider at x+100 while the drawn one sits at x+111, or the
			/// reverse, and the drawn divider stays visible.
			/// </summary>
			public void PaintCoinBack(int x, int y)	//画功能指令COIN
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
				// Retraces the 160 by 140 COIN rectangle to remove it.
				pic.DrawRectangle(new System.Drawing.Pen(this.BackColor), x + 70, y + 10, 160, 140);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("COIN", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("常数/参考数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 18);
					pic.DrawString("被比较数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 58);
					pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 100, y + 10, x + 100, y + 150);
				}
				else
				{
					pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 111, y + 10, x + 111, y + 150);
				}
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("DAT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.Dispose();
			}

			/// <summary>
			/// Draws the single-input COM block: one wire at y+22 and a 160 by 60 box with a
			/// divider at x+100. The output wire continues straight to x+300, 70 px past the box,
			/// instead of the 10 px stub the other blocks use.
			/// </summary>
			public void PaintCom(int x, int y)	//画功能指令COM
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
				// Height 60 gives a box from y+10 to y+70, holding one field row.
				pic.DrawRectangle(new System.Drawing.Pen(this.ForeColor), x + 70, y + 10, 160, 60);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 70);
				// One continuous output line from the box edge to x+300.
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 230, y + 22, x + 300, y + 22);
				pic.DrawString("COM", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("继电器数目", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 18);
				}
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.Dispose();
			}

			/// <summary>
			/// Erases COM. The box, divider, mnemonic, field label and the x+230..x+240 part of the
			/// output line go to BackColor. The left wire up to x+60 and the ACT label stay in
			/// ForeColor.
			/// </summary>
			public void PaintComBack(int x, int y)	//画功能指令COM
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
				pic.DrawRectangle(new System.Drawing.Pen(this.BackColor), x + 70, y + 10, 160, 60);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 100, y + 10, x + 100, y + 70);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
				// Redraws the output wire from x+240 to x+300 in ForeColor, so that section is
				// present after this call and only the 10 px next to the box is blanked.
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 240, y + 22, x + 300, y + 22);
				pic.DrawString("COM", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("继电器数目", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 18);
				}
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.Dispose();
			}

			/// <summary>
			/// Draws the COMP block. The layout is identical to PaintCoin's apart from the mnemonic
			/// text, including the culture-dependent divider at x+100 or x+111.
			/// </summary>
			public void PaintComp(int x, int y)	//画功能指令COMP
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
				pic.DrawRectangle(new System.Drawing.Pen(this.ForeColor), x + 70, y + 10, 160, 140);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("COMP", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("常数/参考数地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 18);
					pic.DrawString("被比较数地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 58);
					// Chinese-layout divider at x+100. PaintCompBack erases the same position in
					// its matching branch.
					pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 150);
				}
				else
				{
					pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 111, y + 10, x + 111, y + 150);
				}

				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("DAT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.Dispose();
			}

			/// <summary>
			/// Erases COMP with the same culture-dependent divider handling as PaintCoinBack. The
			/// result depends on ci matching its value at draw time.
			/// </summary>
			public void PaintCompBack(int x, int y)	//画功能指令COMP
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
				pic.DrawRectangle(new System.Drawing.Pen(this.BackColor), x + 70, y + 10, 160, 140);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("COMP", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("常数/参考数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 18);
					pic.DrawString("被比较数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 58);
					pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 100, y + 10, x + 100, y + 150);
				}
				else
				{
					pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 111, y + 10, x + 111, y + 150);
				}
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("DAT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.Dispose();
			}

			/// <summary>
			/// Draws the four-input CTR block with pins CN0, UPDOWN, RST and ACT, a 160 by 180 box,
			/// and a divider fixed at x+100. Culture changes only the pin-label position: x+20 with
			/// Chinese text, x+3 otherwise. That leaves the labels 50 or 67 px before the box edge
			/// at x+70.
			/// </summary>
			public void PaintCtr(int x, int y)	//画功能指令CTR
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 142, x + 70, y + 142);
				pic.DrawRectangle(new System.Drawing.Pen(this.ForeColor), x + 70, y + 10, 160, 180);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 190);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("CTR", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					// Only one field label is drawn, on the first row; the other three rows of the
					// box stay empty.
					pic.DrawString("记数器号", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 18);
					pic.DrawString("CN0", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
					pic.DrawString("UPDOWN", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
					pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
					pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 130);
				}
				else
				{
					// Non-Chinese layout moves every pin label 17 px left, to x+3.
					pic.DrawString("CN0", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 10);
					pic.DrawString("UPDOWN", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 50);
					pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 90);
					pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 130);
				}
				pic.Dispose();
			}


			/// <summary>
			/// Erases CTR. The pin labels are redrawn in ForeColor at the same culture-dependent x
			/// (x+20 or x+3) that PaintCtr used, so they remain. Apart from the box, divider, stub
			/// and mnemonic, only the single field label is erased.
			/// </summary>
			public void PaintCtrBack(int x, int y)		//画功能指令CTR
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 142, x + 60, y + 142);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 142, x + 70, y + 142);
				// Retraces the 160 by 180 CTR rectangle to remove it.
				pic.DrawRectangle(new System.Drawing.Pen(this.BackColor), x + 70, y + 10, 160, 180);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 100, y + 10, x + 100, y + 190);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("CTR", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("记数器号", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 18);
					pic.DrawString("CN0", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
					pic.DrawString("UPDOWN", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
					pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
					pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 130);
				}
				else
				{
					pic.DrawString("CN0", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 10);
					pic.DrawString("UPDOWN", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 50);
					pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 90);
					pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 3, y + 130);
				}
				pic.Dispose();
			}

			/// <summary>
			/// Draws the four-input DCNV block: four wires, a 160 by 180 box, and field labels on
			/// the first two rows. The divider is at x+100 or x+111 depending on culture and spans
			/// the full height from y+10 to y+190.
			/// </summary>
			public void PaintDcnv(int x, int y)	//画功能指令DCNV
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 70, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 142, x + 70, y + 142);
				pic.DrawRectangle(new System.Drawing.Pen(this.ForeColor), x + 70, y + 10, 160, 180);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("DCNV", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("被处理数地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 18);
					pic.DrawString("操作结果地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 58);
					// Chinese-layout divider, drawn after the labels and spanning the full 180 px
					// height.
					pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 190);
				}
				else
				{
					// Non-Chinese divider at x+111, matching PaintDcnvBack's else branch.
					pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 111, y + 10, x + 111, y + 190);
				}
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("CNV", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 130);
				pic.Dispose();
			}

			/// <summary>
			/// Erases DCNV at the same coordinates PaintDcnv uses, including the divider position
			/// chosen by ci. The BYT, CNV, RST and ACT labels stay in ForeColor.
			/// </summary>
			public void PaintDcnvBack(int x, int y)	//画功能指令DCNV
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 60, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 62, x + 60, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 102, x + 60, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 142, x + 60, y + 142);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 22, x + 70, y + 22);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 62, x + 70, y + 62);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 102, x + 70, y + 102);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 60, y + 142, x + 70, y + 142);
				// Retraces the 160 by 180 rectangle to remove it.
				pic.DrawRectangle(new System.Drawing.Pen(this.BackColor), x + 70, y + 10, 160, 180);
				pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("DCNV", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("被处理数地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 18);
					pic.DrawString("操作结果地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x + 100, y + 58);
					pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 100, y + 10, x + 100, y + 190);
				}
				else
				{
					pic.DrawLine(new System.Drawing.Pen(this.BackColor), x + 111, y + 10, x + 111, y + 190);
				}
				pic.DrawString("BYT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.DrawString("CNV", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 50);
				pic.DrawString("RST", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 90);
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 130);
				pic.Dispose();
			}

			/// <summary>
			/// Draws the DEC block: a single input wire at y+22, and a 160 by 100 box from y+10 to
			/// y+110 holding two field-label rows, at y+18 and y+58. The divider is always at
			/// x+100, and the output stub runs from x+230 to x+240. No wire is drawn for the second
			/// row.
			/// </summary>
			public void PaintDec(int x, int y)	//画功能指令DEC
			{
				System.Drawing.Graphics pic = this.CreateGraphics();
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y + 22, x + 70, y + 22);
				// Height 100 spans two and a half of the 40-px rows, enough for two label rows.
				pic.DrawRectangle(new System.Drawing.Pen(this.ForeColor), x + 70, y + 10, 160, 100);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 100, y + 10, x + 100, y + 110);
				pic.DrawLine(new System.Drawing.Pen(this.ForeColor), x + 230, y + 22, x + 240, y + 22);
				pic.DrawString("DEC", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 70, y + 18);
				if (ci.ToString() == "zh-CN")
				{
					pic.DrawString("数据地址", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 18);
					pic.DrawString("译码指令", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 100, y + 58);
				}
				// The single ACT pin label sits 12 px above the only wire.
				pic.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x + 20, y + 10);
				pic.Dispose();
			}
		}

    }
