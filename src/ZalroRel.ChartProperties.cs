/*
 * Exposes the indicator's user settings to the NinjaTrader property grid and to saved layouts,
 * grouped by what they style: the scalp and base lines, the trend background, vertical and
 * extension lines, standard deviation lines, ellipses, the baseline stop, candle coloring, volume
 * and an ATM strategy choice. Most properties just read and write a prefixed field that the rest
 * of the class uses, so a change made here applies to the whole indicator. Each WPF Brush property
 * is excluded from XML and paired with a hidden string property that converts it through
 * Serialize, so colors are saved with the layout and restored when it loads. Integer setters clamp
 * with Math.Max, so low or negative input is raised to a floor instead of being rejected.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
	public partial class ZalroRel : Indicator
	{
		/// <summary>
		/// Up trend color for the scalp line, kept in pUpTrendScalpLineColor. XmlIgnore keeps
		/// XmlSerializer away from the Brush, which it cannot write; the string twin below carries
		/// the color into the saved layout instead.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Up Trend Color", GroupName = "Scalp Line Parameters", Order = 3)]
		[XmlIgnore]
		public Brush UpTrendLightningColor
		{
			get { return pUpTrendScalpLineColor; }
			set { pUpTrendScalpLineColor = value; }
		}
		/// <summary>
		/// The string twin is hidden from the grid but stays public and read/write, so
		/// XmlSerializer saves it. The getter turns the current brush into text, and on load the
		/// setter rebuilds the brush from that text. The element name comes from the property name,
		/// so renaming it stops older saved layouts from restoring this color.
		/// </summary>
		[Browsable(false)]
		public string pUpTrendScalpLineColorSerialize
		{
			get { return Serialize.BrushToString(pUpTrendScalpLineColor); }
			set { pUpTrendScalpLineColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Clamped to at least 1. Entering 0 or -3 stores 1, so a scalp line drawn with this width
		/// keeps a visible stroke.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Line Width", GroupName = "Scalp Line Parameters", Order = 5)]
		public int LineWidth
		{
			get { return nLineWidth; }
			set { nLineWidth = Math.Max(1, value); }
		}

		/// <summary>
		/// PlotStyle is an enum, which XmlSerializer writes directly, so it needs no string twin.
		/// </summary>
		[Display(Name = "Plot Style", Description = "", GroupName = "Scalp Line Parameters", Order = 6)]
		public PlotStyle EMAPlotStyle
		{
			get { return eEMAPlotStyle; }
			set { eEMAPlotStyle = value; }
		}

		/// <summary>
		/// Down trend brush for the base line, saved through eFastDownTrendBrushColorSerialize
		/// below in the same way as the other brushes.
		/// </summary>
		[XmlIgnore]
		[Display(Name = "Down Trend Color", Description = "", GroupName = "Base Line Parameters")]
		public Brush FastDownTrendBrushColor
		{
			get { return eFastDownTrendBrushColor; }
			set { eFastDownTrendBrushColor = value; }
		}
		[Browsable(false)]
		public string eFastDownTrendBrushColorSerialize
		{
			get { return Serialize.BrushToString(eFastDownTrendBrushColor); }
			set { eFastDownTrendBrushColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Base line up trend brush, kept in pFastUpTrendLightningColor and saved through its
		/// string twin.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Up Trend Color", GroupName = "Base Line Parameters", Order = 3)]
		[XmlIgnore]
		public Brush FastUpTrendLightningColor
		{
			get { return pFastUpTrendLightningColor; }
			set { pFastUpTrendLightningColor = value; }
		}
		[Browsable(false)]
		public string pFastUpTrendLightningColorSerialize
		{
			get { return Serialize.BrushToString(pFastUpTrendLightningColor); }
			set { pFastUpTrendLightningColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Width of the base line, raised to at least 1 in the same way as LineWidth.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Line Width", GroupName = "Base Line Parameters", Order = 5)]
		public int FastLineWidth
		{
			get { return nFastLineWidth; }
			set { nFastLineWidth = Math.Max(1, value); }
		}

		/// <summary>
		/// Toggle for the trend background; the two colors and the opacity below sit in the same
		/// grid group.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Trend Background", GroupName = "Trend Background", Order = 1)]
		public bool ShowTrendBackground
		{
			get { return bShowTrendBackground; }
			set { bShowTrendBackground = value; }
		}
		/// <summary>
		/// Background brush for up trends, saved through pUptrendBackgroundColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Uptrend Color", GroupName = "Trend Background", Order = 2)]
		public Brush UptrendBackgroundColor
		{
			get { return pUptrendBackgroundColor; }
			set { pUptrendBackgroundColor = value; }
		}
		[Browsable(false)]
		public string pUptrendBackgroundColorSerialize
		{
			get { return Serialize.BrushToString(pUptrendBackgroundColor); }
			set { pUptrendBackgroundColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Background brush for down trends, saved through pDowntrendBackgroundColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Downtrend Color", GroupName = "Trend Background", Order = 3)]
		public Brush DowntrendBackgroundColor
		{
			get { return pDowntrendBackgroundColor; }
			set { pDowntrendBackgroundColor = value; }
		}
		[Browsable(false)]
		public string pDowntrendBackgroundColorSerialize
		{
			get { return Serialize.BrushToString(pDowntrendBackgroundColor); }
			set { pDowntrendBackgroundColor = Serialize.StringToBrush(value); }
		}
		/// <summary>
		/// Only the lower bound is enforced here: -20 is stored as 0, and any other value is kept
		/// as given.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Opacity (0-100)", GroupName = "Trend Background", Order = 4)]
		public int BackGroundOpacity
		{
			get { return nBackGroundOpacity; }
			set { nBackGroundOpacity = Math.Max(0, value); }
		}
		#region Market Hours

		/// <summary>
		/// Every property in the Market Hours group has Browsable(false), so the grid does not show
		/// it. Because none of them is XmlIgnore, they are still saved and restored, so their
		/// values come from defaults or from a saved layout.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Use Selected Times", GroupName = "Market Hours", Order = 1)]
		[Browsable(false)]
		public bool UseSelectedTime
		{
			get { return bUseSelectedTime; }
			set { bUseSelectedTime = value; }
		}

		/// <summary>
		/// Auto-property with no backing field and no clamp. The time editor key asks the grid for
		/// a time picker, and a DateTime serializes directly, so it needs no string twin.
		/// </summary>
		[Browsable(false)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Market Open", GroupName = "Market Hours", Order = 2)]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		public DateTime dMarketOpen { get; set; }

		[Browsable(false)]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Market Close", GroupName = "Market Hours", Order = 3)]
		public DateTime dMarketClose { get; set; }

		/// <summary>
		/// Hidden, and raised to at least 0, so -5 is stored as 0.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Tick Filter Low", GroupName = "Market Hours", Order = 4)]
		[Browsable(false)]
		public int TickFilterLow
		{
			get { return nTickFilterLow; }
			set { nTickFilterLow = Math.Max(0, value); }
		}
		#endregion
		#region Spider

		/// <summary>
		/// Hidden toggle kept in bShowSpider; it can only change through code or a saved layout.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Spider", GroupName = "Spider", Order = 1)]
		[Browsable(false)]
		public bool ShowSpider
		{
			get { return bShowSpider; }
			set { bShowSpider = value; }
		}
		#endregion
		#region Vertical Line Parameters

		/// <summary>
		/// Negative Order values sort these extension settings above Show Vertical Line (Order 0)
		/// inside the Vertical Line Parameters group.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Line Extension", GroupName = "Vertical Line Parameters", Order = -3)]
		public bool ShowLineExtension
		{
			get { return bShowLineExtension; }
			set { bShowLineExtension = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Extension Line Style", GroupName = "Vertical Line Parameters", Order = -2)]
		public DashStyleHelper ExtensionLineStyle
		{
			get { return eExtensionLineStyle; }
			set { eExtensionLineStyle = value; }
		}

		/// <summary>
		/// Extension line width, clamped to at least 1. The property name is spelled
		/// ExtensionLineWIdth, and that spelling is also the saved element name.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Extension Line Width", GroupName = "Vertical Line Parameters", Order = -1)]
		public int ExtensionLineWIdth
		{
			get { return nExtensionLineWidth; }
			set { nExtensionLineWidth = Math.Max(1, value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Vertical Line", GroupName = "Vertical Line Parameters", Order = 0)]
		public bool ShowVerticalLine
		{
			get { return bShowVerticalLine; }
			set { bShowVerticalLine = value; }
		}

		/// <summary>
		/// Vertical line color used for up moves, saved through pVerticalLineUpColorSerialize.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Vertical Line Up Color", GroupName = "Vertical Line Parameters", Order = 1)]
		[XmlIgnore]
		public Brush VerticalLineUpColor
		{
			get { return pVerticalLineUpColor; }
			set { pVerticalLineUpColor = value; }
		}
		[Browsable(false)]
		public string pVerticalLineUpColorSerialize
		{
			get { return Serialize.BrushToString(pVerticalLineUpColor); }
			set { pVerticalLineUpColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Vertical line color used for down moves, saved through pVerticalLineDownColorSerialize.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Vertical Line Down Color", GroupName = "Vertical Line Parameters", Order = 2)]
		[XmlIgnore]
		public Brush VerticalLineDownColor
		{
			get { return pVerticalLineDownColor; }
			set { pVerticalLineDownColor = value; }
		}
		[Browsable(false)]
		public string pVerticalLineDownColorSerialize
		{
			get { return Serialize.BrushToString(pVerticalLineDownColor); }
			set { pVerticalLineDownColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// DashStyleHelper is an enum, so it saves directly with no string twin.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Vertical Line Style", GroupName = "Vertical Line Parameters", Order = 3)]
		public DashStyleHelper VerticalLineStyle
		{
			get { return eVerticalLineStyle; }
			set { eVerticalLineStyle = value; }
		}


		/// <summary>
		/// Vertical line width, clamped so that 0 is stored as 1.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Line Width", GroupName = "Vertical Line Parameters", Order = 4)]
		public int BaseLineVerticalLineWidth
		{
			get { return nBaseLineVerticalLineWidth; }
			set { nBaseLineVerticalLineWidth = Math.Max(1, value); }
		}

		#endregion
		#region Standard Deviation

		/// <summary>
		/// Toggle for the standard deviation lines; their color, style and width follow in the same
		/// group.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Display Standard Deviation", GroupName = "Standard Deviation", Order = 0)]
		public bool DisplayStandardDeviation
		{
			get { return bDisplayStandardDeviation; }
			set { bDisplayStandardDeviation = value; }
		}

		/// <summary>
		/// Standard deviation line brush, saved through pStandardDevColorSerialize.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Standard Deviation Line Color", GroupName = "Standard Deviation", Order = 1)]
		[XmlIgnore]
		public Brush StandardDevColor
		{
			get { return pStandardDevColor; }
			set { pStandardDevColor = value; }
		}
		[Browsable(false)]
		public string pStandardDevColorSerialize
		{
			get { return Serialize.BrushToString(pStandardDevColor); }
			set { pStandardDevColor = Serialize.StringToBrush(value); }
		}


		[Display(ResourceType = typeof(Custom.Resource), Name = "Standard Dev Line Style", GroupName = "Standard Deviation", Order = 3)]
		public DashStyleHelper StandardDevStyle
		{
			get { return eStandardDevStyle; }
			set { eStandardDevStyle = value; }
		}


		/// <summary>
		/// Standard deviation line width, clamped to at least 1.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Standard Dev Line Width", GroupName = "Standard Deviation", Order = 4)]
		public int StandardDevLineWidth
		{
			get { return nStandardDevLineWidth; }
			set { nStandardDevLineWidth = Math.Max(1, value); }
		}

		#endregion
		#region Custom Properties

		/// <summary>
		/// Ellipse toggle, Order 1 in the Ellipse group.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Display Ellipse", GroupName = "Ellipse", Order = 1)]
		public bool DisplayEllipse
		{
			get { return bDisplayEllipse; }
			set { bDisplayEllipse = value; }
		}

		/// <summary>
		/// Ellipse fill brush, saved through pEllipseColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Ellipse Color", GroupName = "Ellipse", Order = 2)]
		public Brush EllipseColor
		{
			get { return pEllipseColor; }
			set { pEllipseColor = value; }
		}
		[Browsable(false)]
		public string pEllipseColorSerialize
		{
			get { return Serialize.BrushToString(pEllipseColor); }
			set { pEllipseColor = Serialize.StringToBrush(value); }
		}


		/// <summary>
		/// Ellipse size in ticks, raised to at least 1, so an entry of 0 becomes a one-tick size.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Ellipse Size in Ticks", GroupName = "Ellipse", Order = 3)]
		public int EllipseTicks
		{
			get { return nEllipseTicks; }
			set { nEllipseTicks = Math.Max(1, value); }
		}


		/// <summary>
		/// Floor is 1, not 0. Entering 0 stores 1, which differs from BackGroundOpacity, where 0 is
		/// allowed.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Ellipse Opacity (0-1000", GroupName = "Ellipse", Order = 7)]
		public int EllipseOpacity
		{
			get { return nEllipseOpacity; }
			set { nEllipseOpacity = Math.Max(1, value); }
		}

		/// <summary>
		/// Separate toggle for the retrace ellipse, with its own brush below.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Display Retrace Ellipse", GroupName = "Ellipse", Order = 1)]
		public bool DisplayRetraceEllipse
		{
			get { return bDisplayRetraceEllipse; }
			set { bDisplayRetraceEllipse = value; }
		}

		/// <summary>
		/// Retrace ellipse brush, saved through pEllipseRetraceColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Ellipse Retrace Color", GroupName = "Ellipse", Order = 2)]
		public Brush EllipseRetraceColor
		{
			get { return pEllipseRetraceColor; }
			set { pEllipseRetraceColor = value; }
		}
		[Browsable(false)]
		public string pEllipseRetraceColorSerialize
		{
			get { return Serialize.BrushToString(pEllipseRetraceColor); }
			set { pEllipseRetraceColor = Serialize.StringToBrush(value); }
		}

		#region BaseLine Stop

		/// <summary>
		/// Toggle for the baseline stop; its brush, style, width, offset and label settings follow.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Display Stop", GroupName = "BaseLine Stop Parameters", Order = 0)]
		public bool DisplayStop
		{
			get { return bDisplayStop; }
			set { bDisplayStop = value; }
		}

		/// <summary>
		/// Baseline stop brush, saved through pBaseLineStopColorSerialize.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "BaseLine Stop Color", GroupName = "BaseLine Stop Parameters", Order = 1)]
		[XmlIgnore]
		public Brush BaseLineStopColor
		{
			get { return pBaseLineStopColor; }
			set { pBaseLineStopColor = value; }
		}
		[Browsable(false)]
		public string pBaseLineStopColorSerialize
		{
			get { return Serialize.BrushToString(pBaseLineStopColor); }
			set { pBaseLineStopColor = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "BaseLine Style", GroupName = "BaseLine Stop Parameters", Order = 2)]
		public DashStyleHelper BaseLineStyle
		{
			get { return eBaseLineStyle; }
			set { eBaseLineStyle = value; }
		}

		/// <summary>
		/// Baseline stop width, clamped to at least 1.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = " BaseLine Stop Width", GroupName = "BaseLine Stop Parameters", Order = 3)]
		public int BaseLineStopWidth
		{
			get { return nBaseLineStopWidth; }
			set { nBaseLineStopWidth = Math.Max(1, value); }
		}

		/// <summary>
		/// Raised to at least 1, so entering 0 stores a one-tick offset.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = " BaseLine Offset in Ticks", GroupName = "BaseLine Stop Parameters", Order = 4)]
		public int BaseLineTickOffset
		{
			get { return nBaseLineTickOffset; }
			set { nBaseLineTickOffset = Math.Max(1, value); }
		}

		/// <summary>
		/// A second flag, kept in bDisplayStopFont and apart from DisplayStop. It sits next to the
		/// font color and size in the group order.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Display Stop", GroupName = "BaseLine Stop Parameters", Order = 5)]
		public bool DisplayStopFont
		{
			get { return bDisplayStopFont; }
			set { bDisplayStopFont = value; }
		}

		/// <summary>
		/// Baseline font brush, saved through pBaseLineFontColorSerialize.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "BaseLine Font Color", GroupName = "BaseLine Stop Parameters", Order = 6)]
		[XmlIgnore]
		public Brush BaseLineFontColor
		{
			get { return pBaseLineFontColor; }
			set { pBaseLineFontColor = value; }
		}
		[Browsable(false)]
		public string pBaseLineFontColorSerialize
		{
			get { return Serialize.BrushToString(pBaseLineFontColor); }
			set { pBaseLineFontColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Font size, clamped to at least 1, so 0 or a negative entry becomes 1.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = " BaseLine Font Size", GroupName = "BaseLine Stop Parameters", Order = 7)]
		public int BaseLineFontSize
		{
			get { return nBaseLineFontSize; }
			set { nBaseLineFontSize = Math.Max(1, value); }
		}
		#endregion



		#region Candle Logic

		/// <summary>
		/// Outline toggle at Order 1, so in the grid it appears after Fill Candle Bars at Order 0.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Candle Outlines", GroupName = "Candle Logic", Order = 1)]
		public bool ShowCandleOutlines
		{
			get { return bShowCandleOutlines; }
			set { bShowCandleOutlines = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Fill Candle Bars", GroupName = "Candle Logic", Order = 0)]
		public bool FillCandleBars
		{
			get { return bFillCandleBars; }
			set { bFillCandleBars = value; }
		}

		/// <summary>
		/// Bar brush for the above-cloud case, saved through pAboveColorBarSerialize; the below,
		/// in-cloud and touch brushes follow the same pattern.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Above Cloud Color", GroupName = "Candle Logic", Order = 2)]
		[XmlIgnore]
		public Brush AboveColorBar
		{
			get { return pAboveColorBar; }
			set { pAboveColorBar = value; }
		}
		[Browsable(false)]
		public string pAboveColorBarSerialize
		{
			get { return Serialize.BrushToString(pAboveColorBar); }
			set { pAboveColorBar = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Bar brush for the below-cloud case, saved through pBelowColorBarSerialize.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Below Cloud Color", GroupName = "Candle Logic", Order = 3)]
		[XmlIgnore]
		public Brush BelowColorBar
		{
			get { return pBelowColorBar; }
			set { pBelowColorBar = value; }
		}
		[Browsable(false)]
		public string pBelowColorBarSerialize
		{
			get { return Serialize.BrushToString(pBelowColorBar); }
			set { pBelowColorBar = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Bar brush for the in-cloud case, saved through pInCloudColorSerialize.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name = "In Cloud Color", GroupName = "Candle Logic", Order = 4)]
		public Brush InCloudColor
		{
			get { return pInCloudColor; }
			set { pInCloudColor = value; }
		}
		[Browsable(false)]
		public string pInCloudColorSerialize
		{
			get { return Serialize.BrushToString(pInCloudColor); }
			set { pInCloudColor = Serialize.StringToBrush(value); }
		}


		/// <summary>
		/// Bar brush for the touch case, saved through pCrossoverTouchBarSerialize.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Touch Cloud Bar", GroupName = "Candle Logic", Order = 5)]
		[XmlIgnore]
		public Brush CrossoverTouchBar
		{
			get { return pCrossoverTouchBar; }
			set { pCrossoverTouchBar = value; }
		}
		[Browsable(false)]
		public string pCrossoverTouchBarSerialize
		{
			get { return Serialize.BrushToString(pCrossoverTouchBar); }
			set { pCrossoverTouchBar = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// The grid label reads Show Candle Cloud, but the value is stored in
		/// bHideDangerZoneCandles. It is hidden from the grid and still saved.
		/// </summary>
		[Browsable(false)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Candle Cloud", GroupName = "Candle Logic", Order = 6)]
		public bool HideDangerZoneCandles
		{
			get { return bHideDangerZoneCandles; }
			set { bHideDangerZoneCandles = value; }
		}


		#endregion

		/// <summary>
		/// Read-only view of the eighth plot series, Values[7], so the indicator must have added at
		/// least eight plots before this is read. XmlIgnore keeps the series out of the saved
		/// layout, and Browsable(false) keeps it out of the grid.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public Series<double> ClusterPrice { get { return Values[7]; } }

		#region Volume

		/// <summary>
		/// The Volume group is hidden from the grid, but each setting is still saved, so values
		/// carry over through layouts.
		/// </summary>
		[Browsable(false)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Use Volume Profile Analysis", GroupName = "Volume", Order = 0)]
		public bool UseVolumeProfileAnalysis
		{
			get { return bUseVolumeProfileAnalysis; }
			set { bUseVolumeProfileAnalysis = value; }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Display High Volume Node", GroupName = "Volume", Order = 1)]
		[Browsable(false)]
		public bool DisplayHighVolumeNode
		{
			get { return bDisplayHighVolumeNode; }
			set { bDisplayHighVolumeNode = value; }
		}

		/// <summary>
		/// Ask brush, hidden from the grid. It keeps a string twin anyway, so a value set in code
		/// or a layout still survives a save and load.
		/// </summary>
		[Display(Name = "Ask Color", Description = "", GroupName = "Volume", Order = 3)]
		[Browsable(false)]
		[XmlIgnore]
		public Brush AskColor
		{
			get { return bAskColor; }
			set { bAskColor = value; }
		}
		[Browsable(false)]
		public string bAskColorSerialize
		{
			get { return Serialize.BrushToString(bAskColor); }
			set { bAskColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Bid brush, saved through bBidColorSerialize in the same way as AskColor.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Display(Name = "Bid Color", Description = "", GroupName = "Volume", Order = 4)]
		public Brush BidColor
		{
			get { return bBidColor; }
			set { bBidColor = value; }
		}
		[Browsable(false)]
		public string bBidColorSerialize
		{
			get { return Serialize.BrushToString(bBidColor); }
			set { bBidColor = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name = "Line Style", GroupName = "Volume", Order = 5)]
		[Browsable(false)]
		public DashStyleHelper VolumeProfileStyle
		{
			get { return eVolumeProfileStyle; }
			set { eVolumeProfileStyle = value; }
		}

		/// <summary>
		/// Volume profile line width, hidden and clamped to at least 1.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Line Width", GroupName = "Volume", Order = 6)]
		[Browsable(false)]
		public int VolumeProfileLineWidth
		{
			get { return nVolumeProfileLineWidth; }
			set { nVolumeProfileLineWidth = Math.Max(1, value); }
		}

		/// <summary>
		/// Volume bar brush, saved through bVolumeBarColorSerialize.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		[Display(Name = "Volume Bar Color", Description = "", GroupName = "Volume", Order = 7)]
		public Brush VolumeBarColor
		{
			get { return bVolumeBarColor; }
			set { bVolumeBarColor = value; }
		}
		[Browsable(false)]
		public string bVolumeBarColorSerialize
		{
			get { return Serialize.BrushToString(bVolumeBarColor); }
			set { bVolumeBarColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Volume bar width, clamped so that 0 or a negative entry becomes 1.
		/// </summary>
		[Display(Name = "Volume Bar Width", Description = "", GroupName = "Volume", Order = 8)]
		[Browsable(false)]
		public int VolumeBarWidth
		{
			get { return nVolumeBarWidth; }
			set { nVolumeBarWidth = Math.Max(1, value); }
		}

		#endregion

		/// <summary>
		/// Plain auto-property with no validation. The string standard values editor shows it as a
		/// pick list, drawing its choices from the standard values of the FriendlyAtmConverter type
		/// converter, and the selected name is saved as a string.
		/// </summary>
		[Display(Name = "Scalp Strategy", Order = 1, GroupName = "Scalp Strategy")]
		[TypeConverter(typeof(FriendlyAtmConverter))]
		[PropertyEditor("NinjaTrader.Gui.Tools.StringStandardValuesEditorKey")]
		public string AtmStrategyName { get; set; }

		#endregion
	}
}
