 //  ==================================== 
 //  ChartDirector Class 
 //  ==================================== 
 using System;
 using System.Collections;

namespace ChartDirector.Internal
{
/// <summary>
/// A 'PolynomialRegression' object is used for computing nth order polynomial regression by the least squares method.
/// It finds the polynomials that minimizes the sum of the square of the y-distances between the data points and the
/// polynomial curve.
/// </summary>
internal class PolynomialRegression : IRegression
{
    // The polynomial order of the regression curve
    private int degree = 1;

    //
    // In order to return the state of the object even half way through the computing, in case of exception, the
    // internal data arrays are backed up by array lists.
    //
    private ArrayList xValues = new ArrayList();
    private ArrayList yValues = new ArrayList();

    // The sum of y and yy, which is needed in some statistics computation.
    private double sumY, sumYY;

    // The parts of the polynomial curve in array form
    private double[] coefficients = null;

    // Least squares object used for handling the linear system, and the solving the linear system.
    private QrDecomposition qr;

    // The inverse of the R factor.
    private double[][] inverseR = null;

    // The sum of squared errors.
    private double sumSquaredErrors = Chart.NoValue;

    /// <summary>
    /// Construct a curve fitting object with a given degree.
    /// </summary>
    internal PolynomialRegression(int degree)
    {
        this.degree = degree;
    }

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
        OnPointAdded(x, y);
    }

    /// <summary>
    /// Adds a new point to the regression.
    /// </summary>
    public virtual void  AddPoint(double x, double y)
    {
        // sumY and sumYY are kept as running sums for Correlation. The raw points are kept as well
        // because each refit rebuilds the whole design matrix.
        sumY += y;
        sumYY += y * y;
        xValues.Add(x);
        yValues.Add(y);

        // Invalidate old curve fitting parameters if any
        coefficients = null;
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    void  IRegression.AddPoint(double x, double y)
    {
        AddPoint(x, y);
    }

    /// <summary>
    /// Compute the y-value on the regression curve at x. If the y value cannot be computed, NoValue is returned.
    /// </summary>
    public virtual double Predict(double x)
    {
        Fit();
        if (coefficients == null)
            return Chart.NoValue;

        double result = 0d;
        int index;
        // Horner's rule, from the highest power down; e.g. coefficients {1, 2, 3} at x = 2 give
        // (3*2 + 2)*2 + 1 = 17.
        for (index = coefficients.Length - 1; index >= 0; --index)
            result = result * x + coefficients[index];

        return result;
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.Predict(double x)
    {
        return Predict(x);
    }

    /// <summary>
    /// Compute the degrees of freedom of the regression curve (the number of sample points minus the number of
    /// parameters. For example, a polynomial curve with n terms has n parameters.)
    /// </summary>
    public virtual int DegreesOfFreedom()
    {
        // A degree-d polynomial has d + 1 parameters. This can go to zero or below, and
        // StandardError checks for that.
        return xValues.Count - degree - 1;
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    int IRegression.DegreesOfFreedom()
    {
        return DegreesOfFreedom();
    }

    /// <summary>
    /// Get the parameter at the specified index. For a polynomial regression with a degree of n, there will be n + 1
    /// parameters.
    /// - Parameter 0 - The constant parameter.
    /// - Parameter 1 - The coefficient for the linear term.
    /// - Parameter 2 - The coefficient for the quadratic term.
    /// - Parameter 3 - The coefficient for the cubic term.
    /// etc.
    /// </summary>
    public virtual double GetCoefficient(int index)
    {
        Fit();
        if (coefficients == null || (index < 0 || index >= coefficients.Length))
            return Chart.NoValue;
        return coefficients[index];
    }

    /// <summary>
    /// Compute the Pearson's product-moment correlation coefficient for the data set. This value measures the
    /// correlation between x and y, and lies between -1 (anti-correlated) and +1 (correlated). 0 means there are no
    /// correlation between x and y. If the correlation coefficient cannot be computed, 1 is returned.
    /// </summary>
    public virtual double Correlation()
    {
        if (xValues.Count == 0)
            return 1d;

        double totalSquares = sumYY - sumY * sumY / xValues.Count;
        if (totalSquares == 0d)
            return 1d;

        double errorSquares = SumSquaredErrors();
        // This is the square root of R^2, so the result is never negative, unlike the linear
        // version.
        return NumericUtil.SafeSqrt((totalSquares - errorSquares) / totalSquares);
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
        if (DegreesOfFreedom() <= 0)
            return 0d;
        return NumericUtil.SafeSqrt(SumSquaredErrors() / DegreesOfFreedom());
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.StandardError()
    {
        return StandardError();
    }

    /// <summary>
    /// Compute the sum of squared errors.
    /// </summary>
    private double SumSquaredErrors()
    {
        // The cache is used only while coefficients is set, because AddPoint clears coefficients
        // but leaves sumSquaredErrors alone.
        if (coefficients != null && sumSquaredErrors != Chart.NoValue)
            return sumSquaredErrors;

        Fit();
        if (coefficients == null)
            return 0d;

        sumSquaredErrors = 0d;
        int index;
        for (index = 0; index < xValues.Count; ++index)
        {
            double error = Predict((double)xValues[index]) - (double)(yValues[index]);
            sumSquaredErrors = sumSquaredErrors + error * error;
        }

        return sumSquaredErrors;
    }

    /// <summary>
    /// Compute confidence limit with a 95% confidence level. If the confidence limit cannot be computed, 0 is returned.
    /// </summary>
    public virtual double ConfidenceBand(double x)
    {
        return Math.Sqrt(GetVarianceFactor(x)) * StandardError();
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.ConfidenceInterval(double x)
    {
        return ConfidenceBand(x);
    }

    /// <summary>
    /// Compute prediction limit with a 95% of prediction level. If the prediction limit cannot be computed, 0 is
    /// returned.
    /// </summary>
    public virtual double PredictionBand(double x)
    {
        return Math.Sqrt(GetVarianceFactor(x) + 1d) *
            StandardError();
    }

    /// <summary>
    /// Internal interface implementation
    /// </summary>
    double IRegression.PredictionInterval(double x)
    {
        return PredictionBand(x);
    }

    /// <summary>
    /// Compute the curve fitting parameters.
    /// </summary>
    private void  Fit()
    {
        if (coefficients != null)
            return;

        // The order is capped at count - 1 so there are never more unknowns than points, e.g.
        // degree 3 with 2 points fits a line. Fewer than 2 points leaves coefficients null.
        int order = Math.Min(degree, xValues.Count - 1);
        if (order <= 0)
            return;

        // Vandermonde rows [1, x, x^2, ...]. Solving this least squares system gives the
        // coefficients, constant term first.
        double[][] matrix = new double[xValues.Count][];
        int row;
        for (row = 0; row < xValues.Count; ++row)
        {
            double[] terms;
            double x;
            int power;
            terms = matrix[row] = new double[order + 1];
            x = (double)(xValues[row]);
            terms[0] = 1d;
            for (power = 1; power <= order; ++power)
                terms[power] = terms[power - 1] * x;
        }

        double[] values = new double[yValues.Count];
        int index;
        for (index = 0; index < yValues.Count; ++index)
            values[index] = (double)(yValues[index]);

        qr = new QrDecomposition(matrix);

        double[] solution = qr.Solve(values);
        // The array always has degree + 1 entries; terms above the capped order are zero, so
        // GetCoefficient still takes any index up to degree.
        coefficients = new double[degree + 1];
        int term;
        for (term = 0; term < coefficients.Length; ++term)
        {
            double value;
            if (term >= solution.Length)
                value = 0d;
            else
                value = solution[term];
            coefficients[term] = value;
        }

        // Cached values from an earlier fit belong to the old coefficients and are cleared here.
        sumSquaredErrors = Chart.NoValue;
        inverseR = null;
    }

    /// <summary>
    /// Compute confidence limits at a given x coordinate.
    /// </summary>
    private double GetVarianceFactor(double x)
    {
        if (coefficients == null || inverseR == null)
        {
            Fit();
            if (coefficients == null)
                return 0d;

            // R is rebuilt from the current qr, so this must run after the Fit that created it.
            inverseR = InvertUpperTriangular(qr.GetR());
        }

        double result = 0d;
        int column;
        for (column = 0; column < inverseR.Length; ++column)
        {
            double sum = 0d;
            int row;
            // Evaluates row j of R^-1 as a polynomial in x by Horner's rule; the sum of squares is
            // the variance factor v^T (R^T R)^-1 v for v = [1, x, x^2, ...].
            for (row = column; row >= 0; --row)
                sum = sum * x + inverseR[row][column];
            result = result + sum * sum;
        }

        return result;
    }

    /// <summary>
    /// Computes the inverse of the upper-triangular matrix.
    /// </summary>
    private double[][] InvertUpperTriangular(double[][] matrix)
    {
        int size = matrix.Length;

        double[][] result = new double[size][];
        int row;
        for (row = size - 1; row >= 0; --row)
        {
            double[] source = matrix[row];
            double[] target;
            int column;
            target = result[row] = new double[size];
            for (column = 0; column < row; ++column)
                target[column] = 0d;
            double reciprocal;
            int other;
            // No zero check: a rank-deficient fit gives infinity here.
            target[row] = reciprocal = 1d / source[row];

            // Rows are filled from the bottom up because each entry uses entries of lower rows in
            // the result that are already done.
            for (other = row + 1; other < size; ++other)
            {
                double sum = 0d;
                int k;
                for (k = row + 1; k <= other; ++k)
                    sum = sum + source[k] * result[k][other];
                target[other] = -reciprocal * sum;
            }
        }

        return result;
    }
}
}
