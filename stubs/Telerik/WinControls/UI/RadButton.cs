// Stand-in for Telerik UI for WinForms: push and toggle buttons, check boxes and radio buttons. Each hosts the
// WinForms control of its kind; the toggle state is kept here so that ToggleStateChanging can cancel a change.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public abstract partial class RadButtonBase : RadControl
    {
        private RadButtonElement buttonElement;

        protected RadButtonBase()
        {
            HostedControl = CreateButton();
            Button.UseVisualStyleBackColor = true;
            Button.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        protected abstract ButtonBase CreateButton();

        protected ButtonBase Button => (ButtonBase)HostedControl;

        protected override void CreateChildItems(RadElement parent)
        {
            buttonElement = CreateButtonElement();
            parent.Children.Add(buttonElement);
        }

        protected virtual RadButtonElement CreateButtonElement() => new RadButtonElement();

        public RadButtonElement ButtonElement => buttonElement;

        public Image Image
        {
            get => Button.Image;
            set => Button.Image = value;
        }

        public ContentAlignment ImageAlignment
        {
            get => Button.ImageAlign;
            set => Button.ImageAlign = value;
        }

        public ContentAlignment TextAlignment
        {
            get => Button.TextAlign;
            set => Button.TextAlign = value;
        }

        public TextImageRelation TextImageRelation
        {
            get => Button.TextImageRelation;
            set => Button.TextImageRelation = value;
        }

        public DisplayStyle DisplayStyle
        {
            get => buttonElement.DisplayStyle;
            set
            {
                buttonElement.DisplayStyle = value;
                // The button shows only the plain text with markup stripped, whereas Telerik's
                // buttons can render their html-like text formatting.
                Button.Text = value == DisplayStyle.Image || value == DisplayStyle.None ? "" : HtmlText.ToPlain(Text);
            }
        }

        public void PerformClick() => OnClick(EventArgs.Empty);
    }

    public partial class RadButton : RadButtonBase, IButtonControl
    {
        protected override ButtonBase CreateButton() => new Button();

        public DialogResult DialogResult
        {
            get => ((Button)Button).DialogResult;
            set => ((Button)Button).DialogResult = value;
        }

        public void NotifyDefault(bool value) => ((Button)Button).NotifyDefault(value);

        void IButtonControl.PerformClick() => ((Button)Button).PerformClick();
    }

    public partial class RadToggleButton : RadButtonBase
    {
        private ToggleState toggleState;

        public event StateChangingEventHandler ToggleStateChanging;
        public event StateChangedEventHandler ToggleStateChanged;
        public event EventHandler CheckStateChanged;

        public RadToggleButton()
        {
            Button.Click += (s, e) => OnButtonClicked();
        }

        protected override ButtonBase CreateButton() => new CheckBox { Appearance = Appearance.Button, AutoCheck = false, TextAlign = ContentAlignment.MiddleCenter };

        public bool IsThreeState { get; set; }
        public bool ReadOnly { get; set; }

        [DefaultValue(ToggleState.Off)]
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
                ShowState();
                OnToggleStateChanged(new StateChangedEventArgs(value));
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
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

        /// <summary>Shows the state on the hosted control.</summary>
        protected virtual void ShowState()
        {
            if (Button is CheckBox box) box.CheckState = CheckState;
            else if (Button is RadioButton radio) radio.Checked = IsChecked;
        }

        /// <summary>A click moves to the next state.</summary>
        protected virtual void OnButtonClicked()
        {
            if (ReadOnly) return;
            if (toggleState == ToggleState.On) ToggleState = IsThreeState ? ToggleState.Indeterminate : ToggleState.Off;
            else ToggleState = toggleState == ToggleState.Off ? ToggleState.On : ToggleState.Off;
        }

        protected virtual void OnToggleStateChanging(StateChangingEventArgs e) => ToggleStateChanging?.Invoke(this, e);
        protected virtual void OnToggleStateChanged(StateChangedEventArgs e) => ToggleStateChanged?.Invoke(this, e);
    }

    public partial class RadCheckBox : RadToggleButton
    {
        public RadCheckBox()
        {
            AutoSize = true;
        }

        protected override ButtonBase CreateButton() => new CheckBox { AutoCheck = false };

        public override Size GetPreferredSize(Size proposedSize) => Button.GetPreferredSize(proposedSize);
    }

    public partial class RadRadioButton : RadToggleButton
    {
        public RadRadioButton()
        {
            AutoSize = true;
        }

        protected override ButtonBase CreateButton() => new RadioButton { AutoCheck = false };

        public override Size GetPreferredSize(Size proposedSize) => Button.GetPreferredSize(proposedSize);

        /// <summary>A click checks the button; checking it clears the other radio buttons of the same parent.</summary>
        protected override void OnButtonClicked()
        {
            if (!ReadOnly) IsChecked = true;
        }

        protected override void OnToggleStateChanged(StateChangedEventArgs e)
        {
            if (e.ToggleState == ToggleState.On && Parent != null)
                foreach (Control sibling in Parent.Controls)
                    if (sibling != this && sibling is RadRadioButton other) other.IsChecked = false;
            base.OnToggleStateChanged(e);
        }
    }
}
