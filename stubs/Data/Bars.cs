// Stand-in for the host platform's bars: the time, open, high, low and close of each bar of one
// instrument and period, as the host hands them over; no data feed is rebuilt.
using System;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Data
{
	public enum BarsPeriodType { Minute, Day, Week, Month }

	public class BarsPeriod
	{
		public BarsPeriod(BarsPeriodType barsPeriodType, int value)
		{
			BarsPeriodType = barsPeriodType;
			Value = value;
		}

		public BarsPeriodType BarsPeriodType { get; private set; }
		public int Value { get; private set; }
	}

	public class BarsType
	{
		/// <summary>
		/// Whether the last bar can be taken back and rebuilt; these bars only grow.
		/// </summary>
		public bool IsRemoveLastBarSupported { get { return false; } }
	}

	public class Bars
	{
		private readonly Series<DateTime> time;
		private readonly Series<double> open, high, low, close;

		public Bars(Instrument instrument, BarsPeriod barsPeriod)
		{
			Instrument = instrument;
			BarsPeriod = barsPeriod;
			BarsType = new BarsType();
			CurrentBar = -1;
			time = new Series<DateTime>(this);
			open = new Series<double>(this);
			high = new Series<double>(this);
			low = new Series<double>(this);
			close = new Series<double>(this);
		}

		public Instrument Instrument { get; private set; }
		public BarsPeriod BarsPeriod { get; private set; }
		public BarsType BarsType { get; private set; }
		public int Count { get; private set; }

		/// <summary>
		/// The bar being processed, which series of these bars count back from.
		/// </summary>
		public int CurrentBar { get; internal set; }

		public ISeries<DateTime> Time { get { return time; } }
		public ISeries<double> Open { get { return open; } }
		public ISeries<double> High { get { return high; } }
		public ISeries<double> Low { get { return low; } }
		public ISeries<double> Close { get { return close; } }

		internal void Add(DateTime barTime, double barOpen, double barHigh, double barLow, double barClose)
		{
			CurrentBar = Count++;
			time[0] = barTime;
			open[0] = barOpen;
			high[0] = barHigh;
			low[0] = barLow;
			close[0] = barClose;
		}
	}
}
