// The start: does the host platform's part for ZalroRel and no more. It makes the indicator and
// loads it as the platform does, setting its State to SetDefaults through the host stand-in;
// SetDefaults asks for the indicator's licence, and an unlicensed indicator is turned away.
using System;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;

namespace ZalroRelExample
{
	public static class Program
	{
		public static int Main()
		{
			ZalroRel indicator = new ZalroRel();
			indicator.SetState(State.SetDefaults);
			if (indicator.LicenseRefusal != null)
			{
				Console.Error.WriteLine(indicator.LicenseRefusal);
				Console.Error.WriteLine(indicator.Name + " is not loaded.");
				return 1;
			}
			Console.WriteLine(indicator.Name + " is loaded.");
			return 0;
		}
	}
}
