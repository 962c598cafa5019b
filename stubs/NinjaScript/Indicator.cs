// Stand-in for the host platform: the script base that the host derives every indicator from.
// It keeps a script's state, bars, plots, drawings and output; the host's renderer and its
// property grid are not rebuilt. The public methods under "Host" are the host's part.
#region Using declarations
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Realtime, Terminated }

	public enum Calculate { OnBarClose }
}

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator
	{
		/// <summary>
		/// What the host's output window holds: every line printed since it was last cleared.
		/// </summary>
		public static readonly List<string> OutputWindow = new List<string>();

		private bool isLoaded;
		private ISeries<double> input;
		private int lastBarSeen = -1;
		private readonly List<Indicator> nestedIndicators = new List<Indicator>();
		private readonly Series<Brush> barBrushes;
		private readonly Series<Brush> backBrushes;

		public Indicator()
		{
			BarsArray = new List<Bars>();
			Plots = new List<Plot>();
			Values = new List<Series<double>>();
			PlotBrushes = new List<Series<Brush>>();
			CandleOutlineBrushes = new Series<Brush>(this);
			barBrushes = new Series<Brush>(this);
			backBrushes = new Series<Brush>(this);
			DrawObjects = new Dictionary<string, DrawingTool>();
		}

		#region Host
		/// <summary>
		/// The host loads the script on a chart's bars; they become its primary series, BarsArray[0].
		/// </summary>
		public void SetPrimaryBars(Bars bars)
		{
			BarsArray.Insert(0, bars);
		}

		/// <summary>
		/// Takes the script to its next state, in order from SetDefaults, and calls OnStateChange.
		/// A script whose licence was refused goes no further than SetDefaults, but for Terminated.
		/// </summary>
		public void SetState(State state)
		{
			bool inOrder = state == State.Terminated || (state == State.SetDefaults ? !isLoaded : isLoaded && state == State + 1);
			if (!inOrder || (LicenseRefusal != null && state != State.Terminated))
				throw new InvalidOperationException(LicenseRefusal ?? "The host takes a script through its states in order, not to " + state + " from " + State + ".");
			isLoaded = true;
			State = state;
			OnStateChange();
		}

		/// <summary>
		/// Hands series barsInProgress a new bar, in its Historical state, and runs OnBarUpdate on it.
		/// </summary>
		public void AddBar(int barsInProgress, DateTime time, double open, double high, double low, double close)
		{
			if (State != State.Historical)
				throw new InvalidOperationException("The host hands bars to a script in its Historical state.");
			BarsArray[barsInProgress].Add(time, open, high, low, close);
			BarsInProgress = barsInProgress;
			IsFirstTickOfBar = true;
			OnBarUpdate();
		}

		/// <summary>
		/// Why the licence server refused the licence that the script asked for; null until it asks.
		/// </summary>
		public string LicenseRefusal { get; private set; }

		/// <summary>
		/// The chart that shows the script, or null when the host loads it without one.
		/// </summary>
		public ChartControl ChartControl { get; set; }

		/// <summary>
		/// The drawing objects that the script keeps on the chart, by tag.
		/// </summary>
		public Dictionary<string, DrawingTool> DrawObjects { get; private set; }
		#endregion

		#region Script
		protected virtual void OnStateChange() { }

		protected virtual void OnBarUpdate() { }

		public State State { get; private set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Calculate Calculate { get; set; }
		public bool IsOverlay { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public bool IsAutoScale { get; set; }
		public bool ArePlotsConfigurable { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }

		public List<Bars> BarsArray { get; private set; }
		public Bars Bars { get { return BarsArray[0]; } }
		public BarsPeriod BarsPeriod { get { return Bars.BarsPeriod; } }
		public Instrument Instrument { get { return Bars.Instrument; } }
		public double TickSize { get { return Instrument.TickSize; } }

		public int BarsInProgress { get; private set; }
		public bool IsFirstTickOfBar { get; private set; }
		public int CurrentBar { get { return BarsArray[BarsInProgress].CurrentBar; } }
		public int[] CurrentBars { get { return BarsArray.Select(b => b.CurrentBar).ToArray(); } }

		public ISeries<DateTime> Time { get { return BarsArray[BarsInProgress].Time; } }
		public ISeries<double> Open { get { return BarsArray[BarsInProgress].Open; } }
		public ISeries<double> High { get { return BarsArray[BarsInProgress].High; } }
		public ISeries<double> Low { get { return BarsArray[BarsInProgress].Low; } }
		public ISeries<double> Close { get { return BarsArray[BarsInProgress].Close; } }
		public ISeries<double> Input { get { return input ?? Close; } }

		public List<Plot> Plots { get; private set; }
		public List<Series<double>> Values { get; private set; }
		public Series<double> Value { get { return Values[0]; } }
		public double this[int barsAgo] { get { return Value[barsAgo]; } }

		public List<Series<Brush>> PlotBrushes { get; private set; }
		public Series<Brush> CandleOutlineBrushes { get; private set; }
		public Brush BarBrush { get { return barBrushes[0]; } set { barBrushes[0] = value; } }
		public Brush BackBrush { get { return backBrushes[0]; } set { backBrushes[0] = value; } }

		public void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Plots.Add(new Plot(stroke, plotStyle, name));
			Values.Add(new Series<double>(this));
			PlotBrushes.Add(new Series<Brush>(this));
		}

		public void AddDataSeries(BarsPeriodType barsPeriodType, int value)
		{
			BarsArray.Add(new Bars(Instrument, new BarsPeriod(barsPeriodType, value)));
		}

		public void VendorLicense(string vendor, string product, string url, string email, string custom)
		{
			LicenseRefusal = LicenseServer.Request(vendor, product, url, email, custom);
		}

		public void Print(string text)
		{
			Console.WriteLine(text);
			OutputWindow.Add(text);
		}

		public void ClearOutputWindow()
		{
			OutputWindow.Clear();
		}

		public void TriggerCustomEvent(Action<object> callback, object state)
		{
			callback(state);
		}

		/// <summary>
		/// An indicator that this one calls: the instance made earlier for the same input and
		/// parameters, or a new one on input (this script's Input when null) and its bars, taken
		/// through SetDefaults, Configure and DataLoaded. Either way it is first brought up to the
		/// input's current bar, running its OnBarUpdate for each bar that it has not yet seen.
		/// </summary>
		protected T NestedIndicator<T>(ISeries<double> input, Func<T, bool> hasParameters, Action<T> setParameters) where T : Indicator, new()
		{
			input = input ?? Input;
			T nested = nestedIndicators.OfType<T>().FirstOrDefault(i => i.input == input && hasParameters(i));
			if (nested == null)
			{
				nested = new T();
				nested.input = input;
				nested.BarsArray.Add(input.Bars);
				nested.SetState(State.SetDefaults);
				setParameters(nested);
				nested.SetState(State.Configure);
				nested.SetState(State.DataLoaded);
				nestedIndicators.Add(nested);
			}
			Bars bars = input.Bars;
			int currentBar = bars.CurrentBar;
			nested.IsFirstTickOfBar = true;
			for (int bar = nested.lastBarSeen + 1; bar <= currentBar; bar++)
			{
				bars.CurrentBar = bar;
				nested.lastBarSeen = bar;
				nested.OnBarUpdate();
			}
			bars.CurrentBar = currentBar;
			return nested;
		}
		#endregion
	}
}
