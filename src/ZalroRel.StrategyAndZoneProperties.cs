/*
 * Declares the inputs and the named output series of the ZalroRel indicator as properties that
 * NinjaTrader's property grid shows and that saved settings keep. Numeric setters clamp to a floor
 * with Math.Max, so a typed 0 or a negative value never reaches the backing fields through these
 * properties. Each Brush is marked XmlIgnore and paired with a hidden string twin that converts
 * through Serialize; that twin is how colors enter and leave saved settings. The Series properties
 * give names to plot indexes 0 to 25 of Values, so their order has to follow the order in which
 * the plots are added.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using System.ComponentModel.DataAnnotations;
#endregion
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
	public partial class ZalroRel : Indicator
	{
  		#region ZalroRel Properties               
		#region Strategy Contracts
		#region Account
		/// <summary>
		/// The six order buttons trade the account whose name matches this one exactly; with no
		/// such account, none is found when the data is loaded.
		/// </summary>
		[Display(Name="Account Name", GroupName = "Misc", Order=1)]
		public string AccountName
		{ get; set; }
		#endregion
		#region Scalp Strategy
		/// <summary>
		/// The setter floors the value at 1, so entering 0 or -3 stores 1. The backing field never
		/// holds less than one contract when it is set through this property.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Number of Contracts", GroupName = "Scalp Strategy", Order=2)]
		public int ScalpContractsTraded
		{
			get { return nScalpContractsTraded; }
            set { nScalpContractsTraded = Math.Max(1, value); }
		}
		/// <summary>
		/// The TypeConverter supplies the standard values, and the StringStandardValuesEditor shows
		/// them as a pick list, so only the chosen name is stored, as a plain string. This property
		/// appears in the BaseLine Strategy group of the grid.
		/// </summary>
		[Display(Name="Baseline Breakout Strategy", GroupName = "BaseLine Strategy", Order=1)]
		[TypeConverter(typeof(FriendlyAtmConverter))]
        [PropertyEditor("NinjaTrader.Gui.Tools.StringStandardValuesEditorKey")]
        public string AtmStrategyName1
        { get; set; }
		#endregion
		#region BaseLine Strategy
		/// <summary>
		/// Same floor of 1 as the scalp quantity: a value of 0 is stored as 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Number of Contracts", GroupName = "BaseLine Strategy", Order=2)]
		public int BaseLineContractsTraded
		{
			get { return nBaseLineContractsTraded; }
            set { nBaseLineContractsTraded = Math.Max(1, value); }
		}
		#endregion
		#region ATR Strategy
		/// <summary>
		/// Uses the same converter and pick-list editor as AtmStrategyName1, so the value kept is
		/// only the chosen name string.
		/// </summary>
		[Display(Name="Scalping Runner Strategy", GroupName = "ATR Strategy", Order=1)]
		[TypeConverter(typeof(FriendlyAtmConverter))]
            [PropertyEditor("NinjaTrader.Gui.Tools.StringStandardValuesEditorKey")]
            public string AtmStrategyName2
            { get; set; }
		/// <summary>
		/// Floors at 1 like the other contract counts, so -2 stores 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Number of Contracts", GroupName = "ATR Strategy", Order=2)]
		public int RunnerContractsTraded
		{
			get { return nRunnerContractsTraded; }
            set { nRunnerContractsTraded = Math.Max(1, value); }
		}
		/// <summary>
		/// XmlSerializer writes an enum by member name, so renaming a member of
		/// eScalpTraderOptions1 leaves a saved value that matches no member when settings are
		/// restored.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "ZONE", GroupName = "ATR Strategy", Order=3)]
		public eScalpTraderOptions1 eZoneOption
		{ get; set; }
		#endregion
		#endregion
  		#region Title
		/// <summary>
		/// Values[0] is the first plot added to the indicator. The property is hidden from the grid
		/// and skipped by XML because it holds computed data, and other scripts can still read it
		/// by name.
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> FastLine { get { return Values[0]; } }
		/// <summary>
		/// Values[1] is the second plot, so a change to the plot setup order shifts what BaseLine
		/// returns.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> BaseLine { get { return Values[1]; } }
		/// <summary>
		/// Spider1 to Spider3 read plots 2, 3 and 4 in that order.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Spider1 { get { return Values[2]; } }
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> Spider2 { get { return Values[3]; } }
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> Spider3 { get { return Values[4]; } }
		/// <summary>
		/// DEV and DEV1 are plots 5 and 6.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> DEV { get { return Values[5]; } }
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> DEV1 { get { return Values[6]; } }
		/// <summary>
		/// WPF brushes cannot go through XmlSerializer, so this property is ignored for XML, and
		/// pTrailingStopUpColorSerialize carries the color instead.
		/// </summary>
		[XmlIgnore]
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="TrailStop UpTrend Color", GroupName="Trailing Stop", Order=1)]
		public Brush TrailingStopUpColor
		{
            get { return pTrailingStopUpColor; }
            set { pTrailingStopUpColor = value; }
        }
		/// <summary>
		/// Hidden from the grid but not XmlIgnore, so this string is what the settings save. On
		/// load, its setter rebuilds the brush into the same field that the visible property reads.
		/// </summary>
		[Browsable(false)]
        public string pTrailingStopUpColorSerialize
        {
            get { return Serialize.BrushToString(pTrailingStopUpColor); }
            set { pTrailingStopUpColor = Serialize.StringToBrush(value); }
        }
		/// <summary>
		/// Persisted through pTrailingStopDownColorSerialize, following the same pattern as the
		/// uptrend color.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="TrailStop DownTrend Color", GroupName="Trailing Stop", Order=2)]
        [XmlIgnore]
        public Brush TrailingStopDownColor
		{
            get { return pTrailingStopDownColor; }
            set { pTrailingStopDownColor = value; }
        }
		/// <summary>
		/// Converts the downtrend brush to a string and back. Changing either conversion side alone
		/// would break round-tripping of saved colors.
		/// </summary>
		[Browsable(false)]
        public string pTrailingStopDownColorSerialize
        {
            get { return Serialize.BrushToString(pTrailingStopDownColor); }
            set { pTrailingStopDownColor = Serialize.StringToBrush(value); }
        }
		#endregion

		#region Parameters
		#region Misc
		
		// This is the control for the Average True Range
		// This creates the Range Size
        [Browsable(false)]
		[Display(Name="Range Period", GroupName = "Parameters", Order=2)]    
		public int SeriesDAverageTrueRangePeriod { get; set; }
		/// <summary>
		/// Browsable(false) hides this from the grid, but it is still serialized. Its saved or
		/// default value persists even though users cannot edit it here.
		/// </summary>
		[Display(Name="Range Factor", GroupName = "Parameters", Order=3)]
        [Browsable(false)]
		public double SeriesDAverageTrueRangeFactor { get; set; }
		/// <summary>
		/// Hidden and still serialized, like the range settings above. It shares Order 3 with Range
		/// Factor, which affects only the display order.
		/// </summary>
		[Display(Name="Expansion Factor", GroupName = "Parameters", Order=3)]
		[Browsable(false)]
		public double dExpansionFactor { get; set; }
		#region Fib Retrace
		/// <summary>
		/// Hidden from the grid, so this flag keeps whatever value it is given in code or in saved
		/// settings.
		/// </summary>
		[Browsable(false)]
		[Display(Name="Show_fib_entries", GroupName="Parameters", Order=4)]
		public bool Show_fib_entries
		{ get; set; }
		/// <summary>
		/// The floor of 1 applies to this double as well: entering 0.618 stores 1, while 1.5 stays
		/// 1.5. Levels below 1 cannot be set through this property.
		/// </summary>
		[Display(Name = "Zone 1 Level", GroupName = "Zone Retrace Levels", Order = 3)]
		public double Zone1Level
		{
			get { return dZone1Level; }
			set { dZone1Level = Math.Max(1, value); }
		}
		/// <summary>
		/// Same floor of 1: a value of 0.5 becomes 1.
		/// </summary>
		[Display(Name = "Zone 2 Level", GroupName = "Zone Retrace Levels", Order = 4)]
		public double Zone2Level
		{
			get { return dZone2Level; }
			set { dZone2Level = Math.Max(1, value); }
		}
		/// <summary>
		/// Same floor of 1 as the other zone levels.
		/// </summary>
		[Display(Name = "Zone 3 Level", GroupName = "Zone Retrace Levels", Order = 5)]
		public double Zone3Level
		{
			get { return dZone3Level; }
			set { dZone3Level = Math.Max(1, value); }
		}
		/// <summary>
		/// Also floored at 1, so the continuation level is never set below 1 through the grid.
		/// </summary>
		[Display(Name = "Continuation Level", GroupName = "Zone Retrace Levels", Order = 6)]
		public double ContinuationLevel
		{
			get { return dContinuationLevel; }
			set { dContinuationLevel = Math.Max(1, value); }
		}
		/// <summary>
		/// A plain pass-through to bDisplayZones with no validation.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Display Zones", GroupName = "Zone Colors", Order = 0)]
		public bool DisplayZones
		{
			get { return bDisplayZones; }
			set { bDisplayZones = value; }
		}
		/// <summary>
		/// Only a lower bound is applied: -10 stores 0, while 150 is kept as 150.
		/// </summary>
		[Display(Name = "Zone Opacity", GroupName = "Zone Colors", Order = 1) ]
		public int ZoneOpacity
		{
			get { return nZoneOpacity; }
			set { nZoneOpacity = Math.Max(0, value); }
		}
		/// <summary>
		/// The six zone colors that follow each pair an XmlIgnore brush with a hidden Serialize
		/// string twin. The twin is the form that is saved.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Zone 1 UpTrend Color", GroupName="Zone Colors", Order=2)]
		public Brush Zone1UpColor
		{
            get { return pZone1UpColor; }
            set { pZone1UpColor = value; }
        }
		/// <summary>
		/// The setter runs on load and replaces pZone1UpColor with the brush parsed from the saved
		/// string.
		/// </summary>
		[Browsable(false)]
        public string pZone1UpColorSerialize
        {
            get { return Serialize.BrushToString(pZone1UpColor); }
            set { pZone1UpColor = Serialize.StringToBrush(value); }
        }
		/// <summary>
		/// Persisted through pZone2UpColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Zone 2 UpTrend Color", GroupName="Zone Colors", Order=3)]
		public Brush Zone2UpColor
		{
            get { return pZone2UpColor; }
            set { pZone2UpColor = value; }
        }
		[Browsable(false)]
        public string pZone2UpColorSerialize
        {
            get { return Serialize.BrushToString(pZone2UpColor); }
            set { pZone2UpColor = Serialize.StringToBrush(value); }
        }
		/// <summary>
		/// Persisted through pZone3UpColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Zone 3 UpTrend Color", GroupName="Zone Colors", Order=4)]
		public Brush Zone3UpColor
		{
            get { return pZone3UpColor; }
            set { pZone3UpColor = value; }
        }
		[Browsable(false)]
        public string pZone3UpColorSerialize
        {
            get { return Serialize.BrushToString(pZone3UpColor); }
            set { pZone3UpColor = Serialize.StringToBrush(value); }
        }
		/// <summary>
		/// The downtrend colors mirror the uptrend ones, with their own p-prefixed fields and
		/// string twins.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Zone 1 DownTrend Color", GroupName="Zone Colors", Order=5)]
		[XmlIgnore]
		public Brush Zone1DownColor
		{
            get { return pZone1DownColor; }
            set { pZone1DownColor = value; }
        }
		[Browsable(false)]
        public string pZone1DownColorSerialize
        {
            get { return Serialize.BrushToString(pZone1DownColor); }
            set { pZone1DownColor = Serialize.StringToBrush(value); }
        }
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Zone 2 DownTrend Color", GroupName="Zone Colors", Order=6)]
		[XmlIgnore]
		public Brush Zone2DownColor
		{
            get { return pZone2DownColor; }
            set { pZone2DownColor = value; }
        }
		[Browsable(false)]
        public string pZone2DownColorSerialize
        {
            get { return Serialize.BrushToString(pZone2DownColor); }
            set { pZone2DownColor = Serialize.StringToBrush(value); }
        }
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Zone 3 DownTrend Color", GroupName="Zone Colors", Order=7)]
		[XmlIgnore]
		public Brush Zone3DownColor
		{
            get { return pZone3DownColor; }
            set { pZone3DownColor = value; }
        }
		[Browsable(false)]
        public string pZone3DownColorSerialize
        {
            get { return Serialize.BrushToString(pZone3DownColor); }
            set { pZone3DownColor = Serialize.StringToBrush(value); }
        }
		/// <summary>
		/// Hidden from the grid, so switching to another time frame cannot be chosen here. The
		/// value is still serialized.
		/// </summary>
		[Browsable(false)]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Use Different Time Frame", GroupName = "Time Frame", Order=0)]
		public bool UseSpecifiedTimeFrame
		{
            get { return bUseSpecifiedTimeFrame; }
            set { bUseSpecifiedTimeFrame = value; } 
		}
		/// <summary>
		/// Floors at 1, so 0 minutes is stored as 1. The property is hidden like the flag above.
		/// </summary>
		[Browsable(false)]
		[Display(Name="Time Frame to use", GroupName = "Time Frame", Order=1)]
		public int TimeFrameInMinutes
		{
            get { return nTimeFrameInMinutes; }
            set { nTimeFrameInMinutes = Math.Max(1, value); } 
		}
		/// <summary>
		/// Values[7] to Values[15] continue the plot index sequence: Zone1, Zone2, Zone3,
		/// TrailingStop and then the entry and stop series.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Zone1 { get { return Values[7]; } }
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> Zone2 { get { return Values[8]; } }
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> Zone3 { get { return Values[9]; } }
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> TrailingStop { get { return Values[10]; } }
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> SwingRange { get { return Values[11]; } }
		/// <summary>
		/// Plot index 12.
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> TestInt { get { return Values[12]; } }
		/// <summary>
		/// BreakEvenTarget, LimitEntryLine and FibZoneStopLine read plots 13, 14 and 15.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> BreakEvenTarget { get { return Values[13]; } }
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> LimitEntryLine { get { return Values[14]; } }
		[XmlIgnore]
        [Browsable(false)]
		public Series<double> FibZoneStopLine { get { return Values[15]; } }
		#endregion
		#region Swing Lines
		#region Zone 1
		/// <summary>
		/// The backing field here uses a b prefix instead of p, but it follows the same pattern:
		/// XmlIgnore on the brush, with bZone1ColorSerialize as the saved form.
		/// </summary>
		[Display(Name = "Line Color", Description="", GroupName="Zone 1", Order=1)]
		[XmlIgnore]
		public Brush Zone1Color
		{
			get { return bZone1Color; }
			set { bZone1Color = value; }
		}
		/// <summary>
		/// Rebuilds bZone1Color from the stored string when settings load.
		/// </summary>
		[Browsable(false)]
		public string bZone1ColorSerialize
		{
			get { return Serialize.BrushToString(bZone1Color); }
			set { bZone1Color = Serialize.StringToBrush(value); }
		}
		/// <summary>
		/// DashStyleHelper is an enum, so it is saved directly by member name and needs no string
		/// twin.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Zone 1", Order=2)]
		public DashStyleHelper Zone1LineStyle
		{
			get { return eZone1LineStyle; }
			set { eZone1LineStyle = value; }	
		}
		/// <summary>
		/// Width floors at 1, so 0 stores 1 and a line always has a visible thickness value.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Zone 1", Order=3)]
		public int Zone1LineWidth
		{
			get { return nZone1LineWidth; }
			set { nZone1LineWidth = Math.Max(1, value); }
		}
		#endregion
		#region Zone 2
		/// <summary>
		/// Orders 4 to 6 for the Zone 2 group only sort items within that group.
		/// </summary>
		[Display(Name = "Line Color", Description="", GroupName="Zone 2", Order=4)]
		[XmlIgnore]
		public Brush Zone2Color
		{
			get { return bZone2Color; }
			set { bZone2Color = value; }
		}
		[Browsable(false)]
		public string bZone2ColorSerialize
		{
			get { return Serialize.BrushToString(bZone2Color); }
			set { bZone2Color = Serialize.StringToBrush(value); }
		}
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Zone 2", Order=5)]
		public DashStyleHelper Zone2LineStyle
		{
			get { return eZone2LineStyle; }
			set { eZone2LineStyle = value; }	
		}
		/// <summary>
		/// Floors at 1, like the Zone 1 width.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Zone 2", Order=6)]
		public int Zone2LineWidth
		{
			get { return nZone2LineWidth; }
			set { nZone2LineWidth = Math.Max(1, value); }
		}
		#endregion
		#region Zone 3
		/// <summary>
		/// Order only ranks items inside the Zone 3 group, so starting at 4 gives the same sequence
		/// as starting at 1.
		/// </summary>
		[Display(Name = "Line Color", Description="", GroupName="Zone 3", Order=4)]
		[XmlIgnore]
		public Brush Zone3Color
		{
			get { return bZone3Color; }
			set { bZone3Color = value; }
		}
		[Browsable(false)]
		public string bZone3ColorSerialize
		{
			get { return Serialize.BrushToString(bZone3Color); }
			set { bZone3Color = Serialize.StringToBrush(value); }
		}
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Zone 3", Order=5)]
		public DashStyleHelper Zone3LineStyle
		{
			get { return eZone3LineStyle; }
			set { eZone3LineStyle = value; }	
		}
		/// <summary>
		/// Floors at 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Zone 3", Order=6)]
		public int Zone3LineWidth
		{
			get { return nZone3LineWidth; }
			set { nZone3LineWidth = Math.Max(1, value); }
		}
		#endregion
		#region Trailing Stop
		/// <summary>
		/// Belongs to the Trailing Stop group, next to the trailing-stop up and down colors.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Trailing Stop", Order=5)]
		public DashStyleHelper TrailingStopLineStyle
		{
			get { return eTrailingStopLineStyle; }
			set { eTrailingStopLineStyle = value; }	
		}
		/// <summary>
		/// Floors at 1, so a width of 0 becomes 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Trailing Stop", Order=6)]
		public int TrailingStopLineWidth
		{
			get { return nTrailingStopLineWidth; }
			set { nTrailingStopLineWidth = Math.Max(1, value); }
		}
		#endregion
		#region Swing Range
		/// <summary>
		/// Saved through bSwingRangeColorSerialize, as with the other line colors.
		/// </summary>
		[Display(Name = "Line Color", Description="", GroupName="Swing Range", Order=4)]
		[XmlIgnore]
		public Brush SwingRangeColor
		{
			get { return bSwingRangeColor; }
			set { bSwingRangeColor = value; }
		}
		[Browsable(false)]
		public string bSwingRangeColorSerialize
		{
			get { return Serialize.BrushToString(bSwingRangeColor); }
			set { bSwingRangeColor = Serialize.StringToBrush(value); }
		}
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Swing Range", Order=5)]
		public DashStyleHelper SwingRangeLineStyle
		{
			get { return eSwingRangeLineStyle; }
			set { eSwingRangeLineStyle = value; }	
		}
		/// <summary>
		/// PlotStyle is a NinjaTrader enum, saved by name like the dash styles.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Plot Style", GroupName="Swing Range", Order=6)]
		public PlotStyle SwingRangePlotStyle
		{
			get { return eSwingRangePlotStyle; }
			set { eSwingRangePlotStyle = value; }	
		}
		/// <summary>
		/// Floors at 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Swing Range", Order=7)]
		public int SwingRangeLineWidth
		{
			get { return nSwingRangeLineWidth; }
			set { nSwingRangeLineWidth = Math.Max(1, value); }
		}
		#endregion
		#region Continuation Line
		/// <summary>
		/// Saved through bContinuationRangeColorSerialize.
		/// </summary>
		[Display(Name = "Line Color", Description="", GroupName="Continuation Line", Order=4)]
		[XmlIgnore]
		public Brush ContinuationRangeColor
		{
			get { return bContinuationRangeColor; }
			set { bContinuationRangeColor = value; }
		}
		[Browsable(false)]
		public string bContinuationRangeColorSerialize
		{
			get { return Serialize.BrushToString(bContinuationRangeColor); }
			set { bContinuationRangeColor = Serialize.StringToBrush(value); }
		}
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Continuation Line", Order=5)]
		public DashStyleHelper ContinuationRangeLineStyle
		{
			get { return eContinuationRangeLineStyle; }
			set { eContinuationRangeLineStyle = value; }	
		}
		/// <summary>
		/// Floors at 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Continuation Line", Order=7)]
		public int ContinuationRangeLineWidth
		{
			get { return nContinuationRangeLineWidth; }
			set { nContinuationRangeLineWidth = Math.Max(1, value); }
		}
		#endregion
		#region Entry Line
		/// <summary>
		/// The floor here is 0.01 instead of 1: entering 0 stores 0.01, while 0.5 stays 0.5.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Fib Perent Entry", GroupName="Entry Line", Order=1)]
		public double EntryPercent
		{
            get { return dEntryPercent; }
            set { dEntryPercent = Math.Max(.01, value); }
        }
		/// <summary>
		/// Floors at 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Entry Line", Order=2)]
		public int EntryLineWidth
		{
			get { return nEntryLineWidth; }
			set { nEntryLineWidth = Math.Max(1, value); }
		}
		/// <summary>
		/// Saved through bEntryLineColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(Name = "Line Color", Description="", GroupName="Entry Line", Order=4)]
		public Brush EntryLineColor
		{
			get { return bEntryLineColor; }
			set { bEntryLineColor = value; }
		}
		[Browsable(false)]
		public string bEntryLineColorSerialize
		{
			get { return Serialize.BrushToString(bEntryLineColor); }
			set { bEntryLineColor = Serialize.StringToBrush(value); }
		}
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Entry Line", Order=5)]
		public DashStyleHelper EntryLineStyle
		{
			get { return eEntryLineStyle; }
			set { eEntryLineStyle = value; }	
		}
		#endregion
		#region Stop Loss Parameters
		/// <summary>
		/// Floors at 1, so a stop of 0 ticks is stored as 1 tick.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Stop Loss in Ticks", GroupName="Stop Loss Parameters", Order=2)]
		public int StopInTicks
		{
			get { return nStopInTicks; }
			set { nStopInTicks = Math.Max(1, value); }
		}
		/// <summary>
		/// Floors at 1.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Width", GroupName="Stop Loss Parameters", Order=3)]
		public int StopLossLineWidth
		{
			get { return nStopLossLineWidth; }
			set { nStopLossLineWidth = Math.Max(1, value); }
		}
		/// <summary>
		/// Saved through bStopLossFibColorSerialize.
		/// </summary>
		[Display(Name = "Line Color", Description="", GroupName="Stop Loss Parameters", Order=4)]
		[XmlIgnore]
		public Brush StopLossFibColor
		{
			get { return bStopLossFibColor; }
			set { bStopLossFibColor = value; }
		}
		[Browsable(false)]
		public string bStopLossFibColorSerialize
		{
			get { return Serialize.BrushToString(bStopLossFibColor); }
			set { bStopLossFibColor = Serialize.StringToBrush(value); }
		}
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name="Line Style", GroupName="Stop Loss Parameters", Order=5)]
		public DashStyleHelper StopLossLineStyle
		{
			get { return eStopLossLineStyle; }
			set { eStopLossLineStyle = value; }	
		}
		#endregion
		#endregion
		#endregion
		#endregion
		#region Range
        /// <summary>
        /// Values[16] to Values[25] hold the range series in this order: TopRange, LowRange,
        /// MidRange, UpperRange, LowerRange, UpperMid, LowerMid, UpperHalf, LowerHalf and
        /// SwingHigh.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Series<double> TopRange { get { return Values[16]; } }
		[Browsable(false)]
        [XmlIgnore]
        public Series<double> LowRange { get { return Values[17]; } }
		[Browsable(false)]
        [XmlIgnore]
        public Series<double> MidRange { get { return Values[18]; } }
        /// <summary>
        /// Plot index 19.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Series<double> UpperRange { get { return Values[19]; } }
		[Browsable(false)]
        [XmlIgnore]
        public Series<double> LowerRange { get { return Values[20]; } }
        [XmlIgnore]
        [Browsable(false)]
        public Series<double> UpperMid { get { return Values[21]; } }
		[Browsable(false)]
        [XmlIgnore]
        public Series<double> LowerMid { get { return Values[22]; } }
		/// <summary>
		/// UpperHalf and LowerHalf are plots 23 and 24.
		/// </summary>
		[Browsable(false)]
        [XmlIgnore]
        public Series<double> UpperHalf { get { return Values[23]; } }
		[Browsable(false)]
        [XmlIgnore]
        public Series<double> LowerHalf { get { return Values[24]; } }
		/// <summary>
		/// Values[25] is the 26th plot, the highest index named here, so the indicator needs at
		/// least 26 plots before this property is read.
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
        public Series<double> SwingHigh { get { return Values[25]; } }
		#endregion
		#endregion
	}

	/// <summary>
	/// The ATR zone whose price the ATR entry buttons take as their stop price.
	/// </summary>
	public enum eScalpTraderOptions1
	{
		/// <summary>
		/// The members take the values 0 to 3 in the order declared. Saved settings refer to them
		/// by name.
		/// </summary>
		ZONE1,
		ZONE2,
		ZONE3,
		CONTINUATION
	}
}
