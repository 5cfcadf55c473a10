using System;
using System.Collections;
using System.IO;
using Xunit;

namespace plcprogram.Tests
{
	public class TranslatorTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "plcprogram-" + Guid.NewGuid().ToString("N"));
		readonly string fileName;

		public TranslatorTests()
		{
			Directory.CreateDirectory(dir);
			fileName = Path.Combine(dir, "lad.LDD");
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		// One myList row as MainForm's NewAddRow lays it, then the cells placed on it.
		static myData[] Row(int row)
		{
			myData[] cells = new myData[8];
			for (int col = 0; col < 8; col++)
			{
				cells[col].Row = row;
				cells[col].Col = col;
				cells[col].addr = "";
			}
			return cells;
		}

		// A rung as OnComponentData / OffComponentData and OutCircleData leave it: contacts (type 2,
		// or 3 for a "/"-marked one) from column 0, lines (type 1) up to column 6, the coil (type 4)
		// in column 7.
		static myData[] Rung(int row, string coil, params string[] contacts)
		{
			myData[] cells = Row(row);
			for (int col = 0; col < 7; col++)
				cells[col].type = 1;
			for (int i = 0; i < contacts.Length; i++)
			{
				cells[i].type = contacts[i].StartsWith("/") ? 3 : 2;
				cells[i].addr = contacts[i].TrimStart('/');
			}
			cells[7].type = 4;
			cells[7].addr = coil;
			return cells;
		}

		// Two rungs, the second after END1 (type 13 in column 0, with its spare row), then END2 and
		// the editor's empty last row. "open" leaves a gap in the first rung; "noEnd2" drops END2;
		// "twoEnd1" puts a second END1 on the spare row.
		internal static ArrayList Ladder(string broken = "")
		{
			ArrayList list = new ArrayList();
			myData[] rung = Rung(0, "Y0001.5", "X0002.3", "/X0002.4");
			if (broken == "open")
				rung[4].type = 0;
			list.Add(rung);
			myData[] end1 = Row(1);
			end1[0].type = 13;
			list.Add(end1);
			myData[] spare = Row(2);
			if (broken == "twoEnd1")
				spare[0].type = 13;
			list.Add(spare);
			list.Add(Rung(3, "Y0003.0", "R0040.1"));
			myData[] end2 = Row(4);
			if (broken != "noEnd2")
				end2[0].type = 14;
			list.Add(end2);
			list.Add(Row(5));
			list.Add(Row(6));
			return list;
		}

		// translatefun's first half: the family's translator on myList up to RowCount - 2.
		internal static int[] Translate(string family, string fileName, ArrayList myList)
		{
			int[] error = new int[4];
			if (family == "A")
			{
				Translate_A trans = new Translate_A(fileName);
				trans.plctest(myList, myList.Count - 2);
				trans.Plc_Error(error);
			}
			else if (family == "B58")
			{
				Translate_B58 trans = new Translate_B58(fileName);
				trans.plctest(myList, myList.Count - 2);
				trans.Plc_Error(error);
			}
			else
			{
				Translate_B trans = new Translate_B(fileName);
				trans.plctest(myList, myList.Count - 2);
				trans.Plc_Error(error);
			}
			return error;
		}

		// After END1 the operand R0040 moves up by 114 in family 'A' (0x9A) and by 416 in family
		// 'B' (0x1C8); END2 ends in 0x18, or 0x58 for Translate_B58.
		[Theory]
		[InlineData("A", "A0-9A-90", "18")]
		[InlineData("B", "A0-C8-91", "18")]
		[InlineData("B58", "A0-C8-91", "58")]
		public void GoodLadderWritesListingAndCode(string family, string secondRead, string end2)
		{
			int[] error = Translate(family, fileName, Ladder());

			Assert.Equal(new[] { 0, 0, 0, 0 }, error);
			Assert.Equal(new[] { "RD      X0002.3", "AND.NOT X0002.4", "WRITE   Y0001.5", "END1   ",
				"RD      R0040.1", "WRITE   Y0003.0", "END2   " }, File.ReadAllLines(Path.Combine(dir, "lad.txt")));
			Assert.Equal("A0-02-B0-22-06-02-40-A2-01-D0-FC-2E-FF-26-04-00-" + secondRead + "-A2-03-80-EA-10-00-00-" + end2,
				BitConverter.ToString(File.ReadAllBytes(Path.Combine(dir, "lad.PMC"))));
		}

		// The codes translatefun's message switch reads: -1 open circuit at 1-based row and column,
		// -11 no END2, -14 more than one END1; no code file is written.
		[Theory]
		[InlineData("A", "open", -1, 1, 5, -1009)]
		[InlineData("B", "open", -1, 1, 5, -1009)]
		[InlineData("B58", "open", -1, 1, 5, -1009)]
		[InlineData("A", "noEnd2", -11, 0, 0, -1051)]
		[InlineData("B", "noEnd2", -11, 0, 0, -1051)]
		[InlineData("B58", "noEnd2", -11, 0, 0, -1051)]
		[InlineData("A", "twoEnd1", -14, 7, 0, -1054)]
		[InlineData("B", "twoEnd1", -14, 7, 0, -1054)]
		[InlineData("B58", "twoEnd1", -14, 7, 0, -1054)]
		public void BrokenLadderGivesErrorCode(string family, string broken, int code, int row, int col, int check)
		{
			int[] error = Translate(family, fileName, Ladder(broken));

			Assert.Equal(new[] { code, row, col, check }, error);
			Assert.False(File.Exists(Path.Combine(dir, "lad.PMC")));
		}
	}
}
