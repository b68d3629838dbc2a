// Stand-in for the Telerik fixed-document text layer and the PDF import entry point that the
// in-commit RadPdfViewer sources (src/Telerik/WinControls) use: the characters of each page, a
// caret position that walks them, the selection, text search, and PdfFormatProvider. Written from
// their calls. The PDF engine is not rebuilt: the provider reads a file's page list and page sizes
// only, so pages have no content and no characters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Telerik.Fixed.Legacy;
using Telerik.Windows.Pdf.Documents.Core.Shapes;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal;
using Telerik.Windows.Pdf.Documents.Fixed.Search;

namespace Telerik.Windows.Pdf.Documents.Fixed.Text
{
    /// <summary>One character of a page with its rectangle in page units (top-left origin).</summary>
    public class Character
    {
        public char Value { get; private set; }

        public Rect BoundingRect { get; private set; }

        public double Height
        {
            get { return this.BoundingRect.Height; }
        }
    }

    /// <summary>The characters of one page in reading order; a line break ends each line.</summary>
    public class TextPage
    {
        private readonly List<Character> characters = new List<Character>();

        internal TextPage(RadFixedPageInternal page)
        {
            this.Page = page;
        }

        internal RadFixedPageInternal Page { get; private set; }

        public List<Character> Characters
        {
            get { return this.characters; }
        }

        public string Text
        {
            get { return new string(this.characters.Select(c => c.Value).ToArray()); }
        }
    }

    public class TextDocument
    {
        private readonly RadFixedDocument document;
        private readonly Dictionary<RadFixedPage, TextPage> pages = new Dictionary<RadFixedPage, TextPage>();

        internal TextDocument(RadFixedDocument document)
        {
            this.document = document;
        }

        internal RadFixedDocument Document
        {
            get { return this.document; }
        }

        internal TextPage GetTextPage(RadFixedPageInternal page)
        {
            TextPage textPage;
            if (!this.pages.TryGetValue(page.PublicPage, out textPage))
            {
                textPage = new TextPage(page);
                this.pages[page.PublicPage] = textPage;
            }
            return textPage;
        }

        internal TextPage GetTextPage(int pageIndex)
        {
            return this.GetTextPage(this.document.Pages[pageIndex].InternalRadFixedPage);
        }
    }

    /// <summary>A place between two characters of a page: before the character at Index.</summary>
    public class TextPosition
    {
        private readonly RadFixedDocument document;
        private TextPage textPage;
        private int index;

        public TextPosition(RadFixedDocument document)
        {
            this.document = document;
        }

        public TextPosition(RadFixedPage page)
            : this(page.Document)
        {
            this.textPage = page.Document.InternalDocument.TextDocument.GetTextPage(page.InternalRadFixedPage);
        }

        public TextPosition(TextPosition other)
            : this(other.document)
        {
            this.textPage = other.textPage;
            this.index = other.index;
        }

        public event EventHandler PositionChanging;

        public event EventHandler PositionChanged;

        public TextPage TextPage
        {
            get
            {
                if (this.textPage == null && this.document.Pages.Count > 0)
                {
                    this.textPage = this.document.InternalDocument.TextDocument.GetTextPage(0);
                }
                return this.textPage;
            }
        }

        public RadFixedPage Page
        {
            get { return this.TextPage == null ? null : this.TextPage.Page.PublicPage; }
        }

        public int Index
        {
            get { return this.index; }
        }

        /// <summary>The caret point: the top-left of the next character, or the right of the last one.</summary>
        public Point Location
        {
            get
            {
                List<Character> characters = this.Characters;
                if (characters.Count == 0)
                {
                    return new Point(0, 0);
                }
                if (this.index < characters.Count)
                {
                    return characters[this.index].BoundingRect.Location;
                }
                Rect last = characters[characters.Count - 1].BoundingRect;
                return new Point(last.Right, last.Top);
            }
        }

        private List<Character> Characters
        {
            get { return this.TextPage == null ? new List<Character>() : this.TextPage.Characters; }
        }

        private int PageIndex
        {
            get { return this.Page == null ? 0 : this.Page.PageNo; }
        }

        public Character GetAssociatedCharacter()
        {
            List<Character> characters = this.Characters;
            if (characters.Count == 0)
            {
                return null;
            }
            return characters[Math.Min(this.index, characters.Count - 1)];
        }

        internal int CompareTo(TextPosition other)
        {
            int byPage = this.PageIndex.CompareTo(other.PageIndex);
            return byPage != 0 ? byPage : this.index.CompareTo(other.index);
        }

        public bool MoveToLocation(TextPage page, System.Drawing.Point location)
        {
            int best = 0;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < page.Characters.Count; i++)
            {
                Rect rect = page.Characters[i].BoundingRect;
                double dx = location.X < rect.Left ? rect.Left - location.X : location.X > rect.Right ? location.X - rect.Right : 0;
                double dy = location.Y < rect.Top ? rect.Top - location.Y : location.Y > rect.Bottom ? location.Y - rect.Bottom : 0;
                double distance = dx * dx + dy * dy * 4;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = location.X > rect.Left + rect.Width / 2 && dy == 0 ? i + 1 : i;
                }
            }
            this.Set(page, best);
            return true;
        }

        public void MoveToPosition(TextPosition position)
        {
            this.Set(position.TextPage, position.index);
        }

        public bool MoveToNextPosition()
        {
            if (this.index < this.Characters.Count)
            {
                this.Set(this.TextPage, this.index + 1);
                return true;
            }
            if (this.PageIndex + 1 < this.document.Pages.Count)
            {
                this.Set(this.document.InternalDocument.TextDocument.GetTextPage(this.PageIndex + 1), 0);
                return true;
            }
            return false;
        }

        public bool MoveToPreviousPosition()
        {
            if (this.index > 0)
            {
                this.Set(this.TextPage, this.index - 1);
                return true;
            }
            if (this.PageIndex > 0)
            {
                TextPage previous = this.document.InternalDocument.TextDocument.GetTextPage(this.PageIndex - 1);
                this.Set(previous, previous.Characters.Count);
                return true;
            }
            return false;
        }

        public void MoveToCurrentWordStart()
        {
            string text = this.TextPage == null ? string.Empty : this.TextPage.Text;
            int i = Math.Min(this.index, text.Length);
            while (i > 0 && char.IsLetterOrDigit(text[i - 1]))
            {
                i--;
            }
            this.Set(this.TextPage, i);
        }

        public void MoveToCurrentWordEnd()
        {
            string text = this.TextPage == null ? string.Empty : this.TextPage.Text;
            int i = this.index;
            while (i < text.Length && char.IsLetterOrDigit(text[i]))
            {
                i++;
            }
            this.Set(this.TextPage, i);
        }

        public void MoveToNextWord()
        {
            string text = this.TextPage == null ? string.Empty : this.TextPage.Text;
            int i = this.index;
            while (i < text.Length && char.IsLetterOrDigit(text[i]))
            {
                i++;
            }
            while (i < text.Length && !char.IsLetterOrDigit(text[i]))
            {
                i++;
            }
            this.Set(this.TextPage, i);
        }

        public void MoveToPreviousWord()
        {
            string text = this.TextPage == null ? string.Empty : this.TextPage.Text;
            int i = Math.Min(this.index, text.Length);
            while (i > 0 && !char.IsLetterOrDigit(text[i - 1]))
            {
                i--;
            }
            while (i > 0 && char.IsLetterOrDigit(text[i - 1]))
            {
                i--;
            }
            this.Set(this.TextPage, i);
        }

        public void MoveToLineStart()
        {
            string text = this.TextPage == null ? string.Empty : this.TextPage.Text;
            int i = Math.Min(this.index, text.Length);
            while (i > 0 && text[i - 1] != '\n')
            {
                i--;
            }
            this.Set(this.TextPage, i);
        }

        public void MoveToLineEnd()
        {
            string text = this.TextPage == null ? string.Empty : this.TextPage.Text;
            int i = this.index;
            while (i < text.Length && text[i] != '\n')
            {
                i++;
            }
            this.Set(this.TextPage, i);
        }

        public void MoveLineUp()
        {
            this.MoveToLineStart();
            this.MoveToPreviousPosition();
            this.MoveToLineStart();
        }

        public void MoveLineDown()
        {
            this.MoveToLineEnd();
            this.MoveToNextPosition();
        }

        public void MoveToStartOfDocument()
        {
            if (this.document.Pages.Count > 0)
            {
                this.Set(this.document.InternalDocument.TextDocument.GetTextPage(0), 0);
            }
        }

        public void MoveToEndOfDocument()
        {
            if (this.document.Pages.Count > 0)
            {
                TextPage last = this.document.InternalDocument.TextDocument.GetTextPage(this.document.Pages.Count - 1);
                this.Set(last, last.Characters.Count);
            }
        }

        internal void Set(TextPage page, int newIndex)
        {
            EventHandler changing = this.PositionChanging;
            if (changing != null)
            {
                changing(this, EventArgs.Empty);
            }
            this.textPage = page;
            this.index = Math.Max(0, Math.Min(newIndex, page == null ? 0 : page.Characters.Count));
            EventHandler changed = this.PositionChanged;
            if (changed != null)
            {
                changed(this, EventArgs.Empty);
            }
        }
    }

    public class TextRange
    {
        public TextRange(TextPosition startPosition, TextPosition endPosition)
        {
            this.StartPosition = startPosition;
            this.EndPosition = endPosition;
        }

        public TextPosition StartPosition { get; private set; }

        public TextPosition EndPosition { get; private set; }
    }

    public class TextSelection
    {
        private readonly RadFixedDocument document;
        private TextPosition start;
        private TextPosition end;

        internal TextSelection(RadFixedDocument document)
        {
            this.document = document;
        }

        public event EventHandler SelectionChanged;

        public bool IsEmpty
        {
            get { return this.start == null || this.end == null || this.start.CompareTo(this.end) == 0; }
        }

        public void SetSelectionStart(TextPosition position)
        {
            this.start = new TextPosition(position);
            this.end = new TextPosition(position);
            this.OnSelectionChanged();
        }

        public void SetSelectionEnd(TextPosition position)
        {
            if (this.start == null)
            {
                this.start = new TextPosition(position);
            }
            this.end = new TextPosition(position);
            this.OnSelectionChanged();
        }

        public void SetSelection(TextPosition startPosition, TextPosition endPosition)
        {
            this.start = new TextPosition(startPosition);
            this.end = new TextPosition(endPosition);
            this.OnSelectionChanged();
        }

        public void SelectAll()
        {
            TextPosition first = new TextPosition(this.document);
            first.MoveToStartOfDocument();
            TextPosition last = new TextPosition(this.document);
            last.MoveToEndOfDocument();
            this.SetSelection(first, last);
        }

        public void Clear()
        {
            this.start = null;
            this.end = null;
            this.OnSelectionChanged();
        }

        public bool ContainsPosition(TextPosition position)
        {
            if (this.IsEmpty)
            {
                return false;
            }
            TextPosition from, to;
            this.GetOrdered(out from, out to);
            return position.CompareTo(from) >= 0 && position.CompareTo(to) <= 0;
        }

        public string GetSelectedText()
        {
            if (this.IsEmpty)
            {
                return string.Empty;
            }
            TextPosition from, to;
            this.GetOrdered(out from, out to);
            StringBuilder text = new StringBuilder();
            TextDocument textDocument = this.document.InternalDocument.TextDocument;
            for (int pageIndex = from.Page.PageNo; pageIndex <= to.Page.PageNo; pageIndex++)
            {
                string pageText = textDocument.GetTextPage(pageIndex).Text;
                int first = pageIndex == from.Page.PageNo ? from.Index : 0;
                int last = pageIndex == to.Page.PageNo ? to.Index : pageText.Length;
                text.Append(pageText, first, Math.Max(0, last - first));
            }
            return text.ToString();
        }

        public void GetSelectedTextAsync(Action<string> callback)
        {
            string text = this.GetSelectedText();
            SynchronizationContext context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (context != null)
                {
                    context.Post(s => callback(text), null);
                }
                else
                {
                    callback(text);
                }
            });
        }

        /// <summary>The rectangles of the selected characters of a page; null when none are selected there.</summary>
        public PathGeometry GetSelectionGeometry(RadFixedPage page)
        {
            if (this.IsEmpty)
            {
                return null;
            }
            TextPosition from, to;
            this.GetOrdered(out from, out to);
            if (page.PageNo < from.Page.PageNo || page.PageNo > to.Page.PageNo)
            {
                return null;
            }
            List<Character> characters = this.document.InternalDocument.TextDocument.GetTextPage(page.InternalRadFixedPage).Characters;
            int first = page.PageNo == from.Page.PageNo ? from.Index : 0;
            int last = page.PageNo == to.Page.PageNo ? to.Index : characters.Count;
            PathGeometry geometry = new PathGeometry { IsNonZero = true };
            for (int i = first; i < last && i < characters.Count; i++)
            {
                Rect rect = characters[i].BoundingRect;
                PathFigure figure = new PathFigure { StartPoint = new Point(rect.Left, rect.Top), IsClosed = true };
                figure.Points.Add(new Point(rect.Right, rect.Top));
                figure.Points.Add(new Point(rect.Right, rect.Bottom));
                figure.Points.Add(new Point(rect.Left, rect.Bottom));
                geometry.Figures.Add(figure);
            }
            return geometry.Figures.Count == 0 ? null : geometry;
        }

        private void GetOrdered(out TextPosition from, out TextPosition to)
        {
            bool forward = this.start.CompareTo(this.end) <= 0;
            from = forward ? this.start : this.end;
            to = forward ? this.end : this.start;
        }

        private void OnSelectionChanged()
        {
            EventHandler handler = this.SelectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Search
{
    using Telerik.Windows.Pdf.Documents.Fixed.Text;

    public class TextSearchOptions
    {
        public static readonly TextSearchOptions Default = new TextSearchOptions();

        public bool CaseSensitive { get; set; }

        public bool WholeWordsOnly { get; set; }
    }

    public class SearchResult
    {
        public static readonly SearchResult NotFound = new SearchResult(null, null);

        public SearchResult(TextRange range, string result)
        {
            this.Range = range;
            this.Result = result;
        }

        public TextRange Range { get; private set; }

        /// <summary>The text found; null when nothing was found.</summary>
        public string Result { get; private set; }
    }

    /// <summary>Finds text forwards or backwards from the document's caret, wrapping round the document.</summary>
    public class TextSearch
    {
        private readonly TextDocument textDocument;

        internal TextSearch(TextDocument textDocument)
        {
            this.textDocument = textDocument;
        }

        public SearchResult Find(string text, TextSearchOptions options)
        {
            return Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Text.KMPTextSearch.FindNext(this.textDocument, this.textDocument.Document.CaretPosition, text, options.CaseSensitive, options.WholeWordsOnly);
        }

        public SearchResult FindPrevious(string text, TextSearchOptions options)
        {
            return Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Text.KMPTextSearch.FindPrevious(this.textDocument, this.textDocument.Document.CaretPosition, text, options.CaseSensitive, options.WholeWordsOnly);
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Text
{
    using Telerik.Windows.Pdf.Documents.Fixed.Text;

    /// <summary>Text search over the pages' characters (a plain scan; the name is the callers').</summary>
    public static class KMPTextSearch
    {
        public static SearchResult FindNext(TextDocument document, TextPosition start, string text, bool caseSensitive, bool wholeWordsOnly)
        {
            return Find(document, start, text, caseSensitive, wholeWordsOnly, true);
        }

        public static SearchResult FindPrevious(TextDocument document, TextPosition start, string text, bool caseSensitive, bool wholeWordsOnly)
        {
            return Find(document, start, text, caseSensitive, wholeWordsOnly, false);
        }

        private static SearchResult Find(TextDocument document, TextPosition start, string text, bool caseSensitive, bool wholeWordsOnly, bool forward)
        {
            int pageCount = document.Document.Pages.Count;
            if (string.IsNullOrEmpty(text) || pageCount == 0)
            {
                return SearchResult.NotFound;
            }
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int startPage = start.Page == null ? 0 : start.Page.PageNo;
            for (int step = 0; step <= pageCount; step++)
            {
                int pageIndex = ((forward ? startPage + step : startPage - step) % pageCount + pageCount) % pageCount;
                TextPage page = document.GetTextPage(pageIndex);
                string pageText = page.Text;
                int found = -1;
                if (forward)
                {
                    int from = step == 0 ? Math.Min(start.Index, pageText.Length) : 0;
                    found = NextMatch(pageText, text, from, comparison, wholeWordsOnly);
                }
                else
                {
                    int before = step == 0 ? start.Index - 1 : pageText.Length - 1;
                    found = PreviousMatch(pageText, text, before, comparison, wholeWordsOnly);
                }
                if (found >= 0)
                {
                    TextPosition first = new TextPosition(page.Page.PublicPage);
                    first.Set(page, found);
                    TextPosition last = new TextPosition(page.Page.PublicPage);
                    last.Set(page, found + text.Length);
                    return new SearchResult(new TextRange(first, last), pageText.Substring(found, text.Length));
                }
            }
            return SearchResult.NotFound;
        }

        private static int NextMatch(string pageText, string text, int from, StringComparison comparison, bool wholeWordsOnly)
        {
            while (from <= pageText.Length)
            {
                int found = pageText.IndexOf(text, from, comparison);
                if (found < 0 || !wholeWordsOnly || IsWholeWord(pageText, found, text.Length))
                {
                    return found;
                }
                from = found + 1;
            }
            return -1;
        }

        private static int PreviousMatch(string pageText, string text, int before, StringComparison comparison, bool wholeWordsOnly)
        {
            while (before >= 0 && pageText.Length > 0)
            {
                int found = pageText.LastIndexOf(text, Math.Min(before, pageText.Length - 1), comparison);
                if (found < 0 || !wholeWordsOnly || IsWholeWord(pageText, found, text.Length))
                {
                    return found;
                }
                before = found - 1;
            }
            return -1;
        }

        private static bool IsWholeWord(string pageText, int index, int length)
        {
            bool startOk = index == 0 || !char.IsLetterOrDigit(pageText[index - 1]);
            bool endOk = index + length >= pageText.Length || !char.IsLetterOrDigit(pageText[index + length]);
            return startOk && endOk;
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders
{
    /// <summary>When page content is read; the values match Telerik.WinControls.UI.ReadingMode, which is cast onto it.</summary>
    public enum ReadingMode
    {
        /// <summary>
        /// Only AllAtOnce is defined in this stub. Telerik's ReadingMode also has OnDemand, which
        /// reads page content only when a page is needed.
        /// </summary>
        AllAtOnce
    }

    public class FormatProviderSettings
    {
        public FormatProviderSettings(ReadingMode readingMode)
        {
            this.ReadingMode = readingMode;
        }

        public ReadingMode ReadingMode { get; private set; }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Pdf
{
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders;

    /// <summary>
    /// Imports a PDF file. The PDF engine is not rebuilt: the stand-in checks the header and reads
    /// the page objects and their MediaBox sizes (72 units an inch), so the viewer shows the
    /// document's pages, blank. A file with no readable page is rejected.
    /// </summary>
    public class PdfFormatProvider
    {
        private static readonly Regex PageObject = new Regex(@"/Type\s*/Page(?![a-zA-Z])", RegexOptions.Compiled);
        private static readonly Regex MediaBox = new Regex(@"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]", RegexOptions.Compiled);
        private readonly Stream stream;

        public PdfFormatProvider(Stream stream, FormatProviderSettings settings)
        {
            this.stream = stream;
            this.Settings = settings;
        }

        /// <summary>
        /// In this stub the settings are only stored: Import never reads them and always reads the
        /// whole stream at once. Telerik's provider uses ReadingMode.OnDemand to put off loading
        /// pages until they are needed.
        /// </summary>
        public FormatProviderSettings Settings { get; private set; }

        public RadFixedDocument Import()
        {
            MemoryStream copy = new MemoryStream();
            this.stream.CopyTo(copy);
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(copy.ToArray());
            if (!text.StartsWith("%PDF-", StringComparison.Ordinal))
            {
                throw new InvalidDataException("The stream is not a PDF file.");
            }

            Match defaultBox = MediaBox.Match(text);
            RadFixedDocument document = new RadFixedDocument();
            document.InternalDocument.FormatProvider = this;
            foreach (Match page in PageObject.Matches(text))
            {
                int objectEnd = text.IndexOf("endobj", page.Index, StringComparison.Ordinal);
                int objectStart = text.LastIndexOf(" obj", page.Index, StringComparison.Ordinal);
                string body = objectEnd < 0 ? text.Substring(page.Index) : text.Substring(Math.Max(0, objectStart), objectEnd - Math.Max(0, objectStart));
                Match box = MediaBox.Match(body);
                if (!box.Success)
                {
                    box = defaultBox;
                }
                double width = 612, height = 792;
                if (box.Success)
                {
                    width = Math.Abs(ParseNumber(box.Groups[3].Value) - ParseNumber(box.Groups[1].Value));
                    height = Math.Abs(ParseNumber(box.Groups[4].Value) - ParseNumber(box.Groups[2].Value));
                }
                // Each page is added empty. Its size comes from the page object's own MediaBox, or
                // else the first MediaBox in the file, or else 612 by 792. In this stub no text,
                // images or other page content is imported, unlike Telerik's PdfFormatProvider,
                // which reads each page's content. So every TextPage here keeps an empty
                // Characters list, and selection and search over it find nothing.
                document.AddPage(width, height);
            }
            if (document.Pages.Count == 0)
            {
                throw new InvalidDataException("The PDF file has no readable pages.");
            }
            return document;
        }

        /// <summary>The decoded pixels of an image element; the stand-in decodes no images.</summary>
        public ImageSource GetImageSource(Image image)
        {
            return image.Source;
        }

        private static double ParseNumber(string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
