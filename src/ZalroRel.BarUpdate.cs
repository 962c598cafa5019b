/*
 * Builds a multi-series chart study. On the first tick of each bar it draws a price range box,
 * level lines and a Fibonacci set around the bar that just closed. Series 1 and 2 feed fast and
 * base midlines, plus a one-standard-deviation band, through shared fields. Each primary-series
 * pass copies the last of these values and colours into its own plots. It then marks band
 * crossings with ellipses and stop lines, colours candles by band position, and shades the band.
 * On later ticks in a bar, it paints the bar lime green when the close is six ticks past any
 * stored zone price.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
using DashStyleHelper = NinjaTrader.Gui.DashStyleHelper;

namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
	public partial class ZalroRel : Indicator
	{
		
		/// <summary>
		/// Runs once per update on every series; series 0 is the chart, 1 and 2 feed the fast and
		/// base midlines, 3 to 5 feed the spider lines. Almost all work happens only on the first
		/// tick of a bar; the candle colour and the ranges come from the bar that just closed.
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Calculating on each tick in realtime, bar 0 holds only the first tick of the new bar
			// here, so the bar that just closed is one bar ago; else it is bar 0.
			nClosedBarsAgo = State == State.Realtime && Calculate != Calculate.OnBarClose ? 1 : 0;
			// With Calculate.OnBarClose every call is a first tick, so the else branches below run
			// only when updating on each tick or price change, between bar openings.
			if (IsFirstTickOfBar)
			{
				DrawTickRange();
				// This runs on the first tick of every series' bar, ahead of any BarsInProgress
				// test, so secondary series reach it too.
				CallATRFib();
				
				if (BarsInProgress == 0)
					tCurrentTime = Time[0];
				if (BarsInProgress == 0)
				{
					// A closed bar counts as green only when its close equals its high; any bar
					// closing below its high, even an up bar, takes the red branch.
					if (High[nClosedBarsAgo] == Close[nClosedBarsAgo])
					{
						bCandleGreen = true;
						bCurrentFibTrendUp = true;
					}	
					else
					{
						bCandleGreen = false;
						bCurrentFibTrendUp = false;
					}
					// These carry the closed bar's extremes into the range, level and swing logic
					// below.
					dHighDPIPrice = High[nClosedBarsAgo];
					dLowDPIPrice = Low[nClosedBarsAgo];
				}
				
			// Change in FibTrend? Then update swing high or swing low
				if (BarsInProgress == 0)
				{
					// Level lines run from the current bar's time to sixty minutes after it.
					tEndTime = Time[0].AddMinutes(60);
					// The swing low or swing high is only replaced when the trend flips, so a run
					// of same-coloured bars keeps the value set at the flip.
					if (bCurrentFibTrendUp)
					{
				   		if (!bLastFibTrendUp)
				   		{
				   			bLastFibTrendUp = true; // save change 
				   			dSwingLow = dLowDPIPrice;
				   		}
					}
					else
					{
				    	if (bLastFibTrendUp)
				    	{
				   			bLastFibTrendUp = false; // save change 
				   			dSwingHigh = dHighDPIPrice;
				   		}
				    }
				
					if (bCandleGreen)
					{
						// A green bar anchors both levels to its high. With a high of 100.00, a
						// tick of 0.25, nTrend 4 and nRangeReversalSize 8, the top is 101.00 and
						// the bottom is 98.00.
						dHighPrice = dHighDPIPrice + TickSize*nTrend;
						dLowPrice = dHighDPIPrice - TickSize*nRangeReversalSize;

						if (bShowDPI)
						{
							// The tags are fixed, so each new bar moves the same lines and labels
							// rather than adding new ones.
							Draw.Line(this, "HighLine",false, tCurrentTime,dHighDPIPrice+TickSize*nTrend,tEndTime,dHighDPIPrice + TickSize*nTrend,pDPIupColor,DashStyleHelper.DashDot, 2);
							Draw.Line(this, "LowLine",false, tCurrentTime,dHighDPIPrice-TickSize*nRangeReversalSize,tEndTime,dHighDPIPrice-TickSize*nRangeReversalSize,pDPIdownColor,DashStyleHelper.DashDot, 2);
							Draw.Text(this, "DPIHigh", false, (dHighDPIPrice + TickSize*nTrend).ToString(), tCurrentTime,dHighDPIPrice + TickSize*nTrend, 10, pDPIupColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
							Draw.Text(this, "DPILow", false, (dHighDPIPrice-TickSize*nRangeReversalSize).ToString(), tCurrentTime, dHighDPIPrice-TickSize*nRangeReversalSize,-10,pDPIdownColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
						}
						if (bShowTickRange)
						{
							Draw.RegionHighlightY(this,"Range",false,dHighDPIPrice + TickSize*nTrend,dHighDPIPrice-TickSize*nRangeReversalSize,pPriceRangeColor,pPriceRangeColor,nRangeOpacity);
							// The midline is the mean of the box edges; the example above gives
							// (101.00 + 98.00) / 2 = 99.50.
							Draw.HorizontalLine(this,"MidLine",(dHighDPIPrice + TickSize*nTrend+(dHighDPIPrice-TickSize*nRangeReversalSize))/2,pPriceRangeColor);
						}
						if (bShowFibonacci)
						{
							// The retracement is drawn from the box bottom to its top at the
							// current bar, using the named template.
							Draw.FibonacciRetracements(this, "fib", false, 0, dHighDPIPrice - TickSize*nRangeReversalSize, 0, dHighDPIPrice+TickSize*nTrend, false,"ABC123FIB");
						}
					}
				
					else
					{
						// A red bar anchors both levels to its low. A low of 100.00 with the same
						// settings gives a top of 102.00 and a bottom of 99.00.
						dHighPrice = dLowDPIPrice + TickSize*nRangeReversalSize;
						dLowPrice = dLowDPIPrice - TickSize*nTrend;
				
						if (bShowDPI)
						{
							Draw.Line(this, "HighLine",false, tCurrentTime,dLowDPIPrice+TickSize*nRangeReversalSize,tEndTime,dLowDPIPrice + TickSize*nRangeReversalSize,pDPIupColor,DashStyleHelper.DashDot, 2);
							Draw.Line(this, "LowLine",false, tCurrentTime,dLowDPIPrice-TickSize*nTrend,tEndTime,dLowDPIPrice-TickSize*nTrend,pDPIdownColor,DashStyleHelper.DashDot, 2);
							Draw.Text(this, "DPIHigh", false, (dLowDPIPrice + TickSize*nRangeReversalSize).ToString(), tCurrentTime,dLowDPIPrice + TickSize*nRangeReversalSize, 10, pDPIupColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
							Draw.Text(this, "DPILow", false, (dLowDPIPrice-TickSize*nTrend).ToString(), tCurrentTime, dLowDPIPrice-TickSize*nTrend,-10,pDPIdownColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
						}
						if (bShowTickRange)
						{
							Draw.RegionHighlightY(this,"Range",false,dLowDPIPrice + TickSize*nRangeReversalSize,dLowDPIPrice-TickSize*nTrend,pPriceRangeColor,pPriceRangeColor,nRangeOpacity);
							Draw.HorizontalLine(this,"MidLine",(dLowDPIPrice -TickSize*nTrend+(dLowDPIPrice + TickSize*nRangeReversalSize))/2,pPriceRangeColor);
						}
						if (bShowFibonacci)
						{
							Draw.FibonacciRetracements(this, "fib", false, 0, dLowDPIPrice + TickSize*nRangeReversalSize, 0, dLowDPIPrice-TickSize*nTrend, false,"ABC123FIB");
						}
					}
				
					// Bar numbers start only once two bars exist.
					if (CurrentBar > 1)
						if (bBarNumbers)
							PaintBarNumbers();
				}

				// Until both midline series have 50 bars, every series returns here, so no plots,
				// ellipses, colours or spider lines are set before then.
				if (CurrentBars[1] < 50) return;
				if (CurrentBars[2] < 50) return;
				// Start of Bar
				
				if (IsFirstTickOfBar)
				{
					// Updates Fastline Color
					if (BarsInProgress == 1)
					if (CurrentBars[1] > 5)
					{
						// Within the series-1 pass, the Bollinger middle is computed from that
						// series. It is kept in dFastMidLine so the primary pass can copy it
						// later.
						FastLine[0] = Bollinger(2,14).Middle[0];
						dFastMidLine = Bollinger(2,14).Middle[0];
				
						// The fast line is coloured by slope: rising against its previous value
						// gives the up colour, and a flat or falling line gives the down colour.
						// The colour is kept for the primary pass.
						if (FastLine[0] > FastLine[1])
						{			
							PlotBrushes[0][0] = pUpTrendScalpLineColor;
							pFastLineColor = pUpTrendScalpLineColor;
						} 
						else
						{
							PlotBrushes[0][0] = pDownTrendScalpLineColor;
							pFastLineColor = pDownTrendScalpLineColor;
						}
					}
				
					if (BarsInProgress==2)
					if (CurrentBars[2] > 5)
					{
						// This seeds dHigh and dLow only on the first bar that gets this far, so
						// they always start from real prices before the trend logic widens them.
						if (dHigh == 0 && dLow == 0)
						{
							dHigh = High[0];
							dLow = Low[0];
						}
				
				
				   	// The base midline and the 14-period standard deviation come from series 2.
				   	// They are stored so that the primary pass can rebuild the band.
				   	BaseLine[0]=Bollinger(2,14).Middle[0];
						dBaseMidLine = Bollinger(2,14).Middle[0];
						dStdDev = StdDev(14)[0];
				
				   	// The band is the midline plus and minus one deviation. A midline of 100 with
				   	// a deviation of 1 gives DEV 101 and DEV1 99.
				   	DEV[0]=dStdDev + dBaseMidLine;
						DEV1[0]=-1*dStdDev + dBaseMidLine;
						
						// A close exactly on the midline counts as a down trend.
						if (Close[0] > dBaseMidLine) 
						{
							bUpTrend = true;
							bDownTrend = false;
						}
						else
						{
							bDownTrend = true;
							bUpTrend = false;
						}
				
					
						if (bUpTrend)
						{
							// In an up trend dHigh ratchets up to the highest high seen, while
							// dLow is pinned to the midline. The down branch mirrors this.
							if (High[0] > dHigh)
								dHigh = High[0];
				
							dLow = dBaseMidLine;
						}
				
						if (bDownTrend)
						{
							if (Low[0] < dLow)
								dLow = Low[0];
							dHigh = dBaseMidLine;
						}
						
						// Only a change of slope direction draws a vertical line and restarts the
						// extension anchor; otherwise the current extension is stretched.
						if (BaseLine[0] > BaseLine[1])
						{
							PlotBrushes[1][0] = pFastUpTrendLightningColor;
							pBaseLineColor = pFastUpTrendLightningColor;
							
							// This flag records the previous slope colour, so this block runs once
							// per flip from down to up.
							if (bLastColorDown)
							{
								bLastColorDown = false;
								bLastColorUp = true;
								if (bShowVerticalLine)
									Draw.VerticalLine(this,"UpLine"+CurrentBar,Time[0],pVerticalLineUpColor,eVerticalLineStyle,nBaseLineVerticalLineWidth);
								dExtendedLinePrice1 = BaseLine[0];
								tExtendedLineTime1 = Time[1];
				
								// The second point sits half a tick above the first, so the
								// extended line at a flip slopes upward.
								dExtendedLinePrice2 = BaseLine[0]+.5*TickSize;
								tExtendedLineTime2 = Time[0];
								
								if (bShowLineExtension)
									Draw.ExtendedLine(this,"ExtUp" + nCountExt, tExtendedLineTime1,dExtendedLinePrice1,tExtendedLineTime2,dExtendedLinePrice2,pVerticalLineUpColor,eExtensionLineStyle,nExtensionLineWidth);
								// The anchor time moves to this bar, so later non-flip bars redraw
								// the same tag from here to the current baseline value.
								tExtendedLineTime1 = Time[0];
							}
							else
								
							if (bShowLineExtension)
								Draw.ExtendedLine(this,"ExtUp" + nCountExt, tExtendedLineTime1,dExtendedLinePrice1,Time[0],BaseLine[0],pVerticalLineUpColor,eExtensionLineStyle,nExtensionLineWidth);
				
						} else
						{
							PlotBrushes[1][0] = eFastDownTrendBrushColor;
							pBaseLineColor = eFastDownTrendBrushColor;
							
							if (bLastColorUp)
							{
								bLastColorDown = true;
								bLastColorUp = false;
								if (bShowVerticalLine)
									Draw.VerticalLine(this,"UpLine"+CurrentBar,Time[0],pVerticalLineDownColor,eVerticalLineStyle,nBaseLineVerticalLineWidth);
								dExtendedLinePrice1 = BaseLine[0];
								tExtendedLineTime1 = Time[1];
				
								dExtendedLinePrice2 = BaseLine[0]-.5*TickSize;
								tExtendedLineTime2 = Time[0];
				
								
								if (bShowLineExtension)
								Draw.ExtendedLine(this,"ExtDown"+nCountExt,tExtendedLineTime1,dExtendedLinePrice1,tExtendedLineTime2,dExtendedLinePrice2,pVerticalLineDownColor,eExtensionLineStyle,nExtensionLineWidth);
								tExtendedLineTime1 = Time[0];
							}
								
							else
								if (bShowLineExtension)
									Draw.ExtendedLine(this,"ExtDown" + nCountExt, tExtendedLineTime1,dExtendedLinePrice1,Time[0],BaseLine[0],pVerticalLineDownColor,eExtensionLineStyle,nExtensionLineWidth);
						}
						// Groups Background color with Basline
				
						if (Close[0] > BaseLine[0])
						{
				
							// The background follows the close against the base line, with ties
							// going to the down colour.
							pBackColor = pUptrendBackgroundColor;
				
						} else
						{
							pBackColor = pDowntrendBackgroundColor;
						}
				
						if (bShowTrendBackground)
						{
							BackBrush = pBackColor;
						} else
						{
							BackBrush = Brushes.Transparent;
						}
						// WPF brushes from Brushes are frozen and reject an Opacity change, so a
						// clone takes the opacity. Freezing the clone makes it immutable for
						// rendering. A setting of 40 gives 0.4.
						Brush backBrushCopy = BackBrush.Clone();
						backBrushCopy.Opacity = nBackGroundOpacity/100d;
						backBrushCopy.Freeze();
						BackBrush = backBrushCopy;
					}
					
					// The primary pass copies the values stored by the series-1 pass, so its plots
					// show the fast line and band on chart bars.
					if (CurrentBars[1] > 1)
					if (BarsInProgress == 0)
					{
						// Reestablish colored Fastline after appending or editing data
						FastLine[0] = dFastMidLine;
						PlotBrushes[0][0] = pFastLineColor;
						DEV[0]=dStdDev + dBaseMidLine;
						DEV1[0]=-1*dStdDev + dBaseMidLine;
					}
					
					// This mirrors the series-1 copy for the base line, its colour and the
					// background.
					if (CurrentBars[2] > 1)
					if (BarsInProgress == 0)
					{
						// Reestablish colored BaseLine after appending or editing data
						BaseLine[0] = dBaseMidLine;
						PlotBrushes[1][0] = pBaseLineColor;
						
						// Groups Background color with Basline
					
						if (Close[0] > BaseLine[0])
						{
					
							pBackColor = pUptrendBackgroundColor;
					
						} else
						{
							pBackColor = pDowntrendBackgroundColor;
						}
					
						if (bShowTrendBackground)
						{
							BackBrush = pBackColor;
						} else
						{
							BackBrush = Brushes.Transparent;
						}
						Brush backBrushCopy = BackBrush.Clone();
						backBrushCopy.Opacity = nBackGroundOpacity/100d;
						backBrushCopy.Freeze();
						BackBrush = backBrushCopy;
				
								// Updates Dotted Lines
					   	if(bShowSpider)
					   	if(nChartTimeFrameInMinutes <= 5)
					   	{
					   		// Spider plots take the last midlines stored by series 3 to 5. This
					   		// happens only with spiders on and a chart of five minutes or less.
					   		Spider1[0] = dSpider1;
							Spider2[0] = dSpider2;
							Spider3[0] = dSpider3;
						}
					}
					
					// Ellipses at the standard deviation band
					if (CurrentBars[1] > 1)
					if (BarsInProgress == 0)
					if (bDisplayEllipse)
					{
						// This is an up bar that opens below DEV and closes above it, a full cross
						// of the upper band.
						if (Close[0] > DEV[0])
							if (Open[0] < DEV[0])
								if ( Open[0] < Close[0])
								{
						
									// The tick count runs from DEV down to the bar's low. DEV
									// 101.00, a low of 100.00 and a tick of 0.25 give 4, and an
									// offset of 2 makes the label 6.
									dTicksFromLine = (DEV[0]-Low[0])/TickSize;
						
									// The ellipse spans from one bar ago to one bar ahead,
									// nEllipseTicks ticks either side of DEV.
									Draw.Ellipse(this, "BasCirc" + nEllipseCount, false, 1, DEV[0] - nEllipseTicks*TickSize,-1, DEV[0]+nEllipseTicks*TickSize, pEllipseColor, pEllipseColor, nEllipseOpacity);
						
									if (bDisplayStop)
									{
										// The stop line runs from this bar to five bars ahead,
										// nBaseLineTickOffset ticks below the low.
										Draw.Line(this,"StopBaseLine" + nEllipseCount,false,0,Low[0]-(nBaseLineTickOffset*TickSize),-5,Low[0]-(nBaseLineTickOffset*TickSize),pBaseLineStopColor,eBaseLineStyle,nBaseLineStopWidth);
										if (bDisplayStopFont)
										Draw.Text(this,"StopTicksFromLine" + nEllipseCount,false,((int)dTicksFromLine + nBaseLineTickOffset).ToString(),1,Low[0]-(nBaseLineTickOffset*TickSize),0,pBaseLineFontColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
									}
						
								}

						// This is a retrace up bar: it opens above DEV, dips below it and closes
						// above it again.
						if (Open[0] > DEV[0])
							if (Low[0] < DEV[0])
								if (Close[0] > DEV[0])
									if ( Open[0] < Close[0])
										if (bDisplayRetraceEllipse)
										{
						
											dTicksFromLine = (DEV[0]-Low[0])/TickSize;
						
											Draw.Ellipse(this, "BasCirc" + nEllipseCount, false, 1, DEV[0] - nEllipseTicks*TickSize,-1, DEV[0]+nEllipseTicks*TickSize, pEllipseRetraceColor, pEllipseRetraceColor, nEllipseOpacity);
											Draw.TriangleUp(this,"TriAUp"+nEllipseCount,false,0,Low[0]-TickSize,pEllipseRetraceColor);
						
											if (bDisplayStop)
											{
												Draw.Line(this,"StopBaseLine" + nEllipseCount,false,0,Low[0]-(nBaseLineTickOffset*TickSize),-5,Low[0]-(nBaseLineTickOffset*TickSize),pBaseLineStopColor,eBaseLineStyle,nBaseLineStopWidth);
												if (bDisplayStopFont)
												Draw.Text(this,"StopTicksFromLine" + nEllipseCount,false,((int)dTicksFromLine + nBaseLineTickOffset).ToString(),1,Low[0]-(nBaseLineTickOffset*TickSize),0,pBaseLineFontColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
											}
										}
						
						// In this block the counter advances on every pass with ellipses on, drawn
						// or not. Wrapping past nMaxEllipse reuses tags, so the oldest ellipses
						// and stop lines are replaced.
						nEllipseCount++;
						if (nEllipseCount > nMaxEllipse) nEllipseCount = 0;
					}
					
					if (CurrentBars[1] > 1)
					if (BarsInProgress == 0)
					if (bDisplayEllipse)
					{
						// This is the downward mirror: a down bar opening above DEV1 and closing
						// below it. Here the counter advances only when something is drawn.
						if (Close[0] < DEV1[0])
							if (Open[0] > DEV1[0])
								if ( Open[0] > Close[0])
								{
						
									// The count here runs from DEV1 up to the high, and the stop
									// sits above the high.
									dTicksFromLine = (High[0]-DEV1[0])/TickSize;
						
									Draw.Ellipse(this, "BasCirc" + nEllipseCount, false, 1, DEV1[0] - nEllipseTicks*TickSize, -1, DEV1[0]+nEllipseTicks*TickSize, pEllipseColor, pEllipseColor, nEllipseOpacity);
						
									if (bDisplayStop)
									{
										Draw.Line(this,"StopBaseLine" + nEllipseCount,false,0,High[0]+(nBaseLineTickOffset*TickSize),-5,High[0]+(nBaseLineTickOffset*TickSize),pBaseLineStopColor,eBaseLineStyle,nBaseLineStopWidth);
										if (bDisplayStopFont)
										Draw.Text(this,"StopTicksFromLine" + nEllipseCount,false,((int)dTicksFromLine + nBaseLineTickOffset).ToString(),1, High[0]+(nBaseLineTickOffset*TickSize),0,pBaseLineFontColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
									}
									nEllipseCount++;
									if (nEllipseCount > nMaxEllipse) nEllipseCount = 0;
						
								}
							
						// This is a retrace down bar: it opens below DEV1, pokes above it and
						// closes below it again.
						if (Open[0] < DEV1[0])
							if ( High[0] > DEV1[0])
								if (Close[0] < DEV1[0])
									if (Open[0] > Close[0])
										if (bDisplayRetraceEllipse)
										{
						
											dTicksFromLine = (High[0]-DEV1[0])/TickSize;
						
											Draw.Ellipse(this, "BasCirc" + nEllipseCount, false, 1, DEV1[0] - nEllipseTicks*TickSize, -1, DEV1[0]+nEllipseTicks*TickSize, pEllipseRetraceColor, pEllipseRetraceColor, nEllipseOpacity);
											Draw.TriangleDown(this,"TriADown"+nEllipseCount,false,0,High[0]+TickSize,pEllipseRetraceColor);
						
											if (bDisplayStop)
											{
												Draw.Line(this,"StopBaseLine" + nEllipseCount,false,0,High[0]+(nBaseLineTickOffset*TickSize),-5,High[0]+(nBaseLineTickOffset*TickSize),pBaseLineStopColor,eBaseLineStyle,nBaseLineStopWidth);
												if (bDisplayStopFont)
												Draw.Text(this,"StopTicksFromLine" + nEllipseCount,false,((int)dTicksFromLine + nBaseLineTickOffset).ToString(),1, High[0]+(nBaseLineTickOffset*TickSize),0,pBaseLineFontColor,myFont,TextAlignment.Center,Brushes.Transparent,Brushes.Transparent,0);
											}
											nEllipseCount++;
											if (nEllipseCount > nMaxEllipse) nEllipseCount = 0;
										}
					}
					
					if (CurrentBars[1] > 1)
					if (BarsInProgress == 0)
					if (bDisplayStandardDeviation)
					{
						// Order matters because the first match wins. The tests run in turn:
						// wholly above the band, wholly below it, wholly inside it, then the four
						// crossing patterns, and finally the last colour used.
						if (Low[0] > DEV[0])
						{
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pAboveColorBar;
							if (bFillCandleBars)
								BarBrush = pAboveColorBar;
							pLastColorUsed = pAboveColorBar;
						}
						else
						if (High[0] < DEV1[0])
						{
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pBelowColorBar;
							if (bFillCandleBars)
								BarBrush = pBelowColorBar;
							pLastColorUsed = pBelowColorBar;
						}
						else
						if (High[0] <= DEV[0] && DEV1[0] <= Low[0])
						{
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pInCloudColor;
							if (bFillCandleBars)
								BarBrush = pInCloudColor;
							pLastColorUsed = pInCloudColor;
						}
						else
						if (Open[0] < DEV1[0] && High[0] > DEV1[0] && Close[0] < DEV1[0] && Open[0] > Close[0])
						{
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pCrossoverTouchBar;
							if (bFillCandleBars)
								BarBrush = pCrossoverTouchBar;
							pLastColorUsed = pCrossoverTouchBar;
						}
						else
						if (Close[0] < DEV1[0] && Open[0] > DEV1[0] && Open[0] > Close[0])
						{
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pCrossoverTouchBar;
							if (bFillCandleBars)
								BarBrush = pCrossoverTouchBar;
							pLastColorUsed = pCrossoverTouchBar;
						}
						else
						if (Open[0] > DEV[0] && Low[0] < DEV[0] && Close[0] > DEV[0] && Open[0] < Close[0])
						{
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pCrossoverTouchBar;
							if (bFillCandleBars)
								BarBrush = pCrossoverTouchBar;
							pLastColorUsed = pCrossoverTouchBar;
						}
						else
						if (Close[0] > DEV[0] && Open[0] < DEV[0] && Open[0] < Close[0])
						{
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pCrossoverTouchBar;
							if (bFillCandleBars)
								BarBrush = pCrossoverTouchBar;
							pLastColorUsed = pCrossoverTouchBar;
						}
						else
						{
							// A bar that fits no case keeps the previous colour, such as an up bar
							// opening and closing above DEV with its high above DEV1.
							// pLastColorUsed is left unchanged here.
							if (bShowCandleOutlines)
								CandleOutlineBrushes[0] = pLastColorUsed;
							if (bFillCandleBars)
								BarBrush = pLastColorUsed;
						}
					}
					
					if (bDisplayBaseLineCloud)
					if (BarsInProgress == 0)
					{
						// The band region is drawn over every bar, from CurrentBar bars ago up to
						// the current bar.
						Draw.Region(this,"BaseLineRegion", 0, CurrentBar, DEV, DEV1, pBaseLineCloudColor, pBaseLineCloudColor, nCloudOpacity);
					}
					
					// Shows the band width in ticks. For example, DEV 101, DEV1 99 and a tick of
					// 0.25 give 8. Convert.ToInt32 rounds the value, and an Int32 holds a band of
					// any width in ticks that a chart shows.
					double dTickSpread = (DEV[0]-DEV1[0])/TickSize;
					Draw.TextFixed(this, "tickspread", Convert.ToInt32(dTickSpread).ToString(), TextPosition.BottomLeft);
					
					// Updates Dotted Lines
				   	if(bShowSpider)
				   	if(nChartTimeFrameInMinutes <= 5)
					{
						// Each spider series stores its own Bollinger midline, which the primary
						// pass copies into the matching plot.
						if (BarsInProgress == 3)
						{
							dSpider1 = Bollinger(2,14).Middle[0];
					   		Spider1[0] = dSpider1;
						}
				
				   		if (BarsInProgress == 4)
				   		{
				   			dSpider2 = Bollinger(2,14).Middle[0];
					   		Spider2[0] = dSpider2;
					   	}
				
				   		if (BarsInProgress == 5)
				   		{
							dSpider3 = Bollinger(2,14).Middle[0];
					   		Spider3[0] = dSpider3;
						}
					}
				}
				
				if (State == State.Historical)
					return;
			}
			else
			if (bBullTrend)
			{
				// On later ticks of a bull trend, the bar turns lime green when the close is more
				// than six ticks below any zone or the break-even price. With a zone at 100.00 and
				// a tick of 0.25, this means below 98.50.
				if(Close[0] < (dZone1Price - (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
				if(Close[0] < (dZone2Price - (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
				if(Close[0] < (dZone3Price - (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
				if(Close[0] < (dBreakEvenPrice - (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
			}
			else
			if(!bBullTrend)
			{
				// This mirrors the bull case: the bar turns lime green when the close is more than
				// six ticks above any zone or the break-even price.
				if(Close[0] > (dZone1Price + (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
				if(Close[0] > (dZone2Price + (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
				if(Close[0] > (dZone3Price + (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
				if(Close[0] > (dBreakEvenPrice + (6*TickSize)))
				{
					BarBrush = Brushes.LimeGreen;
				}
			}
		}

		#region Tick Range and Bar Numbers
		/// <summary>
		/// Keeps the high and low of each primary bar and, where the bar spans at least RangeSize
		/// ticks, writes its size in ticks TickOffset ticks above its high. For example, a high of
		/// 101.00, a low of 99.50 and a tick of 0.25 give 6, drawn at 103.00 with an offset of 8.
		/// </summary>
		private void DrawTickRange()
		{
			// Secondary series leave the primary bar's range untouched.
			if (BarsInProgress != 0)
				return;

			// nClosedBarsAgo points at the bar that just closed, so on each tick in realtime the
			// label sits one bar back.
			dTickRangeHigh = High[nClosedBarsAgo];
			dTickRangeLow = Low[nClosedBarsAgo];
			// Rounding takes the floating point error out of the division, so a whole number of
			// ticks is not counted one short.
			int nRangeTicks = (int)Math.Round((dTickRangeHigh - dTickRangeLow) / TickSize);

			// The tag carries the bar number, so each bar keeps its own label.
			if (nRangeTicks >= nRangeSize)
				Draw.Text(this, "TickRange" + CurrentBar, false, nRangeTicks.ToString(), nClosedBarsAgo, dTickRangeHigh + nTickOffset * TickSize, 0, pPatternTextColor, fBarFontTickRange, TextAlignment.Center, Brushes.Transparent, Brushes.Transparent, 0);
		}

		/// <summary>
		/// Writes the running bar number nBarOffSet ticks below the bar's low, or above its high
		/// when bInvertNumbers is set, then counts it up for the next bar.
		/// </summary>
		private void PaintBarNumbers()
		{
			// With a low of 100.00, a tick of 0.25 and an offset of 4, the number sits at 99.00.
			double dNumberPrice = bInvertNumbers ? High[0] + nBarOffSet * TickSize : Low[0] - nBarOffSet * TickSize;
			Draw.Text(this, "BarNumber" + CurrentBar, false, nBarNumber.ToString(), 0, dNumberPrice, 0, pBarNumberColor, fBarFont, TextAlignment.Center, Brushes.Transparent, Brushes.Transparent, 0);
			// The number counts calls rather than using CurrentBar, so it starts from its initial
			// value at the first bar painted.
			nBarNumber++;
		}
		#endregion

	}
}
