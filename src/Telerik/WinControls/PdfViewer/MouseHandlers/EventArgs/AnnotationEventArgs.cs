/*
 * Event data naming the page and the annotation that an AnnotationsHandler event concerns.
 */
using System;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations;

namespace Telerik.WinControls.PdfViewer.MouseHandlers.EventArgs
{
	internal class AnnotationEventArgs : System.EventArgs
	{
		public RadFixedPage Page
		{
			get;
			set;
		}

		public Annotation Annotation
		{
			get;
			set;
		}
	}
}
