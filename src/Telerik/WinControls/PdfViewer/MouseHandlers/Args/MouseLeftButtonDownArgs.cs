/*
 * Arguments for a left-button press: modifier key state and the view position, before handlers add
 * the scroll offset.
 */
using Telerik.Fixed.Legacy;

namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
	internal class MouseLeftButtonDownArgs : MouseHandlerArgs
	{
		public bool CtrlPressed
		{
			get;
			set;
		}

		public bool ShiftPressed
		{
			get;
			set;
		}

		public Point Position
		{
			get;
			set;
		}
	}
}
