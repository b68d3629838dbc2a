/*
 * Press arguments plus Count, the click count the controller received for a repeated press.
 */
namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
	internal class MouseLeftButtonDownMultipleTimesArgs : MouseLeftButtonDownArgs
	{
		public int Count
		{
			get;
			set;
		}
	}
}
