// Stand-in for Telerik UI for WinForms: the root element of a control's element tree; its colours, font and
// Enabled state are the control's.
using System.Drawing;

namespace Telerik.WinControls
{
    public partial class RootRadElement : RadItem
    {
        public RootRadElement()
        {
            StretchHorizontally = true;
            StretchVertically = true;
        }

        public System.Windows.Forms.Control Control => ElementTree?.Control;

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            var control = Control;
            if (control == null) return;
            if (e.Property == VisualElement.BackColorProperty)
            {
                if (IsLocalValueSet(e.Property)) control.BackColor = (Color)e.NewValue;
                else control.ResetBackColor();
            }
            else if (e.Property == VisualElement.ForeColorProperty)
            {
                if (IsLocalValueSet(e.Property)) control.ForeColor = (Color)e.NewValue;
                else control.ResetForeColor();
            }
            else if (e.Property == EnabledProperty) control.Enabled = (bool)e.NewValue;
        }
    }
}
