// Stand-in for the host platform's plot, colour, font and property-grid types. The property
// grid itself is not rebuilt; its attributes are only carried.
using System;
using System.Windows.Markup;
using System.Windows.Media;

namespace NinjaTrader.Gui
{
	/// <summary>
	/// Only some of the platform's plot and dash styles are kept, so a script that names any other
	/// style will not build against this stub.
	/// </summary>
	public enum PlotStyle { Hash, Dot, Line }

	public enum DashStyleHelper { Solid, Dash, DashDot }

	public class Stroke
	{
		public Stroke(Brush brush) : this(brush, DashStyleHelper.Solid, 1)
		{
		}

		public Stroke(Brush brush, DashStyleHelper dashStyleHelper, int width)
		{
			Brush = brush;
			DashStyleHelper = dashStyleHelper;
			Width = width;
		}

		public Brush Brush { get; private set; }
		public DashStyleHelper DashStyleHelper { get; private set; }
		public int Width { get; private set; }
	}

	public class Plot
	{
		public Plot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Brush = stroke.Brush;
			DashStyleHelper = stroke.DashStyleHelper;
			Width = stroke.Width;
			PlotStyle = plotStyle;
			Name = name;
		}

		public string Name { get; private set; }
		public Brush Brush { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
		public int Width { get; set; }
		public PlotStyle PlotStyle { get; set; }
	}

	/// <summary>
	/// Turns a brush into the text that a workspace keeps, and that text back into the brush.
	/// </summary>
	public static class Serialize
	{
		public static string BrushToString(Brush brush)
		{
			return XamlWriter.Save(brush);
		}

		public static Brush StringToBrush(string text)
		{
			return (Brush)XamlReader.Parse(text);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		public CategoryOrderAttribute(string category, int order)
		{
			Category = category;
			Order = order;
		}

		public string Category { get; private set; }
		public int Order { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorKey)
		{
			EditorKey = editorKey;
		}

		public string EditorKey { get; private set; }
	}
}

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string family, double size)
		{
			Family = family;
			Size = size;
		}

		public string Family { get; private set; }
		public double Size { get; set; }
		public bool Bold { get; set; }
	}
}
