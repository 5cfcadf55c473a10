using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
namespace plcprogram
{
	/// <summary>
	/// Builds the .ROM image of a family 'A' controller from the .PMC code that Translate_A has
	/// just written beside the diagram. The image is 64 KiB; the code goes into the ladder code area
	/// at 0x9000, the 0x2000 bytes that merge_Rom copies into a controller image, and every other
	/// byte stays 0. The result is told in the output text box.
	/// </summary>
	public class Rom_A
	{
		const int ROM_SIZE = 0x10000;
		private readonly int CODE_START;
		const int CODE_MAX = 0x2000;
		private TextBox RtextBox;
		private string RfileName;
		private ResourceManager manager = new ResourceManager("plcprogram.a", Assembly.GetExecutingAssembly());
		private CultureInfo ci = Thread.CurrentThread.CurrentCulture;

		/// <summary>
		/// The names of the .PMC and .ROM replace the last four characters of CfileName, as the
		/// translators do. CSysSelect (1 for M, 0 for T) is taken as the callers pass it; nothing in
		/// the program ties it to a byte of the image, so the image does not hold it.
		/// </summary>
		public Rom_A(TextBox CtextBox, string CfileName, int CSysSelect)
			: this(CtextBox, CfileName, CSysSelect, 0x9000)
		{
		}

		/// <summary>
		/// Family 'B' builders (Rom_B, Rom_B58) place the code at their own start address.
		/// </summary>
		protected Rom_A(TextBox CtextBox, string CfileName, int CSysSelect, int CcodeStart)
		{
			CODE_START = CcodeStart;
			if (CultureInfo.CurrentCulture.Name != "zh-CN")
			{
				ci = CultureInfo.GetCultureInfo("en-US");
			}
			RtextBox = CtextBox;
			RfileName = CfileName;
		}

		/// <summary>
		/// Writes the .ROM. A missing or empty .PMC, or one larger than the code area, is reported
		/// in the text box and no .ROM is written.
		/// </summary>
		public void build_Rom()
		{
			string name = RfileName.Remove(RfileName.Length - 4, 4);
			byte[] code = new byte[0];
			if (File.Exists(name + ".PMC"))
			{
				code = File.ReadAllBytes(name + ".PMC");
			}
			if (code.Length == 0)
			{
				if (ci.ToString() != "zh-CN")
				{
					RtextBox.Text = manager.GetString("136") + name + ".PMC";
				}
				else
				RtextBox.Text = "没有可生成ROM的代码文件:" + name + ".PMC";
				return;
			}
			if (code.Length > CODE_MAX)
			{
				if (ci.ToString() != "zh-CN")
				{
					RtextBox.Text = manager.GetString("137") + code.Length;
				}
				else
				RtextBox.Text = "梯形图代码超出ROM代码区(8192字节),代码字节数:" + code.Length;
				return;
			}
			byte[] rom = new byte[ROM_SIZE];
			Array.Copy(code, 0, rom, CODE_START, code.Length);
			File.WriteAllBytes(name + ".ROM", rom);
			if (ci.ToString() != "zh-CN")
			{
				RtextBox.Text = manager.GetString("135") + name + ".ROM";
			}
			else
			RtextBox.Text = "编译成功,ROM文件:" + name + ".ROM";
		}
	}
}
