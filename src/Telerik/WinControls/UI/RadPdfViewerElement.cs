using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Telerik.WinControls.Primitives;
using Telerik.WinControls;
using Telerik.WinControls.Analytics;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Pdf.Documents.Fixed.Text;
using Telerik.Windows.Pdf.Documents.Fixed.Search;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Resources;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Text;
using Telerik.WinControls.PdfViewer;
using Telerik.WinControls.PdfViewer.MouseHandlers;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Displays Pdf documents.
	/// </summary>
	public class RadPdfViewerElement : VirtualizedScrollPanel<RadFixedPage, RadFixedPageElement>, Telerik.WinControls.PdfViewer.IFixedDocumentPresenter, IPrintable
	{
		#region Constructors and initialization
		static RadPdfViewerElement()
		{
			// Standard font streams are registered once per type, before any viewer instance
			// exists.
			FontsManager.InitializeStandardFontStreams();
		}
        /// <summary>
        /// Initializes a new instance of the <see cref="RadPdfViewerElement"/> class.
        /// </summary>
        public RadPdfViewerElement()
        {
            cachedPages = new Dictionary<RadFixedPage, Image>();
            pageUsage = new Dictionary<RadFixedPage, long>();
            this.Items = new List<RadFixedPage>();
            this.Scroller.ScrollMode = ItemScrollerScrollModes.Smooth;
            // The 20 px spacing between pages enters the offset maths in ScaleFactor and
            // GetPageVerticalOffset.
            this.ItemSpacing = 20;
            this.FitItemsToSize = false;
            elementsRenderer = new PdfElementsRenderer();
            this.mouseController = new MouseHandlersController(this);
            this.contextMenu = new PdfViewerContextMenu(this);
            panTimer = new Timer();
            panTimer.Interval = 30;
            panTimer.Tick += new EventHandler(panTimer_Tick);
            fixedPagePreRenderer = new FixedPagePreRenderer(this);
        }

		/// <summary>
		/// Creates the view element.
		/// </summary>
		/// <returns></returns>
		protected override VirtualizedStackContainer<RadFixedPage> CreateViewElement()
		{
			return new PdfViewerStackContainer();
		}

		/// <summary>
		/// CreateElementProvider is overridden by derived classes to create their own item Provider for their own item types.
		/// </summary>
		/// <returns>Created provider.</returns>
		protected override IVirtualizedElementProvider<RadFixedPage> CreateElementProvider()
		{
			return new FixedPageElementProvider(this);
		}


		/// <summary>
		/// Creates the child elements.
		/// </summary>
		protected override void CreateChildElements()
		{
			base.CreateChildElements();
			// The waiting bar is fixed at 200 x 20 and centered. It stays collapsed until
			// StartWaiting.
			this.waitingBar = new RadWaitingBarElement();
			this.waitingBar.StretchHorizontally = this.waitingBar.StretchVertically = false;
			this.waitingBar.MaxSize = new Size(200, 20);
			this.waitingBar.MinSize = new Size(200, 20);
			this.waitingBar.Alignment = ContentAlignment.MiddleCenter;
			waitingBar.Visibility = ElementVisibility.Collapsed;
			Children.Add(this.waitingBar);

			this.DrawFill = true;
			this.GradientStyle = GradientStyles.Solid;
			this.BackColor = Color.FromArgb(255, 212, 212, 212);
			this.BorderColor = (Color.FromArgb(255, 101, 147, 207));
			this.BorderGradientStyle = GradientStyles.Solid;
			this.DrawBorder = true;
            this.Padding = new System.Windows.Forms.Padding(1);
		}
		#endregion


		#region Properties

		/// <summary>
		/// Gets or sets the context menu.
		/// </summary>
		/// <value>The context menu.</value>
		public RadContextMenu ContextMenu
		{
			get { return contextMenu; }
			set { contextMenu = value; }
		}

		/// <summary>
		/// Gets or sets the color of the annotations.
		/// </summary>
		/// <value>The color of the annotations.</value>
		public Color AnnotationsColor
		{
			get
			{
				return this.annotationsColor;
			}
			set
			{
				if (this.annotationsColor != value)
				{
					this.annotationsColor = value;
					this.OnNotifyPropertyChanged("AnnotationsColor");
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the selection.
		/// </summary>
		/// <value>The color of the selection.</value>
		public Color SelectionColor
		{
			get
			{
				return this.selectionColor;
			}
			set
			{
				if (this.selectionColor != value)
				{
					this.selectionColor = value;
					this.OnNotifyPropertyChanged("SelectionColor");
				}
			}
		}
		/// <summary>
		/// Gets the mouse controller.
		/// </summary>
		/// <value>The mouse controller.</value>
		public MouseHandlersController MouseController
		{
			get { return mouseController; }
		}

		/// <summary>
		/// Gets or sets the scale factor.
		/// </summary>
		/// <value>The scale factor.</value>
		public float ScaleFactor
		{
			get
			{
				return scaleFactor;
			}
			set
			{
				// Zoom is clamped to 0.01..62, so gestures, the wheel and callers can never push
				// it to zero, negative or unbounded.
				value = Math.Min(62.0f, Math.Max(0.01f, value));
				if (scaleFactor != value)
				{
					// The anchor keeps the same content under the top edge across a zoom. The
					// page-spacing part of the offset does not scale, so it is taken out, the rest
					// is scaled by the new/old ratio, and the spacing is added back. Example:
					// scrollbar at 1020, current PageNo 3, spacing 20, zoom 1.0 to 2.0 gives (1020
					// - 60) * 2 + 60 = 1980.
					var scrollOffset = Scroller.Traverser.Current == null ? 0 : Scroller.Traverser.Current.InternalRadFixedPage.PageNo * ItemSpacing;
					int verticalOffset = (int)((this.VScrollBar.Value - scrollOffset) * ((double)value / scaleFactor)) + scrollOffset;

					this.scaleFactor = value;
					this.Scroller.UpdateScrollRange();
					this.InvalidateMeasure(true);
					this.InvalidatePages();
					this.OnNotifyPropertyChanged("ScaleFactor");
					this.OnScaleFactorChanged();
					// This is clamped only after UpdateScrollRange, because the scrollbar maximum
					// has just changed for the new scale. Maximum - LargeChange + 1 is the largest
					// value a WinForms scrollbar can reach by user scrolling.
					verticalOffset = Math.Max(0, Math.Min(this.VScrollBar.Maximum - this.VScrollBar.LargeChange + 1, verticalOffset));
					this.VScrollBar.Value = verticalOffset;
				}
			}
		}

		/// <summary>
		/// Gets the document.
		/// </summary>
		/// <value>The document.</value>
		public RadFixedDocument Document
		{
			get { return document; }
			internal set { document = value; }
		}

        /// <summary>
        /// Gets or sets the data reading mode.
        /// </summary>
        /// <value>The reading mode.</value>
        public ReadingMode ReadingMode
        {
            get { return readingMode; }
            set
            {
                if (readingMode != value)
                {
                    readingMode = value;
                    OnNotifyPropertyChanged("ReadingMode");
                }
            }
        }

		/// <summary>
		/// Gets the elements renderer.
		/// </summary>
		/// <value>The elements renderer.</value>
		internal PdfElementsRenderer ElementsRenderer
		{
			get { return elementsRenderer; }
		}
		#endregion

		#region Print

		/// <summary>
		/// Gets or sets a value indicating whether page should be printed scaled to the paper size.
		/// </summary>
		[Description("Scale page when printing to fit the paper size without keeping the aspect ratio.")]
		[DefaultValue(false)]
		[Browsable(false)]
		public bool PrintScalePageToPaperSize
		{
			get
			{
				return printScalePageToPaperSize;
			}
			set
			{
				printScalePageToPaperSize = value;
			}
		}

		/// <summary>
		/// Set or get the orientation of the pages when printing
		/// </summary>
		[Description("Set or get the page orientation when printing.")]
		[DefaultValue(PrintOrientation.Auto)]
		[Browsable(false)]
		public PrintOrientation PrintOrientation
		{
			get
			{
				return printOrientation;
			}
			set
			{
				printOrientation = value;
			}
		}

		#endregion

		#region Public API
		/// <summary>
		/// Gets the page presenter where the caret is located.
		/// </summary>
		/// <returns>Page presenter or null if the caret isn't initialized.</returns>
		public RadFixedPageElement GetFocusedPage()
		{
			RadFixedPage page = this.Document.CaretPosition.TextPage.Page.PublicPage;
			return this.GetElement(page);
		}

		/// <summary>
		/// Gets the page element associated with the given <see cref="RadFixedPage"/>.
		/// </summary>
		/// <param name="page">The Page.</param>
		/// <returns>Page element or null if the page is not currentlly visible.</returns>
		public RadFixedPageElement GetPageElement(RadFixedPage page)
		{
			return this.GetElement(page);
		}

		/// <summary>
		/// Loads the document from the specified path.
		/// </summary>
		/// <param name="path">The path.</param>
		public void LoadDocument(string path)
		{
			if (this.stream != null)
			{
				// Waiting here pumps messages, so the previous worker's RunWorkerCompleted, which
				// runs on the UI thread, can get through.
				while (this.documentLoader.IsBusy)
				{
					System.Threading.Thread.Sleep(50);
					Application.DoEvents();
				}
			}
			UnloadDocument();
			// The stream opened here is owned by the viewer and closed by UnloadDocument.
			this.stream = File.OpenRead(path);
			this.LoadDocument(this.stream);

		}
		/// <summary>
		/// Loads the document from the specified stream 
		/// </summary>
		/// <param name="stream">The stream.</param>
		public void LoadDocument(Stream stream)
		{
			this.stream = stream;
			StartWaiting();
			this.UpdateLayout();
			// The previous worker is disposed before a new one starts. Its handlers have already
			// detached themselves.
			if (this.documentLoader != null)
			{
				this.documentLoader.Dispose();
				this.documentLoader = null;
			}

            ControlTraceMonitor.TrackAtomicFeature(this, "Opened");
			this.documentLoader = new BackgroundWorker();
			this.documentLoader.WorkerSupportsCancellation = true;
			this.documentLoader.DoWork += new DoWorkEventHandler(documentLoader_DoWork);
			this.documentLoader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(documentLoader_RunWorkerCompleted);
			this.documentLoader.RunWorkerAsync(stream);

            ControlTraceMonitor.TrackAtomicFeature(this, "Opened");
		}


		/// <summary>
		/// Returns the Position of the corresponding page in relative to the vertical scrollbar.
		/// </summary>
		/// <param name="page">Target page.</param>
		/// <returns>Vertical scroll bar position of target page.</returns>
		public int GetPageVerticalOffset(RadFixedPage page)
		{
			// Offsets add up each earlier page's element height plus the spacing. Example: pages
			// 800 high with spacing 20 put the third page at 1640. A page not in the document also
			// yields 0, the same as the first page.
			float pos = 0;
			foreach (RadFixedPage p in this.document.Pages)
			{
				if (p == page)
				{
					return (int)pos;
				}
				pos += ((SizeF)this.ViewElement.ElementProvider.GetElementSize(p)).Height + this.ItemSpacing;
			}
			return 0;
		}

		/// <summary>
		/// Shows the context menu at the specified location.
		/// </summary>
		/// <param name="location">The location.</param>
		public void ShowMenu(Point location)
		{
			if (this.contextMenu != null)
			{
				this.contextMenu.ThemeName = this.ElementTree.ThemeName;
				this.contextMenu.Show(this.ElementTree.Control, location.X, location.Y);
			}
		}

		/// <summary>
		/// Updates the user interface of the page
		/// </summary>
		/// <param name="page">The page.</param>
		public void InvalidatePage(RadFixedPage page)
		{
			RadFixedPageElement element = this.GetElement(page);
			if (element != null)
			{
				element.Synchronize();
			}
		}

		/// <summary>
		/// Updates the user interface of all pages
		/// </summary>
		public void InvalidatePages()
		{
            // The cache key is the page alone, not the scale or colors. Images are dropped and
            // queued pre-renders cancelled before elements resynchronize, so nothing drawn for an
            // older state is reused.
            this.ClearCache();
            this.FixedPagePreRenderer.CancellAll();
			foreach (RadFixedPageElement pageElement in this.ViewElement.Children)
			{
				pageElement.Synchronize();
			}
		}

		/// <summary>
		/// Brings the specified text position to the view.
		/// </summary>
		/// <param name="textPosition">The text position.</param>
		public void BringIntoView(TextPosition textPosition)
		{
			Point point = this.GetViewPointFromTextPosition(textPosition);
			Rectangle viewBounds = new Rectangle(this.GetScrollOffset(), this.ViewElement.Size);

			// Scrolling happens only when the point is outside the view. A point past the right
			// edge is placed at the right edge. A column already in view keeps the current
			// horizontal offset, and a row already in view keeps the current top. Otherwise the
			// point becomes the new top-left.
			if (!viewBounds.Contains(point))
			{
				if (point.X > viewBounds.Right)
				{
					point.X = point.X - viewBounds.Width;
				}
				else if (point.X >= viewBounds.Left)
				{
					point.X = viewBounds.X;
				}

				if (point.Y >= viewBounds.Top && point.Y <= viewBounds.Bottom)
				{
					point.Y = viewBounds.Top;
				}

				this.ScrollTo(point.X, point.Y);
			}
		}

		/// <summary>
		/// Gets the view point from text position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns></returns>
		public Point GetViewPointFromTextPosition(TextPosition position)
		{
			Point point;			
			if (position == null || position.TextPage == null || position.TextPage.Page == null)
			{
				return Point.Empty;
			}
			// Page coordinates are scaled, and the page's offset is added to give view
			// coordinates. Example: location (100, 50) at scale 1.5 on a page starting at 1640
			// gives (150, 1715).
			Point locationInControl = (Point)position.Location;
			locationInControl.X = (int)(locationInControl.X * this.ScaleFactor);
			locationInControl.Y = (int)(locationInControl.Y * this.ScaleFactor);
			locationInControl.Y = locationInControl.Y + this.GetPageVerticalOffset(position.Page);
			point = new Point(locationInControl.X, locationInControl.Y);
			return point;
		}

		/// <summary>
		/// Copies the selected text to the clipboard.
		/// </summary>
		public void Copy()
		{
			if (this.Document == null || this.Document.Selection.IsEmpty)
			{
				return;
			}
			if (this.Document == null || this.Document.Selection.IsEmpty)
			{
				return;
			}
			StartWaiting();
			this.Document.Selection.GetSelectedTextAsync(
				delegate(string text)
				{
					// Clipboard.SetText needs the UI (STA) thread, so the text is marshalled
					// through Invoke.
					this.ElementTree.Control.Invoke(new MethodInvoker(delegate
					{
						Clipboard.SetText(text);
						this.StopWaiting();
					}));
				});
		}

		/// <summary>
		/// Selects the specified range.
		/// </summary>
		/// <param name="startPosition">Start position</param>
		/// <param name="endPosition">End position</param>           
		public void Select(TextPosition startPosition, TextPosition endPosition)
		{
			if (this.Document == null)
			{
				return;
			}
			this.Document.Selection.SetSelection(startPosition, endPosition);
			this.BringIntoView(startPosition);
		}

		/// <summary>
		/// Selects the specified result.
		/// </summary>
		/// <param name="result"></param>
		public void Select(SearchResult result)
		{
			this.Document.Selection.SetSelection(result.Range.StartPosition, result.Range.EndPosition);
			this.BringIntoView(result.Range.StartPosition);
		}

		/// <summary>
		/// Selects all text.
		/// </summary>
		public void SelectAll()
		{
			this.Document.Selection.SelectAll();
		}

		/// <summary>
		/// Deselects all selected text.
		/// </summary>
		public void DeselectAll()
		{
			this.Document.Selection.Clear();
		}

		/// <summary>
		/// Gets the selected text.
		/// </summary>
		/// <returns></returns>
		public string GetSelectedText()
		{
			if (this.Document == null)
			{
				return string.Empty;
			}
			return this.Document.Selection.GetSelectedText();
		}

		/// <summary>
		/// Gets the selected text asynchronous.
		/// </summary>
		/// <param name="callback"></param>
		public void GetSelectedTextAsync(Action<string> callback)
		{
			if (this.Document == null)
			{
				return;
			}
			this.Document.Selection.GetSelectedTextAsync(callback);
		}

		/// <summary>
		/// Finds the next occurrence of the specified text in the document.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		public SearchResult Find(string text)
		{
			return this.Find(text, TextSearchOptions.Default);
		}

		/// <summary>
		/// Finds the next occurrence of the specified text in the document.
		/// </summary>
		/// <param name="text">The text to find.</param>
		/// <param name="options">Additional search options.</param>
		/// <returns></returns>
		public SearchResult Find(string text, TextSearchOptions options)
		{
			if (this.Document == null)
			{
				return SearchResult.NotFound;
			}
			return this.Document.InternalDocument.TextSearch.Find(text, options);
		}

		/// <summary>
		/// pageNumber is 1-based, and only matches that start on that page count. A match on a
		/// later page returns NotFound, which ends the search for this page.
		/// </summary>
		public SearchResult Find(string text, int pageNumber)
		{
			this.InitFind(text, TextSearchOptions.Default, true, pageNumber);
			SearchResult result = KMPTextSearch.FindNext(this.document.InternalDocument.TextDocument, this.startPosition, text, false, false);
			if (result == SearchResult.NotFound)
			{
				return result;
			}
			if (result.Range.StartPosition.Page.PageNo != pageNumber)
			{
				return SearchResult.NotFound;
			}
			// The start moves one position past the match start, so the next call finds the
			// following occurrence, including overlapping ones.
			this.startPosition.MoveToPosition(result.Range.StartPosition);
			this.startPosition.MoveToNextPosition();
			return result;
		}

		/// <summary>
		/// Initializes the find.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="options">The options.</param>
		/// <param name="forward">if set to <c>true</c> [forward].</param>
		private void InitFind(string text, TextSearchOptions options, bool forward, int pageNumber)
		{
			if (this.document == null)
			{
				return;
			}
			// Search state is rebuilt only when the text or the page changes. Repeated calls with
			// the same arguments continue after the previous match. The page number is stored
			// zero-based.
			if (this.searchText != text || this.pageNumber != pageNumber - 1)
			{
				this.pageNumber = pageNumber - 1;
				this.startPosition = new TextPosition(this.document.Pages[this.pageNumber]);
				this.searchText = text;
				
				this.startPosition.MoveToPosition(new TextPosition(this.document.Pages[this.pageNumber]));
			}
		}

		/// <summary>
		/// Finds the previous occurrence of the specified text in the document.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		public SearchResult FindPrevious(string text)
		{
			return this.FindPrevious(text, TextSearchOptions.Default);
		}
		/// <summary>
		/// Finds the previous occurrence of the specified text in the document.
		/// </summary>
		/// <param name="text">The text to find.</param>
		/// <param name="options">Additional search options.</param>
		/// <returns></returns>      
		public SearchResult FindPrevious(string text, TextSearchOptions options)
		{
			if (this.Document == null)
			{
				return SearchResult.NotFound;
			}
			return this.Document.InternalDocument.TextSearch.FindPrevious(text, options);
		}

		/// <summary>
		/// Starts the waiting indicator.
		/// </summary>
		public void StartWaiting()
		{
			this.waitingBar.Visibility = ElementVisibility.Visible;
			this.waitingBar.StartWaiting();
		}

		/// <summary>
		/// Stops the waiting indicator.
		/// </summary>
		public void StopWaiting()
		{
			this.waitingBar.StopWaiting();
			this.waitingBar.Visibility = ElementVisibility.Collapsed;
		}
		#endregion

		#region Overrides

		private void panTimer_Tick(object sender, EventArgs e)
		{
			Point cLocation = this.ElementTree.Control.PointToClient(Control.MousePosition);
			// Every 30 ms the view scrolls by the mouse's distance from where the middle button
			// went down, so speed grows with distance. Example: 40 px below gives 40 px per tick,
			// about 1333 px per second.
			this.Scroll(cLocation.X - this.middleDownPoint.X, cLocation.Y - this.middleDownPoint.Y);
		}

		protected override void OnPanGesture(PanGestureEventArgs args)
		{
			base.OnPanGesture(args);
			// A touch pan is treated as a left-button drag. It starts only inside the page view,
			// and all later updates are forwarded.
			if (args.IsBegin)
			{
				Rectangle rect = ViewElement.ControlBoundingRectangle;
				if (rect.Contains(args.Location))
				{
					MouseController.RegisterMouseLeftButtonDown(false, false, args.Location, SourceType.Touch);
					args.Handled = true;
				}
			}
			else if (args.IsEnd)
			{
				MouseController.RegisterMouseLeftButtonUp(SourceType.Touch);
				args.Handled = true;
			}
			else if (!args.IsBegin && !args.IsEnd)
			{
				MouseController.RegisterMouseMove(args.Location);
				args.Handled = true;
			}
		}

		protected override void OnZoomGesture(ZoomGestureEventArgs args)
		{
			base.OnZoomGesture(args);
			// The gesture factor multiplies the current zoom. The ScaleFactor setter applies the
			// 0.01..62 limits.
			var newScale = this.ScaleFactor * (float)args.ZoomFactor;
			this.ScaleFactor = (newScale);
			args.Handled = true;
		}

		protected override void PaintChildren(Telerik.WinControls.Paint.IGraphics graphics, Rectangle clipRectange, float angle, SizeF scale, bool useRelativeTransformation)
		{
			// The pre-renderer is paused while the visible pages paint and resumed afterwards. It
			// is resumed only for documents with more than one page.
			this.fixedPagePreRenderer.Stop();
			base.PaintChildren(graphics, clipRectange, angle, scale, useRelativeTransformation);
			if (this.document != null && this.document.Pages.Count > 1)
			{
				this.fixedPagePreRenderer.Start();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Processes the mouse down event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		/// <param name="shift">The shift state.</param>
		/// <param name="control">The control state.</param>
		/// <returns>True if the event is handled.</returns>
		public virtual bool ProcessMouseDown(MouseEventArgs e, bool shift, bool control)
		{
			if (this.document == null)
			{
				return false;
			}
			if (e.Button == MouseButtons.Right)
			{
				this.ShowMenu(e.Location);
				return false;
			}
				if (e.Button == MouseButtons.Middle)
				{
					// Capture keeps mouse messages coming while panning outside the control. It is
					// released on middle button up.
					this.Capture = true;
					this.middleDownPoint = e.Location;
					this.ElementTree.Control.Cursor = Cursors.NoMove2D;
					this.panTimer.Start();
				}
				if (e.Button == MouseButtons.Left)
				{
					Rectangle r = this.ViewElement.ControlBoundingRectangle;
					if (r.Contains(e.Location))
					{
						if (e.Clicks <= 1)
						{
							this.MouseController.RegisterMouseLeftButtonDown(control, shift, e.Location, SourceType.Mouse);
						}
						else
						{
							// The controller receives the extra clicks beyond the first. A
							// double-click passes 1.
							this.MouseController.RegisterMouseLeftButtonDownMultipleTimes(control, shift, e.Location, e.Clicks - 1, SourceType.Mouse);
						}
						Rectangle rr = this.ViewElement.ControlBoundingRectangle;
						if (rr.Contains(e.Location))
						{
							this.ElementTree.Control.Cursor = this.MouseController.GetCursor(e.Location);
						}
						else
						{
							this.ElementTree.Control.Cursor = Cursors.Default;
						}
					}
				}

			return false;
		}

		/// <summary>
		/// Processes the mouse move event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		/// <param name="shift">The shift state.</param>
		/// <param name="control">The control state.</param>
		/// <returns>True if the event is handled.</returns>
		public virtual bool ProcessMouseMove(MouseEventArgs e, bool shift, bool control)
		{

			// Middle-button moves are ignored here because panning is driven by the timer.
			if (e.Button == MouseButtons.Middle || this.document == null)
			{
				return false;
			}
				this.MouseController.RegisterMouseMove(e.Location);
				Rectangle r = this.ViewElement.ControlBoundingRectangle;
				// While captured, the controller's cursor is kept even outside the view, so drags
				// show a consistent cursor.
				if (r.Contains(e.Location) || this.Capture)
				{
					this.ElementTree.Control.Cursor = MouseController.GetCursor(e.Location);
				}
				else
				{
					this.ElementTree.Control.Cursor = Cursors.Default;
				}
			return false;
		}

		/// <summary>
		/// Processes the mouse up event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		/// <param name="shift">The shift state.</param>
		/// <param name="control">The control state.</param>
		/// <returns>True if the event is handled.</returns>
		public virtual bool ProcessMouseUp(MouseEventArgs e, bool shift, bool control)
		{
			if (this.document == null)
			{
				return false;
			}

			if (e.Button == MouseButtons.Middle)
			{
				this.Capture = false;
				this.panTimer.Stop();
			}
				if (e.Button == MouseButtons.Left)
				{
					this.MouseController.RegisterMouseLeftButtonUp(SourceType.Mouse);
				}

				Rectangle r = this.ViewElement.ControlBoundingRectangle;
				if (r.Contains(e.Location))
				{
					this.ElementTree.Control.Cursor = MouseController.GetCursor(e.Location);
				}
				else
				{
					this.ElementTree.Control.Cursor = Cursors.Default;
				}

			return false;
		}

		/// <summary>
		/// Processes the mouse wheel event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		/// <param name="shift">The shift state.</param>
		/// <param name="control">The control state.</param>
		/// <returns>True if the event is handled.</returns>
		public virtual bool ProcessMouseWheel(MouseEventArgs e, bool shift, bool control)
		{
			if (this.document == null)
			{
				return false;
			}

			float scale = this.ScaleFactor;
			if (control)
			{
				// Ctrl+wheel zooms by 10% per notch in either direction. The two steps are not
				// inverses: in then out gives 0.99.
				if (e.Delta > 0)
				{
					scale *= 1.1f;
				}
				else
				{
					scale *= 0.9f;
				}
				this.ScaleFactor = scale;
			}
			else
			{
				// Each wheel event scrolls a fixed 30 px, whatever the size of the delta.
				int value = VScrollBar.Value + Math.Sign(e.Delta) * -30;
				value = Math.Max(0, Math.Min(VScrollBar.Maximum - VScrollBar.LargeChange + 1, value));
				VScrollBar.Value = value;
			}

			return false;
		}

		public virtual bool ProcessKeyDown(KeyEventArgs e)
		{
			if (this.Document == null)
			{
				return false;
			}
			{
				// In text selection mode the arrow keys move the caret. Otherwise they scroll 20
				// px. Home and End always move the caret.
				if (e.KeyCode == Keys.Down)
				{
					if (this.Mode == FixedDocumentViewerMode.TextSelection)
					{
						this.Document.CaretPosition.MoveLineDown();
					}
					else
					{
						this.Scroll(0, 20);
					}

					this.Invalidate();
				}

				if (e.KeyCode == Keys.Up)
				{
					if (this.Mode == FixedDocumentViewerMode.TextSelection)
					{
						this.Document.CaretPosition.MoveLineUp();
					}
					else
					{
						this.Scroll(0, -20);
					}
					this.Invalidate();
				}

				if (e.KeyCode == Keys.Left)
				{
					if (this.Mode == FixedDocumentViewerMode.TextSelection)
					{
						if (e.Control)
						{
							this.Document.CaretPosition.MoveToPreviousWord();
						}
						else
						{
							this.Document.CaretPosition.MoveToPreviousPosition();
						}
					}
					else
					{
						this.Scroll(-20, 0);
					}

					this.Invalidate();
				}

				if (e.KeyCode == Keys.Right)
				{
					if (this.Mode == FixedDocumentViewerMode.TextSelection)
					{
						if (e.Control)
						{
							this.Document.CaretPosition.MoveToNextWord();
						}
						else
						{
							this.Document.CaretPosition.MoveToNextPosition();
						}
					}
					else
					{
						this.Scroll(20, 0);
					}

					this.Invalidate();
				}

				if (e.KeyCode == Keys.Home)
				{
					if (e.Control)
					{
						this.Document.CaretPosition.MoveToStartOfDocument();
					}
					else
					{
						this.Document.CaretPosition.MoveToLineStart();
					}
				}

				if (e.KeyCode == Keys.End)
				{
					if (e.Control)
					{
						this.Document.CaretPosition.MoveToEndOfDocument();
					}
					else
					{
						this.Document.CaretPosition.MoveToLineEnd();
					}
				}

				if (e.KeyCode == Keys.PageDown)
				{
					this.PageDown();
				}

				if (e.KeyCode == Keys.PageUp)
				{
					this.PageUp();
				}

				if (e.KeyCode == Keys.A && e.Control)
				{
					this.SelectAll();
				}

				if (e.KeyCode == Keys.C && e.Control)
				{
					this.Copy();
				}
			}

			return false;
		}

		/// <summary>
		/// Processes the capture lost event.
		/// </summary>
		/// <returns>True if the event is handled.</returns>
		public virtual bool ProcessCaptureLost()
		{
			this.mouseController.RegisterMouseLostCapture();
			return false;
		}

		/// <summary>
		/// Measures the content of the element.
		/// </summary>
		/// <param name="availableSize">The size available for measuring.</param>
		/// <returns>The desired size of the element.</returns>
		protected override SizeF MeasureOverride(SizeF availableSize)
		{
			// The waiting bar is measured and arranged only while visible. The base layout handles
			// the pages.
			if (this.waitingBar.Visibility == ElementVisibility.Visible)
			{
				this.waitingBar.Measure(availableSize);
			}

			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Arranges the contents of the element.
		/// </summary>
		/// <param name="finalSize">The size available for arranging the element.</param>
		/// <returns>The size that has been used to arrange the content.</returns>
		protected override SizeF ArrangeOverride(SizeF finalSize)
		{
			if (this.waitingBar.Visibility == ElementVisibility.Visible)
			{
				this.waitingBar.Arrange(this.GetClientRectangle(finalSize));
			}

			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Disposes the managed resources.
		/// </summary>
		protected override void DisposeManagedResources()
		{
			base.DisposeManagedResources();
			// Cached rendered elements are released with the element.
			this.elementsRenderer.ClearCache();
		}

		/// <summary>
		/// Updates the element on measure.
		/// </summary>
		/// <param name="availableSize">Size of the available.</param>
		/// <returns></returns>
		protected override bool UpdateOnMeasure(SizeF availableSize)
		{
			this.HScrollBar.Maximum = Scroller.MaxItemWidth;
			// After the horizontal maximum shrinks, for example on zoom out, the current value is
			// pulled back into range.
			HScrollBar.Value = Math.Max(0, Math.Min(this.HScrollBar.Value, this.HScrollBar.Maximum - this.HScrollBar.LargeChange + 1));
			return base.UpdateOnMeasure(availableSize);
		}
		

		/// <summary>
		/// Unwires the document events.
		/// </summary>
		protected virtual void UnwireDocumentEvents()
		{
			if (this.document == null)
			{
				return;
			}
			this.document.Selection.SelectionChanged -= new EventHandler(this.Selection_SelectionChanged);
			this.document.CaretPosition.PositionChanged -= new EventHandler(this.CaretPosition_PositionChanged);
            this.document.InternalDocument.AnnotationClicked -= new EventHandler<Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs>(document_AnnotationClicked);
        }

		/// <summary>
		/// Wires the document events.
		/// </summary>
		protected virtual void WireDocumentEvents()
		{
			if (this.document == null)
			{
				return;
			}
			this.document.Selection.SelectionChanged += new EventHandler(this.Selection_SelectionChanged);
			this.document.CaretPosition.PositionChanged += new EventHandler(this.CaretPosition_PositionChanged);
            this.document.InternalDocument.AnnotationClicked += new EventHandler<Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs>(document_AnnotationClicked);
        }

		void document_AnnotationClicked(object sender, Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs e)
		{
			OnAnnotationClicked(e);
		}

		void CaretPosition_PositionChanged(object sender, EventArgs e)
		{
			// Caret moves scroll themselves into view before listeners are notified.
			this.BringIntoView(this.document.CaretPosition);
			this.OnCaretPositionChanged();
		}

		void Selection_SelectionChanged(object sender, EventArgs e)
		{
			this.Invalidate();
			this.OnSelectionChanged();
		}

		/// <summary>
		/// Handles the DoWork event of the documentLoader control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
		private void documentLoader_DoWork(object sender, DoWorkEventArgs e)
		{
			// Each worker is used for one load. The handler detaches itself so that a worker
			// cannot import twice.
			documentLoader.DoWork -= new DoWorkEventHandler(documentLoader_DoWork);

			var stream = e.Argument as Stream;
			if (stream != null)
			{
                // The viewer's ReadingMode is cast by value onto the import library's enum, so the
                // two enums must keep matching numeric values.
                var mode = (Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.ReadingMode)readingMode;
                // This runs on the worker thread. The imported document is only stored here.
                // Handlers, items and events are set up on the UI thread in RunWorkerCompleted.
                this.document = new PdfFormatProvider(stream, new Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.FormatProviderSettings(mode)).Import();
			}
		}

		/// <summary>
		/// Unload the loaded document
		/// </summary>
		public void UnloadDocument()
		{
			if(this.stream != null)
				stream.Close();

			this.stream = null;

			// Events are unwired while document is still set, because UnwireDocumentEvents does
			// nothing once document is null.
			this.UnwireDocumentEvents();
			this.InvalidatePages();
			this.document = null;
			this.elementsRenderer.ClearCache();
			this.mouseController.Release();
			this.Scroller.Traverser.Reset();
			// The scroll position goes back to the top so that the next document starts at its
			// first page.
			this.Scroller.Scrollbar.Value = 0;
			this.Items = new List<RadFixedPage>();
			this.OnDocumentUnloaded();

            ControlTraceMonitor.TrackAtomicFeature(this, "Closed");
		}

		/// <summary>
		/// Fires when the data-parsing throws an error. By default a message box is displayed with the error message.
		/// </summary>
		[Description("Fires when an external data-parsing throws an exception.")]
		[Browsable(true)]
		[Category("Behavior")]
		public event PdfExceptionEventHandler DataError;

		protected virtual void OnDataError(object sender, PdfExceptionEventArgs e)
		{
			if (this.DataError != null)
			{
				this.DataError(this, e);
			}
			else
			{
				// The message box is the fallback only when nobody handles DataError.
				MessageBox.Show(e.Exception.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handles the RunWorkerCompleted event of the documentLoader control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		private void documentLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A load can finish after the element is gone. Touching layout or handlers then is
			// skipped.
			if (this.IsDisposed || IsDisposing)
			{
				return;
			}
			documentLoader.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(documentLoader_RunWorkerCompleted);
			// Interaction state is reset before the outcome is checked, so that a failed load also
			// leaves no stale handlers or scroll position.
			this.elementsRenderer.ClearCache();
			this.mouseController.Release();
			this.UnwireDocumentEvents();
			this.Scroller.Traverser.Reset();
			this.Scroller.Scrollbar.Value = 0;
			if (e.Error != null)
			{
				// The worker's exception surfaces here as a data error on the UI thread. It is not
				// thrown.
				OnDataError(this, new PdfExceptionEventArgs(new Exception("Error loading document: " + e.Error.Message)));
			}

			if (this.document == null || e.Error != null)
			{
				this.StopWaiting();
				return;
			}			
			// Handlers are bound to the new document before Items is filled and events are wired.
			// A page created or an event raised can then rely on them.
			this.mouseController.InitializeHandlers(this.document);
			this.StopWaiting();
			this.Items = new List<RadFixedPage>(this.document.Pages);
			this.WireDocumentEvents();
			// DocumentLoaded is raised only after a successful import, never after an error.
			this.OnDocumentLoaded();
        }

		internal IMouseHandler GetMouseHandlerByName(string name)
		{
			return this.MouseHandlersController.GetMouseHandlerByName(name);
		}

		public MouseHandlersController MouseHandlersController
		{
			get { return this.mouseController; }
		}

		/// <summary>
		/// Gets or sets the mouse mode.
		/// </summary>
		/// <value>The mode.</value>
		public FixedDocumentViewerMode Mode
		{
			get
			{
				return this.viewerMode;
			}
			set
			{
				if (this.viewerMode != value)
				{
					this.viewerMode = value;
					this.OnNotifyPropertyChanged("Mode");
					this.OnViewerModeChanged();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether presenter scroll horizontally.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance can scroll horizontally; otherwise, <c>false</c>.
		/// </value>
		public bool CanScrollHorizontally
		{
			get
			{
				return this.HScrollBar.Visibility == ElementVisibility.Visible;
			}
		}

		/// <summary>
		/// Gets a value indicating whether presenter scroll vertically.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance can scroll vertical; otherwise, <c>false</c>.
		/// </value>
		public bool CanScrollVertically
		{
			get
			{
				return this.VScrollBar.Visibility == ElementVisibility.Visible;
			}
		}

		/// <summary>
		/// Gets the current page.
		/// </summary>
		/// <value>The current page.</value>
		public RadFixedPage CurrentPage
		{
			get
			{
				// The current page is the first item the traverser yields, that is the topmost
				// realized page. It is null when there are no items.
				var e = this.Scroller.Traverser.GetEnumerator();
				e.MoveNext();
				return e.Current as RadFixedPage;
			}
		}

		/// <summary>
		/// Show the caret on the page presenter where the caret is located.
		/// </summary>
		public void ShowCaret()
		{
			var r = this.GetFocusedPage();
			if (r == null)
				return;
			r.ShowCaret();
		}

		/// <summary>
		/// Hides the caret.
		/// </summary>
		public void HideCaret()
		{
			var r = this.GetFocusedPage();
			if (r == null)
				return;
            r.HideCaret();
		}

		public Point GetScrollOffset()
		{
			return new Point(this.HScrollBar.Value, this.VScrollBar.Value);
		}

		public void Scroll(double? offsetX, double? offsetY)
		{
			var x = (double)this.HScrollBar.Value;
			var offX = offsetX ?? 0;
			var newHValue = x + offX;

			var y = (double)this.VScrollBar.Value;
			var offY = offsetY ?? 0;
			var newVValue = y + offY;
			// A null offset means no movement on that axis. This calls the base ScrollTo, not the
			// clamping overload below.
			base.ScrollTo(newHValue, newVValue);
		}

		public void ScrollTo(double? x, double? y)
		{
			if (x != null)
			{
			// Each given axis is clamped to 0..Maximum - LargeChange + 1. A null axis is left
			// untouched.
			int value = (int)x.Value;
				value = Math.Max(0, Math.Min(this.HScrollBar.Maximum - this.HScrollBar.LargeChange + 1, value));
				this.HScrollBar.Value = value;
			}
			if (y != null)
			{
			int vValue = (int)y.Value;
				vValue = Math.Max(0, Math.Min(this.VScrollBar.Maximum - this.VScrollBar.LargeChange + 1, vValue));
				this.VScrollBar.Value = vValue;
			}
		}

        public bool GetLocationFromViewPoint(Point viewPoint, out RadFixedPage page, out Point location)
        {
            // The scroll offset is subtracted, then the point is made relative to the page element
            // and divided by the zoom. Example: view X 300 with the element at 100 and scale 2
            // gives page X 100.
            viewPoint.Offset(-HScrollBar.Value, -VScrollBar.Value);
            RadFixedPageElement element = ElementTree.GetElementAtPoint(viewPoint) as RadFixedPageElement;

            page = element?.Data;
            if (element == null)
            {
                location = Point.Empty;
                return false;
            }
            location = new Point(
                (int)((viewPoint.X - element.ControlBoundingRectangle.X) / ScaleFactor),
                (int)((viewPoint.Y - element.ControlBoundingRectangle.Y) / ScaleFactor));
            // This returns false when no page element is under the point, and also when the
            // element has no page bound.
            return page != null;
        }

		/// <summary>
		/// Goes to the previous page (if any).
		/// </summary>
		public void PageUp()
		{
			if (this.CurrentPage != null)
			{
				this.GoToPage(this.CurrentPage.PageNo - 1);
			}
		}

		/// <summary>
		/// Goes to the next page (if any).
		/// </summary>
		public void PageDown()
		{
			if (this.CurrentPage != null)
			{
				this.GoToPage(this.CurrentPage.PageNo + 1);
			}
		}

		/// <summary>
		/// Goes to the page.
		/// </summary>
		/// <param name="pageNo">The page no.</param>
		public void GoToPage(int pageNo)
		{
			if (this.document != null && this.document.Pages.Count > 0)
			{
				// The page number is 1-based and clamped to 1..Count. PageUp on the first page and
				// PageDown on the last page therefore stay where they are.
				pageNo = Math.Min(this.document.Pages.Count, Math.Max(1, pageNo));
				this.Scroller.ScrollToItem(this.document.Pages[pageNo - 1]);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Goes to the specified destination.
		/// </summary>
		/// <param name="dest">The dest.</param>
		public void GoToDestination(Destination dest)
		{
			// Destinations from another document are ignored, so the scroll never jumps to an
			// unrelated page.
			if (dest == null || dest.Page == null || this.Document != dest.Page.Document)
			{
				return;
			}
			double horizontal;
            dest.TryGetHorizontalOffsetOnPage(new global::Telerik.Fixed.Legacy.Size(Size.Width, Size.Height), out horizontal);
			double vertical;
            dest.TryGetVerticalOffsetOnPage(new global::Telerik.Fixed.Legacy.Size(Size.Width, Size.Height), out vertical);

			double offset = this.GetPageVerticalOffset(dest.Page);
			double scrollOffsetX = horizontal;
			double scrollOffsetY = vertical;
			// Only positive destination offsets are scaled into view pixels. Zero or negative
			// values pass through unchanged. The horizontal offset is not combined with any page
			// position.
			if (scrollOffsetX > 0)
			{
				scrollOffsetX *= this.ScaleFactor;
			}

			if (scrollOffsetY > 0)
			{
				scrollOffsetY *= this.ScaleFactor;
			}
			this.ScrollTo(scrollOffsetX, offset + scrollOffsetY);
		}

		public void UpdatePresenterLayout()
		{
			this.InvalidateMeasure(true);
			this.UpdateLayout();
		}

		public virtual IVirtualizedElement<RadFixedPage> CreatePageElement(RadFixedPage data, object context)
		{
			// Handlers of PageElementCreating may replace the element through args.PageElement.
			// Whatever is left there is used.
			var args = new RadFixedPageElementEventArgs(new RadFixedPageElement(data, this));
			this.OnPageElementCreating(args);
			return args.PageElement;
		}

		#endregion

		#region Events

		public event EventHandler DocumentLoaded;

		public event EventHandler DocumentUnloaded;

		public event EventHandler<Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs> AnnotationClicked;

		public event EventHandler ScaleFactorChanged;

		public event EventHandler CaretPositionChanged;

		public event EventHandler SelectionChanged;

		public event RadFixedPageElementEventHandler PageElementCreating;

		public event EventHandler ViewerModeChanged;

		protected virtual void OnDocumentLoaded()
		{
			if (this.DocumentLoaded != null)
			{
				this.DocumentLoaded(this, EventArgs.Empty);
			}
		}

		protected virtual void OnDocumentUnloaded()
		{
			if (this.DocumentUnloaded != null)
			{
				this.DocumentUnloaded(this, EventArgs.Empty);
			}
		}

		protected virtual void OnAnnotationClicked(Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs e)
		{
			if (this.AnnotationClicked != null)
			{
				this.AnnotationClicked(this, e);
			}
		}

		protected virtual void OnScaleFactorChanged()
		{
			if (this.ScaleFactorChanged != null)
			{
				this.ScaleFactorChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnCaretPositionChanged()
		{
			if (this.CaretPositionChanged != null)
			{
				this.CaretPositionChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnSelectionChanged()
		{
			if (this.SelectionChanged != null)
			{
				this.SelectionChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnPageElementCreating(RadFixedPageElementEventArgs args)
		{
			if (this.PageElementCreating != null)
			{
				this.PageElementCreating(this, args);
			}
		}

		protected virtual void OnViewerModeChanged()
		{
			if (this.ViewerModeChanged != null)
			{
				this.ViewerModeChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region IPrintable

		int IPrintable.BeginPrint(Telerik.WinControls.UI.RadPrintDocument sender, PrintEventArgs args)
		{
			// The page count tells the print document how many pages to request. It is 0 when no
			// document is loaded.
			if (this.document == null)
			{
				return 0;
			}
			return this.document.Pages.Count;
		}

		bool IPrintable.EndPrint(Telerik.WinControls.UI.RadPrintDocument sender, PrintEventArgs args)
		{
			return true;
		}

		/// <summary>
		/// pageNumber 0 prints the current page. Otherwise it is 1-based. The return value tells
		/// the print document whether another page follows, so the last page returns false.
		/// </summary>
		bool IPrintable.PrintPage(int pageNumber, Telerik.WinControls.UI.RadPrintDocument sender, PrintPageEventArgs args)
		{
			if (this.document == null)
			{
				return false;
			}
			FixedPageRenderer mDoc = new FixedPageRenderer(this);

			RadFixedPage page;
			if (pageNumber == 0)
			{
				page = this.CurrentPage;
			}
			else
			{
				page = document.Pages[pageNumber - 1];
			}

			// In on-demand reading mode a page's content may not be parsed yet, so it is loaded
			// before drawing.
			if (page.InternalRadFixedPage.Content == null)
			{
				page.InternalRadFixedPage.LoadContent();
			}

			Margins margins = sender.DefaultPageSettings.Margins;

			// Header and footer space is reserved only when at least one of their three texts is
			// set. Otherwise the page uses that height.
			int headerHeight = string.IsNullOrEmpty(sender.RightHeader) && string.IsNullOrEmpty(sender.LeftHeader) && string.IsNullOrEmpty(sender.MiddleHeader) ? 0 : sender.HeaderHeight;
			int footerHeight = string.IsNullOrEmpty(sender.RightFooter) && string.IsNullOrEmpty(sender.LeftFooter) && string.IsNullOrEmpty(sender.MiddleFooter) ? 0 : sender.FooterHeight;

			int x = margins.Left;
			int y = headerHeight + margins.Top;
			int height = sender.DefaultPageSettings.Bounds.Height - (headerHeight + footerHeight + margins.Top + margins.Bottom);
			int width = sender.DefaultPageSettings.Bounds.Width - (margins.Left + margins.Right);
			var printableArea = new Rectangle(x, y, width, height);

			// Scale factors map page units onto the printable area. Example: area 700 x 1000 and
			// page 612 x 792 give scaleX about 1.144 and scaleY about 1.263.
			double scaleX = printableArea.Width / page.ActualWidth;
			double scaleY = (double)printableArea.Height / page.ActualHeight;
			double scale = Math.Min(scaleX, scaleY);
			// By default one uniform factor, the smaller one, keeps the aspect ratio.
			// PrintScalePageToPaperSize stretches each axis on its own instead.
			if (!PrintScalePageToPaperSize)
			{
				scaleX = scale;
				scaleY = scale;
			}

			Graphics g = args.Graphics;

			// The leftover space is split evenly to center the page. In the example above the page
			// is 906 high, so it is shifted (1000 - 906) / 2, about 47, down. When stretching,
			// both offsets are 0.
			var centerOffsetX = (float)(Math.Abs(printableArea.Width - (page.ActualWidth * scaleX)) / 2);
			var centerOffsetY = (float)(Math.Abs(printableArea.Height - (page.ActualHeight * scaleY)) / 2);
			// The transform is saved and restored so that headers, footers and later pages drawn
			// on the same Graphics are not affected.
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.TranslateTransform(printableArea.X + centerOffsetX, printableArea.Y + centerOffsetY);
			g.ScaleTransform((float)scaleX, (float)scaleY);
			mDoc.DrawPage(page.InternalRadFixedPage.Content, g, page.InternalRadFixedPage.TransformMatrix);
			g.Restore(state);

			return (pageNumber < document.Pages.Count);
		}

		Form IPrintable.GetSettingsDialog(Telerik.WinControls.UI.RadPrintDocument document)
		{
			PdfPrintSettingsDialog dialog = new PdfPrintSettingsDialog(document);
			return dialog;
		}

		/// <summary>
		/// Prints the pdf document.
		/// </summary>
		public virtual void Print()
		{
			this.Print(false);
		}

		/// <summary>
		/// Prints the pdf document.
		/// </summary>
		/// <param name="showPrinterSettings">Indicates whether the printer settings dialog should be shown.</param>
		public virtual void Print(bool showPrinterSettings)
		{
			RadPrintDocument document = new RadPrintDocument();
			this.Print(showPrinterSettings, document);
		}

		/// <summary>
		/// Prints the pdf document with specific fontsAndColorsSettings.
		/// </summary>
		/// <param name="showPrinterSettings">Indicates whether the printer settings dialog should be shown.</param>
		/// <param name="document">Represents a document that is used to print a Pdf document.</param>
		public virtual void Print(bool showPrinterSettings, RadPrintDocument document)
		{
		    if (document == null)
		    {
		        return;
		    }

		    document.AssociatedObject = this;
		    // Orientation must be set before the dialog or Print reads the page settings.
		    UpdatePrintLandscapeMode(document);

		    if (showPrinterSettings)
		    {
		        PrintDialog pDialog = new PrintDialog();
		        pDialog.Document = document;
		        pDialog.AllowPrintToFile = true;
		        pDialog.AllowCurrentPage = true;
		        pDialog.AllowSelection = true;
		        pDialog.AllowSomePages = true;
		        pDialog.UseEXDialog = true;

		        if (pDialog.ShowDialog() == DialogResult.OK)
		        {
		            document.Print();  
                    ControlTraceMonitor.TrackAtomicFeature(this, "Print");
		        }
		    }
		    else
		    {
		        document.Print();
                ControlTraceMonitor.TrackAtomicFeature(this, "Print");
		    }
		}

		/// <summary>
        /// Shows a RadPrintPreviewDialog.
        /// </summary>
        public virtual void PrintPreview()
        {
            RadPrintDocument document = new RadPrintDocument();
            this.UpdatePrintLandscapeMode(document);
            this.PrintPreview(document);
        }

        /// <summary>
        /// Shows a RadPrintPreviewDialog.
        /// </summary>
        public virtual void PrintPreview(RadPrintDocument document)
        {
            if (document != null)
            {
                document.AssociatedObject = this;
                RadPrintPreviewDialog dialog = new RadPrintPreviewDialog(document);
                dialog.ThemeName = ((RadControl)this.ElementTree.Control).ThemeName;
                ControlTraceMonitor.TrackAtomicFeature(this, "PrintPreview");
                dialog.ShowDialog();
            }
        }

		private void UpdatePrintLandscapeMode(RadPrintDocument printDocument)
		{
			var printOrientation = this.PrintOrientation;
			switch (printOrientation)
			{
				case PrintOrientation.Auto:
					// With no pages, Auto leaves the print document's orientation as it was.
					if (this.document == null || this.document.Pages == null || this.document.Pages.Count < 1)
					{
						return;
					}

					// Auto orientation looks only at the first page. Landscape is used when that
					// page is wider than it is tall.
					printDocument.Landscape = this.Document.Pages[0].ActualWidth > this.Document.Pages[0].ActualHeight;
					break;

				case PrintOrientation.Portrait:
					printDocument.Landscape = false;
					break;

				case PrintOrientation.Landscape:
					printDocument.Landscape = true;
					break;
			}
		}

		#endregion

        #region Caching

        private Dictionary<RadFixedPage, Image> cachedPages;
        private Dictionary<RadFixedPage, long> pageUsage;
        private long cacheCounter;

        internal FixedPagePreRenderer FixedPagePreRenderer
        {
            get
            {
                return fixedPagePreRenderer;
            }
        }

        private int CachedPagesComparer(KeyValuePair<RadFixedPage, long> A, KeyValuePair<RadFixedPage, long> B)
        {
            return A.Value.CompareTo(B.Value);
        }

        /// <summary>
        /// Least-recently-used image cache keyed only by page. Each store or read stamps the page
        /// with an increasing counter. When the count exceeds the capacity, the pages with the
        /// smallest stamps are evicted. Example: capacity 6 with a 7th page stored evicts the one
        /// entry touched longest ago, never the page just stored.
        /// </summary>
        internal void CachePage(RadFixedPage page, Image rendered)
        {
            cachedPages[page] = rendered;
            pageUsage[page] = ++cacheCounter;
            var cacheCapacity = this.GetCacheCapacity();
            if (cachedPages.Count > cacheCapacity)
            {
                var list = new List<KeyValuePair<RadFixedPage, long>>(pageUsage);
                list.Sort(CachedPagesComparer);
                var needToFree = cachedPages.Count - cacheCapacity;
                // needToFree is at most the overflow, so only the oldest entries go. The
                // ContainsKey guard tolerates usage entries that have no image.
                for (int i = 0; i < Math.Min(list.Count, needToFree); i++)
                {
                    if (cachedPages.ContainsKey(list[i].Key))
                    {
                        cachedPages.Remove(list[i].Key);
                        pageUsage.Remove(list[i].Key);
                    }
                }
            }
        }

        internal bool IsPageCached(RadFixedPage page)
        {
            return cachedPages.ContainsKey(page);
        }

        internal Image GetCachedPage(RadFixedPage page)
        {
            if (cachedPages.ContainsKey(page))
            {
                // A read counts as use, so pages that are still painted stay in the cache.
                pageUsage[page] = ++cacheCounter;
                return cachedPages[page];
            }
            return null;
        }

        internal int GetCacheCapacity()
        {            
            // Capacity is three images per realized page element, with a floor of 6. Example: 4
            // visible page elements give 12, and 1 element gives 6.
            return Math.Max(6, this.ViewElement.Children.Count * 3);
        }

        /// <summary>
        /// The counter is reset together with both maps so that stamps stay comparable.
        /// </summary>
        internal void ClearCache()
        {
            cachedPages.Clear();
            pageUsage.Clear();
            cacheCounter = 0;
        }

        #endregion

		#region Fields

		private RadFixedDocument document;
		private RadWaitingBarElement waitingBar;
		private MouseHandlersController mouseController;
		private BackgroundWorker documentLoader;
		private System.Drawing.Point middleDownPoint;
		private Timer panTimer;

		/// <summary>
		/// Pdf document
		/// </summary>
		internal Stream stream;

		/// <summary>
		/// Renders visual page elements on demand when needed.
		/// </summary>
		internal PdfElementsRenderer elementsRenderer;

		private Color annotationsColor = Color.FromArgb(128, 169, 169, 169);
        private ReadingMode readingMode = ReadingMode.OnDemand;
        private Color selectionColor = Color.FromArgb(128, 0, 115, 255);
		private float scaleFactor = 1.0f;
		private FixedDocumentViewerMode viewerMode = FixedDocumentViewerMode.Pan;

		private RadContextMenu contextMenu;

		private bool printScalePageToPaperSize;

		private PrintOrientation printOrientation;
		private TextPosition startPosition;
		private string searchText;
		private int pageNumber = -1;

        private FixedPagePreRenderer fixedPagePreRenderer;
		#endregion
	}
}
