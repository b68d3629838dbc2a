/*
 * Draws a PDF page's content tree onto a GDI+ Graphics. DrawPage resets the TransformationStack to
 * the page transform and hands each top-level element to DrawContentElement, which dispatches on
 * the element type; containers and glyph layout boxes recurse into their children. Glyphs, paths,
 * images and containers push their own matrix onto the stack and pop it when done, so the stack's
 * current transform always equals the page transform combined with every enclosing element's
 * matrix. Glyphs, paths and images also apply that current transform to graphics.Transform and
 * then restore it. Each element first checks Canceled, so a cancellation request from the caller's
 * BackgroundWorker stops the walk. DrawPage brackets the walk with RegisterRendererStarted and
 * RegisterRendererFinished on the viewer's FixedPagePreRenderer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Common;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Classes;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Collections;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.CommonProperties;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Fonts;
using Telerik.WinControls.UI;
using Brush = System.Drawing.Brush;

namespace Telerik.WinControls.PdfViewer
{
    internal class FixedPageRenderer
    {
        /// <summary>
        /// Turns model fill and stroke colors into GDI+ brushes; one instance serves every element
        /// this renderer draws.
        /// </summary>
        private readonly BrushRenderer brushRenderer;

        /// <summary>
        /// Holds the accumulated PDF-space transform for the element being drawn; DrawPage replaces
        /// it at the start of every page.
        /// </summary>
        private TransformationStack transformations;

        private RadPdfViewerElement pdfViewer;

        /// <summary>
        /// Glyph outlines are multiplied by this before the glyph's own matrix, so an outline
        /// coordinate of 500 becomes 5.
        /// </summary>
        private const double FONT_SCALE_FACTOR = .01;

        public bool IsPreRenderer
        {
            get; private set;
        }

        private BackgroundWorker callerWorker;

        /// <summary>
        /// Reports false when no worker was supplied, so a renderer built without a worker always
        /// draws the whole page.
        /// </summary>
        public bool Canceled
        {
            get
            {
                if (callerWorker != null)
                    return callerWorker.CancellationPending;
                return false;
            }
        }

        public FixedPageRenderer(RadPdfViewerElement pdfViewer, BackgroundWorker callerWorker)
            : this(pdfViewer, false, callerWorker)
        {
        }

        public FixedPageRenderer(RadPdfViewerElement pdfViewer)
            : this(pdfViewer, false, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedPageRenderer"/> class.
        /// </summary>
        /// <param name="pdfViewer">Pdf viewer.</param>
        /// <param name="isPreRenderer">Indicates whether the <see cref="FixedPageRenderer"/> is pre-renderer.</param>
        /// <param name="callerWorker">The caller reference.</param>
        public FixedPageRenderer(RadPdfViewerElement pdfViewer, bool isPreRenderer, BackgroundWorker callerWorker)
        {
            this.pdfViewer = pdfViewer;
            this.callerWorker = callerWorker;

            this.transformations = new TransformationStack();

            this.brushRenderer = new BrushRenderer(pdfViewer);

            this.IsPreRenderer = isPreRenderer;
        }

        public TransformationStack TransformationStack
        {
            get { return this.transformations; }
        }

        private PdfElementsRenderer ElementsRenderer
        {
            get { return this.pdfViewer.ElementsRenderer; }
        }

        /// <summary>
        /// Finished is registered even after a cancellation, because a canceled walk returns from
        /// each element without throwing.
        /// </summary>
        public void DrawPage(ContentCollection content, Graphics graphics, Telerik.Windows.Pdf.Documents.Core.Data.Matrix pageTransform)
        {
            this.pdfViewer.FixedPagePreRenderer.RegisterRendererStarted(this);
            if (this.transformations != null)
            {
                this.transformations.Clear();
            }
            // Starting from a fresh stack rooted at pageTransform makes every element's matrix
            // compose relative to this page only.
            this.transformations = new TransformationStack(pageTransform);
            foreach (IContentElement contentElement in content)
            {
                DrawContentElement(contentElement, graphics);
            }
            this.pdfViewer.FixedPagePreRenderer.RegisterRendererFinished(this);
        }

        /// <summary>
        /// Element types with no case here are skipped without drawing anything.
        /// </summary>
        private void DrawContentElement(IContentElement contentElement, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            switch (contentElement.Type)
            {
                case ContentElementType.Glyph:
                    DrawGlyph((Glyph)contentElement, graphics);
                    break;
                case ContentElementType.Image:
                    DrawImage((Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Image)contentElement, graphics);
                    break;
                case ContentElementType.Path:
                    DrawPath((Path)contentElement, graphics);
                    break;
                case ContentElementType.Container:
                    DrawContainer((Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Container)contentElement, graphics);
                    break;
                case ContentElementType.GlyphLayoutBox:
                    DrawGlyphsLayoutBox((GlyphsLayoutBox)contentElement, graphics);
                    break;
                default:
                    break;
            }
        }

        private void DrawGlyph(Glyph glyph, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            // Scales the outline by FONT_SCALE_FACTOR and shifts it one unit in y, then combines
            // this with the glyph's own matrix before pushing it.
            Telerik.Windows.Pdf.Documents.Core.Data.Matrix glyphScaleTransform = Telerik.Windows.Pdf.Documents.Core.Data.Matrix.Identity;
            glyphScaleTransform.Scale(FONT_SCALE_FACTOR, FONT_SCALE_FACTOR, 0, 0);
            glyphScaleTransform.Translate(0, 1);
            this.transformations.PushTransform(glyphScaleTransform * glyph.TransformMatrix);

            // The previous matrix is kept so the graphics object can be handed back unchanged
            // after the glyph is drawn.
            Matrix oldMatrix = graphics.Transform;
            Matrix newMatrix = oldMatrix.Clone();
            newMatrix.Multiply(PdfElementsRenderer.GetTransformationMatrix(this.transformations.CurrentTransform));

            // A singular matrix, such as one with a zero scale, draws nothing, but the pushed
            // transform is still popped below so the stack stays balanced.
            if (newMatrix.IsInvertible)
            {
                graphics.Transform = newMatrix;
                GraphicsPath glyphPath = this.ElementsRenderer.RenderGlyph(glyph);

                SmoothingMode prevSmothing = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // One context is shared by the fill and stroke brushes of this glyph.
                BrushRendererContext context = new BrushRendererContext();
                if (glyph.IsFilled)
                {
                    GDI_FillPath(this.brushRenderer.RenderBrush(glyph.Fill, context), glyphPath, graphics);
                }
                if (glyph.IsStroked)
                {
                    GDI_DrawPath(glyphPath,
                        this.brushRenderer.RenderBrush(glyph.Stroke, context),
                        PenAlignment.Center,
                        (float)glyph.StrokeThickness,
                        graphics);
                }

                // Smoothing and transform are restored in reverse order of how they were set.
                graphics.SmoothingMode = prevSmothing;
                graphics.Transform = oldMatrix;
            }

            this.transformations.PopTransform();
        }

        /// <summary>
        /// Pushes the container's matrix without touching graphics.Transform; children compose it
        /// into their own transforms when they draw.
        /// </summary>
        internal void DrawContainer(Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Container container, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            this.transformations.PushTransform(container.TransformMatrix);

            // Saved so the clip can be restored after the children are drawn.
            Region oldClip = graphics.Clip;
            if (container.Clip != null)
            {
                // The clip geometry is built with the clip's matrix times the current transform
                // and intersected with the existing clip, so nested containers can only narrow the
                // drawable area.
                graphics.SetClip(this.ElementsRenderer.GetGeometry(container.Clip, container.Clip.TransformMatrix * this.transformations.CurrentTransform), CombineMode.Intersect);
            }

            foreach (IContentElement contentElement in container.Children)
            {
                DrawContentElement(contentElement, graphics);
            }

            // The clip is restored only when this container changed it.
            if (container.Clip != null)
            {
                graphics.Clip = oldClip;
            }

            this.transformations.PopTransform();
        }

        private void DrawPath(Path path, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            this.transformations.PushTransform(path.TransformMatrix);

            Matrix prevMatrix = graphics.Transform;
            Matrix newMatrix = prevMatrix.Clone();
            newMatrix.Multiply(PdfElementsRenderer.GetTransformationMatrix(this.transformations.CurrentTransform));
            graphics.Transform = newMatrix;

            BrushRendererContext context = new BrushRendererContext();
            GraphicsPath gdiPath = this.ElementsRenderer.GetGeometry(path);

            if (path.Fill != null)
            {
                GDI_FillPath(this.brushRenderer.RenderBrush(path.Fill, context), gdiPath, graphics);
            }

            if (path.Stroke != null)
            {
                // Two or more entries become a custom dash pattern. An empty or one-entry array
                // draws a solid line.
                double[] dashArray = path.StrokeDashArray.ToArray();

                if (dashArray.Length > 1)
                {
                    // GDI+ dash lengths are measured in multiples of the pen width. Example: [4,
                    // 0, 2] becomes [4f, 0.13f, 2f].
                    float[] pattern = new float[dashArray.Length];
                    for (int i = 0; i < dashArray.Length; ++i)
                    {
                        pattern[i] = (float)dashArray[i];

                        if (pattern[i] == 0)
                        {
                            pattern[i] = 0.13f; // mimic the solid line width
                        }
                    }

                    GDI_DrawPath(
                    gdiPath,
                    this.brushRenderer.RenderBrush(path.Stroke, context),
                    PenAlignment.Center,
                    (float)path.StrokeThickness,
                    null,
                    pattern,
                    graphics);
                }
                else
                {
                    GDI_DrawPath(
                      gdiPath,
                      this.brushRenderer.RenderBrush(path.Stroke, context),
                      PenAlignment.Center,
                      (float)path.StrokeThickness,
                      graphics);
                }
            }

            // Popping the stack and restoring graphics.Transform act on separate state, so their
            // order does not matter here.
            this.transformations.PopTransform();

            graphics.Transform = prevMatrix;
        }

        /// <summary>
        /// Draw glyph box.
        /// </summary>
        private void DrawGlyphsLayoutBox(GlyphsLayoutBox glyphBox, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            foreach (IContentElement contentElement in glyphBox.Children)
            {
                DrawContentElement(contentElement, graphics);
            }
        }

        /// <summary>
        /// Returns before pushing anything when the format provider gives no source or no pixels,
        /// so the stack stays balanced.
        /// </summary>
        private void DrawImage(Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Image image, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            ImageSource source = pdfViewer.Document.InternalDocument.FormatProvider.GetImageSource(image);
            if (source == null || source.Pixels == null)
            {
                return;
            }

            Bitmap bitmap = this.ElementsRenderer.RenderImage(source, this.callerWorker);

            Matrix transform = graphics.Transform;
            this.transformations.PushTransform(image.TransformMatrix);
            Matrix renderTransform = transform.Clone();
            renderTransform.Multiply(PdfElementsRenderer.GetTransformationMatrix(this.transformations.CurrentTransform));
            graphics.Transform = renderTransform;

            // The bitmap fills the unit square 0,0 to 1,1, so the image's size and position on the
            // page come from its transform alone.
            graphics.DrawImage(bitmap, new System.Drawing.Rectangle(0, 0, 1, 1));

            graphics.Transform = transform;

            // The bitmap is disposed right after drawing and is not kept by this method.
            bitmap.Dispose();

            this.transformations.PopTransform();
        }

        /// <summary>
        /// Solid-line overload with no separate pen brush.
        /// </summary>
        private static void GDI_DrawPath(GraphicsPath path, Brush stroke, PenAlignment penAlignment, float penWidth, Graphics graphics)
        {
            GDI_DrawPath(path, stroke, penAlignment, penWidth, null, System.Drawing.Drawing2D.DashStyle.Solid, graphics);
        }

        /// <summary>
        /// When fill is given it replaces the pen's brush, so stroke only sets the pen's initial
        /// brush. Smoothing is switched to anti-alias for the draw and then restored.
        /// </summary>
        private static void GDI_DrawPath(GraphicsPath path, Brush stroke, PenAlignment penAlignment, float penWidth, Brush fill, System.Drawing.Drawing2D.DashStyle dashStyle, Graphics graphics)
        {
            SmoothingMode prevSmothing = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen pen = new Pen(stroke))
            {
                pen.Width = penWidth;
                pen.Alignment = penAlignment;
                pen.DashStyle = dashStyle;

                if (fill != null)
                {
                    pen.Brush = fill;
                }

                graphics.DrawPath(pen, path);
            }

            graphics.SmoothingMode = prevSmothing;
        }

        /// <summary>
        /// Same as the dash-style overload, but uses a custom dash pattern.
        /// </summary>
        private static void GDI_DrawPath(GraphicsPath path, Brush stroke, PenAlignment penAlignment, float penWidth, Brush fill, float[] pattern, Graphics graphics)
        {
            SmoothingMode prevSmothing = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen pen = new Pen(stroke))
            {
                pen.Width = penWidth;
                pen.Alignment = penAlignment;
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen.DashPattern = pattern;

                if (fill != null)
                {
                    pen.Brush = fill;
                }

                graphics.DrawPath(pen, path);
            }

            graphics.SmoothingMode = prevSmothing;
        }

        /// <summary>
        /// Fills with anti-aliasing and restores the caller's smoothing mode afterwards.
        /// </summary>
        private static void GDI_FillPath(Brush fill, GraphicsPath path, Graphics graphics)
        {
            SmoothingMode prevSmothing = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            graphics.FillPath(fill, path);

            graphics.SmoothingMode = prevSmothing;
        }
    }
}
