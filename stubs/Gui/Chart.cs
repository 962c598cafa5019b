// Stand-in for the host platform's chart window, on real WPF classes. The host's chart and its
// renderer are not rebuilt: these hold only what the scripts here reach for.
using System.Windows;
using System.Windows.Controls;

namespace NinjaTrader.Gui.Chart
{
	/// <summary>
	/// The panel that draws a chart; a script's ChartControl.
	/// </summary>
	public class ChartControl : FrameworkElement
	{
	}

	/// <summary>
	/// A chart window: its tabs, each showing one chart.
	/// </summary>
	public class Chart : Window
	{
		public Chart()
		{
			MainTabControl = new TabControl();
			Content = MainTabControl;
		}

		public TabControl MainTabControl { get; private set; }

		/// <summary>
		/// The first element in the window with the name given, or null.
		/// </summary>
		public DependencyObject FindFirst(string name)
		{
			return LogicalTreeHelper.FindLogicalNode(this, name);
		}
	}

	/// <summary>
	/// The chart trader panel: its Content is its grid, whose first child holds its own buttons.
	/// </summary>
	public class ChartTrader : ContentControl
	{
		public ChartTrader()
		{
			Content = new Grid { Children = { new Grid() } };
		}
	}

	/// <summary>
	/// The content of a chart window's tab: the chart that it shows.
	/// </summary>
	public class ChartTab
	{
		public ChartControl ChartControl { get; set; }
	}

	/// <summary>
	/// The price scale of a chart panel.
	/// </summary>
	public class ChartScale
	{
	}
}
