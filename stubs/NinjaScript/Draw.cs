// Stand-in for the host platform's drawing tools. A renderer is not rebuilt: each call keeps a
// drawing object on its owner under its tag, and a later call with the same tag replaces it.
using System;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public enum TextPosition { BottomLeft }

	/// <summary>
	/// A drawing kept on a script's chart: what kind it is, its text, if any, and its prices.
	/// </summary>
	public class DrawingTool
	{
		public DrawingTool(string tag, string kind, string text, double[] prices)
		{
			Tag = tag;
			Kind = kind;
			Text = text;
			Prices = prices;
		}

		public string Tag { get; private set; }
		public string Kind { get; private set; }
		public string Text { get; private set; }
		public double[] Prices { get; private set; }
	}

	public static class Draw
	{
		/// <summary>
		/// Every drawing method here ends in this call, which returns a plain DrawingTool holding
		/// only the kind, the text and the prices; the platform's methods return a typed drawing
		/// object.
		/// </summary>
		private static DrawingTool Keep(Indicator owner, string tag, string kind, string text, params double[] prices)
		{
			DrawingTool drawing = new DrawingTool(tag, kind, text, prices);
			owner.DrawObjects[tag] = drawing;
			return drawing;
		}

		public static DrawingTool TextFixed(Indicator owner, string tag, string text, TextPosition textPosition)
		{
			return Keep(owner, tag, "TextFixed", text);
		}

		public static DrawingTool TextFixed(Indicator owner, string tag, string text, TextPosition textPosition, Brush textBrush, SimpleFont font, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Keep(owner, tag, "TextFixed", text);
		}

		public static DrawingTool Text(Indicator owner, string tag, bool isAutoScale, string text, DateTime time, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Keep(owner, tag, "Text", text, y);
		}

		public static DrawingTool Text(Indicator owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Keep(owner, tag, "Text", text, y);
		}

		public static DrawingTool Line(Indicator owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Keep(owner, tag, "Line", null, startY, endY);
		}

		public static DrawingTool Line(Indicator owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Keep(owner, tag, "Line", null, startY, endY);
		}

		public static DrawingTool ExtendedLine(Indicator owner, string tag, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Keep(owner, tag, "ExtendedLine", null, startY, endY);
		}

		/// <summary>
		/// The time is not kept, so this drawing records no position; the platform places the line
		/// at the time given.
		/// </summary>
		public static DrawingTool VerticalLine(Indicator owner, string tag, DateTime time, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Keep(owner, tag, "VerticalLine", null);
		}

		public static DrawingTool HorizontalLine(Indicator owner, string tag, double y, Brush brush)
		{
			return Keep(owner, tag, "HorizontalLine", null, y);
		}

		/// <summary>
		/// Neither the series nor the bar range is kept; the platform fills the area between
		/// series1 and series2 over those bars.
		/// </summary>
		public static DrawingTool Region(Indicator owner, string tag, int startBarsAgo, int endBarsAgo, ISeries<double> series1, ISeries<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Keep(owner, tag, "Region", null);
		}

		public static DrawingTool Region(Indicator owner, string tag, int startBarsAgo, int endBarsAgo, ISeries<double> series1, ISeries<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity, int displacement)
		{
			return Keep(owner, tag, "Region", null);
		}

		public static DrawingTool RegionHighlightY(Indicator owner, string tag, bool isAutoScale, double startY, double endY, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Keep(owner, tag, "RegionHighlightY", null, startY, endY);
		}

		/// <summary>
		/// isGlobal and templateName are ignored here; the platform applies the named template and,
		/// when isGlobal is set, shows the drawing on every chart of the instrument.
		/// </summary>
		public static DrawingTool FibonacciRetracements(Indicator owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, bool isGlobal, string templateName)
		{
			return Keep(owner, tag, "FibonacciRetracements", null, startY, endY);
		}

		public static DrawingTool Ellipse(Indicator owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Keep(owner, tag, "Ellipse", null, startY, endY);
		}

		public static DrawingTool TriangleUp(Indicator owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Keep(owner, tag, "TriangleUp", null, y);
		}

		public static DrawingTool TriangleDown(Indicator owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Keep(owner, tag, "TriangleDown", null, y);
		}
	}
}
