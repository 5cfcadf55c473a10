/*
 * Paints the DISPB ladder block onto the form with its outline, title, divider and side line in
 * the background colour, so they blend into the form, while the input line and ACT label keep the
 * foreground colour.
 */
namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dibuja un rectangulo que simula DISPB
		/// </summary>
		/// <param name="x">Punto x inicio funcion</param>
		/// <param name="y">Punto y inicio funcion</param>
		public void PaintDispbBack(int x,int y)
		{

			System.Drawing.Graphics g = this.CreateGraphics();

			// Only this input line, from x to x+60 at y+22, uses ForeColor.
			g.DrawLine(new System.Drawing.Pen(this.ForeColor), x, y+22, x+60, y+22);
			g.DrawLine(new System.Drawing.Pen(this.BackColor), x+70, y+22, x+60, y+22);
			g.DrawRectangle(new System.Drawing.Pen(this.BackColor),x+70, y+10, 160, 140);
			g.DrawLine(new System.Drawing.Pen(this.BackColor), x+230, y+22, x+240, y+22);
			g.DrawString("DISPB", this.Font, new System.Drawing.SolidBrush(this.BackColor), x+70, y+18);
			// The divider's position depends on ci: it sits at x+105 beside an extra label for
			// zh-CN, and at x+111 otherwise.
			if (ci.ToString()=="zh-CN") 
			{
				g.DrawString("信息控制地址", this.Font, new System.Drawing.SolidBrush(this.BackColor), x+110, y+58);
				g.DrawLine(new System.Drawing.Pen(this.BackColor), x+105, y+10, x+105, y+150);
			}
			else
			{
				g.DrawLine(new System.Drawing.Pen(this.BackColor), x+111, y+10, x+111, y+150);
			}
			

			g.DrawString("ACT", this.Font, new System.Drawing.SolidBrush(this.ForeColor), x+20, y+10);

			g.Dispose();
		}
	}
}
