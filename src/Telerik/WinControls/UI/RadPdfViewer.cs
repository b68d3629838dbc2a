/*
 * Hosts a PDF viewer in a Windows Forms control by creating a viewer element and a container
 * element that adds the thumbnail list, and attaching the container as the control's child. Nearly
 * every public event, property and method forwards to the viewer element, while the thumbnail
 * settings go to the container. Mouse, keyboard and capture events are first offered to the viewer
 * element, or to the thumbnail list for the wheel when the mouse is over it, and reach the base
 * control only when not handled. Printing is delegated through IPrintable, and a small cancelable
 * event-args type carries load or parse exceptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Gestures;
using Telerik.WinControls.Design;
using Telerik.Windows.Pdf.Documents.Fixed.Search;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

using Telerik.Licensing;
using System.Drawing.Printing;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.WinControls.Data;
using System.IO;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Analytics;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Displays a PDF document.
    /// </summary> 
    [TelerikToolboxCategory("PdfViewer")]
    [ToolboxItem(true)]
    [Docking(DockingBehavior.Ask)]
    [Designer("Telerik.WinControls.UI.Design.PdfViewerDesigner, Telerik.WinControls.UI.Design, Version=2015.1.225.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e")]
    [LicenseProvider(typeof(TelerikLicenseProvider))]
    public class RadPdfViewer : RadControl, IPrintable
    {
        // Fields
        private RadPdfViewerElement pdfViewerElement;
        /// <summary>
        /// Made in CreateChildItems from the element in pdfViewerElement; the thumbnail properties
        /// and ShowThubnails/HideThumbnails all dereference it.
        /// </summary>
        private RadPdfViewerContainer pdfViewerContainer;

        // Events
        public event EventHandler DocumentLoaded
        {
            add { this.PdfViewerElement.DocumentLoaded += value; }
            remove { this.PdfViewerElement.DocumentLoaded -= value; }
        }
        public event PdfExceptionEventHandler DataError
        {
            add { this.PdfViewerElement.DataError += value; }
            remove { this.PdfViewerElement.DataError -= value; }
        }
        public event EventHandler<AnnotationEventArgs> AnnotationClicked
        {
            add { this.PdfViewerElement.AnnotationClicked += value; }
            remove { this.PdfViewerElement.AnnotationClicked -= value; }
        }
        public event EventHandler ScaleFactorChanged
        {
            add { this.PdfViewerElement.ScaleFactorChanged += value; }
            remove { this.PdfViewerElement.ScaleFactorChanged -= value; }
        }
        public event EventHandler CaretPositionChanged
        {
            add { this.PdfViewerElement.CaretPositionChanged += value; }
            remove { this.PdfViewerElement.CaretPositionChanged -= value; }
        }
        public event EventHandler SelectionChanged
        {
            add { this.PdfViewerElement.SelectionChanged += value; }
            remove { this.PdfViewerElement.SelectionChanged -= value; }
        }
        public event RadFixedPageElementEventHandler PageElementCreating
        {
            add { this.PdfViewerElement.PageElementCreating += value; }
            remove { this.PdfViewerElement.PageElementCreating -= value; }
        }
        public event EventHandler ViewerModeChanged
        {
            add
            {
                // Uses the field rather than the PdfViewerElement property; both return the same
                // reference.
                this.pdfViewerElement.ViewerModeChanged += value;
            }
            remove
            {
                this.pdfViewerElement.ViewerModeChanged -= value;
            }
        }

        public RadPdfViewer()
        {
            new RadBitVector64(0);
            // HideThumbnails dereferences pdfViewerContainer, so this relies on CreateChildItems
            // having already run by the time the constructor body executes.
            this.HideThumbnails();
        }

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            // The element is built first because the container is built around it and needs it as
            // its owner.
            this.pdfViewerElement = this.CreateViewerElement();
            // Property changes on the element are re-raised from the control, so bindings to the
            // control see changes made inside the element.
            this.pdfViewerElement.PropertyChanged += new PropertyChangedEventHandler(pdfViewerElement_PropertyChanged);
            // The container, not the viewer element, becomes the direct child, so the thumbnail
            // list and the page view share one layout root.
            this.pdfViewerContainer=this.CreateContainerElement(this.pdfViewerElement);            
            parent.Children.Add(this.pdfViewerContainer);
        }

        void pdfViewerElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnNotifyPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Creates an instance of the viewer's main element.
        /// </summary>
        /// <returns>Returns a Telerik.WinControls.UI.RadPdfViewerElement object.</returns>
        protected virtual RadPdfViewerElement CreateViewerElement()
        {
            return new RadPdfViewerElement();
        }

        /// <summary>
        /// Overridable factory paired with CreateViewerElement; it receives the already created
        /// viewer element so a derived container can be wired to it.
        /// </summary>
        protected virtual RadPdfViewerContainer CreateContainerElement(RadPdfViewerElement ownerElement)
        {
            return new RadPdfViewerContainer(ownerElement);
        }

        /// <summary>
        /// Reads and writes the container's thumbnail visibility; the constructor hides thumbnails,
        /// so the value after construction comes from the container after that call.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        public bool EnableThumbnails
        {
            get { return pdfViewerContainer.ThumbVisible; }
            set { pdfViewerContainer.ThumbVisible = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadPdfViewerContainer ContainerElement
        {
            get { return this.pdfViewerContainer; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public RadPdfViewerElement PdfViewerElement
        {
            get
            {
                return this.pdfViewerElement;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Gets or sets the background color of the annotations when they are pressed.")]
        [DefaultValue(typeof(Color), "128, 169, 169, 169")]
        [Category("Appearance")]
        public Color AnnotationsColor
        {
            get
            {
                return PdfViewerElement.AnnotationsColor;
            }
            set
            {
                PdfViewerElement.AnnotationsColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Gets or sets the color that highlights the current selection.")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "128, 0, 115, 255")]
        [Category("Appearance")]
        public Color SelectionColor
        {
            get
            {
                return PdfViewerElement.SelectionColor;
            }
            set
            {
                PdfViewerElement.SelectionColor = value;
            }
        }

        [Description("Gets or sets the factor by which the document is scaled.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(1f)]
        [Category("Appearance")]
        public float ScaleFactor
        {
            get
            {
                return PdfViewerElement.ScaleFactor;
            }
            set
            {
                PdfViewerElement.ScaleFactor = value;
            }
        }

        /// <summary>
        /// Read-only view of the element's loaded document; use LoadDocument or UnloadDocument to
        /// change it.
        /// </summary>
        [Description("")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadFixedDocument Document
        {
            get
            {
                return this.PdfViewerElement.Document;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Behavior")]
        [DefaultValue(Telerik.WinControls.UI.ReadingMode.OnDemand)]
        [Description("Gets or sets whether the entire document is loaded at the begining or pages are loaded on demand.")]
        public ReadingMode ReadingMode
        {
            get
            {
                return this.PdfViewerElement.ReadingMode;
            }
            set
            {
                this.PdfViewerElement.ReadingMode = value;
            }
        }          

        /// <summary>
        /// The get and set use the element's ContextMenu, so replacing the menu here replaces the
        /// one the element shows.
        /// </summary>
        [Description("Gets or sets the associated RadContextMenu. By default this is PdfViewerContextMenu.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadContextMenu RadContextMenu
        {
            get
            {
                return this.pdfViewerElement.ContextMenu;
            }
            set
            {
                this.pdfViewerElement.ContextMenu = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Gets or sets the current viewer mode - Pan, TextSelection or None.")]
        [Category("Behavior")]
        [DefaultValue(FixedDocumentViewerMode.Pan)]
        [Browsable(true)]
        public FixedDocumentViewerMode ViewerMode
        {
            get
            {
                return this.pdfViewerElement.Mode;
            }
            set
            {
                this.pdfViewerElement.Mode = value;
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                // 200 by 200 logical pixels scaled by the current DPI, for example about 300 by
                // 300 at 150 percent scaling.
                return RadControl.GetDpiScaledSize(new Size(200, 200));
            }
        }

        /// <summary>
        /// Hands a search result to the element, which decides how the matched text is selected and
        /// shown.
        /// </summary>
        public void Select(SearchResult result)
        {
            PdfViewerElement.Select(result);
        }

        public void PageUp()
        {
            PdfViewerElement.PageUp();
        }

        public void PageDown()
        {
            PdfViewerElement.PageDown();
        }

        /// <summary>
        /// Both overloads leave loading, error reporting through DataError and raising
        /// DocumentLoaded to the element.
        /// </summary>
        public void LoadDocument(string path)
        {
            pdfViewerElement.LoadDocument(path);
        }

        public void LoadDocument(Stream stream)
        {
            pdfViewerElement.LoadDocument(stream);
        }

        public void UnloadDocument()
        {
            pdfViewerElement.UnloadDocument();
        }

        /// <summary>
        /// Passes true to the container's ShowThumb; HideThumbnails below is its counterpart.
        /// </summary>
        public void ShowThubnails()
        {
            pdfViewerContainer.ShowThumb(true);
        }

        public void HideThumbnails()
        {
            pdfViewerContainer.HideThumb();
        }

        /// <summary>
        /// Width of the thumbnail list, kept by the container, with a designer default of 200.
        /// </summary>
        [DefaultValue(200)]
        public int ThumbnailListWidth
        {
            get
            {
                return this.pdfViewerContainer.ThumbnailWidth;
            }
            set
            {
                this.pdfViewerContainer.ThumbnailWidth = value;
            }
        }

        /// <summary>
        /// Scale used when rendering thumbnails, held by the container independently of ScaleFactor
        /// for the main page view.
        /// </summary>
        [DefaultValue(typeof(float), "0.15f")]
        public float ThumbnailsScaleFactor
        {
            get
            {
                return this.pdfViewerContainer.DefaultScaleFactor;
            }
            set
            {
                this.pdfViewerContainer.DefaultScaleFactor = value;
            }
        }

        /// <summary>
        /// Hidden from the designer and editor browsing while keeping the base behavior unchanged.
        /// </summary>
        [Browsable(false)] [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        #region IPrintable Implementation

        /// <summary>
        /// Stored on the element and used by its IPrintable implementation when pages are printed.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("Scale page when printing to fit the paper size without keeping the aspect ratio.")]
        public Boolean PrintScalePageToPaperSize
        {
            get
            {
                return this.pdfViewerElement.PrintScalePageToPaperSize;
            }
            set
            {
                this.pdfViewerElement.PrintScalePageToPaperSize = value;
            }
        }

        [DefaultValue(Telerik.WinControls.UI.PrintOrientation.Auto)]
        [Browsable(true)]
        [Description("Set or get the page orientation when printing.")]
        public PrintOrientation PrintOrientation
        {
            get
            {
                return this.pdfViewerElement.PrintOrientation;
            }
            set
            {
                this.pdfViewerElement.PrintOrientation = value;
            }
        }
        #endregion

        protected override void OnLoad(Size desiredSize)
        {
            base.OnLoad(desiredSize);
            // Pan and zoom gestures are switched on only once the control has loaded, not in the
            // constructor.
            this.EnableGesture(GestureType.Pan);
            this.EnableGesture(GestureType.Zoom);
        }

        /// <summary>
        /// Starts at (-1,-1) so the first real mouse move is not mistaken for a repeat of a stored
        /// position.
        /// </summary>
        private Point savedMouseLocation = new Point(-1,-1);

        /// <summary>
        /// The wheel goes to exactly one consumer: the thumbnail list when the mouse is over it,
        /// otherwise the viewer element; the base handler runs only when that consumer returns
        /// false.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.pdfViewerContainer.ThumbnailList.ContainsMouse)
            {
                // Shift and Control are read from Control.ModifierKeys at the moment of the event,
                // not from the event arguments.
                if (this.pdfViewerContainer.ThumbnailList.ProcessMouseWheel(e, (Control.ModifierKeys & Keys.Shift) == Keys.Shift, (Control.ModifierKeys & Keys.Control) == Keys.Control))
                {
                    return;
                }
                else
                {
                    base.OnMouseWheel(e);
                }
            }
            else
            {
                if (this.PdfViewerElement.ProcessMouseWheel(e, (Control.ModifierKeys & Keys.Shift) == Keys.Shift, (Control.ModifierKeys & Keys.Control) == Keys.Control))
                {
                    return;
                }
                else
                {
                    base.OnMouseWheel(e);
                }          
            }
        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            //Workaround for the scenario where the MouseMove event is fired even when the mouse stands still.
            if (e.Location == this.savedMouseLocation)
            {
                return;
            }
            else
            {
                // Updated before the element sees the move, so the next move at the same point is
                // dropped even if this one goes to the base handler.
                this.savedMouseLocation = e.Location;
            }

            if (this.PdfViewerElement.ProcessMouseMove(e, (Control.ModifierKeys & Keys.Shift) == Keys.Shift, (Control.ModifierKeys & Keys.Control) == Keys.Control))
            {
                return;
            }
            else
            {
                base.OnMouseMove(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Storing the press point means a move event reported at that same point right after
            // the press is ignored, so a click does not look like a drag.
            this.savedMouseLocation = e.Location;     
            // Like the other mouse handlers, the base event runs only when the element reports it
            // did not handle the input.
            if (this.PdfViewerElement.ProcessMouseDown(e, (Control.ModifierKeys & Keys.Shift) == Keys.Shift, (Control.ModifierKeys & Keys.Control) == Keys.Control))
            {
                return;
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Mouse-up does not touch savedMouseLocation; only move and down update it.
            if (this.PdfViewerElement.ProcessMouseUp(e, (Control.ModifierKeys & Keys.Shift) == Keys.Shift, (Control.ModifierKeys & Keys.Control) == Keys.Control))
            {
                return;
            }
            else
            {
                base.OnMouseUp(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // When the element handles the key, the base OnKeyDown and so the control's KeyDown
            // event are skipped.
            if (this.PdfViewerElement.ProcessKeyDown(e))
            {
                return;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Returning true makes Windows Forms pass these keys to OnKeyDown instead of using them
        /// for focus navigation; without it plain and Shift-modified arrows would never reach the
        /// element.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                // Shift with an arrow is listed separately because keyData carries the modifier
                // bits, so Keys.Up alone would not match it; other combinations such as Control
                // with an arrow fall through to the base check.
                case (Keys.Shift | Keys.Up):
                case (Keys.Shift | Keys.Down):
                case (Keys.Shift | Keys.Left):
                case (Keys.Shift | Keys.Right):
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnCaptureLosing()
        {
            // Gives the element a chance to finish any capture-dependent work, such as a drag,
            // before the control loses mouse capture.
            if (this.PdfViewerElement.ProcessCaptureLost())
            {
                return;
            }
            else
            {
                base.OnCaptureLosing();
            }
        } 
        
        /// <summary>
        /// The explicit IPrintable members below all cast the element to IPrintable and return its
        /// result unchanged, so the element owns the whole print pipeline.
        /// </summary>
        int IPrintable.BeginPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            return ((IPrintable)this.PdfViewerElement).BeginPrint(sender, args);
        }

        bool IPrintable.EndPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            return ((IPrintable)this.PdfViewerElement).EndPrint(sender, args);
        }

        bool IPrintable.PrintPage(int pageNumber, RadPrintDocument sender, PrintPageEventArgs args)
        {
          return ((IPrintable)this.PdfViewerElement).PrintPage(pageNumber, sender, args);
        }

        System.Windows.Forms.Form IPrintable.GetSettingsDialog(RadPrintDocument document)
        {
            return ((IPrintable)this.PdfViewerElement).GetSettingsDialog(document);
        }

        public virtual void Print()
        {
            // Only this parameterless overload records the Print feature with ControlTraceMonitor;
            // the other Print and PrintPreview overloads do not.
            this.PdfViewerElement.Print();
            ControlTraceMonitor.TrackAtomicFeature( this, "Print" );
        }

        public virtual void Print(Boolean showPrinterSettings)
        {
            this.PdfViewerElement.Print(showPrinterSettings);
        }

        /// <summary>
        /// Uses the caller's RadPrintDocument, letting its settings be prepared before printing.
        /// </summary>
        public virtual void Print(Boolean showPrinterSettings, RadPrintDocument document)
        {
            this.pdfViewerElement.Print(showPrinterSettings, document);
        }
        
        public virtual void PrintPreview()
        {
            this.PdfViewerElement.PrintPreview();
        }

        /// <summary>
        /// Like the Print overload with a document, this lets the caller supply the
        /// RadPrintDocument that the preview uses.
        /// </summary>
        public virtual void PrintPreview(RadPrintDocument document)
        {
            this.PdfViewerElement.PrintPreview(document);
        }
    }



     /// <summary>
     /// Event data for DataError; deriving from CancelEventArgs gives handlers a Cancel flag
     /// alongside the exception.
     /// </summary>
     public class PdfExceptionEventArgs : CancelEventArgs
    {
        private Exception exception;
        
        /// <summary>
        /// Stores the reference as given; null is not rejected.
        /// </summary>
        public PdfExceptionEventArgs(Exception exception)
        {
            this.exception = exception;
        }

        public Exception Exception
        {
            get
            {
                return exception;
            }
        }

        
    }
}
