// Stand-in for an absent part of the chart renderer: the logarithmic (y = a + b ln x) and
// exponential (y = a e^(b x)) trend models of TrendLayer. Plain logic, done for real: each is a
// linear regression on (ln x, y) or (x, ln y), handed on to LinearRegression. Like the other
// models, the points are taken relative to the SetOrigin point; the side of the origin that the
// first point lies on is the one that is fitted, and points on the other side are left out.
using System;

namespace ChartDirector.Internal
{
    internal class LogarithmicRegression : IRegression
    {
        private IRegression fit = new LinearRegression();
        private double originX, originY;
        private int side;

        public void SetOrigin(double x, double y)
        {
            originX = x;
            originY = y;
        }

        // ln of the distance from the origin, or NaN on the wrong side of it
        private double LogX(double x)
        {
            double dx = (x - originX) * side;
            return dx > 0 ? Math.Log(dx) : double.NaN;
        }

        public void AddPoint(double x, double y)
        {
            if (side == 0)
                side = NumericUtil.Sign(x - originX);
            double u = LogX(x);
            if (!double.IsNaN(u))
                fit.AddPoint(u, y - originY);
        }

        public double Predict(double x)
        {
            double u = LogX(x);
            if (double.IsNaN(u))
                return Chart.NoValue;
            double y = fit.Predict(u);
            return y == Chart.NoValue ? y : y + originY;
        }

        public int DegreesOfFreedom()
        {
            return fit.DegreesOfFreedom();
        }

        // 0: a, 1: b of y = a + b ln x
        public double GetCoefficient(int index)
        {
            return fit.GetCoefficient(index);
        }

        public double Correlation()
        {
            return fit.Correlation();
        }

        public double StandardError()
        {
            return fit.StandardError();
        }

        public double ConfidenceInterval(double x)
        {
            double u = LogX(x);
            return double.IsNaN(u) ? Chart.NoValue : fit.ConfidenceInterval(u);
        }

        public double PredictionInterval(double x)
        {
            double u = LogX(x);
            return double.IsNaN(u) ? Chart.NoValue : fit.PredictionInterval(u);
        }
    }

    internal class ExponentialRegression : IRegression
    {
        private IRegression fit = new LinearRegression();
        private double originX, originY;
        private int side;

        public void SetOrigin(double x, double y)
        {
            originX = x;
            originY = y;
        }

        public void AddPoint(double x, double y)
        {
            if (side == 0)
                side = NumericUtil.Sign(y - originY);
            double dy = (y - originY) * side;
            if (dy > 0)
                fit.AddPoint(x - originX, Math.Log(dy));
        }

        // e^(ln-space prediction), the distance of the curve from the origin
        private double Magnitude(double x)
        {
            double v = fit.Predict(x - originX);
            return v == Chart.NoValue ? Chart.NoValue : Math.Exp(v);
        }

        public double Predict(double x)
        {
            double m = Magnitude(x);
            return m == Chart.NoValue ? m : originY + side * m;
        }

        public int DegreesOfFreedom()
        {
            return fit.DegreesOfFreedom();
        }

        // 0: ln a, 1: b of ln y = ln a + b x
        public double GetCoefficient(int index)
        {
            return fit.GetCoefficient(index);
        }

        public double Correlation()
        {
            return fit.Correlation();
        }

        public double StandardError()
        {
            return fit.StandardError();
        }

        // The bands are in ln y: TrendLayer scales the distance from the origin by e^interval.
        public double ConfidenceInterval(double x)
        {
            return fit.ConfidenceInterval(x - originX);
        }

        public double PredictionInterval(double x)
        {
            return fit.PredictionInterval(x - originX);
        }
    }
}
