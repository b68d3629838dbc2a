using System;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils;
using Telerik.Windows.Pdf.Documents.Utilities;
using Telerik.Windows.Pdf.Documents.Fixed.Exceptions;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions;

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions
{
    /// <summary>
    /// Base for PDF function objects. Execute clips inputs to Domain, lets the subtype compute,
    /// then clips outputs to Range when Range is present.
    /// </summary>
    internal abstract class Function : PdfObject
    {
        private readonly InstantLoadProperty<PdfArray> domain;
        private readonly InstantLoadProperty<PdfArray> range;

        public Function(PdfContentManager contentManager)
            : base(contentManager)
        {
            this.domain = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Domain", true));
            this.range = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Range"));
        }

        public PdfArray Domain
        {
            get
            {
                return this.domain.GetValue();
            }
            set
            {
                this.domain.SetValue(value);
            }
        }

        public PdfArray Range
        {
            get
            {
                return this.range.GetValue();
            }
            set
            {
                this.range.SetValue(value);
            }
        }

        /// <summary>
        /// Interpolates a value according to the specified intervals.
        /// </summary>
        /// <param name="x">Value to interpolate.</param>
        /// <param name="xMin">Minimum possible x value.</param>
        /// <param name="xMax">Maimum possible x value.</param>
        /// <param name="yMin">Minimum possible y value.</param>
        /// <param name="yMax">Maximum possible y value.</param>
        /// <returns>Interpolated y value.</returns>
        public static double Interpolate(double x, double xMin, double xMax, double yMin, double yMax)
        {
            // Linear mapping of x from [xMin, xMax] onto [yMin, yMax]. For example, x = 0.5 with
            // [0, 1] mapped to [10, 20] gives 15. When xMin equals xMax the double division yields
            // NaN or infinity rather than an exception.
            return yMin + (x - xMin) * ((yMax - yMin) / (xMax - xMin));
        }

        /// <summary>
        /// Creates specific function from PDF stream.
        /// </summary>
        /// <param name="contentManager">ContentManager of target document.</param>
        /// <param name="pdfStream">Stream of the function.</param>
        public static Function CreateFunction(PdfContentManager contentManager, PdfDataStream pdfStream)
        {
            Guard.ThrowExceptionIfNull(contentManager, "contentManager");
            Guard.ThrowExceptionIfNull(pdfStream, "pdfStream");

            // The subtype is created before Load so the properties its constructor registers are
            // filled from the dictionary.
            Function function = CreateFunctionInternal(contentManager, pdfStream.Dictionary);
            function.Load(pdfStream);
            return function;
        }

        /// <summary>
        /// Creates specific function from PDF dictionary.
        /// </summary>
        /// <param name="contentManager">ContentManager of target document.</param>
        /// <param name="dict">Dictionary of the function.</param>
        public static Function CreateFunction(PdfContentManager contentManager, PdfDictionary dict)
        {
            Guard.ThrowExceptionIfNull(contentManager, "contentManager");
            Guard.ThrowExceptionIfNull(dict, "dict");

            Function function = CreateFunctionInternal(contentManager, dict);
            function.Load(dict);
            return function;
        }
        
        /// <summary>
        /// Clips the specified value between min and max.
        /// </summary>
        /// <param name="value">Value to clip.</param>
        /// <param name="min">Minimum value.</param>
        /// <param name="max">Maximum value.</param>
        /// <returns>Clipped value.</returns>
        public static double ClipValue(double value, double min, double max)
        {
            // A NaN value fails both comparisons and is returned unchanged. If min is greater than
            // max, values below min return min.
            if (value < min)
            {
                return min;
            }
            else if (value > max)
            {
                return max;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Executes this function for the specified argument.
        /// </summary>
        /// <param name="inputValues">Values to calculate this function for.
        /// Count of specified values should be equal to the count of double pares in Domain collection.</param>
        /// <returns>Results of the calculation.</returns>
        public double[] Execute(double[] inputValues)
        {
            Guard.ThrowExceptionIfNull(inputValues, "inputValues");

            // Subclasses only ever see inputs already clipped to Domain. Their results are clipped
            // again before being returned.
            double[] clippedInput = this.ClipInputValues(inputValues);
            double[] result = this.ExecuteOverride(clippedInput);
            return this.ClipOutputValues(result);
        }

        /// <summary>
        /// Calculate this function value for the specified argument.
        /// </summary>
        protected abstract double[] ExecuteOverride(double[] clippedInputValues);

        /// <summary>
        /// Load the object from PDF stream.
        /// </summary>
        /// <param name="stream">Stream of PDF document to load object from.</param>
        public virtual void Load(PdfDataStream stream)
        {
            Guard.ThrowExceptionIfNull(stream, "stream");

            Load(stream.Dictionary);
        }

        private static Function CreateFunctionInternal(PdfContentManager contentManager, PdfDictionary dict)
        {
            Guard.ThrowExceptionIfNull(contentManager, "contentManager");
            Guard.ThrowExceptionIfNull(dict, "dict");

            // Only types 0, 2, 3 and 4 are handled. Any other value reaches the throw below.
            int type = 0;
            dict.TryGetInt("FunctionType", out type);
            switch (type)
            {
                case 0:
                    return new SampledFunction(contentManager);
                case 2:
                    return new ExponentialInterpolationFunction(contentManager);
                case 3:
                    return new StitchingFunction(contentManager);
                case 4:
                    return new PostScriptCalculatorFunction(contentManager);
            }
            throw new NotSupportedFunctionTypeException(type);
        }

        private double[] ClipInputValues(double[] inputValues)
        {
            Guard.ThrowExceptionIfNull(inputValues, "inputValues");
            
            // One clipped value per input. Input i uses Domain entries 2i (min) and 2i+1 (max).
            // For example, with Domain [0 1 -1 1], input 1 is clipped to [-1, 1].
            double[] result = new double[inputValues.Length];
            for (int i = 0; i < inputValues.Length; i++)
            {
                double min;
                this.Domain.TryGetReal(2 * i, out min);

                double max;
                this.Domain.TryGetReal(2 * i + 1, out max);

                result[i] = ClipValue(inputValues[i], min, max);
            }
            return result;
        }

        private double[] ClipOutputValues(double[] outputValues)
        {
            Guard.ThrowExceptionIfNull(outputValues, "outputValues");

            // Range is optional. Without it outputs are returned as computed.
            if (this.Range == null)
            {
                return outputValues;
            }

            // Output i uses Range entries 2i (min) and 2i+1 (max), the same pairing as Domain.
            double[] result = new double[outputValues.Length];
            for (int i = 0; i < outputValues.Length; i++)
            {
                double min;
                this.Range.TryGetReal(2 * i, out min);

                double max;
                this.Range.TryGetReal(2 * i + 1, out max);

                result[i] = ClipValue(outputValues[i], min, max);
            }
            return result;
        }
    }
}
