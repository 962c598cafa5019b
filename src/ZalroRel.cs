/*
 * Builds a NinjaTrader price-panel overlay indicator and wires it to a trading account so that a
 * chart button can place an entry order. OnStateChange drives setup in order. SetDefaults
 * registers 27 plots, and their index order is what Configure later restyles by number. Configure
 * picks the baseline time frame in minutes and adds the extra minute series from it. DataLoaded
 * finds the account, subscribes to its order, execution and position events, and allocates the
 * working series. Historical builds the chart controls on the UI dispatcher, and Terminated undoes
 * both the subscriptions and the controls. Button1Click draws a notice and submits a buy stop
 * entry through an ATM template.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.Core;

#endregion

namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN{
	
	
	[CategoryOrder("Price Colors", 10)]
	[CategoryOrder("Standard Deviation", 19)]
	[CategoryOrder("Trend Background", 20)]
	[CategoryOrder("Scalp Line Parameters", 18)]
	[CategoryOrder("Ellipse", 17)]
	[CategoryOrder("Swing", 32)]
	[CategoryOrder("Range", 3)]
	[CategoryOrder("Scalp Strategy", 4)]
	[CategoryOrder("BaseLine Strategy", 5)]
	[CategoryOrder("ATR Strategy", 6)]
	[CategoryOrder("MidBand Strategy", 7)]
	[CategoryOrder("Trade Line", 8)]
	[CategoryOrder("Price Range", 9)]
	[CategoryOrder("Bar Numbers", 11)]
	[CategoryOrder("BaseLine Time", 12)]
	[CategoryOrder("Base Line Parameters", 13)]
	[CategoryOrder("BaseLine Cloud", 14)]
	[CategoryOrder("BaseLine Stop Parameters", 15)]
	[CategoryOrder("Candle Logic", 16)]
	[CategoryOrder("Font Parameters", 22)]
	[CategoryOrder("Range Size", 2)]
	[CategoryOrder("Misc", 1)]
	[CategoryOrder("Vertical Line Parameters", 21)]
	[CategoryOrder("Zone Retrace Levels", 22)]
	[CategoryOrder("Zone Colors", 23)]
	[CategoryOrder("Zone 1", 24)]
	[CategoryOrder("Zone 2", 25)]
	[CategoryOrder("Zone 3", 26)]
	[CategoryOrder("Swing Range", 27)]
	[CategoryOrder("Continuation Line", 28)]
	[CategoryOrder("Trailing Stop", 29)]
	[CategoryOrder("Entry Line", 30)]
	[CategoryOrder("Stop Loss Parameters", 31)]
	public partial class ZalroRel : Indicator{
		
		/// <summary>
		/// Created in DataLoaded with this indicator as owner, so each series holds one slot per
		/// bar of the primary series, not per bar of the added minute series.
		/// </summary>
		private Series<double> SeriesDHighLow;
		private Series<double> SeriesDTrueRange;
		private Series<double> SeriesDWilderMovingAverage;
		private Series<double> SeriesDTrailingStopUp;
		private Series<double> SeriesDTrailingStopDown;
		private Series<int> SeriesITrend;
		private Series<double> SeriesDAverageTrueRange;

		private double dHighLowPrice;
		private double dHighReferencePrice;
		private double dLowReferencePrice;
		private double dUpPrice;
		private double dDownPrice;
		private double dLossPrice;
		private int nRegionCurrentBar;
		private bool bBullTrend;
		private bool bBearTrend;
		private double dEntryPrice;
		private double dStopPrice;
		private bool bOrderFilled;
		private bool bOrderEntered;
		private double dBreakEvenPrice;
		private bool bOrderClosed;
		private bool bTrendChange;
		private bool bLongPosition;
		private DateTime tEntryTime;
		private bool bInitialized;
		private double dBreakEvenPriceForList;
		private bool bBreakEvenHit;
		private double dFibRetracePrice;
		private int nTimeFrameChoice;
		/// <summary>
		/// Set in Configure to the BarsInProgress index of the series added for nTimeFrameInMinutes
		/// (3 or 6), or to 0, meaning the chart's own series, when bUseSpecifiedTimeFrame is off.
		/// </summary>
		private int nBarsInProgress;
		public double dDRangeUp;
		public double dDRangeDown;
		public int nSeriesIAverageTrueRange1;
		public double dZone1Price;
		public double dZone2Price;
		public double dZone3Price;
		public double dSwingRangePrice;
		public double dLimitEntryLinePrice;
		public double dFibZoneStopLinePrice;
		public double dBreakEvenPrice1;
		public double dTrailingStopPrice;
		public double dSeriesDAverageTrueRangePrice;
		private double dATRTradePrice;
		private int nSoundNumber;
		private DateTime tCurrentTime;
		private int nClosedBarsAgo;
		private double dHighDPIPrice;
		private double dLowDPIPrice;
		private DateTime tEndTime;
		private double dSwingLow;
		private double dSwingHigh;
		private double dHighPrice;
		private double dLowPrice;

		/// <summary>
		/// Stays null when no account name equals AccountName in DataLoaded; every use of it checks
		/// for null first, so a missing account silently disables order handling.
		/// </summary>
		private Account	myAccount;
		
		private ChartScale MyChartScale;


		private System.Windows.Controls.RowDefinition 			addedRow1;
		private System.Windows.Controls.RowDefinition 			addedRow2;
		private System.Windows.Controls.RowDefinition 			addedRow3;

		private NinjaTrader.Gui.Chart.ChartTab 							chartTab;
		private NinjaTrader.Gui.Chart.Chart								chartWindow;
		private System.Windows.Controls.Grid							chartTraderGrid; 
		private System.Windows.Controls.Grid							chartTraderButtonsGrid;
		private System.Windows.Controls.Grid							lowerButtonsGrid;
		private System.Windows.Controls.Grid							upperButtonsGrid;
		private System.Windows.Controls.Grid							middleButtonGrid;
		private System.Windows.Controls.Button[] 						buttonsArray;
		/// <summary>
		/// Reset to false in DataLoaded, so each reload starts with the panel treated as inactive.
		/// </summary>
		private bool panelActive					= false;
		private System.Windows.Controls.TabItem 						tabItem;

		
		private double dFastMidLine;
		private double dUpperLine;
		private double dLowerLine;
		private double dBaseMidLine;
		
		
		private System.Windows.Media.Brush pFastLineColor;		
		private System.Windows.Media.Brush pBaseLineColor;

		private bool bUpTrend;
		private bool bDownTrend;
		private double dHigh;
		private double dLow;
		private bool bUpRecorded;
		private bool bDownRecorded;
		private double dBaseLinePrice;

		private int nTicks;
		private DateTime tBaseLineTime;
		private int nRecordCount;

		private double dSpider1;
		private double dSpider2;
		private double dSpider3;
		
		private DateTime tExtendedLineTime1;
		private DateTime tExtendedLineTime2;

		private double dExtendedLinePrice1;
		private double dExtendedLinePrice2;
		private int nCountExt;
		private double dStdDev;
		private double dTicksFromLine;
		private int nEllipseCount;
		private double dTickRangeHigh;
		private double dTickRangeLow;
		public bool bGreenActivated;
		public bool bRedActivated;
		private int n2SwingCurrentBar;
		private int n12RangeStartBar;
		private int n12RangeStartBarLow;
		private bool bCandleColorBlue;
		private bool bCandleColorRed;
		private bool bUpperZoneTouched;
		private int nLightning2Count;
		private DateTime tLightningTime;
		private double dLastLightningYCoord;
		private double dTickRangeSwingHigh;
		private bool bSwingHighFound;
		private double dTickRangeSwingLow;
		private bool bSwingLowFound;
		private DateTime x1;
		private DateTime x2;
		private DateTime tOriginalTime;
		private double y1;
		private double y2;
		private double dOriginalYCoord;
		private int nOriginalLightningCount;
		private double dHighCount;
		private double dLowCount;
		private double dLastSwingHigh;
		private double dLastSwingLow;
		private int nTriangleUpCount;
		private int nTriangleDownCount;
		private double dHigh0;
		private double dHigh1;
		private double dLow0;
		private double dLow1;
		private bool bLowUp;
		private bool bHighUp;
		private bool bMidbandUpTrend;
		private double dRange1;
		private double dRange2;
		private double dLastSwingLow15;
		private double dLastSwingHigh15;
		private DateTime tLastSwingHigh;
		private DateTime tLastSwingLow;
		private DateTime tTimecrossed;
		private int nCrossedOverCurrentBar;
		
		#region Variables
		
		#region Misc variable section
		
		private bool bBarNumbers 				= false;
		private bool bInvertNumbers 			= false;
		/// <summary>
		/// When false, Configure uses the larger of the chart's minute value and nBaseLineTime;
		/// when true, it uses the chart's minute value even if that is smaller.
		/// </summary>
		private bool bUseChartTimeFrame 		= false;
		private bool bShowTrendBackground 		= true;
		/// <summary>
		/// With the default false, the 25, 50 and 150 minute series are never added, so the
		/// specified-time-frame series, if used, lands at index 3.
		/// </summary>
		private bool bShowSpider 				= false;
		private bool bShowLineExtension 		= false;
		private DashStyleHelper eExtensionLineStyle = DashStyleHelper.Dash;
		private bool bShowVerticalLine 			= false;
		private DashStyleHelper eStandardDevStyle = DashStyleHelper.DashDot;
		private bool bUseVolumeProfileAnalysis     = false;
		private DashStyleHelper eVolumeProfileStyle = DashStyleHelper.Dash;
		/// <summary>
		/// When false, no extra series is added and nBarsInProgress is 0.
		/// </summary>
		private bool bUseSpecifiedTimeFrame    = false;
		private DashStyleHelper eZone1LineStyle,eZone2LineStyle,eZone3LineStyle, eTrailingStopLineStyle, eSwingRangeLineStyle;
		private bool bShowCandleOutline,bShowCandleColors;
		private bool bTradeLine = false;

		#endregion
		
		#endregion
		
		
		
		protected override void OnStateChange(){
			
			if (State == State.SetDefaults){
				Description					= @"Demonstrates adding buttons to Chart Trader";
				Name						= "ZalroRel";
				
				// NinjaTrader calls OnBarUpdate once per completed bar rather than on every tick.
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= false;
				PaintPriceMarkers			= false;
				AccountName	= "Sim101";
				
				AtmStrategyName = "4 Tick";
				AtmStrategyName1 = "Baseline Strategy";
				AtmStrategyName2 = "FIBATR";


				// The AddPlot order fixes each plot's index: FastLine is 0 and BaseLine is 1.
				// Spider1 to Spider3 are 2 to 4 and DEV/DEV1 are 5 and 6. The zone, stop, range
				// and swing plots follow as 7 to 26. Configure styles plots by these numbers, so
				// inserting or reordering a plot here shifts every later index.
				AddPlot		(new Stroke(Brushes.Blue, DashStyleHelper.Solid, nLineWidth), PlotStyle.Hash				,	"FastLine");
				AddPlot		(new Stroke(Brushes.Blue, DashStyleHelper.Solid, nFastLineWidth), PlotStyle.Hash			,	"BaseLine");
				AddPlot		(new Stroke(Brushes.Blue, DashStyleHelper.Solid, nFastLineWidth), PlotStyle.Hash			,	"Spider1");
				AddPlot		(new Stroke(Brushes.Blue, DashStyleHelper.Solid, nFastLineWidth), PlotStyle.Hash			,	"Spider2");
				AddPlot		(new Stroke(Brushes.Blue, DashStyleHelper.Solid, nFastLineWidth), PlotStyle.Hash			,	"Spider3");

				// Both deviation plots get their final brush in Configure: pStandardDevColor when
				// bDisplayStandardDeviation is on, otherwise Transparent.
				AddPlot		(new Stroke(StandardDevColor, eStandardDevStyle, nStandardDevLineWidth), PlotStyle.Hash		,	"DEV");						
				AddPlot		(new Stroke(StandardDevColor, eStandardDevStyle, nStandardDevLineWidth), PlotStyle.Hash		,	"DEV1");
				
				// With autoscale off, none of these plots can stretch the price axis, so the chart
				// scale follows price alone.
				IsAutoScale					= false;
				// Users cannot edit the plots in the indicator dialog; their look comes only from
				// the properties applied in Configure.
				ArePlotsConfigurable		= false;
				string s1 = "ABC123SingleIndicator";
				string s2 = "ABC123Trader";
				
				string s3 = "register@vendor.example";			
				string s4 = "https://vendor.example";
				
				// Registers a vendor license check for this indicator with NinjaTrader, using the
				// four strings just built.
				VendorLicense(s2, s1, s4, s3, null);
				
				// Event processing pauses while the chart is not visible and catches up when it is
				// shown again.
				IsSuspendedWhileInactive	= true;
				
				
				
				
				
				// ATR settings for the trailing stop: a 28-bar period with a factor of 5.
				SeriesDAverageTrueRangePeriod 					= 28;
				SeriesDAverageTrueRangeFactor 					= 5d;
				dExpansionFactor 				= 1.5;
				Show_fib_entries 					= true;
				
				AddPlot(new Stroke(bZone1Color, eZone1LineStyle, nZone1LineWidth), PlotStyle.Hash, "Zone1");
				AddPlot(new Stroke(bZone2Color, eZone2LineStyle, nZone2LineWidth), PlotStyle.Hash, "Zone2");
				AddPlot(new Stroke(bZone3Color, eZone3LineStyle, nZone3LineWidth), PlotStyle.Hash, "Zone3");
				AddPlot(new Stroke(Brushes.Red, eTrailingStopLineStyle, nTrailingStopLineWidth), PlotStyle.Hash, "TrailingStop");
				// SwingRange (index 11) takes its plot style from eSwingRangePlotStyle, which
				// Configure applies again.
				AddPlot(new Stroke(bSwingRangeColor, eSwingRangeLineStyle, nSwingRangeLineWidth),eSwingRangePlotStyle, "SwingRange");
				// TestInt (index 12) is transparent, and Configure never restyles it, so it stays
				// invisible.
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 3), PlotStyle.Hash, "TestInt");
				AddPlot(new Stroke(bContinuationRangeColor, eContinuationRangeLineStyle, nContinuationRangeLineWidth), PlotStyle.Hash, "BreakEvenTarget");
				AddPlot(new Stroke(bContinuationRangeColor, eContinuationRangeLineStyle, nContinuationRangeLineWidth), PlotStyle.Hash, "LimitEntryLine");
				AddPlot(new Stroke(bContinuationRangeColor, eContinuationRangeLineStyle, nContinuationRangeLineWidth), PlotStyle.Hash, "FibZoneStopLine");
				
				// TopRange through LowerHalf (indexes 16 to 24) are all transparent except
				// MidRange (18), which draws purple at width 6.
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 0), PlotStyle.Hash, "TopRange");
				
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 0), PlotStyle.Hash, "LowRange");
				AddPlot(new Stroke(Brushes.Purple, DashStyleHelper.Solid, 6), PlotStyle.Hash, "MidRange");
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 0), PlotStyle.Hash, "UpperRange");
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 0), PlotStyle.Hash, "LowerRange");

				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 0), PlotStyle.Hash, "UpperMid");
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 0), PlotStyle.Hash, "LowerMid");
				
				
				 	
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 3), PlotStyle.Hash, "UpperHalf");
				AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Solid, 3), PlotStyle.Hash, "LowerHalf");
				
				// SwingHigh and SwingLow (indexes 25 and 26) draw as dots; Configure replaces
				// their brushes with pSwingUpColor and pSwingDownColor.
				AddPlot(new Stroke(pSwingUpColor, DashStyleHelper.Solid, 3), PlotStyle.Dot, "SwingHigh");
				AddPlot(new Stroke(Brushes.Tomato, DashStyleHelper.Solid, 3), PlotStyle.Dot, "SwingLow");


				// Default zone choice for the scalp trader options is ZONE2.
				eZoneOption = eScalpTraderOptions1.ZONE2;
				
			}else if (State == State.Configure){
				Name = "";
				
				// Bold Arial font sized by nBaseLineFontSize, built here so property changes take
				// effect on each configure pass.
				myFont = new SimpleFont("Arial", nBaseLineFontSize) { Size = nBaseLineFontSize, Bold = true };
				
				// Converts the chart period to minutes: a day is 1440, a week is 1440*7 = 10080
				// and a month is 1440*30 = 43200. For a minute chart the value is kept only when
				// it exceeds nBaseLineTime or bUseChartTimeFrame is set. For example, a 5-minute
				// chart with nBaseLineTime 15 gives 15, and a 30-minute chart gives 30. Tick,
				// range and other period types fall back to nBaseLineTime.
				if (Bars.BarsPeriod.BarsPeriodType == BarsPeriodType.Day)
					nChartTimeFrameInMinutes = 1440;
				else if (Bars.BarsPeriod.BarsPeriodType == BarsPeriodType.Month)
					nChartTimeFrameInMinutes = 1440*30;
				else if (Bars.BarsPeriod.BarsPeriodType == BarsPeriodType.Week)
					nChartTimeFrameInMinutes = 1440*7;
				else if (Bars.BarsPeriod.BarsPeriodType == BarsPeriodType.Minute)
					if (BarsPeriod.Value > nBaseLineTime && !bUseChartTimeFrame)
						nChartTimeFrameInMinutes = BarsPeriod.Value;
					else if (bUseChartTimeFrame)
						nChartTimeFrameInMinutes = BarsPeriod.Value;
					else
						nChartTimeFrameInMinutes = nBaseLineTime;
				else
					nChartTimeFrameInMinutes = nBaseLineTime;
				

				
				// The first added series (BarsInProgress 1) is the baseline time frame and the
				// second (BarsInProgress 2) is five times it. For example, with
				// nChartTimeFrameInMinutes = 15 the series are 15 and 75 minutes. Any series added
				// below comes after these two, so this order fixes their BarsInProgress indexes.
				AddDataSeries(BarsPeriodType.Minute, nChartTimeFrameInMinutes);
				AddDataSeries(BarsPeriodType.Minute, 5 * nChartTimeFrameInMinutes);


				// The 25, 50 and 150 minute series are added only when the baseline is 5 minutes
				// or less, becoming BarsInProgress 3, 4 and 5.
				if (bShowSpider && nChartTimeFrameInMinutes <= 5)
				{
					AddDataSeries(BarsPeriodType.Minute, 25);
					AddDataSeries(BarsPeriodType.Minute, 50);
					AddDataSeries(BarsPeriodType.Minute, 150);
				}

				
				// FastLine (index 0) takes its width and plot style from the user settings;
				// BaseLine (index 1) takes only a width.
				Plots[0].Width 						= nLineWidth;
				Plots[0].PlotStyle 					= eEMAPlotStyle;
				Plots[1].Width 						= nFastLineWidth;
				
				Plots[5].Width						= nStandardDevLineWidth;
				Plots[5].DashStyleHelper 			= eStandardDevStyle;
				Plots[6].Width						= nStandardDevLineWidth;
				Plots[6].DashStyleHelper 			= eStandardDevStyle;
				
				
				// Hiding uses a transparent brush rather than removing the plots, so the plot
				// indexes stay unchanged.
				if (bDisplayStandardDeviation)
				{
					Plots[5].Brush = pStandardDevColor;
					Plots[6].Brush = pStandardDevColor;
					
				}
				else
				{
					Plots[5].Brush = Brushes.Transparent;
					Plots[6].Brush = Brushes.Transparent;
					
				}
				
				//scalp line params
				nSeriesIAverageTrueRange0 = 999;
				if (bUseSpecifiedTimeFrame)
				{
					// Series 1 and 2 are always added above, and series 3 to 5 too when the spider
					// series are, so the series added on the next line is series 3 or 6.
					nBarsInProgress = bShowSpider && nChartTimeFrameInMinutes <= 5 ? 6 : 3;
					AddDataSeries(BarsPeriodType.Minute, nTimeFrameInMinutes);
				}
				else
				{
					// Zero points at the chart's primary series.
					nBarsInProgress = 0;
				}
				
				//zone plots
				Plots[7].Brush											= bZone1Color;
				Plots[7].DashStyleHelper								= eZone1LineStyle;
				Plots[7].Width											= nZone1LineWidth;
				Plots[8].Brush											= bZone2Color;
				Plots[8].DashStyleHelper								= eZone2LineStyle;
				Plots[8].Width											= nZone2LineWidth;
				Plots[9].Brush											= bZone3Color;
				Plots[9].DashStyleHelper								= eZone3LineStyle;
				Plots[9].Width											= nZone3LineWidth;
				// TrailingStop (index 10) gets style and width here, but its brush stays the red
				// set in SetDefaults.
				Plots[10].DashStyleHelper								= eTrailingStopLineStyle;
				Plots[10].Width											= nTrailingStopLineWidth;
				Plots[11].Brush											= bSwingRangeColor;
				Plots[11].DashStyleHelper								= eSwingRangeLineStyle;
				Plots[11].Width											= nSwingRangeLineWidth;
				Plots[11].PlotStyle 									= eSwingRangePlotStyle;
				// Index 13 is BreakEvenTarget and keeps the continuation-range styling from
				// SetDefaults.
				Plots[13].Brush											= bContinuationRangeColor;
				Plots[13].DashStyleHelper								= eContinuationRangeLineStyle;
				Plots[13].Width											= nContinuationRangeLineWidth;
				// Index 14 is LimitEntryLine; it is registered with continuation colors but drawn
				// with the entry-line settings.
				Plots[14].Brush											= bEntryLineColor;
				Plots[14].DashStyleHelper								= eEntryLineStyle;
				Plots[14].Width											= nEntryLineWidth;
				// Index 15 is FibZoneStopLine, drawn with the stop-loss settings.
				Plots[15].Brush											= bStopLossFibColor;
				Plots[15].DashStyleHelper								= eStopLossLineStyle;
				Plots[15].Width											= nStopLossLineWidth;
				// Index 25 is SwingHigh and index 26 is SwingLow; both share one dash style and
				// width.
				Plots[25].Brush											= pSwingUpColor;
				Plots[26].Brush											= pSwingDownColor;
				Plots[25].DashStyleHelper								= eSwingLineStyle;
				Plots[26].DashStyleHelper								= eSwingLineStyle;
				Plots[25].Width											= nSwingLineWidth;
				Plots[26].Width											= nSwingLineWidth;

				// Bold Arial font sized by nFontSize.
				fBarFontTickRange	= new SimpleFont("Arial", nFontSize) { Size = nFontSize, Bold = true };
			}
			else if (State == State.DataLoaded)
			{
				// Clears the NinjaScript output window each time data loads, so printed output
				// starts fresh on every reload.
				ClearOutputWindow();
				panelActive = false;
				// Account.All is shared across NinjaTrader, so the lookup runs under its lock;
				// FirstOrDefault yields null when no name matches.
				lock (Account.All) { myAccount = Account.All.FirstOrDefault(a => a.Name == AccountName); }
				
				if (myAccount != null)
				{
					// The three handlers added here are removed in Terminated, so the account
					// holds no references to this indicator after it ends.
					myAccount.OrderUpdate			+= OnOrderUpdate;
					myAccount.ExecutionUpdate		+= OnExecutionUpdate;
					myAccount.PositionUpdate		+= OnPositionUpdate;
				}
				
				// Allocated only after data is loaded, because a Series<double> tied to this
				// indicator needs the bars to exist.
				SeriesDHighLow				= new Series<double>(this);
				SeriesDTrueRange			= new Series<double>(this);
				SeriesDWilderMovingAverage	= new Series<double>(this);
				SeriesDTrailingStopUp		= new Series<double>(this);
				SeriesDTrailingStopDown		= new Series<double>(this);
				SeriesITrend 	= new Series<int>(this);
				SeriesDAverageTrueRange		= new Series<double>(this);
			}
			else if (State == State.Historical){
				// ChartControl is null when the indicator runs without a chart, and then no
				// controls are built; WPF objects must be created on the chart's dispatcher
				// thread, not the data thread.
				if(ChartControl != null)
					ChartControl.Dispatcher.InvokeAsync(() => 
					{
						CreateWPFControls();
					});
							
			}
			else if (State == State.Terminated)
			{
				if (myAccount != null)
				{
					myAccount.OrderUpdate			-= OnOrderUpdate;
					myAccount.ExecutionUpdate		-= OnExecutionUpdate;
					myAccount.PositionUpdate		-= OnPositionUpdate;
				}		
				
				// Disposal also runs on the chart's dispatcher, matching the thread that created
				// the controls.
				if (ChartControl != null) 
					ChartControl.Dispatcher.InvokeAsync(() => { DisposeWPFControls(); });
				
			}
		}


		
				/// <summary>
				/// Places a fixed text box in the bottom-left corner. It then redraws the chart so
				/// the box appears without waiting for the next bar. Finally it queues the order
				/// work through TriggerCustomEvent.
				/// </summary>
				protected void Button1Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Identify the object you wish to draw on and draw a text box
			Draw.TextFixed(this, "infobox", "Button 1 Clicked",
				TextPosition.BottomLeft, Brushes.Green, new SimpleFont("Arial", 25),
				Brushes.Transparent, Brushes.Transparent, 100);
					// Force a chart control refresh to see the results of the draw object method
				ChartControl.InvalidateVisual();
			
			// TriggerCustomEvent runs the lambda in the indicator's data context, so Instrument
			// and dHighPrice are read there at click time and not on the UI thread.
			TriggerCustomEvent(o =>
			{

				// Holds the entry order built below; a new order object is created on every click,
				// so repeated clicks submit repeated entries.
				Order myEntryOrder;

				// myAccount is only set when an account named AccountName was found in DataLoaded;
				// if none matched, no order is placed.
				if (myAccount == null)
					return;

				// Buy stop-market entry at dHighPrice for nScalpContractsTraded contracts, day
				// order, named "Entry"; the limit price is 0 because a stop-market order has none.
				myEntryOrder	= myAccount.CreateOrder(Instrument, OrderAction.Buy, OrderType.StopMarket, TimeInForce.Day, nScalpContractsTraded,
	0, dHighPrice, string.Empty, "Entry", null);

				// Attaches the entry order to the ATM template named by AtmStrategyName ("4 Tick"
				// by default) before the order is submitted.
				AtmStrategy.StartAtmStrategy(AtmStrategyName, myEntryOrder);

				myAccount.Submit(new[] { myEntryOrder });
			
			}, null);
			// Marks the routed click as handled so it does not bubble further up the WPF element
			// tree.
			e.Handled = true;
		}
	}
}
