// Stand-in for the host platform: its own Bollinger and StdDev indicators, computed for real,
// with only the members that the scripts here call.
using System;
using System.Windows.Media;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Bollinger band; Middle is the simple moving average of Input over Period bars.
	/// </summary>
	public class Bollinger : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "Bollinger";
				AddPlot(new Stroke(Brushes.Goldenrod), PlotStyle.Line, "Middle");
			}
		}

		protected override void OnBarUpdate()
		{
			Middle[0] = Average.Of(Input, Math.Min(CurrentBar + 1, Period));
		}

		public double NumStdDev { get; set; }

		public int Period { get; set; }

		public Series<double> Middle { get { return Values[0]; } }
	}

	/// <summary>
	/// Standard deviation of Input over Period bars, or over the bars there are while fewer.
	/// </summary>
	public class StdDev : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "StdDev";
				AddPlot(new Stroke(Brushes.DarkCyan), PlotStyle.Line, "StdDev");
			}
		}

		protected override void OnBarUpdate()
		{
			int count = Math.Min(CurrentBar + 1, Period);
			double average = Average.Of(Input, count);
			double squares = 0;
			for (int barsAgo = 0; barsAgo < count; barsAgo++)
				squares += (Input[barsAgo] - average) * (Input[barsAgo] - average);
			Value[0] = Math.Sqrt(squares / count);
		}

		public int Period { get; set; }
	}

	internal static class Average
	{
		/// <summary>
		/// The mean of the last count values of input.
		/// </summary>
		internal static double Of(ISeries<double> input, int count)
		{
			double sum = 0;
			for (int barsAgo = 0; barsAgo < count; barsAgo++)
				sum += input[barsAgo];
			return sum / count;
		}
	}

	public partial class Indicator
	{
		public Bollinger Bollinger(double numStdDev, int period)
		{
			return NestedIndicator<Bollinger>(null, b => b.NumStdDev == numStdDev && b.Period == period, b => { b.NumStdDev = numStdDev; b.Period = period; });
		}

		public StdDev StdDev(int period)
		{
			return NestedIndicator<StdDev>(null, s => s.Period == period, s => s.Period = period);
		}
	}
}
