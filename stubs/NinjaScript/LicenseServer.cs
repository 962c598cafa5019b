// Stand-in for the host platform's licence server, which is not rebuilt: it refuses every
// licence that a script asks for. No key, setting, date or class makes it grant one.
namespace NinjaTrader.NinjaScript
{
	public static class LicenseServer
	{
		/// <summary>
		/// Why the licence of the vendor's product is refused.
		/// </summary>
		public static string Request(string vendor, string product, string url, string email, string custom)
		{
			return "The licence server refused the licence for product '" + product + "' of vendor '" + vendor + "'.";
		}
	}
}
