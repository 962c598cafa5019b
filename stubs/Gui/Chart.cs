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
	/// A chart window: its tabs, each showing one chart, and beside them its chart trader.
	/// </summary>
	public class Chart : Window
	{
		public Chart()
		{
			// The platform's application holds the resources that chart trader buttons use.
			Application application = Application.Current ?? new Application();
			application.Resources["MarginBase"] = 4.0;
			application.Resources["BasicEntryButton"] = new Style(typeof(Button));

			MainTabControl = new TabControl();
			ChartTrader chartTrader = new ChartTrader { Name = "ChartWindowChartTraderControl" };
			Grid layout = new Grid();
			layout.ColumnDefinitions.Add(new ColumnDefinition());
			layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			Grid.SetColumn(chartTrader, 1);
			layout.Children.Add(MainTabControl);
			layout.Children.Add(chartTrader);
			Content = layout;
		}

		public TabControl MainTabControl { get; private set; }

		/// <summary>
		/// Host: shows the chart given in a new tab of this window and returns the tab.
		/// </summary>
		public TabItem AddChartTab(ChartControl chartControl)
		{
			TabItem tab = new TabItem { Content = new ChartTab { ChartControl = chartControl } };
			MainTabControl.Items.Add(tab);
			return tab;
		}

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
	public class ChartTab : Decorator
	{
		public ChartControl ChartControl
		{
			get { return Child as ChartControl; }
			set { Child = value; }
		}
	}

	/// <summary>
	/// The price scale of a chart panel.
	/// </summary>
	public class ChartScale
	{
	}
}
