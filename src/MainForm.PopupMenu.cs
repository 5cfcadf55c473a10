/*
 * Right-click menu handlers forward to the matching main handlers, and two print helpers draw a
 * bit-address table. The popup handlers pass null for both sender and event args, so every target
 * handler must work without them. TableTitle draws the heading block and the bit-number row.
 * TableData draws one address row from adList. Both helpers place their origin at grid cell (x,
 * y), scaled by PColWidth and PRowWidth and offset by LeftX and LeftY, so pages line up when the
 * caller advances y.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Drawing.Printing;

namespace plcprogram
{
	/// <summary>
	/// MainForm 的摘要说明。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void cut_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Copy runs before element_Click so the current selection is captured first. Swapping
			// the two calls would lose what gets cut.
			copy_Click(sender, e);
			element_Click(sender, e);
		}

		private void popelement_Click(object sender, System.EventArgs e)
		{
			// Every popup handler below sends nulls, so the shared handlers cannot read sender or
			// e.
			element_Click(null,null);
		}

		private void popnode_Click(object sender, System.EventArgs e)
		{
			node_Click(null,null);
		}

		private void PopDeleteRow_Click(object sender, System.EventArgs e)
		{
			DeleteRow_ItemClick(null,null);
		}

		private void popinsert_Click(object sender, System.EventArgs e)
		{
			insert_Click(null,null);
		}

		private void popcopy_Click(object sender, System.EventArgs e)
		{
			copy_Click(null,null);
		}

		private void poppaste_Click(object sender, System.EventArgs e)
		{
			paste_Click(null,null);
		}

		private void popcut_Click(object sender, System.EventArgs e)
		{
			// Goes through cut_Click, so the nulls also reach copy_Click and element_Click.
			cut_Click(null,null);
		}

		private void popundo_Click(object sender, System.EventArgs e)
		{
			retract_Click(null,null);
		}

		private void poprefresh_Click(object sender, System.EventArgs e)
		{
			refresh_ItemClick(null,null);
		}

		public void TableTitle(int x, int y, int LeftX, int LeftY, string CTitle, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;

			Font myFont = new Font("Arial", 16, FontStyle.Bold);
			StringFormat StrFormat = new StringFormat();
			StrFormat.Alignment = StringAlignment.Center;

			Point dot;
			dot = new Point();
			// Converts grid coordinates to page pixels. For example, x = 2 gives 2 * PColWidth +
			// LeftX.
			dot.X = x * PColWidth + LeftX;
			dot.Y = y * PRowWidth + LeftY;

			//画第一条横线
			g.DrawLine(new Pen(System.Drawing.Color.Black, 2), dot.X + PColWidth, dot.Y + PRowWidth * 2, dot.X + PColWidth * 9 + 160, dot.Y + PRowWidth * 2);
			//画最后一条横线
			g.DrawLine(new Pen(System.Drawing.Color.Black, 2), LeftX, dot.Y + PRowWidth * 4, dot.X + PColWidth * 9 + 160, dot.Y + PRowWidth * 4);
			//画第一条竖线
			g.DrawLine(new Pen(System.Drawing.Color.Black, 2), dot.X + PColWidth, dot.Y, dot.X + PColWidth, dot.Y + PRowWidth * 4);
			//画字符
			for (int i = 0; i < 9; i++)
			{
				//画竖线
				g.DrawLine(new Pen(System.Drawing.Color.Black, 1), dot.X + 60 + (PColWidth + 20) * i, dot.Y + PRowWidth * 2,
					dot.X + 60 + (PColWidth + 20) * i, dot.Y + PRowWidth * 4);
				g.DrawString(CTitle, myFont, new SolidBrush(this.ForeColor), dot.X + 30 + 60 + PColWidth * 4, dot.Y + 10, StrFormat);
				//显示字符
				if (i < 8) g.DrawString((i).ToString(), myFont, new SolidBrush(this.ForeColor), dot.X + 30 + (PColWidth + 20) * (Math.Abs(i - 7) + 1), dot.Y + 10 + PRowWidth * 2, StrFormat);
			}
		}

		public void TableData(int PRow, int x, int y, int LeftX, int LeftY, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;

			Font myFont = new Font("Arial", 8, FontStyle.Bold);
			Font myFont1 = new Font("Arial", 10, FontStyle.Regular);
			StringFormat StrFormat = new StringFormat();
			StrFormat.Alignment = StringAlignment.Center;

			Point dot;
			dot = new Point();
			dot.X = x * PColWidth + LeftX;
			dot.Y = y * PRowWidth + LeftY;

			// PRow must be a valid index into adList, and the element there must be a
			// ClassAddressTable.
			ClassAddressTable AC = (ClassAddressTable)adList[PRow];

			//显示地址
			if (PRow >= 0 && PRow < 10) g.DrawString("000" + PRow.ToString(), myFont, new SolidBrush(this.ForeColor), dot.X + 30, dot.Y, StrFormat);
			// The address is zero-padded to four digits, so 7 prints as 0007 and 42 as 0042. A
			// PRow of 1000 or more matches no branch, and no address is printed.
			if (PRow >= 10 && PRow < 100) g.DrawString("00" + PRow.ToString(), myFont, new SolidBrush(this.ForeColor), dot.X + 30, dot.Y, StrFormat);
			if (PRow >= 100 && PRow < 1000) g.DrawString("0" + PRow.ToString(), myFont, new SolidBrush(this.ForeColor), dot.X + 30, dot.Y, StrFormat);

			//显示数值
			g.DrawString(AC.C7, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 10 + 60, dot.Y, StrFormat);
			// Values run from C7 to C0 to match the header. Each column is 80 pixels right of the
			// previous one (100, 180, 260 and so on from dot.X).
			g.DrawString(AC.C6, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 30 + 120, dot.Y, StrFormat);
			g.DrawString(AC.C5, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 50 + 180, dot.Y, StrFormat);
			g.DrawString(AC.C4, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 70 + 240, dot.Y, StrFormat);
			g.DrawString(AC.C3, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 90 + 300, dot.Y, StrFormat);
			g.DrawString(AC.C2, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 110 + 360, dot.Y, StrFormat);
			g.DrawString(AC.C1, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 130 + 420, dot.Y, StrFormat);
			g.DrawString(AC.C0, myFont1, new SolidBrush(this.ForeColor), dot.X + 30 + 150 + 480, dot.Y, StrFormat);

			//画横线
			g.DrawLine(new Pen(System.Drawing.Color.Black, 1), LeftX, dot.Y - 5 + PRowWidth, dot.X + PColWidth * 9 + 160, dot.Y - 5 + PRowWidth);
			//画第一条竖线
			g.DrawLine(new Pen(System.Drawing.Color.Black, 2), dot.X + PColWidth, dot.Y - 5, dot.X + PColWidth, dot.Y - 5 + PRowWidth);
			//画竖线
			for (int i = 0; i < 9; i++)
			{
				// Uses the same x positions as the separators in TableTitle, so the data columns
				// line up under the header.
				g.DrawLine(new Pen(System.Drawing.Color.Black, 1), dot.X + 60 + (PColWidth + 20) * i, dot.Y - 5,
					dot.X + 60 + (PColWidth + 20) * i, dot.Y - 5 + PRowWidth);
			}

		}
	}
}
