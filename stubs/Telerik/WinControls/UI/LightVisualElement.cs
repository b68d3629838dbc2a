// Stand-in for Telerik UI for WinForms: the element that paints a fill, a border, an image and its text.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    public partial class LightVisualElement : RadItem
    {
        public static readonly RadProperty DrawFillProperty = RadProperty.Register("DrawFill", typeof(bool), typeof(LightVisualElement), false);
        public static readonly RadProperty DrawBorderProperty = RadProperty.Register("DrawBorder", typeof(bool), typeof(LightVisualElement), false);
        public static readonly RadProperty DrawTextProperty = RadProperty.Register("DrawText", typeof(bool), typeof(LightVisualElement), true);
        public static readonly RadProperty GradientStyleProperty = RadProperty.Register("GradientStyle", typeof(GradientStyles), typeof(LightVisualElement), GradientStyles.Linear);
        public static readonly RadProperty BorderColorProperty = RadProperty.Register("BorderColor", typeof(Color), typeof(LightVisualElement), Color.Empty);
        public static readonly RadProperty BorderLeftColorProperty = RadProperty.Register("BorderLeftColor", typeof(Color), typeof(LightVisualElement), Color.Empty);
        public static readonly RadProperty BorderTopColorProperty = RadProperty.Register("BorderTopColor", typeof(Color), typeof(LightVisualElement), Color.Empty);
        public static readonly RadProperty BorderBoxStyleProperty = RadProperty.Register("BorderBoxStyle", typeof(BorderBoxStyle), typeof(LightVisualElement), BorderBoxStyle.SingleBorder);
        public static readonly RadProperty BorderGradientStyleProperty = RadProperty.Register("BorderGradientStyle", typeof(GradientStyles), typeof(LightVisualElement), GradientStyles.Linear);
        public static readonly RadProperty TextAlignmentProperty = RadProperty.Register("TextAlignment", typeof(ContentAlignment), typeof(LightVisualElement), ContentAlignment.MiddleLeft);
        public static readonly RadProperty ImageProperty = RadProperty.Register("Image", typeof(Image), typeof(LightVisualElement), null);

        public bool DrawFill { get => (bool)GetValue(DrawFillProperty); set => SetValue(DrawFillProperty, value); }
        public bool DrawBorder { get => (bool)GetValue(DrawBorderProperty); set => SetValue(DrawBorderProperty, value); }
        public bool DrawText { get => (bool)GetValue(DrawTextProperty); set => SetValue(DrawTextProperty, value); }
        public GradientStyles GradientStyle { get => (GradientStyles)GetValue(GradientStyleProperty); set => SetValue(GradientStyleProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public BorderBoxStyle BorderBoxStyle { get => (BorderBoxStyle)GetValue(BorderBoxStyleProperty); set => SetValue(BorderBoxStyleProperty, value); }
        public GradientStyles BorderGradientStyle { get => (GradientStyles)GetValue(BorderGradientStyleProperty); set => SetValue(BorderGradientStyleProperty, value); }
        public float BorderLeftWidth { get; set; } = 1f;
        public float BorderTopWidth { get; set; } = 1f;
        public float BorderRightWidth { get; set; } = 1f;
        public float BorderBottomWidth { get; set; } = 1f;
        public ContentAlignment TextAlignment { get => (ContentAlignment)GetValue(TextAlignmentProperty); set => SetValue(TextAlignmentProperty, value); }
        public Image Image { get => (Image)GetValue(ImageProperty); set => SetValue(ImageProperty, value); }
        public bool TextWrap { get; set; }
        public bool EnableHtmlTextRendering { get; set; } = true;
        public bool DisableHTMLRendering { get => !EnableHtmlTextRendering; set => EnableHtmlTextRendering = !value; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            var size = base.MeasureOverride(availableSize);
            var text = HtmlText.ToPlain(Text);
            if (DrawText && text.Length > 0)
            {
                var padding = Padding;
                var proposed = new Size(TextWrap ? (int)availableSize.Width : int.MaxValue, int.MaxValue);
                var measured = TextRenderer.MeasureText(text, Font, proposed, TextWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
                size.Width = System.Math.Max(size.Width, measured.Width + padding.Horizontal);
                size.Height = System.Math.Max(size.Height, measured.Height + padding.Vertical);
            }
            var image = Image;
            if (image != null)
            {
                size.Width = System.Math.Max(size.Width, image.Width + Padding.Horizontal);
                size.Height = System.Math.Max(size.Height, image.Height + Padding.Vertical);
            }
            return size;
        }

        /// <summary>Fill, border, then the content (image and text).</summary>
        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            var rect = new Rectangle(Point.Empty, Size);
            // The fill here is always a solid BackColor: GradientStyle is stored but never read by
            // this stub, whereas Telerik uses it to shade the fill across further back colors.
            if (DrawFill && BackColor.A > 0) graphics.FillRectangle(rect, BackColor);
            PaintContent(graphics);
            // The border is one rectangle in BorderColor. This stub ignores BorderBoxStyle, the
            // per-side widths and colors, and BorderGradientStyle, whereas Telerik draws four
            // separate sides from them when BorderBoxStyle is FourBorders.
            if (DrawBorder && BorderColor.A > 0) graphics.DrawRectangle(rect, BorderColor);
        }

        protected virtual void PaintContent(IGraphics graphics)
        {
            var rect = Rectangle.Round(GetClientRectangle(Size));
            var image = Image;
            if (image != null) graphics.DrawBitmap(image, rect.X, rect.Y + (rect.Height - image.Height) / 2);
            var text = HtmlText.ToPlain(Text);
            if (DrawText && text.Length > 0)
            {
                if (image != null) { rect.X += image.Width + 2; rect.Width -= image.Width + 2; }
                graphics.DrawString(text, rect, Font, Enabled ? ForeColor : SystemColors.GrayText, TextAlignment, TextWrap);
            }
        }
    }
}
