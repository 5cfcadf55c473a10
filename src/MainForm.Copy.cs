/*
 * Handles the refresh and copy commands of the grid editor, where myList holds one eight-cell
 * myData array per row. Refresh clears every cell's color and the block selection. It then
 * re-marks the current Row, marking both rows where a type above 12 marks a two-row step branch,
 * and moves textBox1 to that row. Copy fills copyList with copyData rows, taken either from the
 * block selection or from each funList region containing the cursor plus the cursor cell, and then
 * enables paste. copyfun writes copyList rows back into columns 3 to 6, starting at Row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace plcprogram
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the highlight from Row alone; because Col is reset to 0, the last row and the
		/// first row mark only their first cell.
		/// </summary>
		private void refresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)//刷新
		{
			int i=0;
			while(i<=myList.Count-1)
			{
				myData[] dt = (myData[])myList[i];
				for(int j=0;j<8;j++)
				{
					dt[j].color = 0;//所有单元格颜色还原，因为要重新选择单元格，所以必须让各单元格颜色还原为未选中状态
				}
				i++;
			}
			block =false;
			block1 =false;
			PopDeleteRow.Enabled =false;
			DeleteRow.Enabled =false;
			begRow=0;
			endRow =0;
			Col = 0;
			if(Row==RowCount-1)//如果选择是最后一行，则单元格颜色设置为被选中，为了能使用键盘中的上下左右键
			{
				myData[]dt2 = (myData[])myList[Row];
				dt2[Col].color =1;
				
			}
			else if(Row >0)//如果是中途的行
			{
				myData[] dt0 = (myData[])myList[Row];
				myData[] dt1 = (myData[])myList[Row-1];

				if(dt0[0].type>12)//如果选择的行是步分枝的第一行，则要将移动后的行和定位步的行一块变成被选中状态
				{
					i=Row;
					while(i<=Row+1)
					{
						myData[] dt2 = (myData[])myList[i];
						for(int j=0;j<8;j++)
						{
							dt2[j].color = 1;
						}
						i++;
					}
					Row ++;//由于发现type>12时是已经超过了所在的行，所以行必须加一，以确保刚好在所选择的行
				}
				// dt1 still refers to the row above the original Row; if the branch above ran,
				// Row-1 and Row are the same two rows it already marked.
				if(dt1[0].type>12)//与上面类似        
				{
					i=Row-1;
					while(i<=Row)
					{
						myData[] dt2 = (myData[])myList[i];
						for(int j=0;j<8;j++)
						{
							dt2[j].color = 1;
						}
						i++;
					}
				}
				if(dt0[0].type<12&&dt1[0].type<12)//如果不属于上述两种情况，则选择的行只是一个单元格，而不是一行
				{
					dt0[0].color = 1;
				}
			}
			else//如果Row为0，则表示是第一行
			{
				myData[] dt = (myData[])myList[Row];
				dt[Col].color = 1;
				if(dt[0].type > 12)
				{
					myData[] dt2 = (myData[])myList[Row];
					myData[] dt3 = (myData[])myList[Row+1];
					for(int j=0;j<8;j++)
					{
						dt2[j].color = 1;
						dt3[j].color = 1;
					}
				}
			}
			this.Invalidate();//重绘界面
			// Rows are 40 pixels high and AutoScrollPosition.Y is zero or negative when scrolled,
			// so Row 3 scrolled 50 down gives y = 120 - 50 = 70.
			textBox1.Location = new Point(0,(int)(Row*40+this.AutoScrollPosition.Y));//光标位置
		}
		
		private void copy_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			copyList.Clear();
			cp1 = false;
			cp =false;
			if(block&&block1)//复制块
			{
				// range is kept in a field; rows begRow through endRow inclusive are copied with
				// addr, node and type of all eight cells, so nothing is copied if begRow exceeds
				// endRow.
				range = endRow-begRow;
				for(int i = begRow;i <= begRow+range;i++)
				{
					myData[] dt = (myData[])myList[i];
					copyData[] dt1 = new copyData[8];
					for(int j = 0;j < 8;j++)
					{
						dt1[j].addr = dt[j].addr;
						dt1[j].node = dt[j].node;
						dt1[j].type = dt[j].type;
					}
					copyList.Add(dt1);
				}
			}
			else
			{
				for(int k=0;k<funList.Count;k++)//复制功能块
				{
					DetectRegion fun = (DetectRegion)funList[k];
					// A region matches when the cursor lies inside its row and column bounds; only
					// the region's columns are filled, the other slots keep default values, and
					// node is not copied.
					if(Row>=fun.Start.RowRegion&&Row<=fun.End.RowRegion&&Col>=fun.Start.ColRegion&&Col<=fun.End.ColRegion)
					{
						for(int i=fun.Start.RowRegion;i<=fun.End.RowRegion;i++)
						{
							myData[] dt = (myData[])myList[i];
							copyData[] dt1 = new copyData[8];
							for(int j=fun.Start.ColRegion;j<=fun.End.ColRegion;j++)
							{
								dt1[j].addr = dt[j].addr;
								dt1[j].type = dt[j].type;
							}
							copyList.Add(dt1);
						} 
						cp1 = true;
					}
				}
				//复制单元格
				myData[] dt2 = (myData[])myList[Row];
				// The cursor cell is added last whether or not a region matched, and is stored in
				// slot 0 regardless of Col.
				copyData[] dt3 = new copyData[8];
				dt3[0].addr = dt2[Col].addr;
				dt3[0].type = dt2[Col].type;
				copyList.Add(dt3);
				cp1 = true;
			}
			// cp marks that copyList holds data; cp1 marks a region or cell copy rather than a
			// block copy.
			cp = true;
			paste.Enabled = true;//设置粘贴菜单可用
			poppaste.Enabled = true;
			text.Text="1";//文本框初始化，在当执行完操作后将其设置为1，启动粘贴沙漏功能
		}
		
		/// <summary>
		/// Writes count+1 entries of copyList over rows Row to Row+count; copyList needs at least
		/// count+1 entries and myList that many rows from Row, or the indexing fails.
		/// </summary>
		private void copyfun(int count)
		{
			for(int i=Row;i<=Row+count;i++)//没有区分功能块的类型，而是简单的赋值
			{
				myData[] dt = (myData[])myList[i];
				copyData[] dt1 = (copyData[])copyList[i-Row];
				// Only cells 3 to 6 are overwritten; cells 0 to 2 and 7 of each target row stay
				// unchanged.
				for(int j=3;j<7;j++)
				{
					dt[j].addr = dt1[j].addr;
					dt[j].node = dt1[j].node;
					dt[j].type = dt1[j].type;
				}
			}
		}
	}
}
