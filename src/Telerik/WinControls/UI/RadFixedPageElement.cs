/*
 * Draws one PDF page inside the viewer's virtualized list and responds to clicks on that page's
 * annotations. The viewer hands a page over through Attach. Attach creates three background
 * workers, starts loading annotations if they are missing, wires annotation and caret events, and
 * then calls Synchronize to take a cached bitmap from the owner. Painting is lazy. Missing page
 * content starts the loader and a blank page is shown. Loaded content is either drawn directly at
 * the owner's scale or rendered once to a bitmap that the owner caches. The selection, the pressed
 * annotation and the caret are then painted on top. Detach clears the per-page state and releases
 * the workers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security;
using System.Timers;
using System.Windows.Forms;
using Telerik.WinControls.PdfViewer;
using Telerik.WinControls.PdfViewer.MouseHandlers;
using Telerik.Windows.Pdf.Documents.Core.Shapes;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Actions;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Navigation;
using Matrix = Telerik.Windows.Pdf.Documents.Core.Data.Matrix;
using Rect = Telerik.Fixed.Legacy.Rect;

namespace Telerik.WinControls.UI {
	#region RadFixedPageElement

	public class RadFixedPageElement : LightVisualElement, IVirtualizedElement<RadFixedPage> {

		/// <summary>
		/// Upper limit on the scaled page area (width × height × scale²) for which a bitmap is
		/// cached. For example, a 612×792 page at scale 4 gives 7,755,264 and is cached, while at
		/// scale 6 it gives 17,449,344 and is redrawn directly on every paint.
		/// </summary>
		internal const int MAX_BITMAP_SIZE = 14400000;

		RadFixedPage  page;
		/// <summary>
		/// Whole-page bitmap at the current scale, also stored in the owner's cache; null until it
		/// is rendered or fetched.
		/// </summary>
		Image renderedPage;

		RadPdfViewerElement owner;

		/// <summary>
		/// Loads page content; the other two workers load annotations and render the bitmap. All
		/// three are recreated on each Attach and disposed in ReleaseWorkers.
		/// </summary>
		BackgroundWorker pageLoaderWorker;
		BackgroundWorker annotationsLoader;
		BackgroundWorker pageRendererWorker;

		/// <summary>
		/// Used on the UI thread for direct and synchronous drawing; the render worker builds its
		/// own renderer bound to that worker.
		/// </summary>
		FixedPageRenderer  pageRenderer;

		Caret caret;

		/// <summary>
		/// Initializes a new instance of the <see cref="RadFixedPageElement"/> class.
		/// </summary>
		public RadFixedPageElement() : this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RadFixedPageElement"/> class.
		/// </summary>
		/// <param name="owner">RadPdfViewerElement control</param>
		public RadFixedPageElement(RadPdfViewerElement owner) : this(null, owner) {

		}

		/// <summary>
		/// The page is assigned before Attach, so a non-null page is treated as already held and
		/// Detach runs before the element attaches again.
		/// </summary>
		public RadFixedPageElement(RadFixedPage page, RadPdfViewerElement owner) {			
			this.page = page;
			this.owner = owner;
			this.caret = new Caret(this);
			this.pageRenderer = new FixedPageRenderer(this.owner);

			Attach(page, null);
		}

		/// <summary>
		/// Annotation under a pressed left button; set on mouse down, cleared on mouse up or lost
		/// capture, and painted as a highlight.
		/// </summary>
		Annotation annotation;
		/// <summary>
		/// When false, every paint draws the page directly instead of going through a bitmap.
		/// </summary>
		bool cachePaint = true;
		/// <summary>
		/// When true the bitmap is rendered on pageRendererWorker; when false it is rendered
		/// synchronously inside PaintContent.
		/// </summary>
		bool asyncRender = true;

		protected override void CreateChildElements()
		{
			base.CreateChildElements();

			this.DrawBorder = true;
			this.DrawFill = true;

			this.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);

			this.GradientStyle = GradientStyles.Solid;
			this.BackColor = Color.White;

			this.BorderBoxStyle = BorderBoxStyle.SingleBorder;
			this.BorderGradientStyle = GradientStyles.Solid;
			this.BorderColor = Color.FromArgb(255, 108, 108, 108);

			this.ClipDrawing = true;
			this.StretchVertically = this.StretchHorizontally = false;		
		}

		/// <summary>
		/// Gets a value indicating the owner of the current RadFixedPageElement.
		/// </summary>		
		public RadPdfViewerElement PdfViewerElement {
			get {
				return this.owner;
			}
		}

		public RadFixedPage Page {
			get {
				return this.Data as RadFixedPage;
			}
		}
		
		PdfElementsRenderer ElementsRenderer {
			get {
				return this.owner.ElementsRenderer;
			}
		}

		protected override void PaintContent(Telerik.WinControls.Paint.IGraphics graphics) {
			// With no page attached, or while the owner's pre-renderer is working on this page,
			// only the background and border are painted.
			if (this.page == null || this.owner.FixedPagePreRenderer.IsBeingRendered(this.page)) {
				// paint white page
				base.PaintContent(graphics);
				return;
			}

			// Content not loaded yet: the loader is started at most once because of the IsBusy
			// check, and its completion invalidates the element so the next paint finds the
			// content.
			if (this.page.InternalRadFixedPage.Content == null) {
				if (!this.pageLoaderWorker.IsBusy) {
					this.pageLoaderWorker.RunWorkerAsync(this.page);
				}
				// Paint page with white background to eliminate flickering on loading

				base.PaintContent(graphics);
				return;
			}

			// Direct path, used when caching is off or the scaled area exceeds MAX_BITMAP_SIZE.
			// Saving and restoring the state keeps the scale transform out of the overlay painting
			// that follows.
			if (!this.cachePaint || this.page.ActualWidth * this.page.ActualHeight * this.PdfViewerElement.ScaleFactor * PdfViewerElement.ScaleFactor > MAX_BITMAP_SIZE) {
				Object state = graphics.SaveState();
				graphics.ScaleTransform(new SizeF(this.owner.ScaleFactor, this.owner.ScaleFactor));
				this.pageRenderer.DrawPage(this.page.InternalRadFixedPage.Content, (Graphics)graphics.UnderlayGraphics, this.page.InternalRadFixedPage.TransformMatrix);
				graphics.RestoreState(state);
			}
			else {
				// No bitmap yet. Either it is rendered here and cached, or the worker is started.
				// Until the worker completes, no page content is drawn; its completion sets
				// renderedPage and invalidates.
				if (this.renderedPage == null) {
					if (!this.asyncRender) {
						// Size is the page size times the scale, truncated; a 612×792 page at
						// scale 1.5 gives 918×1188.
						this.renderedPage = new Bitmap((int)(this.page.ActualWidth * this.owner.ScaleFactor), (int)(this.page.ActualHeight * this.owner.ScaleFactor));
						using (Graphics gfx = Graphics.FromImage(renderedPage)) {
							gfx.ScaleTransform(this.owner.ScaleFactor, this.owner.ScaleFactor);
							this.pageRenderer.DrawPage(this.page.InternalRadFixedPage.Content, gfx, this.page.InternalRadFixedPage.TransformMatrix);
						}

						this.PdfViewerElement.CachePage(this.page, this.renderedPage);
					}
					else if (this.pageRendererWorker != null && !this.pageRendererWorker.IsBusy) {
						this.pageRendererWorker.RunWorkerAsync(this.page);
					}
				}

				if (this.renderedPage != null) {
					graphics.DrawBitmap(this.renderedPage, 0, 0);
				}
			}

			// Overlays are painted in this order over the page content, and the base border is
			// painted last.
			this.DrawSelection(graphics);
			this.DrawAnnotation(graphics, this.annotation);
			this.caret.Paint(graphics);
			base.PaintContent(graphics);
		}

		/// <summary>
		/// The bounding box is in page units; it is scaled to view pixels and filled with the
		/// owner's AnnotationsColor.
		/// </summary>
		protected virtual void DrawAnnotation(Telerik.WinControls.Paint.IGraphics graphics, Annotation annot) {			
			if (annot == null) {
				return;
			}									
			Rect boundBox = annot.BoundingRect;
			boundBox.Scale(this.owner.ScaleFactor, this.owner.ScaleFactor);
			graphics.FillRectangle((Rectangle)boundBox, this.PdfViewerElement.AnnotationsColor);
		}			

		/// <summary>
		/// Asks the document selection for this page's geometry, which is null when nothing is
		/// selected here. It scales the geometry about the origin and fills it with Winding so that
		/// overlapping pieces do not cancel out.
		/// </summary>
		protected virtual void DrawSelection(Telerik.WinControls.Paint.IGraphics graphics) {
			PathGeometry geometry = this.page.Document.Selection.GetSelectionGeometry(this.page);

			if (geometry != null) {
				Matrix matrix = Matrix.Identity;
				matrix.Scale(this.owner.ScaleFactor, this.owner.ScaleFactor, 0, 0);

				GraphicsPath path = this.ElementsRenderer.GetGeometry(geometry, matrix);
				path.FillMode = FillMode.Winding;

				graphics.FillPath(this.PdfViewerElement.SelectionColor, path);
			}
		}

		/// <summary>
		/// The desired size ignores availableSize and is the page size times the scale, so a page
		/// must be attached before measuring.
		/// </summary>
		protected override System.Drawing.SizeF MeasureOverride(System.Drawing.SizeF availableSize) {
			base.MeasureOverride(availableSize);
			return new System.Drawing.SizeF((float)this.page.ActualWidth * this.owner.ScaleFactor, (float)this.page.ActualHeight * this.owner.ScaleFactor);
		}

		/// <summary>
		/// Order matters. The previous page is detached, fresh workers are made, and the new page
		/// is stored; a null page returns here with workers ready. Otherwise annotations load if
		/// absent, the caret is synced, events are wired, OnAttached runs, and Synchronize picks up
		/// any cached bitmap.
		/// </summary>
		public void Attach(RadFixedPage data, object context) {
			if (this.page != null) {
				Detach();
			}
			
			InitializeWorkers();

			this.page = data as RadFixedPage;

			if (this.page == null) {
				return;
			}

			if (this.page.Annotations == null) {
				this.annotationsLoader.RunWorkerAsync(this.page);
			}

			this.UpdateCaret();

			WireEvents();
			OnAttached();
			Synchronize();
		}

		public RadFixedPage Data {
			get { return this.page; }
		}

		/// <summary>
		/// Resets the page, bitmap and pressed annotation, unwires events, hides the caret, and
		/// cancels and disposes the workers; a bitmap already in the owner's cache stays there.
		/// </summary>
		public void Detach() {
			this.page = null;
			this.renderedPage = null;
			this.annotation = null;
			UnwireEvents();
			this.caret.Hide();
			ReleaseWorkers();
			OnDetached();			
		}
		
		/// <summary>
		/// Accepts any page, so any element can be reused for any page.
		/// </summary>
		public virtual bool IsCompatible(RadFixedPage data, object context) {
			return true;
		}
		
		/// <summary>
		/// GetCachedPage also refreshes the page's usage stamp in the owner's cache. Without a
		/// cached bitmap, the render worker is unhooked and replaced. The old worker's result then
		/// never reaches pageRenderer_RunWorkerCompleted, and the next paint can start a new render
		/// instead of finding a busy worker.
		/// </summary>
		public void Synchronize() {
			this.renderedPage = this.PdfViewerElement.GetCachedPage(page);

			if (renderedPage == null) {
				this.pageRendererWorker.DoWork -= new DoWorkEventHandler(pageRenderer_DoWork);
				this.pageRendererWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(pageRenderer_RunWorkerCompleted);
				this.pageRendererWorker.Dispose();
				this.pageRendererWorker = null;

				this.pageRendererWorker = new BackgroundWorker();
				this.pageRendererWorker.WorkerSupportsCancellation = true;
				this.pageRendererWorker.DoWork += new DoWorkEventHandler(this.pageRenderer_DoWork);
				this.pageRendererWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pageRenderer_RunWorkerCompleted);
			}

			OnSynchronized();
		}

		protected virtual void OnAttached() {

		}

		protected virtual void OnDetached() {

		}

		protected virtual void OnSynchronized() {

		}

		/// <summary>
		/// Runs off the UI thread. Unhooks itself from the worker and then loads annotations into
		/// the page passed as the argument.
		/// </summary>
		private void annotationsLoader_DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker worker = sender as BackgroundWorker;
			worker.DoWork -= new DoWorkEventHandler(this.annotationsLoader_DoWork);

			RadFixedPage page = e.Argument as RadFixedPage;
			page.LoadAnnotations();
		}

		/// <summary>
		/// Runs off the UI thread. Returns without a result when the page or its content is
		/// missing.
		/// </summary>
		private void pageRenderer_DoWork(object sender, DoWorkEventArgs e) {	
			RadFixedPage page = e.Argument as RadFixedPage;
			if (page == null || page.InternalRadFixedPage.Content == null) {
				return;
			}				

			Bitmap bitmap = new Bitmap((int)(page.ActualWidth * this.owner.ScaleFactor), (int)(page.ActualHeight * this.owner.ScaleFactor));			
			
			using (Graphics gfx = Graphics.FromImage(bitmap)) {
				gfx.ScaleTransform(this.owner.ScaleFactor, this.owner.ScaleFactor);
				// A renderer is created per run and given the worker that runs it.
				FixedPageRenderer pageRenderer = new FixedPageRenderer(this.PdfViewerElement, sender as BackgroundWorker);
				pageRenderer.DrawPage(page.InternalRadFixedPage.Content, gfx, page.InternalRadFixedPage.TransformMatrix);
			}

			e.Result = bitmap;
		}

		private void pageLoader_DoWork(object sender, DoWorkEventArgs e) {			
			RadFixedPage page = e.Argument as RadFixedPage;
			if (page != null) {
				page.InternalRadFixedPage.LoadContent();
			}
		}

		private void annotationsLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {			
			BackgroundWorker worker = sender as BackgroundWorker;
			worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.annotationsLoader_RunWorkerCompleted);
		}

		/// <summary>
		/// Drops the result once the viewer or this element is being disposed. Otherwise it stores
		/// the bitmap, caches it in the owner (which may evict the least recently used pages beyond
		/// the capacity), and repaints.
		/// </summary>
		private void pageRenderer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (PdfViewerElement.IsDisposed || PdfViewerElement.IsDisposing || this.IsDisposed || this.IsDisposing) {
				return;
			}
			this.renderedPage = e.Result as Image;
			this.PdfViewerElement.CachePage(this.page, this.renderedPage);

			this.Invalidate();
		}

		/// <summary>
		/// Only repaints; PaintContent then finds the loaded content.
		/// </summary>
		private void pageLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {			
			if (PdfViewerElement.IsDisposed || PdfViewerElement.IsDisposing || this.IsDisposed || this.IsDisposing) {
				return;
			}
			this.Invalidate();
		}

		private void CaretPosition_PositionChanged(object sender, EventArgs e) {
			this.UpdateCaret();
		}

		/// <summary>
		/// The annotations handler is shared by every page element of the viewer, so events for
		/// other pages are ignored.
		/// </summary>
		private void annotationHandler_AnnotationLostMouseCapture(object sender, Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs e) {
			if (e.Page != this.page) {
				return;
			}
			this.annotation = null;
			this.Invalidate();
		}

		private void annotationHandler_AnnotationMouseLeftButtonUp(object sender, Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs e) {
			if (e.Page != this.page) {
				return;
			}
			this.annotation = null;
			this.Invalidate();

			// The document's AnnotationClicked is raised first, and the viewer relays it to its
			// own AnnotationClicked. Setting Handled there skips the default link behavior below.
			e.Page.InternalRadFixedPage.Document.OnAnnotationClicked(sender, e);

			if (e.Handled) {
				return;
			}

			Link link = e.Annotation as Link;
			if (link == null) {
				return;
			}

			// A GoTo action's destination wins over the link's own Destination. A URI action is
			// opened with Process.Start only when IsWebAddress accepts it.
			Destination dest = null;
			if (link.Action != null) {
				if (link.Action.ActionType == ActionType.Uri) {
					UriAction uriAction = link.Action as UriAction;
					if (uriAction != null && IsWebAddress(uriAction.Uri)) {
						Process.Start(uriAction.Uri.AbsoluteUri);
					}
				}
				else if (link.Action.ActionType == ActionType.GoTo) {
					GoToAction goToAction = link.Action as GoToAction;
					if (goToAction != null) {
						dest = goToAction.Destination;
					}
				}
			}

			dest = dest ?? link.Destination;
			if (dest != null) {
				// Offsets are computed against this element's size. Only y is scaled and added to
				// the target page's offset; for example, a page starting at 1600 with y = 100 at
				// scale 1.5 scrolls to 1750, and ScrollTo clamps that to the scrollbar range.
				double x;
				dest.TryGetHorizontalOffsetOnPage(new Telerik.Fixed.Legacy.Size(this.Size.Width, this.Size.Height), out x);

				double y;
				dest.TryGetVerticalOffsetOnPage(new Telerik.Fixed.Legacy.Size(this.Size.Width, this.Size.Height), out y);
				this.owner.ScrollTo(x, this.owner.GetPageVerticalOffset(dest.Page) + y * this.owner.ScaleFactor);
			}
		}

		/// <summary>
		/// Only absolute http, https and mailto URIs pass; relative URIs and other schemes return
		/// false.
		/// </summary>
		private static bool IsWebAddress(Uri uri) {
			return uri != null && uri.IsAbsoluteUri &&
				(uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto);
		}

		private void annotationHandler_AnnotationMouseLeftButtonDown(object sender, Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs e) {
			if (e.Page != this.page) {
				return;
			}
			this.annotation = e.Annotation;
			this.Invalidate();
		}
		
		internal void ShowCaret() {
			this.caret.Show();
		}

		internal void HideCaret() {
			this.caret.Hide();
		}

		public void UpdateCaret() {
			this.UpdateCaretUI(this.PdfViewerElement.Document.CaretPosition);
		}

		/// <summary>
		/// Updates the caret UI.
		/// </summary>
		/// <param name="position">The position.</param>
		private void UpdateCaretUI(Telerik.Windows.Pdf.Documents.Fixed.Text.TextPosition position)
		{
			// The caret shows only in TextSelection mode, with an empty selection, and when the
			// caret's text page belongs to this page; otherwise it is hidden.
			if (this.PdfViewerElement.Mode != FixedDocumentViewerMode.TextSelection || 
				(this.PdfViewerElement.Document != null && !this.PdfViewerElement.Document.Selection.IsEmpty) || 
				position.TextPage.Page != this.page.InternalRadFixedPage
			) {
				this.caret.Hide();
				return;
			}
			this.caret.Show();
			this.caret.UpdateUI(position);
			this.Invalidate();
		}



		/// <summary>
		/// The handler is looked up by name in the owner's mouse controller; UnwireEvents uses the
		/// same name, so both must stay in step.
		/// </summary>
		protected virtual void WireEvents() {
			var annotHandler = (AnnotationsHandler)this.owner.GetMouseHandlerByName("AnnotationsHandler");

			annotHandler.AnnotationMouseLeftButtonDown += this.annotationHandler_AnnotationMouseLeftButtonDown;
			annotHandler.AnnotationMouseLeftButtonUp += this.annotationHandler_AnnotationMouseLeftButtonUp;
			annotHandler.AnnotationLostMouseCapture += this.annotationHandler_AnnotationLostMouseCapture;

			this.PdfViewerElement.Document.CaretPosition.PositionChanged += this.CaretPosition_PositionChanged;
		}

		/// <summary>
		/// The document may already be gone after unloading, so the caret event is detached only
		/// when a document exists.
		/// </summary>
		protected virtual void UnwireEvents() {
			var annotHandler = (AnnotationsHandler)this.owner.GetMouseHandlerByName("AnnotationsHandler");

			annotHandler.AnnotationMouseLeftButtonDown -= this.annotationHandler_AnnotationMouseLeftButtonDown;
			annotHandler.AnnotationMouseLeftButtonUp -= this.annotationHandler_AnnotationMouseLeftButtonUp;
			annotHandler.AnnotationLostMouseCapture -= this.annotationHandler_AnnotationLostMouseCapture;

			if (this.PdfViewerElement.Document != null) {
				this.PdfViewerElement.Document.CaretPosition.PositionChanged -= this.CaretPosition_PositionChanged;
			}
		}

		private void InitializeWorkers() {
			this.pageRendererWorker = new BackgroundWorker();
			this.pageRendererWorker.WorkerSupportsCancellation = true;
			
			this.pageRendererWorker.DoWork += new DoWorkEventHandler(this.pageRenderer_DoWork);
			this.pageRendererWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pageRenderer_RunWorkerCompleted);

			this.annotationsLoader = new BackgroundWorker();
			this.annotationsLoader.WorkerSupportsCancellation = true;

			this.annotationsLoader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(annotationsLoader_RunWorkerCompleted);
			this.annotationsLoader.DoWork += new DoWorkEventHandler(annotationsLoader_DoWork);

			this.pageLoaderWorker = new BackgroundWorker();
			this.pageLoaderWorker.WorkerSupportsCancellation = true;
			this.pageLoaderWorker.DoWork += new DoWorkEventHandler(this.pageLoader_DoWork);
			this.pageLoaderWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.pageLoader_RunWorkerCompleted);
		}

		/// <summary>
		/// Only the render worker is cancelled; CancelAsync sets a request flag that the running
		/// work must observe. Each worker is unhooked before disposal so late completions do not
		/// reach this element.
		/// </summary>
		private void ReleaseWorkers() {
			if (this.annotationsLoader != null) {
				this.annotationsLoader.RunWorkerCompleted -= this.annotationsLoader_RunWorkerCompleted;
				this.annotationsLoader.DoWork -= this.annotationsLoader_DoWork;
				this.annotationsLoader.Dispose();
				this.annotationsLoader = null;
			}

			if (this.pageLoaderWorker != null) {
				this.pageLoaderWorker.DoWork -= this.pageLoader_DoWork;
				this.pageLoaderWorker.RunWorkerCompleted -= this.pageLoader_RunWorkerCompleted;
				this.pageLoaderWorker.Dispose();
				this.pageLoaderWorker = null;
			}
			if (this.pageRendererWorker != null) {
				this.pageRendererWorker.CancelAsync();
				this.pageRendererWorker.DoWork -= this.pageRenderer_DoWork;
				this.pageRendererWorker.RunWorkerCompleted -= pageRenderer_RunWorkerCompleted;
				this.pageRendererWorker.Dispose();
				this.pageRendererWorker = null;
			}
		}
	}

	#endregion

	/// <summary>
	/// Carries a page element to PageElementCreating handlers. The element is fixed at
	/// construction, and CreatePageElement returns it after the handlers run.
	/// </summary>
	public class RadFixedPageElementEventArgs : EventArgs {

		RadFixedPageElement page;

		public RadFixedPageElementEventArgs(RadFixedPageElement page) {
			this.page = page;
		}
		public RadFixedPageElement PageElement {
			get { return page; }
		}
	}
}
