/*
 * Owns a stack of three mouse handlers and routes the presenter's mouse events through them. While
 * a handler holds capture, button-down, repeated-click, button-up and lost-capture events go only
 * to that handler. Otherwise each event visits the handlers top-down until one sets IsHandled.
 * Handlers take and give up capture by calling CaptureMouse and ReleaseMouseCapture here.
 * InitializeHandlers and Release pass the document into and out of each handler that derives from
 * MouseHandlerBase.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
	public class MouseHandlersController
	{
		#region Fields

		private IFixedDocumentPresenter presenter;

		/// <summary>
		/// Enumerates in reverse push order, which sets the priority among handlers.
		/// </summary>
		private readonly MouseHandlersStack handlers;

		// If the mouse is captured then this field will store the handler
		// which should manage further mouse events
		private IMouseHandler mouseCaptureHandler;

		#endregion

		#region Constructor

		internal MouseHandlersController(IFixedDocumentPresenter presenter)
		{
			this.handlers = new MouseHandlersStack();

			this.presenter = presenter;

			this.BuildHandlers(this.presenter);
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// The same SelectionHandler instance goes on the stack and into AnnotationsHandler, so a
		/// drag handoff reaches the live handler. Pushing pan, then selection, then annotations
		/// makes enumeration visit annotations, then selection, then pan.
		/// </summary>
		private void BuildHandlers(IFixedDocumentPresenter presenter)
		{
			SelectionHandler selectionHandler = new SelectionHandler(this, presenter);

			// Should be pushed in bottom-up approach
			this.handlers.Push(new PanHandler(this, presenter));
			this.handlers.Push(selectionHandler);
			this.handlers.Push(new AnnotationsHandler(this, presenter, selectionHandler));
		}

		/// <summary>
		/// Returns the top-most handler that claims the position, or null if none does; only
		/// GetCursor uses it.
		/// </summary>
		private IMouseHandler GetFirstHandler(Point position)
		{
			foreach (var handler in this.handlers)
			{
				if (handler.ShouldHandleMouse(position))
				{
					return handler;
				}
			}
			return null;
		}

		/// <summary>
		/// This method handles the case when the user click from different source. For example: left mouse click
		/// and then one more time but now from the Touch.
		/// </summary>
		private void HandleClickFromDifferentSource(SourceType source)
		{
			switch (source)
			{
				case SourceType.Mouse:
					break;

				case SourceType.Touch:
					break;
			}
		}

		#endregion

        #region Internal implementation

        /// <summary>
        /// Linear search in stack order; returns null when no handler has the name.
        /// </summary>
        internal IMouseHandler GetMouseHandlerByName(string name)
        {
            foreach (var handler in this.handlers)
            {
                if (handler.Name == name)
                {
                    return handler;
                }
            }

            return null;
        }

	    /// <summary>
	    /// Handlers not derived from MouseHandlerBase are skipped.
	    /// </summary>
	    internal void InitializeHandlers(RadFixedDocument document)
	    {
		    foreach (var handler in this.handlers)
		    {
			    if (handler is MouseHandlerBase)
			    {
					((MouseHandlerBase)handler).Initialize(document);
			    }
		    }
	    }

		/// <summary>
		/// Only one handler can hold capture; a second call replaces the first without telling it.
		/// </summary>
		internal void CaptureMouse(IMouseHandler handler)
		{
			this.mouseCaptureHandler = handler;
		}

		/// <summary>
		/// Clears capture no matter which handler calls.
		/// </summary>
		internal void ReleaseMouseCapture()
		{
			this.mouseCaptureHandler = null;
		}

		/// <summary>
		/// The capturing handler chooses the cursor even when the pointer has left its target, so
		/// AnnotationsHandler keeps Hand while pressed. Arrow is the fallback when no handler
		/// claims the position.
		/// </summary>
		internal Cursor GetCursor(Point position)
		{
			if (this.mouseCaptureHandler != null)
			{
				return this.mouseCaptureHandler.GetCursor(position);
			}

			IMouseHandler handler = this.GetFirstHandler(position);
			if (handler != null)
			{
				return handler.GetCursor(position);
			}
			return Cursors.Arrow;
		}

		/// <summary>
		/// position is passed on unscrolled; handlers add the scroll offset themselves. A press on
		/// an annotation is handled by AnnotationsHandler, so selection and pan never see it.
		/// </summary>
		internal void RegisterMouseLeftButtonDown(bool ctrlPressed, bool shiftPressed, Point position, SourceType source)
		{
			var args = new MouseLeftButtonDownArgs() { CtrlPressed = ctrlPressed, ShiftPressed = shiftPressed, Position = position, IsHandled = false, Source = source };

			if (source == SourceType.Touch)
			{
				this.HandleClickFromDifferentSource(source);
			}

			// In the capture path the event is not offered to any other handler, whether or not it
			// gets handled.
			if (this.mouseCaptureHandler != null)
			{
				this.mouseCaptureHandler.RegisterMouseLeftButtonDown(args);
				return;
			}

			foreach (var handler in this.handlers)
			{
				handler.RegisterMouseLeftButtonDown(args);

				if (args.IsHandled)
				{
					break;
				}
			}
		}

		/// <summary>
		/// MouseHandlerBase does nothing here by default, so only handlers that override it react.
		/// AnnotationsHandler does not override it, so repeated clicks on an annotation fall
		/// through to the handlers below it.
		/// </summary>
		internal void RegisterMouseLeftButtonDownMultipleTimes(bool ctrlPressed, bool shiftPressed, Point position, int count, SourceType source)
		{
			var args = new MouseLeftButtonDownMultipleTimesArgs() { CtrlPressed = ctrlPressed, ShiftPressed = shiftPressed, Position = position, Count = count, Source = source, IsHandled = false };

			if (this.mouseCaptureHandler != null)
			{
				this.mouseCaptureHandler.RegisterMouseLeftButtonDownMultipleTimes(args);
				return;
			}

			foreach (var handler in this.handlers)
			{
				handler.RegisterMouseLeftButtonDownMultipleTimes(args);

				if (args.IsHandled)
				{
					break;
				}
			}
		}

		/// <summary>
		/// A release carries no position, only its source.
		/// </summary>
		internal void RegisterMouseLeftButtonUp(SourceType source)
		{
			var args = new MouseHandlerArgs() { IsHandled = false, Source = source };

			if (source == SourceType.Touch)
			{
				this.HandleClickFromDifferentSource(source);
			}

			if (this.mouseCaptureHandler != null)
			{
				this.mouseCaptureHandler.RegisterMouseLeftButtonUp(args);
				return;
			}

			foreach (var handler in this.handlers)
			{
				handler.RegisterMouseLeftButtonUp(args);

				if (args.IsHandled)
				{
					break;
				}
			}
		}

		internal void RegisterMouseMove(Point position)
		{
			var args = new MouseMoveArgs() { Position = position, IsHandled = false };

			// Unlike the other Register methods, this does not return after the capturing handler,
			// so the move then also walks the stack. After AnnotationsHandler hands a drag off
			// here, the same move goes on to reach the selection handler in the loop.
			if (this.mouseCaptureHandler != null)
			{
				this.mouseCaptureHandler.RegisterMouseMove(args);
			}
			
			foreach (var handler in this.handlers)
			{
				handler.RegisterMouseMove(args);

				if (args.IsHandled)
				{
					break;
				}
			}
		}

		/// <summary>
		/// The base implementation releases capture, so by default a lost-capture event ends
		/// whatever press the capturing handler was tracking.
		/// </summary>
		internal void RegisterMouseLostCapture()
		{
			var args = new MouseHandlerArgs() { IsHandled = false };

			if (this.mouseCaptureHandler != null)
			{
				this.mouseCaptureHandler.RegisterMouseLostCapture(args);
				return;
			}
			
			foreach (var handler in this.handlers)
			{
				handler.RegisterMouseLostCapture(args);

				if (args.IsHandled)
				{
					break;
				}
			}
		}

		internal void Release()
		{
			foreach (var handler in this.handlers)
			{
				if (handler is MouseHandlerBase)
				{
					((MouseHandlerBase)handler).Release();
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Search helper over the stack. Callers must pass the annotations handler's name: a matched
	/// element is converted with an explicit cast, which throws InvalidCastException for any other
	/// handler type. Returns null when nothing matches.
	/// </summary>
	internal class MouseHandlersStack : Stack<IMouseHandler>
	{
        internal AnnotationsHandler GetElementByName(string name)
        {
            foreach (var element in this)
            {
                if (element.Name == name)
                {
                    return (AnnotationsHandler)element;
                }
            }

            return null;
        }
	}
}
