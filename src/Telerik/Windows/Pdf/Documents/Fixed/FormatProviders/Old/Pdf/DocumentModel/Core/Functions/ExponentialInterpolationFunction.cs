/*
 * Evaluates a PDF type 2 (exponential interpolation) function. Each input x, already clipped to
 * Domain by Function.Execute, yields one output per C0 entry, computed as C0[i] + x^N * (C1[i] -
 * C0[i]). Execute then clips those outputs to Range when Range is present. C0, C1 and N are read
 * from the function dictionary through instant-load properties. ExecuteOverride calls
 * ExecuteSingle once per input, and ExecuteSingle calls CalculateExponentialInterpolation once per
 * output slot.
 */
using System;
using Telerik.Windows.Pdf.Documents.Fixed.Exceptions;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils;
using Telerik.Windows.Pdf.Documents.Utilities;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions;


namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions
{
    /// <summary>
    /// Registers the class for Function dictionaries whose FunctionType is 2, matching case 2 in
    /// Function.CreateFunctionInternal.
    /// </summary>
    [PdfClass(TypeName = "Function", SubtypeProperty = "FunctionType", SubtypeValue = "2")]
    internal class ExponentialInterpolationFunction : Function
    {
        private readonly InstantLoadProperty<PdfArray> c0;
        private readonly InstantLoadProperty<PdfArray> c1;
        private readonly InstantLoadProperty<PdfReal> number;

        /// <summary>
        /// Initializes a new instance of the ExponentialInterpolationFunction class.
        /// </summary>
        public ExponentialInterpolationFunction(PdfContentManager contentManager)
            : base(contentManager)
        {
            // Defaults C0 to [0] and C1 to [1], so a dictionary without them gives one output that
            // runs from 0 at x = 0 to 1 at x = 1.
            this.c0 = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("C0"), new PdfArray(this.ContentManager, new object[] { 0d }));
            this.c1 = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("C1"), new PdfArray(this.ContentManager, new object[] { 1d }));
            // N is the exponent; with N = 1 the result is a straight line between C0 and C1.
            this.number = this.CreateInstantLoadProperty<PdfReal>(new PdfPropertyDescriptor("N", true), Converters.PdfRealConverter);
        }

        public PdfArray C0
        {
            get
            {
                return this.c0.GetValue();
            }
            set
            {
                this.c0.SetValue(value);
            }
        }

        public PdfArray C1
        {
            get
            {
                return this.c1.GetValue();
            }
            set
            {
                this.c1.SetValue(value);
            }
        }

        public PdfReal Number
        {
            get
            {
                return this.number.GetValue();
            }
            set
            {
                this.number.SetValue(value);
            }
        }

        /// <summary>
        /// Gets count of values this function return.
        /// </summary>
        public int ResultValuesCount
        {
            get
            {
                // The output count comes from C0 alone; C1 is read at the same positions.
                return this.C0.Count;
            }
        }

        /// <summary>
        /// Calculates this function value for the specified arguments.
        /// </summary>
        protected override double[] ExecuteOverride(double[] clippedInputValues)
        {
            Guard.ThrowExceptionIfNull(clippedInputValues, "clippedInputValues");

            // Outputs are laid out input by input: with two inputs and C0 of length 3, result
            // holds 6 values, and the second input's values sit at indices 3 to 5.
            double[] result = new double[clippedInputValues.Length * this.ResultValuesCount];
            for (int i = 0; i < clippedInputValues.Length; i++)
            {
                double[] single = this.ExecuteSingle(clippedInputValues[i]);
                for (int j = 0; j < single.Length; j++)
                {
                    result[i * this.ResultValuesCount + j] = single[j];
                }
            }
            return result;
        }

        private double[] ExecuteSingle(double x)
        {
            double[] result = new double[this.ResultValuesCount];
            for (int i = 0; i < result.Length; i++)
            {
                double c0 = 0;
                this.C0.TryGetReal(i, out c0);

                double c1 = 0;
                this.C1.TryGetReal(i, out c1);

                result[i] = this.CalculateExponentialInterpolation(c0, c1, x);
            }
            return result;
        }

        private double CalculateExponentialInterpolation(double c0, double c1, double x)
        {
            // Example: c0 = 0, c1 = 0.5, N = 2, x = 0.5 gives 0 + 0.25 * 0.5 = 0.125. Math.Pow
            // returns NaN for a negative x with a non-integer N.
            return c0 + Math.Pow(x, this.Number.Value) * (c1 - c0);
        }
    }
}
