/*
 * Declares the user-facing settings of the ZalroRel indicator and the default values behind them,
 * along with three account event handlers and a nested type converter. Each editable property
 * reads and writes a private backing field declared further down. Most numeric setters clamp with
 * Math.Max, so a width, size or period is never stored below 1. Each Brush property is marked
 * XmlIgnore and paired with a hidden string property that converts through Serialize.BrushToString
 * and StringToBrush, which is how colors survive saving and reloading. The field initializers set
 * the values every new instance starts from, before any setter runs.
 */
#region Using declarations
using System;

using System.Xml.Serialization;
using NinjaTrader.Cbi;

using System.Windows.Media;
using System.Windows;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using NinjaTrader.NinjaScript.DrawingTools;
using System.IO;
using System.Collections.Generic;
using NinjaTrader.NinjaScript.Indicators;
#endregion
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
    #region INDICATOR CODE
    public partial class ZalroRel : Indicator
	{
        /// <summary>
        /// The account handlers attached in DataLoaded each print one line to the output window,
        /// which DataLoaded clears for them.
        /// </summary>
        private void OnOrderUpdate(object sender, OrderEventArgs e)
        {
            // Builds one line by string concatenation from the order's name, action, quantity and
            // stop price, followed by the new order state. It reads e.Order's members directly, so
            // it depends on the event carrying an order object.
            Print("Order " + e.Order.Name + ": " + e.Order.OrderAction + " " + e.Order.Quantity + " at " + e.Order.StopPrice + ", " + e.OrderState);
        }

        /// <summary>
        /// Prints only the quantity and price of each execution; the instrument and order name are
        /// not part of the line.
        /// </summary>
        private void OnExecutionUpdate(object sender, ExecutionEventArgs e)
        {
            Print("Execution: " + e.Quantity + " at " + e.Price);
        }

        /// <summary>
        /// Prints the instrument name with the position quantity carried by the event, one line per
        /// position change.
        /// </summary>
        private void OnPositionUpdate(object sender, PositionEventArgs e)
        {
            Print("Position " + e.Instrument.Name + ": " + e.Quantity);
        }

        /// <summary>
        /// These are public fields rather than properties and have no Display attribute. An
        /// XmlSerializer pass over the instance writes public fields as well as public read/write
        /// properties, so these two values travel with serialized settings.
        /// </summary>
        public int nSeriesIAverageTrueRange = 1;
        public int nSeriesIAverageTrueRange0 = 999;

        /// <summary>
        /// Exposes entry 26 of Values, the twenty-seventh plot series, so it only resolves once at
        /// least 27 plots exist on the indicator. XmlIgnore keeps the series data out of serialized
        /// settings.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]  // this line prevents the data series from being displayed in the indicator properties dialog, do not remove
        public Series<Double> SwingLow
        { get { return Values[26]; } }

        /// <summary>
        /// Hidden from the dialog but still a public read/write property. The setter turns 0 or any
        /// negative value into 1, so setting -5 stores 1 while 15 stays 15.
        /// </summary>
        [Browsable(false)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Cloud Opacity", GroupName = "Cloud Color", Order = 2)]
        public int SwingSize
        {
            get { return nSwingSize; }
            set { nSwingSize = Math.Max(1, value); }
        }
 
        /// <summary>
        /// A plain pass-through to bDisplaySwing with no validation; its default is true.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Swing", GroupName = "Swing", Order = 0)]
        public bool DisplaySwing
        {
            get { return bDisplaySwing; }
            set { bDisplaySwing = value; }
        }
 
        /// <summary>
        /// The Brush is excluded with XmlIgnore because a WPF Brush does not serialize as-is. Its
        /// color is saved through pSwingUpColorSerialize instead, and both properties share the
        /// backing field pSwingUpColor.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Swing Up Color", GroupName = "Swing", Order = 1)]
        [XmlIgnore]
        public Brush SwingUpColor
        {
            get { return pSwingUpColor; }
            set { pSwingUpColor = value; }
        }

        /// <summary>
        /// This hidden string twin turns the brush into text on save and rebuilds a Brush from that
        /// text on load. Assigning it replaces pSwingUpColor, so the visible SwingUpColor changes
        /// with it.
        /// </summary>
        [Browsable(false)]
        public string pSwingUpColorSerialize
        {
            get {return Serialize.BrushToString(pSwingUpColor); }
            set {pSwingUpColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// Uses the same XmlIgnore and string-twin arrangement as SwingUpColor, backed by
        /// pSwingDownColor.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Swing Down Color", GroupName = "Swing", Order = 2)]
        [XmlIgnore]
        public Brush SwingDownColor
        {
            get { return pSwingDownColor; }
            set { pSwingDownColor = value; }
        }

        [Browsable(false)]
        public string pSwingDownColorSerialize
        {
            get {return Serialize.BrushToString(pSwingDownColor); }
            set {pSwingDownColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// DashStyleHelper is an enum, so unlike the brushes it serializes directly and needs no
        /// string twin.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Swing Line Style", GroupName = "Swing", Order = 3)]
        public DashStyleHelper SwingLineStyle
        {
            get { return eSwingLineStyle; }
            set { eSwingLineStyle = value; }
        }
 
        /// <summary>
        /// Clamped to at least 1, so a width of zero cannot be stored here, unlike TradeLineWidth,
        /// which accepts zero.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Swing Line Width", GroupName = "Swing", Order = 4)]
        public int SwingLineWidth
        {
            get { return nSwingLineWidth; }
            set { nSwingLineWidth = Math.Max(1, value); }
        }

        /// <summary>
        /// The setter keeps the count at 1 or more; the backing default is 200.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Max Swing Prices", GroupName = "Swing", Order = 5)]
        public int MaxSwingPrice
        {
            get { return nMaxSwingPrice; }
            set { nMaxSwingPrice = Math.Max(1, value); }
        }

        #region Font Parameters
        /// <summary>
        /// This Display attribute has no ResourceType, so its Name is shown as literal text rather
        /// than looked up as a resource key.
        /// </summary>
        [Display(Name = "Font Parameters", Description = "", GroupName = "Font Parameters")]
        [XmlIgnore]
        public Brush patternTextColor
        {
            get {return pPatternTextColor;}
            set {pPatternTextColor = value;}
        }

        /// <summary>
        /// Carries pPatternTextColor through saved settings as text, the same way the swing color
        /// twins do.
        /// </summary>
        [Browsable(false)]
        public string epPatternTextColorSerialize
        {
            get {return Serialize.BrushToString(pPatternTextColor); }
            set {pPatternTextColor = Serialize.StringToBrush(value); }
        }
        /// <summary>
        /// Any value below 1 is stored as 1; the backing default is 16.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Font Size", GroupName = "Font Parameters", Order = 2)]
        public int FontSize
        {
            get { return nFontSize; }
            set { nFontSize = Math.Max(1,value); }
        }
        /// <summary>
        /// Any value below 1 is stored as 1, so the smallest offset is 1; the default is 8.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Offset", GroupName = "Font Parameters", Order = 2)]
        public int TickOffset
        {
            get { return nTickOffset; }
            set { nTickOffset = Math.Max(1,value); }
        }
        #endregion

        #region CandleLogic

        /// <summary>
        /// The properties in this region are hidden with Browsable(false), so they keep their
        /// defaults unless they are set from code or restored from saved settings.
        /// </summary>
        [Browsable(false)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Show Candle Outline Color", GroupName = "Candle Colors", Order = 0)]
        public bool ShowCandleOutline
        {
            get {return bShowCandleOutline;}
            set {bShowCandleOutline = value;}
        }
        [Browsable(false)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Show Candle Colors", GroupName = "Candle Colors", Order = 1)]
        public bool ShowCandleColors
        {
            get {return bShowCandleColors;}
            set {bShowCandleColors = value;}
        }
        /// <summary>
        /// Hidden like the other candle settings; the color itself persists through
        /// pUpCandleColorSerialize.
        /// </summary>
        [Browsable(false)]
        [Display(Name = "Up Color", Description = "", GroupName = "Candle Colors", Order = 2)]
        [XmlIgnore]
        public Brush UpCandleColor
        {
            get {return pUpCandleColor;}
            set {pUpCandleColor = value;}
        }

        [Browsable(false)]
        public string pUpCandleColorSerialize
        {
            get {return Serialize.BrushToString(pUpCandleColor); }
            set {pUpCandleColor = Serialize.StringToBrush(value); }
        }
        /// <summary>
        /// Backed by pTransitionCandleColor, whose default is Yellow, and saved through its string
        /// twin below.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [Display(Name = "Transition Color", Description = "", GroupName = "Candle Colors", Order = 3)]
        public Brush TransitionCandleColor
        {
            get {return pTransitionCandleColor;}
            set {pTransitionCandleColor = value;}
        }

        [Browsable(false)]
        public string pTransitionCandleColorSerialize
        {
            get {return Serialize.BrushToString(pTransitionCandleColor); }
            set {pTransitionCandleColor = Serialize.StringToBrush(value); }
        }
        /// <summary>
        /// Backed by pDownCandleColor, whose default is Red.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [Display(Name = "Down Color", Description = "", GroupName = "Candle Colors", Order = 4)]
        public Brush DownCandleColor
        {
            get {return pDownCandleColor;}
            set {pDownCandleColor = value;}
        }

        [Browsable(false)]
        public string pDownCandleColorSerialize
        {
            get {return Serialize.BrushToString(pDownCandleColor); }
            set {pDownCandleColor = Serialize.StringToBrush(value); }
        }
        #endregion

        /// <summary>
        /// The setter stores at least 1, so a Range Size of 0 becomes 1; the default is 6.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Range Size", GroupName = "Range", Order = 3)]
        public int RangeSize
        {
            get 	{ return nRangeSize; }
            set 	{ nRangeSize = Math.Max(1, value); }
        }

        #region Tenkan Parameters
        /// <summary>
        /// Range(1, int.MaxValue) is a validation attribute for input, while Math.Max in the setter
        /// enforces the same lower bound on assignments made from code.
        /// </summary>
        [Browsable(false)]
        [Display(Name = "PeriodFast", Description = "Tenkan Sen (conversion line) period.  The default value 9 represents 1.5 Japanese working weeks [at 6 working days per week]. Often set to 7 in countries with 5 day work weeks.", Order = 3, GroupName = "Parameters")]
        [Range(1, int.MaxValue)]
        public int PeriodFast
        {
            get { return nPeriodFast; }
            set { nPeriodFast = Math.Max(1, value); }
        }
        #endregion
        #region Kijun Parameters
        /// <summary>
        /// Uses the same double guard as PeriodFast, an attribute for input plus a clamp in the
        /// setter; the default is 26.
        /// </summary>
        [Browsable(false)]
        [Range(1, int.MaxValue)]
        [Display(Name = "PeriodMedium", Description = "Kijun Sen (baseline) period.  The default value 26 represents one Japanese working month [at 6 working days per week]. Often set to 22 in countries with 5 day work weeks.", Order = 4, GroupName = "Parameters")]
        public int PeriodMedium
        {
            get { return nPeriodMedium; }
            set { nPeriodMedium = Math.Max(1, value); }
        }
        #endregion

        /// <summary>
        /// All three attributes sit in one bracket list, which has the same effect as writing them
        /// separately.
        /// </summary>
        [Display(Name = "PeriodSlow", Description = "Chikou Span period. The default value 52 represents two Japanese working months [at 6 working days per week]. Often set to 44 in countries with 5 day work weeks.", Order = 5, GroupName = "Parameters"), Range(1, int.MaxValue), Browsable(false)]
        public int PeriodSlow
        {
            get { return nPeriodSlow; }
            set { nPeriodSlow = Math.Max(1, value); }
        }


        #region Trade Line
        /// <summary>
        /// Only toggles bTradeLine; the width and style below are independent settings.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Trade Line", GroupName = "Trade Line", Order = 1)]
        public bool TradeLine
        {
            get {return bTradeLine;}
            set {bTradeLine = value;}
        }
        /// <summary>
        /// This is the only width here clamped to 0 instead of 1: -2 is stored as 0, and 0 stays 0.
        /// The default is 4.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Trade Line Width", GroupName = "Trade Line", Order = 3)]
        public int TradeLineWidth
        {
            get { return nTradeLineWidth; }
            set { nTradeLineWidth = Math.Max(0,value); }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Trade Line Style", GroupName = "Trade Line", Order = 4)]
        public DashStyleHelper TradeLineStyle
        {
            get { return eTradeLineStyle; }
            set { eTradeLineStyle = value; }
        }

        #endregion
        #region MidBand Trend
        /// <summary>
        /// Saved through pMidBandUpTrendColorSerialize; its default is Blue.
        /// </summary>
        [Display(Name = "Up Trend Color", Description = "", GroupName = "MidBand Parameters")]
        [XmlIgnore]
        public Brush MidBandUpTrendColor
        {
            get {return pMidBandUpTrendColor;}
            set {pMidBandUpTrendColor = value;}
        }

        [Browsable(false)]
        public string pMidBandUpTrendColorSerialize
        {
            get {return Serialize.BrushToString(pMidBandUpTrendColor); }
            set {pMidBandUpTrendColor = Serialize.StringToBrush(value); }
        }
        [XmlIgnore]
        [Display(Name = "Down Trend Color", Description = "", GroupName = "MidBand Parameters")]
        public Brush MidBandDownTrendColor
        {
            get {return pMidBandDownTrendColor;}
            set {pMidBandDownTrendColor = value;}
        }

        /// <summary>
        /// Hidden string twin for pMidBandDownTrendColor.
        /// </summary>
        [Browsable(false)]
        public string pMidBandDownTrendColorSerialize
        {
            get {return Serialize.BrushToString(pMidBandDownTrendColor); }
            set {pMidBandDownTrendColor = Serialize.StringToBrush(value); }
        }
        [Display(Name = "Consolidation Up Trend Color", Description = "", GroupName = "MidBand Parameters")]
        [XmlIgnore]
        public Brush MidBandUpConsolidation
        {
            get {return pMidBandUpConsolidation;}
            set {pMidBandUpConsolidation = value;}
        }

        /// <summary>
        /// Hidden string twin for pMidBandUpConsolidation, whose default is GreenYellow.
        /// </summary>
        [Browsable(false)]
        public string pMidBandUpConsolidationSerialize
        {
            get {return Serialize.BrushToString(pMidBandUpConsolidation); }
            set {pMidBandUpConsolidation = Serialize.StringToBrush(value); }
        }


        

        [XmlIgnore]
        [Display(Name = "Up Trend Color", Description = "", GroupName = "MidBand Parameters")]
        public Brush MidBandDownConsolidation
        {
            get {return pMidBandDownConsolidation;}
            set {pMidBandDownConsolidation = value;}
        }

        /// <summary>
        /// String twin for pMidBandDownConsolidation, the field behind MidBandDownConsolidation.
        /// </summary>
        [Browsable(false)]
        public string pMidBandDownConsolidationSerialize
        {
            get {return Serialize.BrushToString(pMidBandDownConsolidation); }
            set {pMidBandDownConsolidation = Serialize.StringToBrush(value); }
        }
        #endregion
        /// <summary>
        /// Each SimpleFont is built with its face and size, then Size and Bold are set in the
        /// object initializer. This gives bold Arial at 10 and 16 points respectively.
        /// </summary>
        private SimpleFont fBarFont = new SimpleFont("Arial", 10) { Size = 10, Bold = true };
        private SimpleFont myFont = new SimpleFont("Arial", 16) { Size = 16, Bold = true };

        private bool bCandleGreen = true;
        private int nBarNumber = 1;

        private bool bCurrentFibTrendUp = true;
        private bool bLastFibTrendUp = true;

        /// <summary>
        /// The predefined members of the Brushes class are frozen, shared instances. Changing
        /// Opacity on one needs a Clone first, and being frozen is what lets them be read from
        /// other threads.
        /// </summary>
        private Brush pBackColor = Brushes.Green;

        private int nChartTimeFrameInMinutes = 1;
        private int nChartTimeFrameInMinutes5 = 5;
        private bool bLastColorDown = true;
        private bool bLastColorUp = true;
        private Brush pLastColorUsed = Brushes.Transparent;
        private int nMaxEllipse = 200;

        /// <summary>
        /// A public field, unlike its private neighbours, so code outside the class can read or
        /// change it, and XML serialization picks it up.
        /// </summary>
        public bool bWhiteActivated = true;
        private bool bCandleColorYellow = true;
        private bool bLowerZoneTouched = true;
        private SimpleFont fBarFontTickRange = new SimpleFont("Arial", 10) { Size = 10, Bold = true };
        private bool bCrossedUp = true;
        private bool bCrossedBelow = true;
        private Brush pRegionBrush = Brushes.Silver;
        private int nOpenOffset = 1;
        private int nTrend = 1;
        private int nRangeReversalSize = 48;
        private int nBarOffSet = 1;
        private Brush pBarNumberColor = Brushes.White;

        private bool bShowDPI = true;
        private Brush pDPIupColor = Brushes.Gray;
        private Brush pDPIdownColor = Brushes.Gray;

        private bool bShowTickRange = true;
        private bool bShowFibonacci = true;
        private Brush pPriceRangeColor = Brushes.Gray;

        // Range Size
        private  int nRangeOpacity = 5;

        //BaseLine Cloud
        private  int nBaseLineTime = 5;
        private  bool bDisplayBaseLineCloud = true;
        private  Brush pBaseLineCloudColor = Brushes.Orchid;
        private  int nCloudOpacity = 20;

        //Scalp Colors
        private  Brush pDownTrendScalpLineColor = Brushes.Firebrick;
        private  Brush pUpTrendScalpLineColor = Brushes.Lime;
        private  int nLineWidth = 1;

        //Fast Line Parameters
        private  PlotStyle eEMAPlotStyle = PlotStyle.Dot;
        private  Brush eFastDownTrendBrushColor = Brushes.Blue;
        private  Brush pFastUpTrendLightningColor = Brushes.Orange;
        private  int nFastLineWidth = 3;

        //Trend Background
        private  Brush pUptrendBackgroundColor = Brushes.Green;
        private  Brush pDowntrendBackgroundColor = Brushes.Red;
        private  int nBackGroundOpacity = 10;


        //BaseLine Time
        private  bool bUseSelectedTime = true;


        private  int nTickFilterLow = 100000;


        private  int nExtensionLineWidth = 3;


        private  Brush pVerticalLineUpColor = Brushes.LimeGreen;
        private  Brush pVerticalLineDownColor = Brushes.Aquamarine;
        private  DashStyleHelper eVerticalLineStyle = DashStyleHelper.DashDot;
        private  int nBaseLineVerticalLineWidth = 2;


        //Standard Deviation
        private  bool bDisplayStandardDeviation = true;
        private  Brush pStandardDevColor = Brushes.Ivory;
        private  int nStandardDevLineWidth = 1;

        //Ellipse Parameters
        private  bool bDisplayEllipse = true;
        private  Brush pEllipseColor = Brushes.Yellow;
        private  int nEllipseTicks = 4;
        private  int nEllipseOpacity = 20;

        //Retrace Ellipse
        private  bool bDisplayRetraceEllipse = true;
        private  Brush pEllipseRetraceColor = Brushes.Wheat;

        //BaseLine Stop Parameters
        private  bool bDisplayStop = true;
        private  Brush pBaseLineStopColor = Brushes.Maroon;
        private  DashStyleHelper eBaseLineStyle = DashStyleHelper.DashDot;
        private  int nBaseLineStopWidth = 2;
        private  int nBaseLineTickOffset = 3;

        // Display Stop Font
        private  bool bDisplayStopFont = true;
        private  Brush pBaseLineFontColor = Brushes.Maroon;
        private  int nBaseLineFontSize = 12;

        //Candle Logic
        private  bool bShowCandleOutlines = true;
        private  bool bFillCandleBars = true;
        private  Brush pAboveColorBar = Brushes.Orange;
        private  Brush pBelowColorBar = Brushes.Blue;
        private  Brush pInCloudColor = Brushes.Silver;
        private  Brush pCrossoverTouchBar = Brushes.Sienna;
        private  bool bHideDangerZoneCandles = true;

        private bool bDisplayHighVolumeNode = true;
        private Brush bAskColor = Brushes.Green;
        private Brush bBidColor = Brushes.Red;
        private int nVolumeProfileLineWidth = 3;
        private Brush bVolumeBarColor = Brushes.Purple;
        private int nVolumeBarWidth = 2;

        //Scalp Strategy
        private int nScalpContractsTraded = 2;

        //BaseLine Strategy
        private int nBaseLineContractsTraded = 1;

        //ATR Strategy
        private int nRunnerContractsTraded = 2;

        //Trailing Stop
        private Brush pTrailingStopUpColor = Brushes.Green;
        private Brush pTrailingStopDownColor = Brushes.Red;

        /// <summary>
        /// Stored as doubles so the decimals are kept; these are plain fields with no property
        /// exposing them here.
        /// </summary>
        private double dZone1Level = 61.8;
        private double dZone2Level = 78.6;
        private double dZone3Level = 88.6;
        private double dContinuationLevel = 38.2;
        private bool bDisplayZones = true;

        private int nZoneOpacity= 20;

        private Brush pZone1UpColor = Brushes.LightGreen;
        private Brush pZone2UpColor = Brushes.Lime;
        private Brush pZone3UpColor = Brushes.DarkGreen;
        private Brush pZone1DownColor = Brushes.Chocolate;
        private Brush pZone2DownColor = Brushes.Red;
        private Brush pZone3DownColor = Brushes.DarkRed;
        private int nTimeFrameInMinutes = 5;

        //Zone Colors
        private Brush bZone1Color = Brushes.Green;
        private int nZone1LineWidth = 1;
        private Brush bZone2Color = Brushes.Yellow;
        private int nZone2LineWidth = 1;
        private Brush bZone3Color = Brushes.Orange;
        private int nZone3LineWidth = 1;
        private int nTrailingStopLineWidth = 3;
        private Brush bSwingRangeColor = Brushes.Red;
        private PlotStyle eSwingRangePlotStyle = PlotStyle.Hash;
        private int nSwingRangeLineWidth = 3;
        private Brush bContinuationRangeColor = Brushes.Orange;
        private DashStyleHelper eContinuationRangeLineStyle = DashStyleHelper.DashDot;
        private int nContinuationRangeLineWidth = 1;
        private double dEntryPercent = 23.6;
        private int nEntryLineWidth = 1;
        /// <summary>
        /// With a Transparent default, anything painted with this brush is invisible until another
        /// color is assigned. The same holds for bStopLossFibColor below.
        /// </summary>
        private Brush bEntryLineColor = Brushes.Transparent;
        private DashStyleHelper eEntryLineStyle = DashStyleHelper.DashDot;
        private int nStopInTicks = 20;
        private int nStopLossLineWidth = 1;
        private Brush bStopLossFibColor = Brushes.Transparent;
        private DashStyleHelper eStopLossLineStyle = DashStyleHelper.DashDot;
        /// <summary>
        /// Backing defaults for the properties above. Initializers do not run through the setters,
        /// so the Math.Max clamps never see them. Each value here already meets its clamp:
        /// nSwingSize 15 and nRangeSize 6 are at least 1, and nTradeLineWidth 4 is at least 0.
        /// </summary>
        private int nSwingSize = 15;
        private bool bDisplaySwing = true;
        private Brush pSwingUpColor = Brushes.DarkOrange;
        private Brush pSwingDownColor = Brushes.Blue;
        private DashStyleHelper eSwingLineStyle = DashStyleHelper.Solid;
        private int nSwingLineWidth = 3;
        private int nMaxSwingPrice = 200;
        private Brush pPatternTextColor = Brushes.Wheat;
        private int nFontSize = 16;
        private int nTickOffset = 8;
        private Brush pUpCandleColor = Brushes.Blue;
        private Brush pTransitionCandleColor = Brushes.Yellow;
        private Brush pDownCandleColor = Brushes.Red;
        private int nRangeSize = 6;
        private int nPeriodFast = 9;
        private int nPeriodMedium = 26;
        private int nPeriodSlow = 52;
        private int nTradeLineWidth = 4;
        private DashStyleHelper eTradeLineStyle = DashStyleHelper.DashDot;
        private Brush pMidBandUpTrendColor = Brushes.Blue;
        private Brush pMidBandDownTrendColor = Brushes.Red;
        private Brush pMidBandUpConsolidation = Brushes.GreenYellow;
        private Brush pMidBandDownConsolidation = Brushes.Salmon;

        /// <summary>
        /// A type converter that turns a string property into a drop-down of ATM strategy template
        /// names. A property opts in by naming this class in a TypeConverter attribute.
        /// </summary>
        public class FriendlyAtmConverter : System.ComponentModel.TypeConverter
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                List<string> list = new List<string>();

                // Lists every .xml file directly inside templates/AtmStrategy under the user data
                // folder. The search is not recursive, and an empty folder yields an empty list.
                // The order is whatever Directory.GetFiles returns, which is not promised to be
                // sorted.
                string[] array = System.IO.Directory.GetFiles(System.IO.Path.Combine(NinjaTrader.Core.Globals.UserDataDir, "templates", "AtmStrategy"), "*.xml");

                // Strips the folder and the extension, so MyTemplate.xml appears as MyTemplate.
                foreach (string s in array)
                    list.Add(System.IO.Path.GetFileNameWithoutExtension(s));

                return new TypeConverter.StandardValuesCollection(list);
            }

            public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                // Any incoming value becomes its string form; a null value would throw on
                // ToString.
                return value.ToString();
            }

            public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                // Returns the value unchanged whatever destinationType is asked for, so converting
                // to a string relies on the value already being one.
                return value;
            }

            public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
            {
                // Accepts every source type, so the grid never rejects input before ConvertFrom
                // runs.
                return true;
            }

            public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Returning true makes the list exclusive: only the listed template names can be
                // picked, not free text.
                return true;
            }

            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Returning true tells the property grid to call GetStandardValues and show the
                // drop-down.
                return true;
            }
        }
	}
	#endregion
}
