namespace Telerik.WinControls.PdfViewer
{
    using Telerik.Fixed.Legacy;

    /// <summary>
    /// Encapsulates additional information about brush rendering.
    /// </summary>
    internal class BrushRendererContext
    {
        /// <summary>
        /// Set by callers and passed to the tile and radial conversions.
        /// </summary>
        public Rect BoundingBox { get; set; }
    }
}
