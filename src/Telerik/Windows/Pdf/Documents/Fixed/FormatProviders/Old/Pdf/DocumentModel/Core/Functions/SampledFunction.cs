/*
 * Evaluates a PDF sampled function (function type 0) by looking up the nearest sample in a table
 * read from the function's stream. Load must run before any evaluation: it reads Size,
 * BitsPerSample and Range, checks that the product of the Size entries fits the stream data, and
 * fills the samples table one entry at a time. ExecuteOverride turns each input into an integer
 * grid coordinate through Domain and Encode. GetIndex then flattens those coordinates to a row of
 * the table, and each raw sample in that row is mapped onto its Decode pair. Encode and Decode
 * fall back to defaults in their getters when the dictionary omits them.
 */
namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions
{
    using System;
    using System.IO;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Pdf.Documents.Utilities;

    /// <summary>
    /// Represents Sampled Function.
    /// </summary>
    [PdfClass(TypeName = "Function", SubtypeProperty = "FunctionType", SubtypeValue = "0")]
    class SampledFunction : Function
    {
        #region Fields

        /// <summary>
        /// Size and BitsPerSample are created as required entries, while Encode and Decode are
        /// optional.
        /// </summary>
        readonly InstantLoadProperty<PdfArray> size;
        readonly InstantLoadProperty<PdfInt> bitsPerSample;
        readonly InstantLoadProperty<PdfArray> encode;
        readonly InstantLoadProperty<PdfArray> decode;

        int outputValuesCount;
        /// <summary>
        /// Only Load fills this: one row per grid point, each holding outputValuesCount raw samples
        /// in stream order.
        /// </summary>
        int[][] samples;

        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="SampledFunction"/> class.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        public SampledFunction(PdfContentManager contentManager)
            : base(contentManager)
        {
            this.size = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Size", true));
            this.bitsPerSample = this.CreateInstantLoadProperty<PdfInt>(new PdfPropertyDescriptor("BitsPerSample", true), Converters.PdfIntConverter);
            this.encode = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Encode"));
            this.decode = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Decode"));
        }

        #endregion

        #region PDF Properties

        /// <summary>
        /// Gets or sets Size value
        /// </summary>
        public PdfArray Size
        {
            get
            {
                return this.size.GetValue();
            }
            set
            {
                this.size.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets BitsPerSample value
        /// </summary>
        public PdfInt BitsPerSample
        {
            get
            {
                return this.bitsPerSample.GetValue();
            }
            set
            {
                this.bitsPerSample.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets Encode value
        /// </summary>
        public PdfArray Encode
        {
            get
            {
                // Without an Encode entry the default is [0, Size[0]-1, 0, Size[1]-1, ...], so the
                // inputs span the whole grid; e.g. Size [10 4] gives [0 9 0 3].
                if (this.encode.GetValue() == null)
                {
                    PdfArray result = new PdfArray(this.ContentManager);
                    for (int i = 0; i < this.Size.Count; i++)
                    {
                        int tmp;
                        this.Size.TryGetInt(i, out tmp);
                        result.Add(0);
                        result.Add(tmp - 1);
                    }

                    // Storing the built array through the setter means later reads return it
                    // instead of building it again.
                    this.Encode = result;
                }

                return this.encode.GetValue();
            }
            set
            {
                this.encode.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets Decode value
        /// </summary>
        public PdfArray Decode
        {
            get
            {
                // A missing Decode falls back to Range, which is returned as is and not stored, so
                // each read sees the current Range.
                if (this.decode.GetValue() == null)
                {
                    return this.Range;
                }

                return this.decode.GetValue();
            }

            set
            {
                this.decode.SetValue(value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the specified stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void Load(PdfDataStream stream)
        {
            Guard.ThrowExceptionIfNull(stream, "stream");

            base.Load(stream);

            byte[] bytes = stream.ReadData(this.ContentManager);
            BitReader reader = new BitReader(bytes, this.BitsPerSample.Value);

            //// The sample data bounds how many table entries can exist
            this.outputValuesCount = this.Range.Count / 2;
            // Counted in long so that a large stream length times 8 cannot overflow int.
            long availableBits = (long)bytes.Length * 8;
            // Both factors are at least 1, so the division below never divides by zero, even with
            // an empty Range or a BitsPerSample of 0.
            long bitsPerEntry = (long)Math.Max(this.outputValuesCount, 1) * Math.Max(this.BitsPerSample.Value, 1);
            // Caps the table at what the data can fill and at int.MaxValue so the array length
            // fits an int; e.g. 12 bytes with 3 outputs of 8 bits hold 96 / 24 = 4 entries.
            long maxTablesCount = Math.Min(availableBits / bitsPerEntry, int.MaxValue);

            //// Calculate the initial tables size
            long tablesCount = 1;
            for (int i = 0; i < this.Size.Count; i++)
            {
                int tmp;
                this.Size.TryGetInt(i, out tmp);
                if (tmp < 1)
                {
                    throw new InvalidDataException("Sampled function Size entries must be positive.");
                }

                tablesCount *= tmp;
                // Checking after each product keeps tablesCount at most int.MaxValue before the
                // next multiply, so the long never overflows; with the 4-entry cap above, Size [2
                // 2] passes but Size [3 2] fails at 6.
                if (tablesCount > maxTablesCount)
                {
                    throw new InvalidDataException("Sampled function Size exceeds the available sample data.");
                }
            }

            //// Initialize the Sample table
            this.samples = new int[tablesCount][];
            // Entries are read in stream order, with all outputs of one grid point together, which
            // is the order GetIndex assumes when it lets the first input vary fastest.
            for (int i = 0; i < tablesCount; i++)
            {
                this.samples[i] = new int[this.outputValuesCount];
                for (int j = 0; j < this.outputValuesCount; j++)
                {
                    this.samples[i][j] = reader.Read();
                }
            }
        }

        /// <summary>
        /// Executes the standard-specific functionality.
        /// </summary>
        /// <param name="clippedInputValues">The clipped input values.</param>
        /// <returns>Clipped Output values.</returns>
        protected override double[] ExecuteOverride(double[] clippedInputValues)
        {
            Guard.ThrowExceptionIfNull(clippedInputValues, "clippedInputValues");

            //// Map input values into the domain of the sample table 
            int[] indexes = new int[clippedInputValues.Length];
            for (int i = 0; i < clippedInputValues.Length; i++)
            {
                double minD, maxD, minE, maxE;
                int size;
                this.Domain.TryGetReal(2 * i, out minD);
                this.Domain.TryGetReal((2 * i) + 1, out maxD);
                this.Encode.TryGetReal(2 * i, out minE);
                this.Encode.TryGetReal((2 * i) + 1, out maxE);
                this.Size.TryGetInt(i, out size);

                // E.g. Domain [0 1], Encode [0 9] and Size 10 map x 0.46 to 4.14, which rounds to
                // index 4.
                indexes[i] = EncodeInputValue(clippedInputValues[i], minD, maxD, minE, maxE, size);
            }

            int sampleIndex = this.GetIndex(indexes);

            int[] samples = this.samples[sampleIndex];

            double[] outputValues = new double[samples.Length];
            // This is the largest raw sample value, for example 255 for 8 bits. It is the top of
            // the decode mapping, so a sample of 51 with Decode [0 1] gives 0.2.
            // Samples are unsigned: a 32-bit one with its top bit set is held as a negative int.
            long maxN = (1L << this.BitsPerSample.Value) - 1;
            for (int i = 0; i < samples.Length; i++)
            {
                double minD, maxD;
                this.Decode.TryGetReal(2 * i, out minD);
                this.Decode.TryGetReal((2 * i) + 1, out maxD);

                // The cast restores the unsigned value, so a stored -1 is decoded as 4294967295.
                outputValues[i] = DecodeOutputValue((uint)samples[i], maxN, minD, maxD);
            }

            return outputValues;
        }

        static int EncodeInputValue(double x, double minD, double maxD, double minE, double maxE, int size)
        {
            double e = Interpolate(x, minD, maxD, minE, maxE);

            ////The result returned shall be an integer, it shall be clipped to the range [0, Size[k] − 1].
            e = ClipValue(e, 0, size - 1);

            // Math.Round rounds halves to even, so 2.5 gives 2; the function picks the nearest
            // sample and never blends neighboring samples.
            return (int)Math.Round(e);
        }

        static double DecodeOutputValue(double r, double maxN, double minD, double maxD)
        {
            return Interpolate(r, 0.0, maxN, minD, maxD);
        }

        int GetIndex(int[] encodedValues)
        {
            // Flattens grid coordinates with the first input varying fastest: index = e0 +
            // e1*Size[0] + e2*Size[0]*Size[1] and so on; e.g. Size [4 3] with coordinates [2 1]
            // gives 2 + 4*1 = 6. The last Size entry is never read.
            int index = encodedValues[0];

            int multiplier = 1;
            for (int i = 1; i < encodedValues.Length; i++)
            {
                int sizeTemp;
                this.Size.TryGetInt(i - 1, out sizeTemp);
                multiplier = multiplier * sizeTemp;
                index += multiplier * encodedValues[i];
            }

            return index;
        }

        #endregion
    }
}
