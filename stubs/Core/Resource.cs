// Stand-in for the host platform's string resources: the strings that the scripts here read.
namespace NinjaTrader.Custom
{
	public static class Resource
	{
		public static string NinjaScriptIndicatorDescriptionSMA { get { return "The simple moving average of the input over the last Period bars."; } }

		public static string NinjaScriptIndicatorNameSMA { get { return "SMA"; } }
	}
}
