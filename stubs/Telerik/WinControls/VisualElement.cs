// Stand-in for Telerik UI for WinForms: an element with colours and a font (inherited from the parent when unset).
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = RadProperty.Register("BackColor", typeof(Color), typeof(VisualElement), Color.Empty);
        public static readonly RadProperty ForeColorProperty = RadProperty.Register("ForeColor", typeof(Color), typeof(VisualElement), SystemColors.ControlText);
        public static readonly RadProperty FontProperty = RadProperty.Register("Font", typeof(Font), typeof(VisualElement), Control.DefaultFont);

        public Color BackColor
        {
            get => (Color)GetValue(BackColorProperty);
            set => SetValue(BackColorProperty, value);
        }

        public Color ForeColor
        {
            get => (Color)GetValue(ForeColorProperty);
            set => SetValue(ForeColorProperty, value);
        }

        public Font Font
        {
            get => (Font)GetValue(FontProperty) ?? Control.DefaultFont;
            set => SetValue(FontProperty, value);
        }
    }

    public partial class RadComponentElement : VisualElement
    {
    }
}
