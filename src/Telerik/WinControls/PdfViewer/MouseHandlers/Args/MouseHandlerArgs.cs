/*
 * Base event arguments: IsHandled stops the controller's walk down the handler stack, and Source
 * records mouse or touch input.
 */
namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
	internal class MouseHandlerArgs
	{
		public bool IsHandled
		{
			get;
			set;
		}

		public SourceType Source
		{
			get;
			set;
		}
	}
}
