/*
 * Builds a throwaway user data folder with two .xml ATM templates and one text file, points
 * Globals.UserDataDir at it, and expects the converter's standard values to be the .xml file names
 * without extension.
 */
using System.IO;
using System.Linq;
using NinjaTrader.Core;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
using Xunit;

namespace ZalroRelTests
{
	public class FriendlyAtmConverterTests
	{
		[Fact]
		public void ListsTheAtmTemplatesOfTheUserDataFolder()
		{
			string userDataDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string templates = Path.Combine(userDataDir, "templates", "AtmStrategy");
			Directory.CreateDirectory(templates);
			File.WriteAllText(Path.Combine(templates, "4 Tick.xml"), "<AtmStrategy />");
			File.WriteAllText(Path.Combine(templates, "FIBATR.xml"), "<AtmStrategy />");
			// This file must not appear in the expected names.
			File.WriteAllText(Path.Combine(templates, "notes.txt"), "not a template");
			Globals.UserDataDir = userDataDir;
			try
			{
				var names = new ZalroRel.FriendlyAtmConverter().GetStandardValues(null);

				// Sorting makes the assertion independent of the order the converter returns.
				Assert.Equal(new[] { "4 Tick", "FIBATR" }, names.Cast<string>().OrderBy(name => name));
			}
			finally
			{
				// Runs even when the assertion fails.
				Directory.Delete(userDataDir, true);
			}
		}
	}
}
