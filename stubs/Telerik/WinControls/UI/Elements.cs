// Stand-in for Telerik UI for WinForms: the element types that controls expose as property bags
// (button, label, editor, status and screen-tip elements).
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public partial class RadButtonItem : LightVisualElement
    {
        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;
    }

    public partial class RadButtonElement : RadButtonItem
    {
        public RadButtonElement()
        {
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            ButtonFillElement = new FillPrimitive();
            BorderElement = new BorderPrimitive();
            Children.Add(ButtonFillElement);
            Children.Add(BorderElement);
        }

        internal override ToolStripItem CreateToolStripItem() => new ToolStripButton();

        public FillPrimitive ButtonFillElement { get; private set; }
        public BorderPrimitive BorderElement { get; private set; }
    }

    public partial class RadToggleButtonElement : RadButtonElement
    {
        private ToggleState toggleState;

        public event StateChangingEventHandler ToggleStateChanging;
        public event StateChangedEventHandler ToggleStateChanged;

        public bool ReadOnly { get; set; }

        public ToggleState ToggleState
        {
            get => toggleState;
            set
            {
                if (toggleState == value) return;
                var changing = new StateChangingEventArgs(toggleState, value, false);
                OnToggleStateChanging(changing);
                if (changing.Cancel) return;
                toggleState = value;
                OnToggleStateChanged(new StateChangedEventArgs(value));
                Invalidate();
            }
        }

        public bool IsChecked
        {
            get => toggleState == ToggleState.On;
            set => ToggleState = value ? ToggleState.On : ToggleState.Off;
        }

        public bool Checked
        {
            get => IsChecked;
            set => IsChecked = value;
        }

        public CheckState CheckState
        {
            get => toggleState == ToggleState.On ? CheckState.Checked : toggleState == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
            set => ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
        }

        /// <summary>A click toggles the state unless the element is read-only.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (!ReadOnly) ToggleState = toggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }

        protected virtual void OnToggleStateChanging(StateChangingEventArgs e) => ToggleStateChanging?.Invoke(this, e);
        protected virtual void OnToggleStateChanged(StateChangedEventArgs e) => ToggleStateChanged?.Invoke(this, e);
    }

    public partial class RadCheckBoxElement : RadToggleButtonElement
    {
        /// <summary>In a strip the element shows as a check box whose clicks go through ToggleState.</summary>
        internal override ToolStripItem CreateToolStripItem()
        {
            var box = new CheckBox { AutoCheck = false, BackColor = Color.Transparent, AutoSize = true };
            box.Click += (s, e) => CallClick(EventArgs.Empty);
            ToggleStateChanged += (s, e) => box.CheckState = CheckState;
            return new CheckBoxHost(box);
        }

        /// <summary>Leaves its check box alone when finalized: disposing a control from the finalizer thread fails under Mono.</summary>
        private sealed class CheckBoxHost : ToolStripControlHost
        {
            public CheckBoxHost(Control control) : base(control)
            {
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing) base.Dispose(true);
            }
        }

        internal override void OnToolStripItemClick()
        {
        }

        internal override void SyncToolStripItem()
        {
            base.SyncToolStripItem();
            if (ToolStripItem is ToolStripControlHost host && host.Control is CheckBox box) box.CheckState = CheckState;
        }
    }

    public partial class RadLabelElement : LightVisualElement
    {
        public RadLabelElement()
        {
            LabelText = new LightVisualElement();
            LabelBorder = new BorderPrimitive { Visibility = ElementVisibility.Collapsed };
        }

        internal override ToolStripItem CreateToolStripItem() => new ToolStripStatusLabel();

        public LightVisualElement LabelText { get; }
        public BorderPrimitive LabelBorder { get; }
        public bool BorderVisible { get; set; }
    }

    public partial class RadStatusBarPanelElement : LightVisualElement
    {
        internal override ToolStripItem CreateToolStripItem() => new ToolStripStatusLabel { BorderSides = ToolStripStatusLabelBorderSides.All };
    }

    public partial class CommandBarStripElement : RadItem
    {
        public string DisplayName { get; set; }
    }

    public partial class RadScreenTipElement : RadItem
    {
        public string Description { get; set; }
        public Type TemplateType { get; set; }
        public Size TipSize { get; set; }
    }

    public partial class RadOffice2007ScreenTipElement : RadScreenTipElement
    {
    }

    public partial class RadEditorElement : LightVisualElement
    {
    }

    public partial class RadTextBoxElement : RadEditorElement
    {
    }

    public partial class RadTextBoxEditorElement : RadTextBoxElement
    {
    }

    public partial class RadMaskedEditBoxElement : RadTextBoxElement
    {
        public MaskType MaskType { get; set; }
    }

    public partial class RadSpinElement : RadEditorElement
    {
    }

    public partial class RadDropDownListElement : RadEditorElement
    {
    }

    public partial class RadDateTimePickerElement : RadEditorElement
    {
        public RadDateTimePickerElement()
        {
            TextBoxElement = new RadMaskedEditBoxElement();
            Calendar = new RadCalendar();
        }

        public RadMaskedEditBoxElement TextBoxElement { get; }
        public RadCalendar Calendar { get; }
    }

    public partial class RadTrackBarElement : RadItem
    {
    }

    public partial class RadMenuElement : RadItem
    {
    }

    public partial class RadWizardButtonElement : RadButtonElement
    {
        internal Button Button { get; set; }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (Button == null) return;
            if (e.Property == TextProperty) Button.Text = Text;
            else if (e.Property == EnabledProperty) Button.Enabled = (bool)GetValue(EnabledProperty);
            else if (e.Property == VisibilityProperty) Button.Visible = Visibility == ElementVisibility.Visible;
        }
    }

    public enum MaskType { None, DateTime, Numeric, Standard, Regex, IP, EMail, FreeFormDateTime }

    public enum HeaderNavigationMode { None, Zoom }

    public partial class RadCalendar : RadControl
    {
        public HeaderNavigationMode HeaderNavigationMode { get; set; }
    }
}
