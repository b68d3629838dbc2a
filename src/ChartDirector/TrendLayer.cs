using System;
using System.Collections;
using ChartDirector.Internal;
namespace ChartDirector {
/// <summary>
/// A TrendLayer is used to represent a trend line in the XYChart. You can obtain a TrendLayer object
/// with the XYChart.addTrendLayer method.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
public class TrendLayer : Layer {
	/// <summary>
	/// Regression type codes: 1 and 0 select straight-line fits, negative values select curve
	/// models, and values from 2 to 255 select a polynomial of that degree.
	/// </summary>
	const int REGRESSION_LINEAR = 1;
	const int REGRESSION_CONSTRAINED_LINEAR = 0;
	const int REGRESSION_EXPONENTIAL = -1;
	const int REGRESSION_LOGARITHMIC = -2;
	//
	// Data members
	//
	private int regressionType;
	// The regression function
	private ChartDirector.Internal.IRegression bestFitFunction;
	// The regression on the data values, used for the statistics
	private ChartDirector.Internal.IRegression confidenceInterval;
	// The width of the image map hotspot around the trend line
	private int imageMapWidth;
	// The bands specifications
	private System.Collections.ArrayList bandSpecs = new System.Collections.ArrayList();
	// The trend line
	private RegressionLine regressionLine = new RegressionLine();
	//
	// Constructor
	//
	internal TrendLayer() {
		// Linear regression model by default
		regressionType = REGRESSION_LINEAR;
		// Both regression models are built lazily: the fit in layoutChart and the statistics model
		// on first request.
		bestFitFunction = null;
		confidenceInterval = null;
		// Default hotspot half-width in pixels on each side of the trend line.
		imageMapWidth = 5;
		dataCombineMethod = 0;
	}
	//
	// Public interface
	//
	public virtual void setRegressionType(int regressionType) {
		// Changing the type after a statistic has been read does not rebuild the cached statistics
		// model, which keeps the type it was created with.
		this.regressionType = regressionType;
	}
	public virtual void addConfidenceBand(double confidence
		, int upperFillColor, int upperEdgeColor, int upperLineWidth, int lowerFillColor
		, int lowerEdgeColor, int lowerLineWidth) {
		//
		// Add the band
		//
		bandSpecs.Add(new ConfidenceBand(true, confidence, upperFillColor, upperEdgeColor, upperLineWidth
			, lowerFillColor, lowerEdgeColor, lowerLineWidth));
	}
	/// <summary>
	/// A lower color or width of -1 means "same as upper"; the ConfidenceBand constructor resolves
	/// it.
	/// </summary>
	public virtual void addConfidenceBand(double confidence, int upperFillColor, int upperEdgeColor, int upperLineWidth, int lowerFillColor, int lowerEdgeColor) { addConfidenceBand(confidence, upperFillColor, upperEdgeColor, upperLineWidth, lowerFillColor, lowerEdgeColor, -1); }
	public virtual void addConfidenceBand(double confidence, int upperFillColor, int upperEdgeColor, int upperLineWidth, int lowerFillColor) { addConfidenceBand(confidence, upperFillColor, upperEdgeColor, upperLineWidth, lowerFillColor, -1, -1); }
	public virtual void addConfidenceBand(double confidence, int upperFillColor, int upperEdgeColor, int upperLineWidth) { addConfidenceBand(confidence, upperFillColor, upperEdgeColor, upperLineWidth, -1, -1, -1); }
	public virtual void addConfidenceBand(double confidence, int upperFillColor, int upperEdgeColor) { addConfidenceBand(confidence, upperFillColor, upperEdgeColor, 1, -1, -1, -1); }
	/// <summary>
	/// The default edge color is the transparent value that drawLayers also treats as "no border",
	/// so only the fill shows.
	/// </summary>
	public virtual void addConfidenceBand(double confidence, int upperFillColor) { addConfidenceBand(confidence, upperFillColor, unchecked((int)0xff000000), 1, -1, -1, -1); }

	public virtual void addPredictionBand(double confidence, int upperFillColor
		, int upperEdgeColor, int upperLineWidth, int lowerFillColor, int lowerEdgeColor
		, int lowerLineWidth) {
		//
		// Add the band
		//
		bandSpecs.Add(new ConfidenceBand(false, confidence, upperFillColor, upperEdgeColor, upperLineWidth
			, lowerFillColor, lowerEdgeColor, lowerLineWidth));
	}
	public virtual void addPredictionBand(double confidence, int upperFillColor, int upperEdgeColor, int upperLineWidth, int lowerFillColor, int lowerEdgeColor) { addPredictionBand(confidence, upperFillColor, upperEdgeColor, upperLineWidth, lowerFillColor, lowerEdgeColor, -1); }
	public virtual void addPredictionBand(double confidence, int upperFillColor, int upperEdgeColor, int upperLineWidth, int lowerFillColor) { addPredictionBand(confidence, upperFillColor, upperEdgeColor, upperLineWidth, lowerFillColor, -1, -1); }
	public virtual void addPredictionBand(double confidence, int upperFillColor, int upperEdgeColor, int upperLineWidth) { addPredictionBand(confidence, upperFillColor, upperEdgeColor, upperLineWidth, -1, -1, -1); }
	public virtual void addPredictionBand(double confidence, int upperFillColor, int upperEdgeColor) { addPredictionBand(confidence, upperFillColor, upperEdgeColor, 1, -1, -1, -1); }
	public virtual void addPredictionBand(double confidence, int upperFillColor) { addPredictionBand(confidence, upperFillColor, unchecked((int)0xff000000), 1, -1, -1, -1); }

	/// <summary>
	/// Statistics come from a fit on data values rather than pixel coordinates, so slope and
	/// intercept are in the chart's data units, or their logs on log axes.
	/// </summary>
	public virtual double getCoefficient(int i) {
		checkConfidenceInterval();
		return confidenceInterval.GetCoefficient(i);
	}

	public virtual double getSlope() {
		return getCoefficient(1);
	}

	public virtual double getIntercept() {
		return getCoefficient(0);
	}

	public virtual double getCorrelation() {
		checkConfidenceInterval();
		return confidenceInterval.Correlation();
	}

	public virtual double getStdError() {
		checkConfidenceInterval();
		return confidenceInterval.StandardError();
	}

	public virtual void setImageMapWidth(int width) {
		// Negative widths become 0, which turns off the image map.
		imageMapWidth = Math.Max(0, width);
	}

	public virtual LineObj getLine() {
		return regressionLine;
	}

	//
	// Layout the data series before actual painting
	//

	internal override void layoutChart() {
		base.layoutChart();

		//
		// Create the regression model
		//
		bestFitFunction = createRegressionFunction();

		//
		// Set the origin of the regression model
		//
		Axis xAxis = chart.xAxis();
		// Only the first data set's y-axis is used, so every data set in the layer is fitted
		// against that axis.
		Axis yAxis = resolveAxis(getDataSet(0).yAxis);
		// On a log scale 0 cannot be mapped, so the origin uses the sign of the axis maximum (1 or
		// -1) instead.
		int xMax = xAxis.isUsingLogScale() ? ChartDirector.Internal.NumericUtil.Sign(xAxis.getMaxValue()) : 0;
		int yMax = yAxis.isUsingLogScale() ? ChartDirector.Internal.NumericUtil.Sign(yAxis.getMaxValue()) : 0;
		// The fit is done in pixel coordinates relative to this origin, so the curve matches what
		// is drawn even on log axes.
		bestFitFunction.SetOrigin(getExactXCoor(xMax), getExactYCoor(yMax, yAxis));

		//
		// Add all data points in pixel coordinates
		//
		for (int i = 0; i < dataSets.Count; ++i) {
			DataSet d = getDataSet(i);
			// A data set with null data adds no points.
			int len = (null == d.values) ? 0 : d.values.Length;
			for (int j = 0; j < len; ++j) {
				double xBefore = getXValue(j);
				double yBefore = d.values[j];
				// Points with a missing x or y value are skipped, not treated as zero.
				if ((xBefore != Chart.NoValue) && (yBefore != Chart.NoValue))
					bestFitFunction.AddPoint(getExactXCoor(xBefore), getExactYCoor(
						yBefore, d.yAxis));
			}
		}

		//
		// Set up the trend line
		//
		regressionLine.setCurve(plotLeft, plotTop, bestFitFunction);
	}

	//
	// Represent the trend line and bands
	//
	internal override void paint() {
		// Without data the fit was never fed, so there is nothing to draw.
		if (dataItemCount <= 0)
			return;

		DataSet dataSet = getDataSet(0);
		// Maps the shared layer-color alias to this data set's color so fills that use the alias
		// pick it up.
		drawArea.SetPaletteEntry(dataSet.dataColor, unchecked((int)0xffff0007));

		//
		// Represent the band area 
		//

		Layer.Painter pBand = getPainter(depthX, depthY);
		// In 3D the layer is shifted by the depth, and an inverted chart swaps the sign of that
		// shift.
		int baseXDisplacement = plotLeft + (swapXY ? -depthX : depthX);
		int baseYDisplacement = plotTop + (swapXY ? depthY : -depthY);

		// The bands are only drawn if the regression model has data
		if (bestFitFunction.DegreesOfFreedom() > 0) {
			//
			// Get the base line of the regression
			//
			Axis yAxis = resolveAxis(getDataSet(0).yAxis);
			double lineYZero = getExactYCoor(yAxis.isUsingLogScale() ? ChartDirector.Internal.NumericUtil.Sign(yAxis.getMaxValue()) : 0, yAxis);

			double[] endPoint = new double[plotWidth];
			double[] startPoint = new double[plotWidth];

			// Bands are painted in reverse order, so the first band added ends up on top.
			for (int i = bandSpecs.Count - 1; i >= 0; --i) {
				ConfidenceBand b = (ConfidenceBand)bandSpecs[i];

				//
				// Get the scale factor for the required confidence
				//
				double sample = ChartDirector.Internal.NumericUtil.ChiSquareQuantile(
					((1.0 + b.Confidence) / 2.0), bestFitFunction.DegreesOfFreedom());

				for (int j = 0; j < plotWidth; ++j) {
					double y = bestFitFunction.Predict((double)(j + plotLeft));
					double interval;
					if (b.IsConfidence)
						// Confidence intervals
						interval = bestFitFunction.ConfidenceInterval((double)
							(j + plotLeft)) * sample;
					else
						// Prediction intervals
						interval = bestFitFunction.PredictionInterval((double)
							(j + plotLeft)) * sample;
					// Exponential fits use a multiplicative interval around the baseline:
					// e^interval scales the distance above and below lineYZero symmetrically in
					// log space.
					if (regressionType == REGRESSION_EXPONENTIAL) {
						// Compute the lower and upper curve using exponential intervals
						double coshVal = System.Math.Exp(interval);
						endPoint[j] = ((y - lineYZero) * coshVal) - baseYDisplacement +
							lineYZero;
						startPoint[j] = ((y - lineYZero) / coshVal) - baseYDisplacement +
							lineYZero;
					} else {
						// Compute the lower and upper curve using linear interval
						endPoint[j] = y - interval - baseYDisplacement;
						// Pixel y grows downward, so y - interval is the visually upper edge and y
						// + interval the lower.
						startPoint[j] = y + interval - baseYDisplacement;
					}
				}

				//
				// Fill the area between the band edges and the trend line, and draw the edges
				//

				// Fill the upper band with the upper fill color
				BandEdgeLine upper = new BandEdgeLine(endPoint);
				// Fills between each band edge and the trend line, so the upper and lower halves
				// can take different colors.
				LineObj.draw(pBand, upper, getLine(),
					b.UpperFillColor, b.UpperFillColor, baseXDisplacement, baseYDisplacement,
					plotWidth, plotHeight);
				// Draw the upper edge with upper color
				LineObj.draw(pBand, upper, b.UpperEdgeColor, b.UpperLineWidth, baseXDisplacement,
					baseYDisplacement, plotWidth, plotHeight);

				// Fill the lower band with the lower fill color
				BandEdgeLine lower = new BandEdgeLine(startPoint);
				LineObj.draw(pBand, lower, getLine(),
					b.LowerFillColor, b.LowerFillColor, baseXDisplacement, baseYDisplacement,
					plotWidth, plotHeight);
				// Draw the lower with lower color 
				LineObj.draw(pBand, lower, b.LowerEdgeColor, b.LowerLineWidth, baseXDisplacement,
					baseYDisplacement, plotWidth, plotHeight);
			}
		}

		//
		// Represent the trend line
		//

		// A straight line is drawn based on its two end points within the plot area
		if (isUsingLine()) {
			// A null range means the line lies wholly above or below the plot area.
			ClipRange lineRange = getRegressionLineBoundingBox();
			if (lineRange == null)
				return;

			// In flat charts the line is clipped to the plot area; the 3D branch draws without an
			// explicit clip.
			if (depthX == 0 && depthY == 0) {
				int[] oldClip = pBand.clipTo(baseXDisplacement, baseYDisplacement, plotWidth, plotHeight);
				pBand.drawLine(lineRange.StartX, lineRange.StartY, lineRange.EndX, lineRange.EndY,
					dataSet.dataColor, dataSet.lineWidth);
				pBand.restoreClip(oldClip);
				return;
			}

			pBand.drawSurface(lineRange.StartX, lineRange.StartY, lineRange.EndX, lineRange.EndY,
				dataSet.edgeColor, dataSet.dataColor);
			return;
		}

		// Draw the curve as a line series
		LineObj.draw(pBand, regressionLine, dataSet.dataColor, dataSet.lineWidth
			, baseXDisplacement, baseYDisplacement, plotWidth, plotHeight);
	}

	//
	// Format text string
	//

	internal override void formatAttr(ChartDirector.Internal.AttributeSink p, string attr, int dataSet, int dataItem, double v) {
		// Template fields {slope}, {intercept}, {corr}, {stderr} and {coeffN} are served from the
		// statistics model.
		if (attr.Equals("slope"))
			p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getSlope()));
		else if (attr.Equals("intercept"))
			p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getIntercept()));
		else if (attr.Equals("corr"))
			p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getCorrelation()));
		else if (attr.Equals("stderr"))
			p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getStdError()));
		else {
			// Returns a negative value when the attribute is not a "coeff" field with an index, so
			// other fields fall through to the base layer.
			int parm = ChartDirector.Internal.AngleMath.ParseSuffixNumber(attr, "coeff");
			if (0 <= parm)
				p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getCoefficient(parm)));
			else
				base.formatAttr(p, attr, dataSet, dataItem, v);
		}
	}

	//
	// Add trend line and bands to legend key
	//

	internal override void addLegendKey(int dataSetId) {
		DataSet dataSet = getDataSet(dataSetId);
		chart.getLegend().addKey(getLegendZ(dataSetId), new Layer.LegendKeyCallback(this, dataSetId),
			dataSet.dataColor, dataSet.lineWidth);
	}

	//
	// Add dummy key to legend
	//

	internal override void addDummyKey(int dataSetId) {
		DataSet dataSet = getDataSet(dataSetId);
            // int.MaxValue z-order places the dummy key after all real keys.
            chart.getLegend().addKey(int.MaxValue, null, dataSet.dataColor, dataSet
			.lineWidth, (DrawArea)null);
	}

	//
	// Get icon for the copy of regression line for each data set (optional method)
	//

	internal override int onGetIcon(int dataSetNo) {
		return chart.context.RegisterShape(new LegendIcon(getDataSet(dataSetNo)));
	}

	//
	// Get default query string for this type of layer
	//

	internal override string getDefaultQueryString() {
		return "dataSetName={dataSetName}";
	}

	//
	// Is the attribute defined by the dataset ?
	//

	internal override bool isDependOnDataSet(string str) {
		// Trend attributes are computed over all data sets together, so labels never vary per data
		// set.
		return false;
	}

	//
	// Get image map for a point in the trend layer
	//

	internal override int[] getImageMap(int dataSet, int dataItem) {
		// Only support for trendline mode
		if (imageMapWidth == 0 || dataSet >= 0 || dataItem != 0)
			return null;

		//
		// Check if it is a straight line
		//

		if (isUsingLine()) {
			// It is a straight line.

			// Get the end points of the line within the plot area
			ClipRange hotSpot = getRegressionLineBoundingBox();
			if (hotSpot == null)
				return null;
			// The hotspot width is doubled because imageMapWidth is applied to each side of the
			// line.
			int[] ret = ChartDirector.Internal.AngleMath.ComputeThickLineCoords(hotSpot.StartX, hotSpot.StartY, hotSpot.EndX, hotSpot.EndY, imageMapWidth * 2);
			if (swapXY)
				return ChartDirector.Internal.AngleMath.SwapCoordinatePairs(ret);
			return ret;
		}

		//
		// We need to calculate the image map hotspots
		//

		// Calcuate the points in the regression line that lies within the plot area
		double[] xArray = new double[plotWidth];
		double[] yArray = new double[plotWidth];
		// Predictions are clamped to the plot area so the hotspot never extends past it.
		int yEnd = (int)(plotTop + plotHeight - 1);
		for (int i = 0; i < plotWidth; ++i) {
			xArray[i] = i;
			yArray[i] = ChartDirector.Internal.NumericUtil.ClampDouble(
				(double)plotTop, bestFitFunction.Predict((double)(plotLeft + i)), (double)yEnd);
		}
		// Simplification tolerance grows with the hotspot width, but is at least 2 pixels, which
		// keeps the polygon small.
		ChartDirector.Internal.AngleMath.SimplifyPolyline(xArray, yArray, 0, plotWidth - 1,
			System.Math.Max(2.0, imageMapWidth * 0.75));

		int numElements = ChartDirector.Internal.AngleMath.CompactValidPoints(xArray, yArray, 0, plotWidth - 1);
		// Each point adds one (x, y) pair on each side: the forward side fills from the front, the
		// return side from the back, so the result is one closed polygon.
		int[] mapCoor = new int[numElements * 4];

		// Generate the hotspot polygon
		int elementCount = 0;
		// Unit vector along the line direction
		double xDelta = xArray[1] - xArray[0];
		double yDelta = yArray[1] - yArray[0];
		double len = System.Math.Sqrt((xDelta * xDelta) + (yDelta * yDelta));
		xDelta /= len;
		yDelta /= len;
		// Previous direction, chosen so that the first offset is vertical
		double xDelta2 = -xDelta;
		double yDelta2 = yDelta;
		for (int i = 0; i < numElements; ++i) {
			//
			// Calculate the offset direction at the i-th point
			//

			// The offset direction is based on the directions of the segments before and after
			// the point.
			double xDelta3 = yDelta2 - yDelta;
			double yDelta3 = xDelta - xDelta2;
			len = System.Math.Sqrt((xDelta3 * xDelta3) + (yDelta3 * yDelta3));
			xDelta3 /= len;
			yDelta3 /= len;

			// The hotspot polygon extends imageMapWidth pixels on both sides of the line.
			mapCoor[elementCount * 2] = (int)System.Math.Ceiling(plotLeft + xArray[i] + xDelta3 *
				imageMapWidth);
			mapCoor[(elementCount * 2) + 1] = (int)System.Math.Ceiling(yArray[i] + yDelta3 *
				imageMapWidth);
			// Pre-increment writes the mirror point from the end: for i = 0 it sets the last pair.
			mapCoor[mapCoor.Length - (++elementCount * 2)] = (int)System.Math.Ceiling(plotLeft +
				xArray[i] - xDelta3 * imageMapWidth);
			mapCoor[mapCoor.Length - (elementCount * 2) + 1] = (int)System.Math.Ceiling(yArray[
				i] - yDelta3 * imageMapWidth);

			//
			// Prepare for the calculation of the next point.
			//

			// The previous direction for the next point is based on the current unit vector.
			xDelta2 = -xDelta;
			yDelta2 = -yDelta;

			// (This is not necessary for the last point, but calculate it anyway for simplicity.)
			if ((i + 2) < numElements) {
				// There are other points remaining in the line. Calculate the line direction
				// unit vector for the next segment based on these points.
				xDelta = xArray[i + 2] - xArray[i + 1];
				yDelta = yArray[i + 2] - yArray[i + 1];
				len = System.Math.Sqrt((xDelta * xDelta) + (yDelta * yDelta));
				xDelta /= len;
				yDelta /= len;
			} else {
				// This is already the end of line, so the last offset is vertical.
				xDelta = -xDelta2;
				yDelta = yDelta2;
			}
		}

		// The coordinates were computed unswapped, so inverted charts swap x and y at the end.
		if (!swapXY)
			return mapCoor;
		return ChartDirector.Internal.AngleMath.SwapCoordinatePairs(mapCoor);
	}

	//
	// Auuxiliary functions
	//

	private ClipRange getRegressionLineBoundingBox() {
		// For straight lines, coefficient 1 is the slope and 0 the intercept in pixels; a NoValue
		// slope marks a vertical line whose x is held in coefficient 0.
		double xt = bestFitFunction.GetCoefficient(1);
		double yt = bestFitFunction.GetCoefficient(0);
		if (xt == Chart.NoValue) {
			// The x-range is out of the regression line range
			if ((yt < plotLeft) || (yt >= (plotLeft + plotWidth)))
				return null;
			// Vertical line
			int xx = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(yt);
			return new ClipRange(xx, plotTop, xx, plotTop + plotHeight);
		}

		// Clip against the left boundary
		int xLeft = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((plotLeft * xt) + yt);
		// Clip against the right boundary
		int xRight = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(((plotLeft + plotWidth) * xt) + yt);
		// Both ends above the area, or both below, means the line never crosses it.
		if ((xLeft < plotTop) && (xRight < plotTop))
			return null;
		if ((xLeft >= (plotTop + plotHeight)) && (xRight >= (plotTop + plotHeight)))
			return null;

		int x0 = plotLeft;
		// An end outside the area is moved to the boundary, and its x is solved from y = slope * x
		// + intercept.
		if (xLeft < plotTop) {
			xLeft = plotTop;
			x0 = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((xLeft - yt) / xt);
		}
		if (xLeft > (plotTop + plotHeight)) {
			xLeft = (plotTop + plotHeight);
			x0 = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((xLeft - yt) / xt);
		}
		// X coordinate of the right end point
		int xExit = plotLeft + plotWidth;
		if (xRight < plotTop) {
			xRight = plotTop;
			xExit = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((xRight - yt) / xt);
		}
		if (xRight > (plotTop + plotHeight)) {
			xRight = (plotTop + plotHeight);
			xExit = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((xRight - yt) / xt);
		}
		return new ClipRange(x0, xLeft, xExit, xRight);
	}

	private bool isUsingLine() {
		return (regressionType == REGRESSION_LINEAR) || (regressionType ==
			REGRESSION_CONSTRAINED_LINEAR);
	}

	//
	// Initialize confidence interval on demand
	//
	private void checkConfidenceInterval() {
		// Built once and cached; later data changes are not reflected here.
		if (confidenceInterval == null) {
			confidenceInterval = createRegressionFunction();

			//
			// Calculate confidence interval using all data points
			//
			if (dataSets.Count > 0) {
				bool logX = chart.xAxis().isUsingLogScale();
				bool logY = resolveAxis(getDataSet(0).yAxis).isUsingLogScale();

				for (int d = 0; d < dataSets.Count; ++d) {
					DataSet dataSet = getDataSet(d);
					int len = (null == dataSet.values) ? 0 : dataSet.values.Length;
					for (int j = 0; j < len; ++j) {
						double xBefore = getXValue(j);
						double yBefore = dataSet.values[j];
						if ((xBefore != Chart.NoValue) && (yBefore != Chart.NoValue)) {
							// On log axes, points are fitted on the log of the absolute value, so
							// signs are ignored.
							if (logX)
								xBefore = System.Math.Log(System.Math.Abs(xBefore));
							if (logY)
								yBefore = System.Math.Log(System.Math.Abs(yBefore));
							confidenceInterval.AddPoint(xBefore, yBefore);
						}
					}
				}
			}
		}
	}

	//
	// Create the base interface for regression model on demand
	//
	private ChartDirector.Internal.IRegression createRegressionFunction() {
		// Create based on regression type
		switch (regressionType) {
		case REGRESSION_LOGARITHMIC:
			return new ChartDirector.Internal.LogarithmicRegression();
		case REGRESSION_EXPONENTIAL:
			return new ChartDirector.Internal.ExponentialRegression();
		case REGRESSION_CONSTRAINED_LINEAR:
			return new ChartDirector.Internal.ConstrainedLinearRegression();
		default:
			// Types 2 to 255 are polynomial degrees; any other unknown value falls back to linear.
			if ((regressionType > 1) && (regressionType < 256))
				return new ChartDirector.Internal.PolynomialRegression(regressionType);
			return new ChartDirector.Internal.LinearRegression();
		}
	}

	//
	// The information on a trend line.
	//
	private class RegressionLine : LineObj {
		// The X-offset of the line relative to the upper-left corner of the plot area
		private int adjustX;
		// The Y-offset of the line relative to the upper-left corner of the plot area
		private int yAdjust;
		// The underlying regression finction
		private ChartDirector.Internal.IRegression curve;
		//
		// Set up the line
		//
		internal void setCurve(int offsetX, int offsetY, ChartDirector.Internal.IRegression regression) {
			adjustX = offsetX;
			yAdjust = offsetY;
			curve = regression;
		}
		//
		// Get the Y-coordinate of the regression line for a given x-coordinate
		//
		internal override double getY(double x) {
			// The curve works in absolute pixels, while the line works relative to the plot
			// origin.
			double rawY = curve.Predict(x + adjustX);
			return (rawY == Chart.NoValue) ? Chart.NoValue : (rawY - yAdjust);
		}
	}

	//
	// The information on a trend band.
	//
	private class BandEdgeLine : LineObj {
		private double[] points;
		internal BandEdgeLine(double[] values) {
			// The copy matters because paint reuses one buffer for every band.
			points = ChartDirector.Internal.NumericUtil.CopyArray(values);
		}
		internal override double getY(double x) {
			// x is a column index in 0..drawWidth-1; larger values go out of range.
			return points[(int)x];
		}
	}
	//
	// TrendLayer used in legend key
	//
	private class LegendIcon : Layer.LegendIconBase {
		internal LegendIcon(DataSet dataSet) : base(dataSet) {}
		internal override void Draw(DrawArea d, int x, int y) {
			getLegend().DrawIcon(d, x, y, dataSet.dataColor, dataSet.lineWidth,
				null, null, unchecked((int)0xff000000));
		}
	}
	private class ClipRange {
		internal int StartX;
		internal int StartY;
		internal int EndX;
		internal int EndY;
		internal ClipRange(int startX, int startY, int endX, int endY) {
			StartX = startX;
			StartY = startY;
			EndX = endX;
			EndY = endY;
		}
	}
	//
	// Trend band specification
	//
	private class ConfidenceBand {
		internal bool IsConfidence;
		internal double Confidence;
		internal int UpperFillColor;
		internal int UpperEdgeColor;
		internal int UpperLineWidth;
		internal int LowerFillColor;
		internal int LowerEdgeColor;
		internal int LowerLineWidth;
		internal ConfidenceBand(bool isConfidence, double confidence, int upperFillColor, int upperEdgeColor, int upperLineWidth, int lowerFillColor, int lowerEdgeColor, int lowerLineWidth) {
			// resolve undefined colors
			if (lowerFillColor == -1)
				lowerFillColor = upperFillColor;
			if (lowerEdgeColor == -1)
				lowerEdgeColor = upperEdgeColor;
			if (lowerLineWidth == -1)
				lowerLineWidth = upperLineWidth;

			// fill all fields
			IsConfidence = isConfidence;
			// Confidence is held strictly inside (0, 100); it is used directly as a fraction in
			// the quantile, so useful values are below 1.
			Confidence = ChartDirector.Internal.NumericUtil.ClampDouble(0.00001, confidence, 99.99999);
			UpperFillColor = upperFillColor;
			UpperEdgeColor = upperEdgeColor;
			UpperLineWidth = upperLineWidth;
			LowerFillColor = lowerFillColor;
			LowerEdgeColor = lowerEdgeColor;
			LowerLineWidth = lowerLineWidth;
		}
	}
}
}
