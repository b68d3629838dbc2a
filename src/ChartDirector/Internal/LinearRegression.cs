 //  ==================== 
 //  ChartDirector Class 
 //  ==================== 

namespace ChartDirector.Internal
{
/// <summary>
/// A 'LinearRegression' object is used for computing simple linear regression by the least squares method, i.e., find
/// equation of a straight line that minimizes the sum of the square of the y-distances between the data points and the
/// straight line. The 'LinearRegression' object can also be used to compute correlation coefficient.
/// </summary>
internal class LinearRegression : IRegression
{
    // The sum of x, y, xx, yy and xy
    private double sumX, sumY, sumXX, sumYY, sumXY;

    // The number of points
    private int count;

    // The slope and y-intercept of the regression line
    private double slope = Chart.NoValue, intercept = Chart.NoValue;

    /// <summary>
    /// Virtual function that computes additional state when a new point is added.
    /// </summary>
    public virtual void  OnPointAdded(double x, double y)
    {
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    void  IRegression.SetOrigin(double x, double y)
    {
        // Hook only: points given through this path are never added to the sums, so they have no
        // effect on the fit.
        OnPointAdded(x, y);
    }

    /// <summary>
    /// Adds a new point to the regression.
    /// </summary>
    public virtual void  AddPoint(double x, double y)
    {
        // Only running sums are kept, so each point costs O(1) and no point can be removed
        // afterwards.
        sumX += x;
        sumY += y;
        sumXX += x * x;
        sumYY += y * y;
        sumXY += x * y;
        ++count;

        // Invalidate the slope and y-intercept calculation so they will be recalculated next time they are
        // requested.
        slope = intercept = Chart.NoValue;
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    void  IRegression.AddPoint(double x, double y)
    {
        AddPoint(x, y);
    }

    /// <summary>
    /// Compute the y-value on the regression line at x. The equations of the regression line is y=A*x+B, where A and
    /// B are the slope and y-intercept obtained from linear regression. If A cannot be computed, the return value is
    /// NoValue.
    /// </summary>
    public virtual double Predict(double x)
    {
        double slopeValue;
        slopeValue = GetSlope();
        double interceptValue;
        interceptValue = this.GetIntercept();
        // No slope means every x is the same; GetIntercept then returned that x, so only that x
        // lies on the line, and only there is an answer given.
        if (slopeValue == Chart.NoValue)
        {
            if (x == interceptValue)
            {
                return interceptValue;
            }

            return Chart.NoValue;
        }

        return slopeValue * x + interceptValue;
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.Predict(double x)
    {
        return Predict(x);
    }

    /// <summary>
    /// Compute the degrees of freedom of the regression curve (the number of sample points minus 2)
    /// </summary>
    public virtual int DegreesOfFreedom()
    {
        return count - 2;
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    int IRegression.DegreesOfFreedom()
    {
        return DegreesOfFreedom();
    }

    /// <summary>
    /// Get the parameter at the specified index.
    /// Parameter 0 - A constant value
    /// Parameter 1 - A coefficient for a linear term
    /// </summary>
    public virtual double GetCoefficient(int index)
    {
        if (index == 0)
            return GetIntercept();

        if (index == 1)
            return GetSlope();

        return Chart.NoValue;
    }

    /// <summary>
    /// Compute the slope of the regression line (slope A in y = Ax + B)
    /// </summary>
    private double GetSlope()
    {
        // Returned the memorized slope if available
        if (slope != Chart.NoValue)
            return slope;

        // If slope computation is invalid, return NoValue
        double denominator = count * sumXX - sumX * sumX;
        // Zero when there are no points or every x is the same, e.g. x = {2, 2}: 2*8 - 4*4 = 0, a
        // vertical line.
        if (denominator == 0d)
            return Chart.NoValue;

        // Compute the slope, and memorize it for performance
        double result;
        result = slope = (count * sumXY - sumX * sumY) / denominator;

        // Return the slope.
        return result;
    }

    /// <summary>
    /// Compute the y-intercept of the regression line (y-intercept B in y = Ax + B)
    /// </summary>
    private double GetIntercept()
    {
        // Returned the memorized y-intercept if available
        if (intercept != Chart.NoValue)
            return intercept;

        // If slope computation is invalid, return the mean instead of NoValue
        double denominator = count * sumXX - sumX * sumX;
        if (denominator == 0d)
        {
            double mean;
            // With all x equal this stores the common x value rather than a y-intercept; Predict
            // relies on that to handle the vertical line. With count 0 it gives NaN.
            mean = intercept = sumX / count;
            return mean;
        }

        // Compute the y-intercept, and memorize it for performance.
        double result;
        // Example for points (0,1), (1,3), (2,5): denominator 3*5 - 9 = 6, slope (3*13 - 3*9)/6 =
        // 2, intercept (9*5 - 3*13)/6 = 1.
        result = intercept = (sumY * sumXX - sumX * sumXY) / denominator;

        // Return the y-intercept.
        return result;
    }

    /// <summary>
    /// Compute the Pearson's product-moment correlation coefficient for the data set. This value measures the
    /// correlation between x and y, and lies between -1 (anti-correlated) and +1 (correlated). 0 means there are no
    /// correlation between x and y. If the correlation coefficient cannot be computed, 1 is returned.
    /// </summary>
    public virtual double Correlation()
    {
        double denominator = NumericUtil.SafeSqrt(
            (count * sumXX - sumX * sumX) * (count * sumYY - sumY * sumY));
        // Zero when all x or all y are equal; this returns 1 rather than dividing by zero.
        if (denominator == 0d)
            return 1d;

        return (count * sumXY - sumX * sumY) / denominator;
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.Correlation()
    {
        return Correlation();
    }

    /// <summary>
    /// Compute the standard deviation of the curve fit. This value measures the relative distance between the input
    /// points and the curve fitting equation. It can be used to judge the goodness of the curve fitting. The smaller
    /// this value, the better is the fitting. If the stardard deviation cannot be computed, 0 is returned.
    /// </summary>
    public virtual double StandardError()
    {
        // This is the squared denominator of Correlation, so numerator/denominator below works out
        // to (1 - r^2) times the y variance.
        double denominator = (count * sumXX - sumX * sumX) * (count * sumYY - sumY * sumY);
        if (denominator == 0d)
            return 0d;

        double numerator = count * sumXY - sumX * sumY;
        numerator = denominator - numerator * numerator;
        // With two points or fewer, dividing by count - 2 would give zero or a negative divisor,
        // so count is used for the divisor instead.
        if (count <= 2)
            numerator = numerator * ((sumYY - sumY * sumY / count) / count);
        else
            numerator = numerator * ((sumYY - sumY * sumY / count) / (count - 2));

        return NumericUtil.SafeSqrt(numerator / denominator);
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.StandardError()
    {
        return StandardError();
    }

    /// <summary>
    /// Compute the confidence limits at a given x-coordinate on the regression line. Given that the distribution is
    /// 95% confident at each x-coordinate, for every set of points on the regression lines with the the x-coordinate,
    /// the confidence limit is the distance from the centre of the band to the points that include at least 95% of the
    /// points. If the confidence limit cannot be computed, NoValue is returned.
    /// </summary>
    public virtual double ConfidenceBand(double x)
    {
        if (count <= 0)
            return Chart.NoValue;

        // Spread of x about its mean, n times the x variance; it is zero when every x is equal.
        double spread = sumXX - sumX * sumX / count;
        if (spread == 0d)
            return Chart.NoValue;

        // This grows with the distance from the mean x, so the band is narrowest at the mean.
        return StandardError() * NumericUtil.SafeSqrt(1d / count + (x - sumX / count) * (x - sumX / count) / spread);
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.ConfidenceInterval(double x)
    {
        return ConfidenceBand(x);
    }

    /// <summary>
    /// Compute the prediction limits for a given x-coordinate. Given that the value of the data point at each
    /// x-coordinate is calculated from the regression line with an inherit error margin, the prediction limit for that
    /// x-coordinate is the minimumn distance between the prediction band and the regression line. The distribution of
    /// the prediction band is assumed to be 95% confident at each x-coordinate. For every x-coordinate, 95% of the
    /// data points will be in the prediction band. If the prediction limit cannot be computed, NoValue is returned.
    /// </summary>
    public virtual double PredictionBand(double x)
    {
        if (count <= 0)
            return Chart.NoValue;

        double spread = sumXX - sumX * sumX / count;
        if (spread == 0d)
            return Chart.NoValue;

        // The extra 1 inside the root adds one point's own scatter, so this band is always at
        // least as wide as ConfidenceBand at the same x.
        return StandardError() *
            NumericUtil.SafeSqrt(1d + 1d / count + (x - sumX / count) * (x - sumX / count) / spread);
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.PredictionInterval(double x)
    {
        return PredictionBand(x);
    }
}
}
