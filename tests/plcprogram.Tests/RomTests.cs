/*
 * Runs each controller family's ROM builder on a file named lad.LDD in a temporary folder of its
 * own, then checks lad.ROM and the message left in the shared text box. The expected ROM is a
 * 0x10000-byte zero image with the lad.PMC bytes copied in at the family's code start address. If
 * the code file is missing or too large, the builder must report it and write no ROM.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace plcprogram.Tests
{
	public class RomTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets a fresh GUID-named folder
		/// and never sees another test's files.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "plcprogram-" + Guid.NewGuid().ToString("N"));
		readonly string fileName;
		readonly TextBox Mtextbox1 = new TextBox();

		public RomTests()
		{
			Directory.CreateDirectory(dir);
			fileName = Path.Combine(dir, "lad.LDD");
		}

		public void Dispose()
		{
			Mtextbox1.Dispose();
			// The recursive delete also removes lad.PMC and lad.ROM.
			Directory.Delete(dir, true);
		}

		// translatefun's second half: the family's ROM builder, SysSelect 1 (menuSysSelectM).
		void BuildRom(string family)
		{
			if (family == "A")
				new Rom_A(Mtextbox1, fileName, 1).build_Rom();
			else if (family == "B58")
				new Rom_B58(Mtextbox1, fileName, 1).build_Rom();
			else
				new Rom_B(Mtextbox1, fileName, 1).build_Rom();
		}

		[Theory]
		[InlineData("A", 0x9000)]
		[InlineData("B", 0xA000)]
		[InlineData("B58", 0xA000)]
		public void TranslatedLadderGoesIntoCodeArea(string family, int codeStart)
		{
			// The translator's first result element must be 0 before the ROM step runs.
			Assert.Equal(0, TranslatorTests.Translate(family, fileName, TranslatorTests.Ladder())[0]);
			BuildRom(family);

			byte[] pmc = File.ReadAllBytes(Path.Combine(dir, "lad.PMC"));
			byte[] expected = new byte[0x10000];
			// Example: for family A, the .PMC bytes land at 0x9000 and every other byte of the
			// image stays zero.
			Array.Copy(pmc, 0, expected, codeStart, pmc.Length);
			Assert.Equal(expected, File.ReadAllBytes(Path.Combine(dir, "lad.ROM")));
			Assert.Equal("Compiled. ROM file: " + Path.Combine(dir, "lad.ROM"), Mtextbox1.Text);
		}

		// No .PMC, or one longer than the 0x2000-byte code area: told in the text box, no .ROM.
		[Theory]
		[InlineData("A", 0, "No code file to build the ROM from: ")]
		[InlineData("B", 0, "No code file to build the ROM from: ")]
		[InlineData("B58", 0, "No code file to build the ROM from: ")]
		[InlineData("A", 0x2001, "The ladder code is larger than the ROM code area (8192 bytes). Code bytes: 8193")]
		[InlineData("B", 0x2001, "The ladder code is larger than the ROM code area (8192 bytes). Code bytes: 8193")]
		[InlineData("B58", 0x2001, "The ladder code is larger than the ROM code area (8192 bytes). Code bytes: 8193")]
		public void UnusableCodeFileIsReported(string family, int pmcLength, string message)
		{
			// A length of 0 writes no file at all, while 0x2001 is one byte more than the
			// 8192-byte code area.
			if (pmcLength > 0)
				File.WriteAllBytes(Path.Combine(dir, "lad.PMC"), new byte[pmcLength]);
			BuildRom(family);

			Assert.StartsWith(message, Mtextbox1.Text);
			Assert.False(File.Exists(Path.Combine(dir, "lad.ROM")));
		}
	}
}
