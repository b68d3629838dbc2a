namespace Telerik.WinControls.UI
{
    using System.Drawing;
    using Telerik.Windows.Pdf.Documents.Fixed.Model;
    using Telerik.WinControls.Layouts;

    /// <summary>
    /// Represents an <see cref="IVirtualizedElementProvider{T}"/> specific to the <see cref="RadFixedPageElement"/>.
    /// </summary>
    public class FixedPageElementProvider : BaseVirtualizedElementProvider<RadFixedPage>
    {
        private RadPdfViewerElement pdfViewer;

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedPageElementProvider"/> class.
        /// </summary>
        /// <param name="pdfViewer">The <see cref="RadPdfViewerElement"/> to which the current instance is bound.</param>
        public FixedPageElementProvider(RadPdfViewerElement pdfViewer)
        {
            this.pdfViewer = pdfViewer;
        }
        
        /// <summary>
        /// Creates a new element.
        /// </summary>
        /// <param name="data">The data which must be wrapped by the new element.</param>
        /// <param name="context">A user-defined context.</param>
        /// <returns>
        /// An element that wraps the specied data item.
        /// </returns>
        public override IVirtualizedElement<RadFixedPage> CreateElement(RadFixedPage data, object context)
        {
            // Element creation is delegated to the viewer.
            return this.pdfViewer.CreatePageElement(data, context);
        }

		/// <summary>
		/// Returns the size of the element which wraps the specified item.
		/// </summary>
		/// <param name="item">The item for which the size of the wrapping element must be determined.</param>
		/// <returns>
		/// The size of the element which wraps the specified item.
		/// </returns>
		public override SizeF GetElementSize(RadFixedPage item)
		{
			// The element size follows the current zoom, so virtualized layout changes with
			// ScaleFactor. For example, a 612 x 792 page at 1.5 gives 918 x 1188.
			return new SizeF((float)item.ActualWidth * this.pdfViewer.ScaleFactor, (float)item.ActualHeight * this.pdfViewer.ScaleFactor);
		}  
    }
}
