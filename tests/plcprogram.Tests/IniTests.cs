using System;
using Xunit;

namespace plcprogram.Tests
{
	public class IniTests
	{
		[Fact]
		public void ModelListComesFromNcVerIni()
		{
			var dialog = new CreateFileDialog();
			string ini = AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI";
			Assert.Equal("2", dialog.IniReadValue("cncType", "TypeCount", ini));
			Assert.Equal("MODEL-C", dialog.IniReadValue("983e", "0", ini));
			Assert.Equal("", dialog.IniReadValue("cncType", "missing", ini));
		}
	}
}
