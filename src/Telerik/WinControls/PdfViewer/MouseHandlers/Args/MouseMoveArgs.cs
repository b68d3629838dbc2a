/*
 * Arguments for a mouse move, carrying only the pointer's view position.
 */
using Telerik.Fixed.Legacy;

namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
	internal class MouseMoveArgs : MouseHandlerArgs
	{
		public Point Position
		{
			get;
			set;
		}
	}
}
