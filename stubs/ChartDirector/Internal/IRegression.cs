// Mend of the in-commit ChartDirector sources (not a stand-in for outside code): the regression
// model that TrendLayer fits and draws, implemented by LinearRegression, PolynomialRegression and
// ConstrainedLinearRegression. No file declared it; the names are those TrendLayer calls.
namespace ChartDirector.Internal
{
	internal interface IRegression
	{
		/// <summary>The point that a model pinned to a point passes through.</summary>
		void SetOrigin(double x, double y);

		void AddPoint(double x, double y);

		double Predict(double x);

		int DegreesOfFreedom();

		double GetCoefficient(int index);

		double Correlation();

		double StandardError();

		/// <summary>Half width of the confidence band at x, before the t factor.</summary>
		double ConfidenceInterval(double x);

		/// <summary>Half width of the prediction band at x, before the t factor.</summary>
		double PredictionInterval(double x);
	}
}
