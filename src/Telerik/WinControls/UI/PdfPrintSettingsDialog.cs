namespace Telerik.WinControls.UI
{
    using System;

    /// <summary>
    /// Represents a custom <see cref="PrintSettingsDialog"/> which hides the first settings page and opens on the second one.
    /// </summary>
    public class PdfPrintSettingsDialog : PrintSettingsDialog
    {
        public PdfPrintSettingsDialog(RadPrintDocument document)
            : base(document)
        {
        }

        public PdfPrintSettingsDialog()
            : base()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load must run first so the page view is populated, and it needs at least
            // two pages.
            base.OnLoad(e);

            this.radPageView1.Pages[0].Item.Visibility = ElementVisibility.Collapsed;
            this.radPageView1.SelectedPage = this.radPageView1.Pages[1];
        }
    }
}
