#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.Gui;
#endregion
namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// A simple moving average of Input over Period bars. It plots one line on the price panel.
	/// </summary>
	public class SMA : Indicator
	{
		private double priorSum;
		private double sum;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= Custom.Resource.NinjaScriptIndicatorDescriptionSMA;
				Name										= Custom.Resource.NinjaScriptIndicatorNameSMA;
				IsOverlay									= true;
				IsSuspendedWhileInactive					= true;
				Period										= 14;

				AddPlot(new Stroke(Brushes.Goldenrod), PlotStyle.Line, Custom.Resource.NinjaScriptIndicatorNameSMA);
			}
			else if (State == State.Configure)
			{
				// Resetting the running sums in Configure means a reloaded or reconfigured
				// instance does not carry the sums of an earlier run.
				priorSum	= 0;
				sum			= 0;
			}
		}

		protected override void OnBarUpdate()
		{
			#region Rev8x Sum SMA 
			// This branch uses only plotted values and inputs, and no running fields. Running
			// fields would not be rolled back when the last bar is removed and rebuilt.
			if (BarsArray[0].BarsType.IsRemoveLastBarSupported)
			{
				// The first bar has no prior value to build on, so the average is just the input.
				if (CurrentBar == 0)				
					Value[0]						= Input[0];
				else
				{
					// The fastest way to calculate a SMA when possible is to use the previous value along with the recent bar value
					double priorSmaValue			= Value[1] * Math.Min(CurrentBar, Period);
					if (CurrentBar >= Period)
						Value[0]					= (priorSmaValue + Input[0] - Input[Period]) / Math.Min(CurrentBar, Period);
					else // We do not have enough range values yet so calculate up to currentBar
						Value[0]					= (priorSmaValue + Input[0]) / (Math.Min(CurrentBar, Period) + 1);
				}
			}
			else
			{
				// priorSum is the sum as it stood before this bar. On later ticks of the same bar,
				// sum is rebuilt from priorSum, so the current bar's input is counted only once
				// and not once per tick.
				if (IsFirstTickOfBar)
					priorSum						= sum;		// IsFirstTickOfBar will always be true for Historical bars
							
				// The running sum adds the newest input and, once at least Period bars have
				// passed, drops the input that leaves the window. With Period 3, priorSum 30 and
				// inputs 12 now and 9 three bars back, sum becomes 30 + 12 - 9 = 33.
				sum									= priorSum + Input[0] - (CurrentBar >= Period ? Input[Period] : 0);
				// The divisor is the number of bars actually in the window. It is CurrentBar + 1
				// until Period bars exist, so bar 1 with Period 14 divides by 2. After that it is
				// Period, so 33 / 3 = 11 in the example above.
				Value[0]							= sum / (CurrentBar < Period ? CurrentBar + 1 : Period);
			}
			#endregion
		}

		#region Properties
		/// <summary>
		/// NinjaScriptProperty makes Period part of the indicator's parameters. Range keeps it at 1
		/// or more, so neither divisor can be zero.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Period", GroupName = "NinjaScriptParameters", Order = 0)]
		public int Period
		{ get; set; }
		#endregion
	}

	public partial class Indicator
	{
		/// <summary>
		/// The SMA of input over period bars, called from another indicator. The same input and
		/// period give back the same instance, brought up to the input's current bar.
		/// </summary>
		public SMA SMA(ISeries<double> input, int period)
		{
			return NestedIndicator<SMA>(input, s => s.Period == period, s => s.Period = period);
		}
	}
}
