// Stand-in for the Telerik fixed-document model that the in-commit RadPdfViewer sources
// (src/Telerik/WinControls) show: documents, pages, their content tree, brushes, annotations,
// actions and destinations. The PDF engine that fills it (a renderer) is not rebuilt: the stand-in
// PdfFormatProvider reads only the page list and page sizes of a file, so pages show blank.
using System;
using System.Collections.Generic;
using Telerik.Fixed.Legacy;
using Telerik.Windows.Pdf.Documents.Core.Data;
using Telerik.Windows.Pdf.Documents.Core.Shapes;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal;
using Telerik.Windows.Pdf.Documents.Fixed.Search;
using Telerik.Windows.Pdf.Documents.Fixed.Text;

namespace Telerik.Windows.Pdf.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        private readonly List<RadFixedPage> pages = new List<RadFixedPage>();

        public RadFixedDocument()
        {
            this.InternalDocument = new RadFixedDocumentInternal(this);
            this.CaretPosition = new TextPosition(this);
            this.Selection = new TextSelection(this);
        }

        public List<RadFixedPage> Pages
        {
            get { return this.pages; }
        }

        public TextPosition CaretPosition { get; private set; }

        public TextSelection Selection { get; private set; }

        internal RadFixedDocumentInternal InternalDocument { get; private set; }

        internal RadFixedPage AddPage(double width, double height)
        {
            RadFixedPage page = new RadFixedPage(this, this.pages.Count, width, height);
            this.pages.Add(page);
            return page;
        }
    }

    public class RadFixedPage
    {
        private readonly AnnotationCollection annotations = new AnnotationCollection();

        internal RadFixedPage(RadFixedDocument document, int pageNo, double width, double height)
        {
            this.Document = document;
            this.PageNo = pageNo;
            this.ActualWidth = width;
            this.ActualHeight = height;
            this.InternalRadFixedPage = new RadFixedPageInternal(this);
        }

        public RadFixedDocument Document { get; private set; }

        /// <summary>The zero-based index of the page.</summary>
        public int PageNo { get; private set; }

        public double ActualWidth { get; private set; }

        public double ActualHeight { get; private set; }

        public AnnotationCollection Annotations
        {
            get { return this.annotations; }
        }

        internal RadFixedPageInternal InternalRadFixedPage { get; private set; }

        /// <summary>Annotations come with the page's content; the stand-in reads none.</summary>
        internal void LoadAnnotations()
        {
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Internal
{
    public enum ContentElementType
    {
        Path,
        Glyph,
        Image,
        Container,
        GlyphLayoutBox
    }

    public interface IContentElement
    {
        ContentElementType Type { get; }
    }

    public class ContentCollection : List<IContentElement>
    {
    }

    public abstract class ContentElement : IContentElement
    {
        protected ContentElement()
        {
            this.TransformMatrix = Matrix.Identity;
        }

        public abstract ContentElementType Type { get; }

        public Matrix TransformMatrix { get; set; }
    }

    public class Path : ContentElement
    {
        private readonly List<double> strokeDashArray = new List<double>();

        public override ContentElementType Type
        {
            get { return ContentElementType.Path; }
        }

        public PathGeometry Data { get; set; }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }

        public List<double> StrokeDashArray
        {
            get { return this.strokeDashArray; }
        }
    }

    public class Glyph : ContentElement
    {
        public override ContentElementType Type
        {
            get { return ContentElementType.Glyph; }
        }

        /// <summary>The glyph's outline in glyph units.</summary>
        public PathGeometry Outline { get; set; }

        public bool IsFilled { get; set; }

        public bool IsStroked { get; set; }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }
    }

    public class Image : ContentElement
    {
        public override ContentElementType Type
        {
            get { return ContentElementType.Image; }
        }

        public ImageSource Source { get; set; }
    }

    /// <summary>Decoded image pixels, 32-bit ARGB, row by row.</summary>
    public class ImageSource
    {
        /// <summary>
        /// Nothing in this stub sets Width, Height or Pixels, so every instance reports 0 by 0 with
        /// null Pixels, unlike a decoded image, which carries its size and pixel data.
        /// </summary>
        public int Width { get; private set; }

        public int Height { get; private set; }

        public int[] Pixels { get; private set; }
    }

    public class Container : ContentElement
    {
        private readonly ContentCollection children = new ContentCollection();

        public override ContentElementType Type
        {
            get { return ContentElementType.Container; }
        }

        public ContentCollection Children
        {
            get { return this.children; }
        }

        public Path Clip { get; set; }
    }

    public class GlyphsLayoutBox : ContentElement
    {
        private readonly ContentCollection children = new ContentCollection();

        public override ContentElementType Type
        {
            get { return ContentElementType.GlyphLayoutBox; }
        }

        public ContentCollection Children
        {
            get { return this.children; }
        }
    }

    public abstract class Brush
    {
        protected Brush()
        {
            this.AlphaConstant = 255;
        }

        /// <summary>The brush's opacity, 0 to 255.</summary>
        public double AlphaConstant { get; set; }
    }

    public class SolidColorBrush : Brush
    {
        public Core.Imaging.Color Color { get; set; }
    }

    public struct GradientStop
    {
        public Core.Imaging.Color Color { get; set; }

        public double Offset { get; set; }
    }

    public abstract class GradientBrush : Brush
    {
        protected GradientBrush()
        {
            this.GradientStops = new GradientStop[0];
            this.Transform = Matrix.Identity;
        }

        public Core.Imaging.Color StartColor { get; set; }

        public Core.Imaging.Color EndColor { get; set; }

        public GradientStop[] GradientStops { get; set; }

        public Matrix Transform { get; set; }
    }

    public class LinearGradientBrush : GradientBrush
    {
        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }
    }

    public class RadialGradientBrush : GradientBrush
    {
        public Point StartPoint { get; set; }

        public double Radius1 { get; set; }

        public double Radius2 { get; set; }
    }

    public class TileBrush : Brush
    {
        public TileBrush()
        {
            this.Transform = Matrix.Identity;
        }

        public Container Element { get; set; }

        public Matrix Transform { get; set; }

        public Rect BoundingBox { get; set; }
    }

    internal class RadFixedDocumentInternal
    {
        public RadFixedDocumentInternal(RadFixedDocument publicDocument)
        {
            this.PublicDocument = publicDocument;
            this.TextDocument = new TextDocument(publicDocument);
            this.TextSearch = new TextSearch(this.TextDocument);
        }

        public event EventHandler<AnnotationEventArgs> AnnotationClicked;

        public RadFixedDocument PublicDocument { get; private set; }

        public PdfFormatProvider FormatProvider { get; set; }

        public TextDocument TextDocument { get; private set; }

        public TextSearch TextSearch { get; private set; }

        public void OnAnnotationClicked(object sender, AnnotationEventArgs e)
        {
            EventHandler<AnnotationEventArgs> handler = this.AnnotationClicked;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }

    internal class RadFixedPageInternal
    {
        public RadFixedPageInternal(RadFixedPage publicPage)
        {
            this.PublicPage = publicPage;
            // PDF user space has its origin bottom-left; the view's is top-left.
            this.TransformMatrix = new Matrix(1, 0, 0, -1, 0, publicPage.ActualHeight);
        }

        public RadFixedPage PublicPage { get; private set; }

        public RadFixedDocumentInternal Document
        {
            get { return this.PublicPage.Document.InternalDocument; }
        }

        public int PageNo
        {
            get { return this.PublicPage.PageNo; }
        }

        public Matrix TransformMatrix { get; private set; }

        public ContentCollection Content { get; private set; }

        /// <summary>Reads the page's content tree; the stand-in reads none, so the page is blank.</summary>
        public void LoadContent()
        {
            if (this.Content == null)
            {
                this.Content = new ContentCollection();
            }
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Navigation
{
    /// <summary>A place in the document: a page and, optionally, a point on it (top-left origin).</summary>
    public class Destination
    {
        public RadFixedPage Page { get; set; }

        public double? Left { get; set; }

        public double? Top { get; set; }

        public bool TryGetHorizontalOffsetOnPage(Size pageSize, out double offset)
        {
            offset = this.Left ?? 0;
            return this.Left.HasValue;
        }

        public bool TryGetVerticalOffsetOnPage(Size pageSize, out double offset)
        {
            offset = this.Top ?? 0;
            return this.Top.HasValue;
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Actions
{
    public enum ActionType
    {
        GoTo,
        Uri
    }

    public abstract class Action
    {
        internal abstract ActionType ActionType { get; }
    }

    public class UriAction : Action
    {
        internal override ActionType ActionType
        {
            get { return ActionType.Uri; }
        }

        public Uri Uri { get; set; }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations
{
    using Telerik.Windows.Pdf.Documents.Fixed.Model.Actions;
    using Telerik.Windows.Pdf.Documents.Fixed.Model.Navigation;

    public abstract class Annotation
    {
        /// <summary>The annotation's rectangle in page units, top-left origin.</summary>
        public Rect BoundingRect { get; set; }
    }

    public class Link : Annotation
    {
        public Action Action { get; set; }

        public Destination Destination { get; set; }
    }

    public class AnnotationCollection : List<Annotation>
    {
        /// <summary>The topmost annotation whose rectangle holds the point; null when none does.</summary>
        public Annotation GetAnnotationFromLocation(Point location)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].BoundingRect.Contains(location))
                {
                    return this[i];
                }
            }
            return null;
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs
{
    public class AnnotationEventArgs : System.EventArgs
    {
        public AnnotationEventArgs()
        {
        }

        public RadFixedPage Page { get; set; }

        public Annotation Annotation { get; set; }

        public bool Handled { get; set; }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Common
{
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Classes
{
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Collections
{
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.CommonProperties
{
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Fonts
{
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Resources
{
    /// <summary>The fonts pages draw their glyphs with.</summary>
    public static class FontsManager
    {
        /// <summary>Registers the standard PDF fonts; the stand-in draws no glyphs, so there are none to load.</summary>
        public static void InitializeStandardFontStreams()
        {
        }
    }
}
