#region Using declarations
using System;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Controls;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;

using System.Linq;
using System.Xml.Serialization;
using System.Windows.Media;
using NinjaTrader.NinjaScript.DrawingTools;
using SharpDX;
using SharpDX.DirectWrite;
using SharpDX.Direct2D1;
using Brushes = System.Windows.Media.Brushes;
using Button = System.Windows.Controls.Button;
using System.Windows.Interop;
using System.Windows.Shapes;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
    public partial class ZalroRel : Indicator
    {
        #region Literals for Button Click Events
        protected void Button2Click(object sender, RoutedEventArgs e)
        {
            #region LIVE or TEST mode: Scalp Sell Trader-scalps only
            // The fixed "infobox" tag makes each button's message replace the message of the last
            // button clicked.
            Draw.TextFixed(this, "infobox", "Button 2 Clicked", TextPosition.BottomLeft, Brushes.DarkRed,
            new SimpleFont("Arial", 25), Brushes.Transparent, Brushes.Transparent, 100);
            ChartControl.InvalidateVisual();
            // The order work runs in TriggerCustomEvent so the series and zone fields are read in
            // the indicator's own context, not in the WPF click thread.
            TriggerCustomEvent(o =>
            {
                if (myAccount == null)
                    return;

                Order myEntryOrder = null;
                myEntryOrder = myAccount.CreateOrder(
                    Instrument,
                    OrderAction.Sell, // BUY or SELL
                    OrderType.StopMarket, // MARKET, LIMIT, STOPMARKET, or STOPLIMIT
                    TimeInForce.Day, // DAY or GTC
                    nScalpContractsTraded, // Quantity
                    0, // LimitPrice
                    dLowPrice, // StopPrice
                    string.Empty, //Leave this empty
                    "Entry", // Name is always required and is what appears in your list of running Atm Strategies on the Control Center and can be retrieved within the AtmStrategyCreated handler
                    null);
                // Start an Atm Strategy after the position is filled
                AtmStrategy.StartAtmStrategy(AtmStrategyName, myEntryOrder);
                // The ATM strategy is started with the order before it is submitted, so the exit
                // brackets are tied to the entry as soon as it fills.
                myAccount.Submit(new[] { myEntryOrder });
            }, null);
            #endregion
            // Marking the click as handled keeps it from bubbling on to the chart trader panel.
            e.Handled = true;
        }

        protected void Button3Click(object sender, RoutedEventArgs e)
        {
            #region LIVE or TEST mode: Baseline Buy Confirmation-door opener
            Draw.TextFixed(this, "infobox", "Button 3 Clicked", TextPosition.BottomLeft, Brushes.DarkOrange,
            new SimpleFont("Arial", 25), Brushes.Transparent, Brushes.Transparent, 100);
            ChartControl.InvalidateVisual();
            TriggerCustomEvent(o =>
            {
                if (myAccount == null)
                    return;

                Order myEntryOrder = null;
                // Buy stop at the DEV value of the current bar; the name "Entry" is shared by all
                // six buttons.
                myEntryOrder = myAccount.CreateOrder(
                    Instrument,
                    OrderAction.Buy, // BUY or SELL
                    OrderType.StopMarket, // MARKET, LIMIT, STOPMARKET, or STOPLIMIT
                    TimeInForce.Day, // DAY or GTC
                    nBaseLineContractsTraded, // Quantity
                    0, // LimitPrice
                    DEV[0], // StopPrice
                    string.Empty, //Leave this empty
                    "Entry", // Name is always required and is what appears in your list of running Atm Strategies on the Control Center and can be retrieved within the AtmStrategyCreated handler
                    null);
                // Start an Atm Strategy after the position is filled
                AtmStrategy.StartAtmStrategy(AtmStrategyName1, myEntryOrder);
                myAccount.Submit(new[] { myEntryOrder });
            }, null);
            #endregion
            e.Handled = true;
        }

        protected void Button4Click(object sender, RoutedEventArgs e)
        {
            #region LIVE or TEST mode: Baseline Sell Confirmation-door opener
            Draw.TextFixed(this, "infobox", "Button 4 Clicked", TextPosition.BottomLeft, Brushes.CadetBlue,
            new SimpleFont("Arial", 25), Brushes.Transparent, Brushes.Transparent, 100);
            TriggerCustomEvent(o =>
            {
                if (myAccount == null)
                    return;

                Order myEntryOrder = null;
                myEntryOrder = myAccount.CreateOrder(
                    Instrument,
                    OrderAction.Sell, // BUY or SELL
                    OrderType.StopMarket, // MARKET, LIMIT, STOPMARKET, or STOPLIMIT
                    TimeInForce.Day, // DAY or GTC
                    nBaseLineContractsTraded, // Quantity
                    0, // LimitPrice
                    DEV1[0], // StopPrice
                    string.Empty, //Leave this empty
                    "Entry", // Name is always required and is what appears in your list of running Atm Strategies on the Control Center and can be retrieved within the AtmStrategyCreated handler
                    null);
                // Start an Atm Strategy after the position is filled
                AtmStrategy.StartAtmStrategy(AtmStrategyName1, myEntryOrder);
                myAccount.Submit(new[] { myEntryOrder });
            }, null);
            #endregion
            e.Handled = true;
        }

        public void CallATRFib()
        {
            #region Calculate ATRFibLines
            if (BarsInProgress == nBarsInProgress)
            {
                //Default all quantities to zero when bars required is less than constant
                if (CurrentBar < 2)
                {
                    SeriesDWilderMovingAverage[0] = 0;
                    SeriesITrend[0] = 0;
                    nSeriesIAverageTrueRange = 0;
                    SwingRange[0] = 0;
                    // Before the third bar there is no prior bar to read, so the series are zeroed
                    // and the rest of the method is skipped; the Wilder average later builds on
                    // the zero stored here.
                    return;
                }

                //Calculate high minus low
                SeriesDHighLow[0] = High[0] - Low[0];

                //A true high low or average true range based on expansion factor
                dHighLowPrice = Math.Min(High[0] - Low[0], dExpansionFactor * SMA(SeriesDHighLow, SeriesDAverageTrueRangePeriod)[0]);

                //Calculate true high reference price
                dHighReferencePrice = Low[0] <= High[1] ? (High[0] - Close[1]) : (High[0] - Close[1]) - .5 * (Low[0] - High[1]);

                //Calculate true low reference price
                dLowReferencePrice = High[0] >= Low[1] ? Close[1] - Low[0] : Close[1] - Low[0] - .5 * (Low[1] - High[0]);

                //Calculate current true range
                SeriesDTrueRange[0] = Math.Max(dHighLowPrice, Math.Max(dHighReferencePrice, dLowReferencePrice));

                //Calculate Wilder moving average of the True Range
                SeriesDWilderMovingAverage[0] = SeriesDWilderMovingAverage[1] + (SeriesDTrueRange[0] - SeriesDWilderMovingAverage[1]) / SeriesDAverageTrueRangePeriod;

                //Calculate shared loss
                dLossPrice = SeriesDAverageTrueRangeFactor * SeriesDWilderMovingAverage[0];

                //Calculate up line
                dUpPrice = Close[0] - dLossPrice;
                // Mirror of the up line: the down line sits one loss distance above the close.
                // Example: close 4500.00, loss 6.00 gives up line 4494.00 and down line 4506.00.
                dDownPrice = Close[0] + dLossPrice;

                //Trailing Stop logic for up line
                SeriesDTrailingStopUp[0] = Close[1] > SeriesDTrailingStopUp[1] ? Math.Max(dUpPrice, SeriesDTrailingStopUp[1]) : dUpPrice;

                //Plot the up line
                dDRangeUp = SeriesDTrailingStopUp[0];

                //Trailing Stop logic for down line
                SeriesDTrailingStopDown[0] = Close[1] < SeriesDTrailingStopDown[1] ? Math.Min(dDownPrice, SeriesDTrailingStopDown[1]) : dDownPrice;

                //Plot the down line
                dDRangeDown = SeriesDTrailingStopDown[0];

                //Trend direction 
                SeriesITrend[0] = Close[0] > SeriesDTrailingStopDown[1] ? 1 : Close[0] < SeriesDTrailingStopUp[1] ? -1 : SeriesITrend[1];
                // The trend value keeps its previous sign when the close lies between the prior
                // down line and the prior up line, so it only ever flips on a close beyond one of
                // the two prior trailing lines.
                nSeriesIAverageTrueRange0 = SeriesITrend[0];
                // The previous trend value is cached so the swing range step below can detect a
                // flip from one sign to the other.
                nSeriesIAverageTrueRange1 = SeriesITrend[1];

            }
            #endregion

            #region Calculate Swing Range Line, ATR, ATR Fibs
            if (BarsInProgress == nBarsInProgress) // This line means the code below will execut according to the nBarsIn Progress constant.
                if (CurrentBars[nBarsInProgress] > 1) //Make sure there are enough bars to start calculating
                {
                    //### Display trend direction, and stop line and values ###//

                    //Plot the trend direction
                    TestInt[0] = nSeriesIAverageTrueRange0;

                    //Select the ATR stop line and trend line values based on trend direction
                    dTrailingStopPrice = nSeriesIAverageTrueRange0 == 1 ? dDRangeUp : dDRangeDown;


                    //### Calculate swing range from low to high or high to low based on trend trasitions ###//
                    //If transition from downtrend to uptrend then find swing high
                    if (nSeriesIAverageTrueRange0 > 0 && nSeriesIAverageTrueRange1 <= 0)
                        dSwingRangePrice = High[0];

                    //If transition from uptrend to downtrend then find swing low
                    else if (nSeriesIAverageTrueRange0 < 0 && nSeriesIAverageTrueRange1 >= 0)
                        dSwingRangePrice = Low[0];

                    else if (nSeriesIAverageTrueRange0 == 1)
                        dSwingRangePrice = Math.Max(dSwingRangePrice, High[0]);

                    else if (nSeriesIAverageTrueRange0 == -1)
                        dSwingRangePrice = Math.Min(dSwingRangePrice, Low[0]);

                    //### Calculate ATR Fibs ###//
                    //Calculate line 0.0
                    dZone1Price = dSwingRangePrice + ((dTrailingStopPrice - dSwingRangePrice) * dZone1Level / 100);

                    //Calculate line 38.2%
                    dZone2Price = dSwingRangePrice + ((dTrailingStopPrice - dSwingRangePrice) * dZone2Level / 100);

                    //Calculate line 61.8%
                    dZone3Price = dSwingRangePrice + ((dTrailingStopPrice - dSwingRangePrice) * dZone3Level / 100);

                    //Calculate line 100%
                    dBreakEvenPrice = dSwingRangePrice + ((dTrailingStopPrice - dSwingRangePrice) * dContinuationLevel / 100);

                    //### Calculate entries based on ATR%Fibs###//

                    //Calculate reatrace entry level for ATR%Fibs based on dEntryPercent
                    dFibRetracePrice = Math.Abs(dZone3Price - dZone2Price) * dEntryPercent / 100;

                    //If in uptrend then trace back to first line minus % of width of gap in second line and first line
                    if (nSeriesIAverageTrueRange0 == 1) // Uptrend
                    {
                        // In an uptrend the entry line is pulled below zone 3 by a share of the
                        // zone 2 to zone 3 gap. Example: zones 4512.36 and 4507.64 with
                        // dEntryPercent 50 give 4507.64 - 2.36 = 4505.28.
                        dLimitEntryLinePrice = dZone3Price - dFibRetracePrice;
                        // The stop line sits nStopInTicks ticks beyond the entry line, on the far
                        // side from the swing extreme.
                        dFibZoneStopLinePrice = dLimitEntryLinePrice - (nStopInTicks * TickSize);
                    }
                    //Else if in downtrend then trace up to first line minus % of width of gap in second line and first line
                    else
                    {
                        // Any trend value other than 1, including 0 on early bars, takes the
                        // downtrend branch and mirrors the entry line above zone 3.
                        dLimitEntryLinePrice = dZone3Price + dFibRetracePrice;
                        dFibZoneStopLinePrice = dLimitEntryLinePrice + (nStopInTicks * TickSize);
                    }
                    //### Indicator Status Box ###//
                    dSeriesDAverageTrueRangePrice = SMA(SeriesDTrueRange, 14)[0];

                    if (nSeriesIAverageTrueRange0 == 1) //Uptrend conditions
                    {
                        #region //Uptrend things
                        // nSeriesIAverageTrueRange holds only 1 or -1 here, unlike the series,
                        // which can hold 0 on early bars.
                        nSeriesIAverageTrueRange = 1;
                        if (!bBullTrend)
                        {
                            bBullTrend = true;
                            bBearTrend = false;
                            // nRegionCurrentBar marks the bar where the current trend began; it
                            // changes only on a flip, so the shaded region keeps growing from that
                            // bar and its tag stays the same.
                            nRegionCurrentBar = CurrentBar;
                        }
                        #endregion
                    }
                    else //Downtrend conditions
                    {
                        #region //Downtrend things
                        nSeriesIAverageTrueRange = -1;
                        if (!bBearTrend)
                        {
                            bBullTrend = false;
                            bBearTrend = true;
                            nRegionCurrentBar = CurrentBar;
                        }
                        #endregion
                    }
                }
            #endregion

            #region Fill Series Object and colorize on indicator

            // The series are written only on the primary series, while the values above are
            // computed on nBarsInProgress, so with a secondary series the plots take the latest
            // secondary values.
            if (BarsInProgress == 0)
            {
                //### Fill Series object for use in AddPlots
                Zone1[0] = dZone1Price;
                Zone2[0] = dZone2Price;
                Zone3[0] = dZone3Price;
                BreakEvenTarget[0] = dBreakEvenPrice;
                SwingRange[0] = dSwingRangePrice;
                TrailingStop[0] = dTrailingStopPrice;
                LimitEntryLine[0] = dLimitEntryLinePrice;
                FibZoneStopLine[0] = dFibZoneStopLinePrice;
                SeriesDAverageTrueRange[0] = dSeriesDAverageTrueRangePrice;

                //### Colorize on Chart in ATR Fib Area ###/
                if (Show_fib_entries)
                {
                    if (nSeriesIAverageTrueRange0 == 1) //Uptrend conditions
                    {
                        //Colorize trailing stop tracker green
                        PlotBrushes[10][0] = pTrailingStopUpColor;

                    }
                    else //Downtrend conditions 
                    {
                        //Colorize trailing stop tracker red
                        PlotBrushes[10][0] = pTrailingStopDownColor;

                    }
                }
            }
            #endregion

            #region If transition from bull to bear or bear to bull, then plot region color separation
            // Regions are redrawn once per new bar, not on every tick, and only after more than 10
            // bars of the chosen series exist.
            if (IsFirstTickOfBar && BarsInProgress == 0 && //Match to primary
            CurrentBars[nBarsInProgress] > 10 && bDisplayZones) //Only plot full regions and when bool is true)
            {
                if (bBullTrend)
                {
                    // The tag includes the trend start bar, so each redraw during one trend
                    // replaces the same region, and each new trend keeps its earlier regions on
                    // the chart.
                    Draw.Region(this, "Zone1" + nRegionCurrentBar.ToString(), 0, CurrentBar - nRegionCurrentBar,
                    Zone1, Zone2, Brushes.Transparent, pZone1UpColor, nZoneOpacity, 0);
                    Draw.Region(this, "Zone2" + nRegionCurrentBar.ToString(), 0, CurrentBar - nRegionCurrentBar,
                    Zone2, Zone3, Brushes.Transparent, pZone2UpColor, nZoneOpacity, 0);
                    Draw.Region(this, "Zone3" + nRegionCurrentBar.ToString(), 0, CurrentBar - nRegionCurrentBar,
                    Zone3, TrailingStop, Brushes.Transparent, pZone3UpColor, nZoneOpacity, 0);
                }

                // bBullTrend and bBearTrend are set as opposite pairs above, so at most one of
                // these two blocks draws on a given bar.
                if (bBearTrend)
                {
                    Draw.Region(this, "Zone1" + nRegionCurrentBar.ToString(), 0, CurrentBar - nRegionCurrentBar,
                    Zone1, Zone2, Brushes.Transparent, pZone1DownColor, nZoneOpacity, 0);
                    Draw.Region(this, "Zone2" + nRegionCurrentBar.ToString(), 0, CurrentBar - nRegionCurrentBar,
                    Zone2, Zone3, Brushes.Transparent, pZone2DownColor, nZoneOpacity, 0);
                    Draw.Region(this, "Zone3" + nRegionCurrentBar.ToString(), 0, CurrentBar - nRegionCurrentBar,
                    Zone3, TrailingStop, Brushes.Transparent, pZone3DownColor, nZoneOpacity, 0);
                }
            #endregion
            }
        }

        protected void Button5Click(object sender, RoutedEventArgs e)
        {
            #region LIVE or TEST mode: ATR Buy Confirmation-runner option buy
            Draw.TextFixed(this, "infobox", "Button 5Clicked", TextPosition.BottomLeft, Brushes.CadetBlue,
            new SimpleFont("Arial", 25), Brushes.Transparent, Brushes.Transparent, 100);
            ChartControl.InvalidateVisual();
            TriggerCustomEvent(o =>
            {
                if (myAccount == null)
                    return;

                Order myEntryOrder = null;

                // Only the selected zone option sets the price; if eZoneOption matches none of
                // these four, dATRTradePrice keeps whatever value it had before.
                if (eZoneOption == eScalpTraderOptions1.ZONE1)
                {
                    dATRTradePrice = dZone1Price;
                }

                if (eZoneOption == eScalpTraderOptions1.ZONE2)
                {
                    dATRTradePrice = dZone2Price;
                }

                if (eZoneOption == eScalpTraderOptions1.ZONE3)
                {
                    dATRTradePrice = dZone3Price;
                }

                if (eZoneOption == eScalpTraderOptions1.CONTINUATION)
                {
                    dATRTradePrice = dBreakEvenPrice;
                }

                myEntryOrder = myAccount.CreateOrder(
                    Instrument,
                    OrderAction.Buy, // BUY or SELL
                    OrderType.StopMarket, // MARKET, LIMIT, STOPMARKET, or STOPLIMIT
                    TimeInForce.Day, // DAY or GTC
                    nRunnerContractsTraded, // Quantity
                    0, // LimitPrice
                    dATRTradePrice, // StopPrice
                    string.Empty, //Leave this empty
                    "Entry", // Name is always required and is what appears in your list of running Atm Strategies on the Control Center and can be retrieved within the AtmStrategyCreated handler
                    null);
                // Start an Atm Strategy after the position is filled
                AtmStrategy.StartAtmStrategy(AtmStrategyName2, myEntryOrder);
                myAccount.Submit(new[] { myEntryOrder });
            }, null);
            #endregion
            e.Handled = true;
        }

        protected void Button6Click(object sender, RoutedEventArgs e)
        {
            #region LIVE or TEST mode: ATR Sell Confirmation-runner option sell
            Draw.TextFixed(this, "infobox", "Button 6 Clicked", TextPosition.BottomLeft, Brushes.CadetBlue,
            new SimpleFont("Arial", 25), Brushes.Transparent, Brushes.Transparent, 100);
            TriggerCustomEvent(o =>
            {
                if (myAccount == null)
                    return;

                Order myEntryOrder = null;

                if (eZoneOption == eScalpTraderOptions1.ZONE1)
                {
                    dATRTradePrice = dZone1Price;
                }

                if (eZoneOption == eScalpTraderOptions1.ZONE2)
                {
                    dATRTradePrice = dZone2Price;
                }

                if (eZoneOption == eScalpTraderOptions1.ZONE3)
                {
                    dATRTradePrice = dZone3Price;
                }

                if (eZoneOption == eScalpTraderOptions1.CONTINUATION)
                {
                    dATRTradePrice = dBreakEvenPrice;
                }

                myEntryOrder = myAccount.CreateOrder(
                    Instrument,
                    OrderAction.Sell, // BUY or SELL
                    OrderType.StopMarket, // MARKET, LIMIT, STOPMARKET, or STOPLIMIT
                    TimeInForce.Day, // DAY or GTC
                    nRunnerContractsTraded, // Quantity
                    0, // LimitPrice
                    dATRTradePrice, // StopPrice
                    string.Empty, //Leave this empty
                    "Entry", // Name is always required and is what appears in your list of running Atm Strategies on the Control Center and can be retrieved within the AtmStrategyCreated handler
                    null);
                // Start an Atm Strategy after the position is filled
                AtmStrategy.StartAtmStrategy(AtmStrategyName2, myEntryOrder);
                myAccount.Submit(new[] { myEntryOrder });
            }, null);
            #endregion
            e.Handled = true;
        }
        #endregion

        #region Trading panel Events, WPF controls and button styles

        protected void CreateWPFControls()
        {
            // The chart window may not be available yet; leaving early here also leaves
            // buttonsArray unset.
            chartWindow = Window.GetWindow(ChartControl.Parent) as Gui.Chart.Chart;
            if (chartWindow == null)
                return;

            // The chart trader grid is found by its control name, and the first child is taken as
            // its own button grid.
            chartTraderGrid = (chartWindow.FindFirst("ChartWindowChartTraderControl") as Gui.Chart.ChartTrader).Content as Grid;
            chartTraderButtonsGrid = chartTraderGrid.Children[0] as Grid;

            upperButtonsGrid = new Grid();
            Grid.SetColumnSpan(upperButtonsGrid, 3);
            upperButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // The middle column uses the platform's MarginBase resource as a gap between the left
            // and right buttons.
            upperButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength((double)Application.Current.FindResource("MarginBase")) });
            upperButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());

            lowerButtonsGrid = new Grid();
            Grid.SetColumnSpan(lowerButtonsGrid, 4);
            lowerButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            lowerButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength((double)Application.Current.FindResource("MarginBase")) });
            lowerButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());


            middleButtonGrid = new Grid();
            Grid.SetColumnSpan(middleButtonGrid, 4);
            middleButtonGrid.ColumnDefinitions.Add(new ColumnDefinition());
            middleButtonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength((double)Application.Current.FindResource("MarginBase")) });
            middleButtonGrid.ColumnDefinitions.Add(new ColumnDefinition());


            // Three fixed 40 pixel rows are kept so the same definitions can be added to and later
            // removed from the chart trader grid.
            addedRow1 = new RowDefinition { Height = new GridLength(40) };
            addedRow2 = new RowDefinition { Height = new GridLength(40) };
            addedRow3 = new RowDefinition { Height = new GridLength(40) };

            //Create Buttons

            Style basicEntryStyle = Application.Current.FindResource("BasicEntryButton") as Style;
            // Index order matters: 0 and 1 are the breakout pair, 2 and 3 the baseline pair, 4 and
            // 5 the ATR pair, matching the click handlers wired below.
            buttonsArray = new Button[6];

            string buttonLabel = "";
            for (int i = 0; i < buttonsArray.Length; i++)
            {
                if (i == 0)
                {
                    buttonLabel = "Buy BO";
                }
                if (i == 1)
                {
                    buttonLabel = "Sell BO";
                }
                if (i == 2)
                {
                    buttonLabel = "Buy BL";
                }
                if (i == 3)
                {
                    buttonLabel = "Sell BL";
                }
                if (i == 4)
                {
                    buttonLabel = "Buy ATR";
                }
                if (i == 5)
                {
                    buttonLabel = "Sell ATR";

                }
                buttonsArray[i] = new Button
                {
                    Content = buttonLabel,
                    Height = 30,
                    Margin = new Thickness(0, 0, 0, 0),
                    Padding = new Thickness(0, 0, 0, 0),
                    Style = basicEntryStyle
                };
                //Remap colors to make it stand out
                buttonsArray[i].Background = Brushes.Gray;
                buttonsArray[i].BorderBrush = Brushes.DimGray;
            }
            //Assign OnClick function to buttons
            buttonsArray[0].Click += Button1Click;
            buttonsArray[1].Click += Button2Click;
            buttonsArray[2].Click += Button3Click;
            buttonsArray[3].Click += Button4Click;
            buttonsArray[4].Click += Button5Click;
            buttonsArray[5].Click += Button6Click;
            #region Add Column to Grid
            // Buttons 0, 2 and 4 keep the default column 0; odd buttons go in column 2, past the
            // margin gap.
            Grid.SetColumn(buttonsArray[1], 2);
            Grid.SetColumn(buttonsArray[2], 0);
            Grid.SetColumn(buttonsArray[3], 2);
            Grid.SetColumn(buttonsArray[4], 0);
            Grid.SetColumn(buttonsArray[5], 2);
            #endregion
            for (int i = 0; i < 2; i++) //Add first two buttons created to upperGrid
                upperButtonsGrid.Children.Add(buttonsArray[i]);

            for (int i = 2; i < 4; i++)
                lowerButtonsGrid.Children.Add(buttonsArray[i]);

            for (int i = 4; i < 6; i++)
                middleButtonGrid.Children.Add(buttonsArray[i]);

            // Controls are inserted only for the selected tab; TabChangedHandler takes care of
            // later tab switches.
            if (TabSelected()) //Only insert control when tab is selected
                InsertWPFControls();

            // This subscription must be removed on disposal, or the closed indicator would keep
            // reacting to tab changes.
            chartWindow.MainTabControl.SelectionChanged += TabChangedHandler;

        }

        public void DisposeWPFControls()
        {
            if (chartWindow != null)
                chartWindow.MainTabControl.SelectionChanged -= TabChangedHandler;

            // Each handler is detached from its own button so the buttons no longer call into this
            // indicator once disposed.
            if (buttonsArray != null)
            {
                buttonsArray[0].Click -= Button1Click;
                buttonsArray[1].Click -= Button2Click;
                buttonsArray[2].Click -= Button3Click;
                buttonsArray[3].Click -= Button4Click;
                buttonsArray[4].Click -= Button5Click;
                buttonsArray[5].Click -= Button6Click;
            }

            RemoveWPFControls();

        }

        public void InsertWPFControls()
        {
            // panelActive guards against adding the same rows and grids twice, which WPF rejects
            // for an element that already has a parent.
            if (panelActive) //Don't insert control if already inserted
                return;

            chartTraderGrid.RowDefinitions.Add(addedRow1);
            // Each grid is placed in the row just added, so the three rows append below the
            // existing chart trader rows in order: upper, lower, then middle.
            Grid.SetRow(upperButtonsGrid, chartTraderGrid.RowDefinitions.Count - 1);
            chartTraderGrid.Children.Add(upperButtonsGrid);

            chartTraderGrid.RowDefinitions.Add(addedRow2);
            Grid.SetRow(lowerButtonsGrid, chartTraderGrid.RowDefinitions.Count - 1);
            chartTraderGrid.Children.Add(lowerButtonsGrid);

            chartTraderGrid.RowDefinitions.Add(addedRow3);
            Grid.SetRow(middleButtonGrid, chartTraderGrid.RowDefinitions.Count - 1);
            chartTraderGrid.Children.Add(middleButtonGrid);

            panelActive = true;

        }

        public void RemoveWPFControls()
        {
            // Undoes InsertWPFControls: with nothing inserted there is nothing to take out.
            if (!panelActive)
                return;

            chartTraderGrid.Children.Remove(upperButtonsGrid);
            chartTraderGrid.Children.Remove(lowerButtonsGrid);
            chartTraderGrid.Children.Remove(middleButtonGrid);

            chartTraderGrid.RowDefinitions.Remove(addedRow1);
            chartTraderGrid.RowDefinitions.Remove(addedRow2);
            chartTraderGrid.RowDefinitions.Remove(addedRow3);

            panelActive = false;
        }

        private bool TabSelected()
        {
            // This indicator's tab is the one whose chart is its ChartControl; it counts only while
            // it is the window's selected tab.
            foreach (TabItem tab in chartWindow.MainTabControl.Items)
            {
                chartTab = tab.Content as ChartTab;
                if (chartTab != null && chartTab.ChartControl == ChartControl)
                {
                    tabItem = tab;
                    return tabItem == chartWindow.MainTabControl.SelectedItem;
                }
            }
            return false;
        }

        private void TabChangedHandler(object sender, SelectionChangedEventArgs e)
        {
            // The buttons stand in the chart trader only while this indicator's tab is selected.
            if (TabSelected())
                InsertWPFControls();
            else
                RemoveWPFControls();
        }
        #endregion
    }
}
