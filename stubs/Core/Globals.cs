// Stand-in for the host platform's global settings.
using System;
using System.IO;

namespace NinjaTrader.Core
{
	public static class Globals
	{
		/// <summary>
		/// The folder of the user's own data, templates among them; a folder in the user's documents
		/// unless set to another.
		/// </summary>
		public static string UserDataDir { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "TradingPlatform");
	}
}
