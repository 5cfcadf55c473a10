/*
 * Checks the plcprogram.a string table. One test reads a dialog title under en-US, and the other
 * finds every numeric key that the compiled sources pass to GetString and requires an en-US entry
 * for each.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace plcprogram.Tests
{
	public class StringTableTests
	{
		[Fact]
		public void UpdateDialogTakesItsTitleFromTheStringTable()
		{
			CultureInfo old = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
			try
			{
				using (var dialog = new UpdateFileDialog())
					Assert.Equal("File Update", dialog.Text);
			}
			finally
			{
				// Restoring the culture in finally keeps a failing assert from changing the
				// culture for later tests on this thread.
				Thread.CurrentThread.CurrentCulture = old;
			}
		}

		// Scans the files plcprogram.csproj compiles for manager.GetString("NN").
		[Fact]
		public void EveryKeyTheBuiltCodeReadsHasAnEntry()
		{
			// Five levels up from the test output folder is taken as the folder that holds
			// plcprogram.csproj.
			string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..");
			var manager = new ResourceManager("plcprogram.a", typeof(MegBox).Assembly);
			var files = Regex.Matches(File.ReadAllText(Path.Combine(root, "plcprogram.csproj")), "<Compile Include=\"([^\"]+)\"")
				.Cast<Match>().Select(m => Path.Combine(root, m.Groups[1].Value));
			// Only literal all-digit keys match, so keys built at run time are not checked.
			var keys = files.SelectMany(f => Regex.Matches(File.ReadAllText(f), "GetString\\(\"(\\d+)\"\\)").Cast<Match>())
				.Select(m => m.Groups[1].Value).Distinct().ToList();
			// This guard stops a wrong root or pattern from letting the Empty check pass on no
			// keys.
			Assert.NotEmpty(keys);
			Assert.Empty(keys.Where(k => manager.GetString(k, CultureInfo.GetCultureInfo("en-US")) == null));
		}
	}
}
