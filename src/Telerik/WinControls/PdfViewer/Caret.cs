/*
 * Draws a blinking text caret, one unit wide, on a PDF page element. A WinForms timer flips the
 * visibility flag every 500 ms and invalidates the page, and the page's paint pass calls Paint,
 * which draws only while the flag is set. UpdateUI moves the caret to a text position and sizes it
 * to the character there, hiding it when there is none.
 */
namespace Telerik.WinControls.PdfViewer
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.Fixed.Legacy;
    using Telerik.Windows.Pdf.Documents.Fixed.Text;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.UI;

    /// <summary>
    /// represents a caret (text focus) that is used in the text editor.
    /// </summary>
    internal class Caret
    {
        private readonly int DEFAULT_BLINK_INTERVAL = 500;

        private Rect caretVisual;
        private readonly Timer blinkTimer;
        private bool isCaretVisible;
        private RadFixedPageElement page;

        public Caret(RadFixedPageElement page)
        {
            this.page = page;

            this.blinkTimer = new Timer();
            this.blinkTimer.Interval = DEFAULT_BLINK_INTERVAL;
            this.blinkTimer.Tick += this.BlinkTimer_Tick;
            this.caretVisual = new Rect() {Width = 1, Height = 10};
        }

        private void SetHeight(double height)
        {
            this.caretVisual.Height = (float)height;
        }

        private void SetPosition(System.Drawing.Point position)
        {
            this.caretVisual.X = position.X;
            this.caretVisual.Y = position.Y;
        }

        public void Show()
        {
            this.isCaretVisible = true;

            // Stopping before starting restarts the interval, so the caret stays solid for a full
            // 500 ms after each Show.
            this.blinkTimer.Stop();
            this.blinkTimer.Start();
        }

        public void Hide()
        {
            this.isCaretVisible = false;

            if (this.blinkTimer.Enabled)
            {
                this.blinkTimer.Stop();
            }
        }

        public void UpdateUI(TextPosition position)
        {
            SetPosition((System.Drawing.Point)position.Location);

            var character = position.GetAssociatedCharacter();

            if (character != null)
            {
                SetHeight(character.Height);
            }
            else
            {
                // With no character there is no height to use, so the caret is hidden and stays
                // hidden until the next Show.
                this.Hide();
            }
        }

        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            this.isCaretVisible = !this.isCaretVisible;

            this.Invalidate();
        }

        private void Invalidate()
        {
            this.page.Invalidate();
        }

        public void Paint(IGraphics graphics)
        {
            if (this.isCaretVisible)
            {
                var visual = this.caretVisual;

                // Position and size are kept in unscaled page units and multiplied by the viewer's
                // ScaleFactor on each paint.
                visual.Scale(this.page.PdfViewerElement.ScaleFactor, this.page.PdfViewerElement.ScaleFactor);
                visual.X -= 1;

                graphics.FillRectangle((RectangleF)visual, Color.Black);
            }
        }
    }
}
