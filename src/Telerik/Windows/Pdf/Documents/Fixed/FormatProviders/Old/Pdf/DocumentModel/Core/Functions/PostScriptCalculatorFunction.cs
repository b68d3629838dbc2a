/*
 * Evaluates a PDF type 4 function, whose body is a PostScript calculator procedure held in the
 * function's stream. Load interprets the stream bytes once, keeps the resulting procedure, then
 * loads Domain and Range from the stream dictionary. Each evaluation pushes the clipped inputs
 * onto fresh operands, runs the procedure and reads one real per Range pair. The procedure is set
 * only by Load(PdfDataStream), so the function must be built from a stream before it is executed.
 */
using System;
using Telerik.Windows.Pdf.Documents.Fixed.Exceptions;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils;
using Telerik.Windows.Pdf.Documents.Core.PostScript;
using Telerik.Windows.Pdf.Documents.Core.PostScript.Data;
using Telerik.Windows.Pdf.Documents.Utilities;

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions
{
    [PdfClass(TypeName = "Function", SubtypeProperty = "FunctionType", SubtypeValue = "4")]
    internal class PostScriptCalculatorFunction : Function
    {
        private PostScriptArray procedure;

        /// <summary>
        /// Initializes a new instance of the PostScriptCalculatorFunction class. 
        /// </summary>
        public PostScriptCalculatorFunction(PdfContentManager contentManager)
            : base(contentManager)
        {
        }

        /// <summary>
        /// Load the object from PDF stream.
        /// </summary>
        /// <param name="stream">Stream of PDF document to load object from.</param>
        public override void Load(PdfDataStream stream)
        {
            Guard.ThrowExceptionIfNull(stream, "stream");

            Interpreter interpreter = new Interpreter();
            byte[] data = stream.ReadData(this.ContentManager);
            interpreter.Execute(data);
            // Interpreting the stream leaves the braced procedure as the last operand; keeping it
            // avoids reparsing the bytes on every evaluation.
            this.procedure = interpreter.Operands.GetLastAs<PostScriptArray>();
            
            base.Load(stream);
        }

        /// <summary>
        /// Calculate this function value for the specified argument.
        /// </summary>
        protected override double[] ExecuteOverride(double[] clippedInputValues)
        {
            Interpreter interpreter = new Interpreter();
            // A fresh interpreter and operand collection per call keep one evaluation's operands
            // out of the next; inputs are pushed in Domain order.
            interpreter.Operands = new OperandsCollection();
            foreach (var item in clippedInputValues)
            {
                interpreter.Operands.AddLast(item);
            }
            interpreter.ExecuteProcedure(this.procedure);
            // The output count comes from Range, so Range must be present: a Range of [0 1 0 1 0
            // 1] gives 3 outputs.
            int resultValuesCount = this.Range.Count / 2;
            double[] result = new double[resultValuesCount];
            for (int i = 0; i < resultValuesCount; i++)
            {
                result[i] = interpreter.Operands.GetFirstAsReal();
            }
            return result;
        }
    }
}
