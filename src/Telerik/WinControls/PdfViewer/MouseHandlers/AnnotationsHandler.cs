/*
 * Hit-tests the pointer against page annotations and turns a left-button press on one into
 * annotation events. A press that lands on an annotation captures the mouse, hides the caret,
 * stores the press and raises the button-down event. The next release raises the button-up and
 * lost-capture events. If the mouse moves first, the press counts as a drag instead: capture is
 * dropped, lost-capture is raised, and the stored press is replayed to the selection handler. The
 * page, annotation and press args live in fields from the press until Release clears them at the
 * end of either path.
 */
using System;
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
	internal class AnnotationsHandler : MouseHandlerBase
	{
		#region Events and the raise methods

		/// <summary>
		/// Raised once a press lands on an annotation, after this handler has taken mouse capture
		/// and hidden the caret.
		/// </summary>
		internal event EventHandler<AnnotationEventArgs> AnnotationMouseLeftButtonDown;

		/// <summary>
		/// Raised on the release that ends a captured press, just before
		/// AnnotationLostMouseCapture.
		/// </summary>
		internal event EventHandler<AnnotationEventArgs> AnnotationMouseLeftButtonUp;

		/// <summary>
		/// Raised at both ways a captured press can end: after AnnotationMouseLeftButtonUp on
		/// release, or alone when a move hands the press to the selection handler.
		/// </summary>
		internal event EventHandler<AnnotationEventArgs> AnnotationLostMouseCapture;

		#endregion

		#region Fields

		private readonly SelectionHandler selectionHandler;

		/// <summary>
		/// Kept so a drag can replay the original press, at its original position, to the selection
		/// handler.
		/// </summary>
		private MouseLeftButtonDownArgs mouseArgs;

		/// <summary>
		/// Written through GetAnnotation's out parameters on every press routed here, misses
		/// included, and cleared by Release.
		/// </summary>
		private RadFixedPage currentPage;

		private Annotation currentAnnot;

		#endregion

		#region Static members

		/// <summary>
		/// Maps a point that already includes the scroll offset to a page and an annotation on it.
		/// Returns false when the presenter finds no page, the page has no annotation collection,
		/// or nothing lies at the location. page can still be set when the result is false.
		/// </summary>
		internal static bool GetAnnotationFromPosition(
			IFixedDocumentPresenter presenter,
			Point position,
			out RadFixedPage page,
			out Annotation annot)
		{
			// The out parameters must be assigned before any of the early returns.
			page = null;
			annot = null;

			System.Drawing.Point location;
			if (!presenter.GetLocationFromViewPoint((System.Drawing.Point)position, out page, out location))
			{
				return false;
			}

			if (page == null || page.Annotations == null)
			{
				return false;
			}

			// location is the page-relative point the presenter produced from the view point.
			annot = page.Annotations.GetAnnotationFromLocation((Point)location);

			return annot != null;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// selectionHandler may be null; a drag then ends without handing the press on.
		/// </summary>
		public AnnotationsHandler(MouseHandlersController controller, IFixedDocumentPresenter presenter, SelectionHandler selectionHandler)
			: base(controller, presenter)
		{
			this.selectionHandler = selectionHandler;
		}

		#endregion

		#region Properties

		public override string Name
		{
			get
			{
				return DefaultMouseHandlers.AnnotationsHandler;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds the presenter's scroll offset first, so a press at view point (100, 50) with offset
		/// (0, 800) is tested at (100, 850).
		/// </summary>
		private bool GetAnnotation(Point position, out RadFixedPage page, out Annotation annot)
		{
			return GetAnnotationFromPosition(this.Presenter, this.GetPositionWithScrollOffset(position), out page, out annot);
		}

		private bool HasAnnotationOnPosition(Point position)
		{
			RadFixedPage page;
			Annotation annot;

			return this.GetAnnotation(position, out page, out annot);
		}

		private void OnAnnotationMouseLeftButtonDown(RadFixedPage page, Annotation annot)
		{
			if (this.AnnotationMouseLeftButtonDown != null)
			{
				this.AnnotationMouseLeftButtonDown(
					this,
					new AnnotationEventArgs()
					{
						Page = page,
						Annotation = annot,
					});
			}
		}

		private void OnAnnotationMouseLeftButtonUp(RadFixedPage page, Annotation annot)
		{
			if (this.AnnotationMouseLeftButtonUp != null)
			{
				this.AnnotationMouseLeftButtonUp(
					this,
					new AnnotationEventArgs()
					{
						Page = page,
						Annotation = annot,
					});
			}
		}

		private void OnAnnotationLostMouseCapture(RadFixedPage page, Annotation annot)
		{
			if (this.AnnotationLostMouseCapture != null)
			{
				this.AnnotationLostMouseCapture(
					this,
					new AnnotationEventArgs()
					{
						Page = page,
						Annotation = annot,
					});
			}
		}

		public override void Release()
		{
			this.currentPage = null;
			this.currentAnnot = null;
			this.mouseArgs = null;

			// base.Release also clears the document reference set by Initialize.
			base.Release();
		}

		public override Cursor GetCursor(Point position)
		{
			// All the annotations should have Hand cursor
			return Cursors.Hand;
		}

		/// <summary>
		/// This handler is on top of the stack, so the controller's GetFirstHandler asks it first,
		/// and an annotation under the pointer wins the cursor over selection and pan.
		/// </summary>
		public override bool ShouldHandleMouse(Point position)
		{
			return this.HasAnnotationOnPosition(position);
		}

		/// <summary>
		/// On a hit, the args are marked handled so the controller stops iterating, and the
		/// selection and pan handlers below never see the press.
		/// </summary>
		public override void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args)
		{
			if (!this.GetAnnotation(args.Position, out this.currentPage, out this.currentAnnot))
			{
				return;
			}

			// From here the controller sends the following button-up and lost-capture events
			// straight to this handler.
			this.CaptureMouse();
			this.Presenter.HideCaret();
			this.mouseArgs = args;

			this.OnAnnotationMouseLeftButtonDown(this.currentPage, this.currentAnnot);

			args.IsHandled = true;
		}

		/// <summary>
		/// Ignores any release that does not follow a press this handler captured.
		/// </summary>
		public override void RegisterMouseLeftButtonUp(MouseHandlerArgs args)
		{
			if (!this.MouseCaptured)
			{
				return;
			}

			// Capture is dropped before either event fires, and Release afterwards clears the
			// stored page, annotation and args.
			this.ReleaseMouseCapture();

			this.OnAnnotationMouseLeftButtonUp(
				this.currentPage,
				this.currentAnnot);

			this.OnAnnotationLostMouseCapture(
				this.currentPage,
				this.currentAnnot);

			args.IsHandled = true;
			this.Release();
		}

		public override void RegisterMouseMove(MouseMoveArgs args)
		{
			// When no mouse dragging, we don't need to perform anything
			if (!this.MouseCaptured)
			{
				return;
			}

			// Unlike ReleaseMouseCapture, this leaves the presenter item's Capture flag set across
			// the handoff.
			this.MouseCaptured = false;
			this.Controller.ReleaseMouseCapture();

			// When the mouse is dragging then the handler has to pass the mouse capturing to the SelectionHandler
			// so actually we will capture it again.
			this.OnAnnotationLostMouseCapture(this.currentPage, this.currentAnnot);

			if (this.selectionHandler != null)
			{
				// Replays the stored press args, so the selection starts at the press position
				// rather than at the current move position.
				this.selectionHandler.RegisterMouseLeftButtonDown(this.mouseArgs);
			}

			this.Release();
		}

		#endregion
	}
}
