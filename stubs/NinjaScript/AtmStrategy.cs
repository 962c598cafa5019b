// Stand-in for the host platform: its ATM strategies, which manage an entry's exits once it
// fills. A broker is not rebuilt, so the template is only kept with the order.
using NinjaTrader.Cbi;

namespace NinjaTrader.NinjaScript
{
	public static class AtmStrategy
	{
		public static void StartAtmStrategy(string templateName, Order entryOrder)
		{
			entryOrder.AtmTemplateName = templateName;
		}
	}
}
