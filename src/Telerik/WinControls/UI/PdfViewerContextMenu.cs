namespace Telerik.WinControls.UI
{
    using System;
    using System.ComponentModel;
    using Telerik.WinControls.Localization;
    using Telerik.WinControls.UI.Localization;

    /// <summary>
    /// Represents a context menu for <see cref="RadPdfViewerElement"/>.
    /// </summary>
    [ToolboxItem(false)]
    public class PdfViewerContextMenu : RadContextMenu
    {
        // Fields
        private RadPdfViewerElement pdfViewerElement;

        private RadMenuItem copyItem;
        private RadMenuItem selectAllItem;
        private RadMenuItem deselectAllItem;
        private RadMenuItem handToolItem;
        private RadMenuItem selectionToolItem;
        private RadMenuItem previousPageItem;
        private RadMenuItem nextPageItem;
        private RadMenuItem printItem;
        private RadMenuItem findItem;

        // Properties
        /// <summary>
        /// Gets the <see cref="RadPdfViewerElement"/> to which this <see cref="PdfViewerContextMenu"/> is associated.
        /// </summary>
        public RadPdfViewerElement PdfViewerElement
        {
            get { return this.pdfViewerElement; }
        }

        /// <summary>
        /// Gets the root copy item <see cref="RadMenuItem"/> which facilitates the 'copy' functionality
        /// of the associated <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem CopyItem
        {
            get { return this.copyItem; }
        }

        /// <summary>
        /// Gets the root select all item <see cref="RadMenuItem"/> which allows for selecting all text in
        /// the associated <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem SelectAllItem
        {
            get { return this.selectAllItem; }
        }

        /// <summary>
        /// Gets the root deselect all item <see cref="RadMenuItem"/> which resets the selection in the
        /// associated <see cref="RadPdfViewerElement"/> to be empty.
        /// </summary>
        public RadMenuItem DeselectAllItem
        {
            get { return this.deselectAllItem; }
        }

        /// <summary>
        /// Gets the hand tool <see cref="RadMenuItem"/> which facilitates the use of the pan/hand tool
        /// of the <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem HandToolItem
        {
            get { return this.handToolItem; }
        }

        /// <summary>
        /// Gets the selection tool <see cref="RadMenuItem"/> which facilitates the use of the text selection
        /// mode of the <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem SelectionToolItem
        {
            get { return this.selectionToolItem; }
        }

        /// <summary>
        /// Gets the 'next page' <see cref="RadMenuItem"/> which facilitates scrolling to the next page
        /// in the view of the <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem NextPageItem
        {
            get { return this.nextPageItem; }
        }

        /// <summary>
        /// Gets the 'previous page' <see cref="RadMenuItem"/> which facilitates scrolling to the
        /// previous page in the view of the <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem PreviousPageItem
        {
            get { return this.previousPageItem; }
        }

        /// <summary>
        /// Gets the print item <see cref="RadMenuItem"/> which invokes the print dialog of the associated
        /// <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem PrintItem
        {
            get { return this.printItem; }
        }

        /// <summary>
        /// Gets the 'find' <see cref="RadMenuItem"/> which activates the search function feature
        /// of the <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadMenuItem FindItem
        {
            get { return this.findItem; }
        }

        // Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PdfViewerContextMenu"/> class.
        /// </summary>
        /// <param name="pdfViewerElement">The <see cref="RadPdfViewerElement"/> to which this context menu instance is associated.</param>
        public PdfViewerContextMenu(RadPdfViewerElement pdfViewerElement)
        {
            // These default labels only show until the first opening, when PrepareMenuItems
            // replaces them with localized text.
            this.copyItem = new RadMenuItem("&Copy");
            this.selectAllItem = new RadMenuItem("Select &All");
            this.deselectAllItem = new RadMenuItem("&Deselect All");
            this.handToolItem = new RadMenuItem("&Hand");
            this.selectionToolItem = new RadMenuItem("&Selection");
            this.previousPageItem = new RadMenuItem("&Previous Page");
            this.nextPageItem = new RadMenuItem("&Next Page");
            this.printItem = new RadMenuItem("P&rint...");
            this.findItem = new RadMenuItem("&Find Next");

            // The element must not be null, since it is dereferenced here and whenever the menu
            // opens.
            this.pdfViewerElement = pdfViewerElement;
            // Ties the menu's lifetime to the element so the menu is disposed together with it.
            this.pdfViewerElement.Disposed += new EventHandler(this.pdfViewerElement_Disposed);

            this.copyItem.Click += new EventHandler(this.OnCopyItemClicked);
            this.selectAllItem.Click += new EventHandler(this.OnSelectAllItemClicked);
            this.deselectAllItem.Click += new EventHandler(this.OnDeselectAllItemClicked);
            this.handToolItem.Click += new EventHandler(this.OnHandToolItemClicked);
            this.selectionToolItem.Click += new EventHandler(this.OnSelectionToolItemClicked);
            this.previousPageItem.Click += new EventHandler(this.OnPreviousPageItemClicked);
            this.nextPageItem.Click += new EventHandler(this.OnNextPageItemClicked);
            this.printItem.Click += new EventHandler(this.OnPrintItemClicked);
            this.findItem.Click += new EventHandler(this.OnFindItemClicked);

            // The order of adding sets the menu layout. PrepareMenuItems reaches the first
            // separator as Items[3], so adding or moving anything before it changes which item
            // that index hides.
            this.Items.Add(this.copyItem);
            this.Items.Add(this.selectAllItem);
            this.Items.Add(this.deselectAllItem);
            this.Items.Add(new RadMenuSeparatorItem());
            this.Items.Add(this.handToolItem);
            this.Items.Add(this.selectionToolItem);
            this.Items.Add(new RadMenuSeparatorItem());
            this.Items.Add(this.previousPageItem);
            this.Items.Add(this.nextPageItem);
            this.Items.Add(new RadMenuSeparatorItem());
            this.Items.Add(this.printItem);
            this.Items.Add(this.findItem);
        }

        /// <summary>
        /// Runs on every opening, so labels follow the current localization provider and visibility
        /// follows the viewer's current mode and selection.
        /// </summary>
        protected virtual void PrepareMenuItems()
        {
            this.copyItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuCopy");
            this.selectAllItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuSelectAll");
            this.deselectAllItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuDeselectAll");
            this.handToolItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuHand");
            this.selectionToolItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuSelection");
            this.previousPageItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuPreviousPage");
            this.nextPageItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuNextPage");
            this.printItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuPrint");
            this.findItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuFind");

            // The checks mirror the viewer mode. Any mode other than Pan or TextSelection leaves
            // both items unchecked.
            this.handToolItem.IsChecked = this.PdfViewerElement.Mode == FixedDocumentViewerMode.Pan;
            this.selectionToolItem.IsChecked = this.PdfViewerElement.Mode == FixedDocumentViewerMode.TextSelection;

            // Copy and Find Next work on selected text, so they show only in text selection mode
            // with a non-empty selection. Document is read here, so it must be set whenever the
            // menu opens.
            this.copyItem.Visibility = !this.selectionToolItem.IsChecked || this.PdfViewerElement.Document.Selection.IsEmpty ? ElementVisibility.Collapsed : ElementVisibility.Visible;
            this.findItem.Visibility = !this.selectionToolItem.IsChecked || this.PdfViewerElement.Document.Selection.IsEmpty ? ElementVisibility.Collapsed : ElementVisibility.Visible;
            // Select All and Deselect All show in text selection mode even when nothing is
            // selected yet.
            this.selectAllItem.Visibility = !this.selectionToolItem.IsChecked ? ElementVisibility.Collapsed : ElementVisibility.Visible;
            this.deselectAllItem.Visibility = !this.selectionToolItem.IsChecked ? ElementVisibility.Collapsed : ElementVisibility.Visible;
            // The separator after the selection group is hidden with that group, so in hand mode
            // the menu does not open with a separator.
            this.Items[3].Visibility = !this.selectionToolItem.IsChecked ? ElementVisibility.Collapsed : ElementVisibility.Visible;
        }

        protected virtual void OnCopyItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.Copy();
        }

        protected virtual void OnSelectAllItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.SelectAll();
        }

        protected virtual void OnDeselectAllItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.DeselectAll();
        }

        protected virtual void OnHandToolItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.Mode = FixedDocumentViewerMode.Pan;
        }

        protected virtual void OnSelectionToolItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.Mode = FixedDocumentViewerMode.TextSelection;
        }

        protected virtual void OnPreviousPageItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.PageUp();
        }

        protected virtual void OnNextPageItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.PageDown();
        }

        protected virtual void OnPrintItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.Print(true);
        }

        protected virtual void OnFindItemClicked(object sender, EventArgs e)
        {
            // Searches for the currently selected text. A null result means no match, and the
            // selection is then left unchanged.
            var result = this.pdfViewerElement.Find(this.pdfViewerElement.GetSelectedText());
            if (result.Result != null)
            {
                this.pdfViewerElement.Select(result);
            }
        }

        /// <summary>
        /// Disposes the context menu when the associated <see cref="RadPdfViewerElement"/> is disposed.
        /// </summary>
        private void pdfViewerElement_Disposed(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Items are prepared before the base handler runs, so handlers further along already see
        /// the updated labels, checks and visibility.
        /// </summary>
        protected override void OnDropDownOpening(CancelEventArgs args)
        {
            this.PrepareMenuItems();
            base.OnDropDownOpening(args);
        }
    }
}
