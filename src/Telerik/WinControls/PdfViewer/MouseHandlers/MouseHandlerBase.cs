/*
 * Common base for the viewer's mouse handlers. It requires a controller and a presenter at
 * construction, holds a document between Initialize and Release, and tracks a MouseCaptured flag.
 * CaptureMouse and ReleaseMouseCapture keep three things in step: that flag, the presenter's
 * Capture when the presenter is a RadItem, and the controller's record of which handler holds
 * capture. Subclasses supply Name, hit testing and the button and move handling. The cursor,
 * repeated-click and lost-capture behaviour have overridable defaults.
 */
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Utilities;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
	internal abstract class MouseHandlerBase : IMouseHandler
	{
		#region Fields

		private readonly IFixedDocumentPresenter presenter;

		private readonly MouseHandlersController controller;
		private RadFixedDocument document;

		#endregion

		#region Abstract members

		public abstract string Name
		{
			get;
		}

		public abstract bool ShouldHandleMouse(Point position);

		public abstract void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args);

		public abstract void RegisterMouseLeftButtonUp(MouseHandlerArgs args);

		public abstract void RegisterMouseMove(MouseMoveArgs args);

		#endregion

		#region Constructor

		public MouseHandlerBase(MouseHandlersController controller, IFixedDocumentPresenter presenter)
		{
			Guard.ThrowExceptionIfNull(controller, "controller");
			Guard.ThrowExceptionIfNull(presenter, "presenter");

			this.presenter = presenter;
			this.controller = controller;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Normally changed through CaptureMouse and ReleaseMouseCapture, though subclasses can set
		/// it directly, as AnnotationsHandler does when handing a drag off.
		/// </summary>
		protected bool MouseCaptured
		{
			get;
			set;
		}

		protected MouseHandlersController Controller
		{
			get
			{
				return this.controller;
			}
		}

		protected IFixedDocumentPresenter Presenter
		{
			get
			{
				return this.presenter;
			}
		}

		protected RadFixedDocument Document
		{
			get
			{
				return this.document;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Turns a view point into a scrolled document point, for example (10, 20) with offset (0,
		/// 300) gives (10, 320).
		/// </summary>
		protected Point GetPositionWithScrollOffset(Point position)
		{
			Point positionWithScroll = position;
			Point offset = (Point)this.Presenter.GetScrollOffset();

			positionWithScroll.X += offset.X;
			positionWithScroll.Y += offset.Y;

			return positionWithScroll;
		}

		protected void CaptureMouse()
		{
			this.MouseCaptured = true;
			// A presenter that is not a RadItem gets no Capture change; only the flag and the
			// controller are updated.
			RadItem item = this.Presenter as RadItem;
			if (item != null)
			{
				item.Capture = true;
			}
			// Registers this handler with the controller, which then routes most further events to
			// it alone.
			this.controller.CaptureMouse(this);
		}

		protected void ReleaseMouseCapture()
		{
			this.MouseCaptured = false;
			RadItem item = this.Presenter as RadItem;
			if (item != null)
			{
				item.Capture = false;
			}
			this.controller.ReleaseMouseCapture();
		}

		public virtual void Initialize(RadFixedDocument document)
		{
			this.document = document;
		}

		public virtual void Release()
		{
			this.document = null;
		}

		public virtual Cursor GetCursor(Point position)
		{
			return Cursors.Arrow;
		}

		/// <summary>
		/// Empty by default, leaving IsHandled false so the controller goes on to the next handler.
		/// </summary>
		public virtual void RegisterMouseLeftButtonDownMultipleTimes(MouseLeftButtonDownMultipleTimesArgs args)
		{
		}

		/// <summary>
		/// Acts only while this handler holds capture, and then marks the event handled so no other
		/// handler sees it.
		/// </summary>
		public virtual void RegisterMouseLostCapture(MouseHandlerArgs args)
		{
			if (this.MouseCaptured)
			{
				this.ReleaseMouseCapture();
				args.IsHandled = true;
			}
		}

		#endregion
	}
}
