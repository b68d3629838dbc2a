/*
 * Handler names. AnnotationsHandler.Name returns the first one, and the controller's
 * GetMouseHandlerByName compares against such names.
 */
namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
	internal static class DefaultMouseHandlers
	{
		public static readonly string AnnotationsHandler = "AnnotationsHandler";
		public static readonly string SelectionHandler = "SelectionHandler";
		public static readonly string PanHandler = "PanHandler";
	}
}
