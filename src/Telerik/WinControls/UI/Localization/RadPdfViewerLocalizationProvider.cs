/*
 * Supplies the default English text for the PDF viewer's context menu and navigator strip. The
 * PdfViewerStringId constants are the keys passed to GetLocalizedString. Any key with no case
 * returns unchanged, so the key itself is shown as the text.
 */
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI.Localization
{
    /// <summary>
    /// Passes itself as the generic argument of LocalizationProvider.
    /// </summary>
    public class PdfViewerLocalizationProvider : LocalizationProvider<PdfViewerLocalizationProvider>
    {
        /// <summary>
        /// In WinForms menu and button text, an ampersand marks the next letter as the access key.
        /// For example, "P&amp;rint..." shows "Print..." with the r as its mnemonic.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case PdfViewerStringId.ContextMenuCopy:
                    return "&Copy";
                case PdfViewerStringId.ContextMenuSelectAll:
                    return "Select &All";
                case PdfViewerStringId.ContextMenuDeselectAll:
                    return "&Deselect All";
                case PdfViewerStringId.ContextMenuHand:
                    return "&Hand";
                case PdfViewerStringId.ContextMenuSelection:
                    return "&Selection";
                case PdfViewerStringId.ContextMenuPreviousPage:
                    return "&Previous Page";
                case PdfViewerStringId.ContextMenuNextPage:
                    return "&Next Page";
                case PdfViewerStringId.ContextMenuPrint:
                    return "P&rint...";
                case PdfViewerStringId.ContextMenuFind:
                    return "&Find Next";
                case PdfViewerStringId.NavigatorOpenButton:
                    return "Open";
                case PdfViewerStringId.NavigatorPrintButton:
                    return "Print";
                case PdfViewerStringId.NavigatorPreviousPageButton:
                    return "Previous page";
                case PdfViewerStringId.NavigatorNextPageButton:
                    return "Next page";
                case PdfViewerStringId.NavigatorCurrentPageTextBox:
                    return "Current page";
                case PdfViewerStringId.NavigatorTotalPagesLabel:
                    return "Total pages";
                case PdfViewerStringId.NavigatorZoomInButton:
                    return "Zoom in";
                case PdfViewerStringId.NavigatorZoomOutButton:
                    return "Zoom out";
                case PdfViewerStringId.NavigatorZoomDropDown:
                    return "Zoom drop-down";
                case PdfViewerStringId.NavigatorHandToolButton:
                    return "Pan";
                case PdfViewerStringId.NavigatorSelectToolButton:
                    return "Selection";
                case PdfViewerStringId.NavigatorFindNextButton:
                    return "Find next";
                case PdfViewerStringId.NavigatorFindPreviousButton:
                    return "Find previous";
                case PdfViewerStringId.NavigatorSearchTextBox:
                    return "Search";
                case PdfViewerStringId.NavigatorDefaultStrip:
                    return "Default strip";
            }
            // Example: NavigatorSearchTextBoxNullText has the value "Find", which no case matches,
            // so GetLocalizedString("Find") returns "Find".
            return id;
        }
    }

    /// <summary>
    /// Every constant except the last has a value equal to its own name, so the fallback in
    /// GetLocalizedString shows the constant's name.
    /// </summary>
    public class PdfViewerStringId
    {
        public const string ContextMenuCopy = "ContextMenuCopy";
        public const string ContextMenuSelectAll = "ContextMenuSelectAll";
        public const string ContextMenuDeselectAll = "ContextMenuDeselectAll";
        public const string ContextMenuHand = "ContextMenuHand";
        public const string ContextMenuSelection = "ContextMenuSelection";
        public const string ContextMenuPreviousPage = "ContextMenuPreviousPage";
        public const string ContextMenuNextPage = "ContextMenuNextPage";
        public const string ContextMenuPrint = "ContextMenuPrint";
        public const string ContextMenuFind = "ContextMenuFind";

        public const string NavigatorOpenButton = "NavigatorOpenButton";
        public const string NavigatorPrintButton = "NavigatorPrintButton";
        public const string NavigatorPreviousPageButton = "NavigatorPreviousPageButton";
        public const string NavigatorNextPageButton = "NavigatorNextPageButton";
        public const string NavigatorCurrentPageTextBox = "NavigatorCurrentPageTextBox";
        public const string NavigatorTotalPagesLabel = "NavigatorTotalPagesLabel";
        public const string NavigatorZoomInButton = "NavigatorZoomInButton";
        public const string NavigatorZoomOutButton = "NavigatorZoomOutButton";
        public const string NavigatorZoomDropDown = "NavigatorZoomDropDown";
        public const string NavigatorHandToolButton = "NavigatorHandToolButton";
        public const string NavigatorSelectToolButton = "NavigatorSelectToolButton";
        public const string NavigatorFindNextButton = "NavigatorFindNextButton";
        public const string NavigatorFindPreviousButton = "NavigatorFindPreviousButton";
        public const string NavigatorSearchTextBox = "NavigatorSearchTextBox";
        public const string NavigatorDefaultStrip = "NavigatorDefaultStrip";

        /// <summary>
        /// Unlike the others, its value is display text rather than its name, and it has no case in
        /// the provider.
        /// </summary>
        public const string NavigatorSearchTextBoxNullText = "Find";
    }
}
