/*
 * Evaluates a one-input stitching function (function type 3) by splitting Domain into subdomains
 * at the Bounds values and handing each subdomain to one child in Functions. ExecuteOverride uses
 * FindFunction to pick the child and its index. It then takes the subdomain's edges from Bounds
 * or, at the two ends, from Domain, and rescales the input onto that child's Encode pair. The
 * child's result is returned unchanged, and only the first input value is used.
 */
namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions
{
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Pdf.Documents.Utilities;

    /// <summary>
    /// Represents Stitching Function.
    /// </summary>
    [PdfClass(TypeName = "Function", SubtypeProperty = "FunctionType", SubtypeValue = "3")]
    class StitchingFunction : Function
    {
        #region Fields

        /// <summary>
        /// All three entries are required; Encode holds two numbers per child function.
        /// </summary>
        readonly InstantLoadProperty<PdfArray> functions;
        readonly InstantLoadProperty<PdfArray> bounds;
        readonly InstantLoadProperty<PdfArray> encode;

        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="StitchingFunction"/> class.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        public StitchingFunction(PdfContentManager contentManager)
            : base(contentManager)
        {
            this.functions = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Functions", true));
            this.bounds = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Bounds", true));
            this.encode = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Encode", true));
        }

        #endregion

        #region PDF Properties

        /// <summary>
        /// Gets or sets Functions value
        /// </summary>
        public PdfArray Functions
        {
            get
            {
                return this.functions.GetValue();
            }
            set
            {
                this.functions.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets Bounds value
        /// </summary>
        public PdfArray Bounds
        {
            get
            {
                return this.bounds.GetValue();
            }
            set
            {
                this.bounds.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets Encode value
        /// </summary>
        public PdfArray Encode
        {
            get
            {
                return this.encode.GetValue();
            }
            set
            {
                this.encode.SetValue(value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the standard-specific functionality.
        /// </summary>
        /// <param name="clippedInputValues">The clipped input values.</param>
        /// <returns>Clipped Output values.</returns>
        protected override double[] ExecuteOverride(double[] clippedInputValues)
        {
            Guard.ThrowExceptionIfNull(clippedInputValues, "clippedInputValues");

            //// Currently supports only one dimensional functions
            double x = clippedInputValues[0];
            int index;
            // E.g. Domain [0 1] with Bounds [0.3 0.7] gives three subdomains, and x 0.5 selects
            // child 1.
            Function strokingFunction = this.FindFunction(x, out index);

            double xValue;
            // The lower edge is the previous bound, or Domain[0] for the first child.
            if (index > 0)
            {
                this.Bounds.TryGetReal(index - 1, out xValue);
            }
            else
            {
                this.Domain.TryGetReal(0, out xValue);
            }

            double yValue;
            // The upper edge is this child's own bound, or Domain[1] for the last child.
            if (index < this.Functions.Count - 1)
            {
                this.Bounds.TryGetReal(index, out yValue);
            }
            else
            {
                this.Domain.TryGetReal(1, out yValue);
            }

            double minE;
            // Encode pairs are indexed per child, so child 1 uses Encode[2] and Encode[3].
            this.Encode.TryGetReal(2 * index, out minE);
            double maxE;
            this.Encode.TryGetReal((2 * index) + 1, out maxE);

            // Continuing the example, x 0.5 in [0.3, 0.7] with Encode pair [0 1] becomes 0.5
            // before it is passed to child 1, and that child's output is the result.
            return strokingFunction.Execute(new double[] { Function.Interpolate(x, xValue, yValue, minE, maxE) });
        }

        Function FindFunction(double x, out int index)
        {
            for (int i = 0; i < this.Bounds.Count; i++)
            {
                double value;
                this.Bounds.TryGetReal(i, out value);
                // The comparison is strict, so an x equal to a bound goes to the child on its
                // right; e.g. x 0.3 selects child 1.
                if (x < value)
                {
                    index = i;
                    return this.Functions.GetElement<Function>(i, Converters.FunctionConverter);
                }
            }

            // An x at or above every bound selects the last child, and with an empty Bounds the
            // last child always handles x.
            index = this.Functions.Count - 1;
            return this.Functions.GetElement<Function>(index, Converters.FunctionConverter);
        }

        #endregion
    }
}
