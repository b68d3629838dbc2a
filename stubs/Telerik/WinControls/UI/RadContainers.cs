// Stand-in for Telerik UI for WinForms: the container controls. RadGroupBox draws a frame with an html-capable
// header; RadPanel draws its background, border and text.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum RadGroupBoxStyle { Standard, Office }

    public partial class RadGroupBox : RadControl
    {
        private string headerText = "";

        public RadGroupBox()
        {
            SetStyle(ControlStyles.ContainerControl, true);
        }

        /// <summary>The header; it and Text are one value.</summary>
        public string HeaderText
        {
            get => headerText;
            set
            {
                headerText = value ?? "";
                if (Text != headerText) Text = headerText;
                Invalidate();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (headerText != Text) HeaderText = Text;
        }

        /// <summary>
        /// GroupBoxStyle is only stored in this stub and OnPaint draws the same frame for both
        /// styles, whereas Telerik draws the Office style differently from Standard.
        /// </summary>
        public RadGroupBoxStyle GroupBoxStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var plain = HtmlText.ToPlain(headerText).Replace("\n", " ");
            var textSize = TextRenderer.MeasureText(plain, new Font(Font, FontStyle.Bold));
            var frame = new Rectangle(0, textSize.Height / 2, ClientSize.Width - 1, ClientSize.Height - textSize.Height / 2 - 1);
            ControlPaint.DrawBorder(e.Graphics, frame, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (plain.Length == 0) return;
            var header = new Rectangle(8, 0, textSize.Width + 4, textSize.Height);
            using (var brush = new SolidBrush(BackColor)) e.Graphics.FillRectangle(brush, header);
            header.X += 2;
            if (HtmlText.IsHtml(headerText)) HtmlText.Draw(e.Graphics, headerText.Replace("<p>", "").Replace("</p>", ""), Font, ForeColor, header, false);
            else TextRenderer.DrawText(e.Graphics, plain, Font, header, ForeColor, TextFormatFlags.Left | TextFormatFlags.NoPrefix);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }

    public partial class RadPanel : RadControl
    {
        public RadPanel()
        {
            SetStyle(ControlStyles.ContainerControl, true);
        }

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public BorderStyle BorderStyle { get; set; } = BorderStyle.FixedSingle;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The panel text is drawn with markup stripped, whereas Telerik can render html-like
            // text in a panel.
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, HtmlText.ToPlain(Text), Font, ClientRectangle, ForeColor, Telerik.WinControls.Paint.TextFlags.FromAlignment(TextAlignment) | TextFormatFlags.WordBreak);
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
