// Stand-in for Telerik UI for WinForms: editor controls (text boxes, spin editor, date and time pickers,
// browse editor, scroll bar, track bar), each hosting the WinForms control of its kind.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadEditorControl : RadControl
    {
    }

    public partial class RadTextBoxBase : RadEditorControl
    {
        public RadTextBoxBase()
        {
            HostedControl = new TextBox();
            TextBox.TextChanged += (s, e) => { if (base.Text != TextBox.Text) base.Text = TextBox.Text; };
        }

        protected TextBox TextBox => (TextBox)HostedControl;

        public override string Text
        {
            get => TextBox.Text;
            set { if (TextBox.Text != value) TextBox.Text = value; base.Text = value; }
        }

        public bool Multiline { get => TextBox.Multiline; set => TextBox.Multiline = value; }
        public bool ReadOnly { get => TextBox.ReadOnly; set => TextBox.ReadOnly = value; }
        public bool AcceptsReturn { get => TextBox.AcceptsReturn; set => TextBox.AcceptsReturn = value; }
        public bool AcceptsTab { get => TextBox.AcceptsTab; set => TextBox.AcceptsTab = value; }
        public HorizontalAlignment TextAlign { get => TextBox.TextAlign; set => TextBox.TextAlign = value; }
    }

    public partial class RadTextBox : RadTextBoxBase
    {
        public RadTextBox()
        {
            RootElement.Children.Add(TextBoxElement);
        }

        public RadTextBoxElement TextBoxElement { get; } = new RadTextBoxElement();
    }

    public partial class RadTextBoxControl : RadTextBoxBase
    {
        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }
    }

    public partial class RadSpinEditor : RadEditorControl
    {
        public event EventHandler ValueChanged;

        public RadSpinEditor()
        {
            HostedControl = new NumericUpDown();
            RootElement.Children.Add(SpinElement);
            Spin.ValueChanged += (s, e) => OnValueChanged(e);
        }

        private NumericUpDown Spin => (NumericUpDown)HostedControl;

        public RadSpinElement SpinElement { get; } = new RadSpinElement();

        public decimal Minimum
        {
            get => Spin.Minimum;
            set => Spin.Minimum = value;
        }

        public decimal Maximum
        {
            get => Spin.Maximum;
            set => Spin.Maximum = value;
        }

        /// <summary>The value, kept between Minimum and Maximum.</summary>
        public decimal Value
        {
            get => Spin.Value;
            set => Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, value));
        }

        public int DecimalPlaces { get => Spin.DecimalPlaces; set => Spin.DecimalPlaces = value; }
        public decimal Increment { get => Spin.Increment; set => Spin.Increment = value; }

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
    }

    public partial class RadDateTimePicker : RadEditorControl
    {
        public event EventHandler ValueChanged;

        public RadDateTimePicker()
        {
            HostedControl = new DateTimePicker();
            RootElement.Children.Add(DateTimePickerElement);
            Picker.ValueChanged += (s, e) => OnValueChanged(e);
        }

        private DateTimePicker Picker => (DateTimePicker)HostedControl;

        public RadDateTimePickerElement DateTimePickerElement { get; } = new RadDateTimePickerElement();

        /// <summary>The value, kept between MinDate and MaxDate.</summary>
        public DateTime Value
        {
            get => Picker.Value;
            set => Picker.Value = value < Picker.MinDate ? Picker.MinDate : value > Picker.MaxDate ? Picker.MaxDate : value;
        }
        public DateTimePickerFormat Format { get => Picker.Format; set => Picker.Format = value; }
        public string CustomFormat { get => Picker.CustomFormat; set => Picker.CustomFormat = value; }
        public override string Text { get => Picker.Text; set => base.Text = value; }

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
    }

    public partial class RadTimePicker : RadEditorControl
    {
        public event EventHandler ValueChanged;

        public RadTimePicker()
        {
            HostedControl = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
            Picker.ValueChanged += (s, e) => OnValueChanged(e);
        }

        private DateTimePicker Picker => (DateTimePicker)HostedControl;

        /// <summary>The time of day (on the picker's date).</summary>
        public DateTime? Value
        {
            get => Picker.Value;
            set
            {
                // A null value is ignored, and the getter never returns null in this stub, whereas
                // Telerik's time picker takes null as an empty value.
                if (!value.HasValue) return;
                var time = value.Value;
                // A time with no date (day 1 of year 1) keeps its time of day on the picker's date.
                Picker.Value = time < Picker.MinDate || time > Picker.MaxDate ? Picker.Value.Date + time.TimeOfDay : time;
            }
        }

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
    }

    public enum BrowseEditorDialogType { OpenFileDialog }

    /// <summary>A text box with a "..." button, and the open-file dialog that its Click handler shows.</summary>
    public partial class RadBrowseEditor : RadEditorControl
    {
        private readonly TextBox textBox = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button browseButton = new Button { Text = "...", Dock = DockStyle.Right, Width = 28 };
        private readonly OpenFileDialog dialog = new OpenFileDialog();

        public RadBrowseEditor()
        {
            Controls.Add(textBox);
            Controls.Add(browseButton);
            // One control: a click on its button or its text box is the control's Click, whose handler opens the dialog.
            browseButton.Click += (s, e) => OnClick(e);
            textBox.Click += (s, e) => OnClick(e);
        }

        /// <summary>
        /// DialogType is fixed and read-only in this stub, whereas in Telerik it can be set to use
        /// a different kind of dialog.
        /// </summary>
        public BrowseEditorDialogType DialogType => BrowseEditorDialogType.OpenFileDialog;

        public CommonDialog Dialog => dialog;

        public string Value { get => textBox.Text; set => textBox.Text = value ?? ""; }
    }

    public partial class RadScrollBar : RadControl
    {
        public event EventHandler ValueChanged;
        public event ScrollEventHandler Scroll;

        protected RadScrollBar(ScrollBar bar)
        {
            HostedControl = bar;
            bar.ValueChanged += (s, e) => OnValueChanged(e);
            bar.Scroll += (s, e) => OnScroll(e);
        }

        private ScrollBar Bar => (ScrollBar)HostedControl;

        public int Minimum { get => Bar.Minimum; set => Bar.Minimum = value; }
        public int Maximum { get => Bar.Maximum; set => Bar.Maximum = value; }
        public int SmallChange { get => Bar.SmallChange; set => Bar.SmallChange = value; }
        public int LargeChange { get => Bar.LargeChange; set => Bar.LargeChange = value; }

        /// <summary>The value, kept between Minimum and Maximum.</summary>
        public int Value
        {
            get => Bar.Value;
            set => Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, value));
        }

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
        protected virtual void OnScroll(ScrollEventArgs e) => Scroll?.Invoke(this, e);
    }

    public partial class RadHScrollBar : RadScrollBar
    {
        public RadHScrollBar() : base(new HScrollBar())
        {
        }
    }

    public partial class RadTrackBar : RadControl
    {
        public event EventHandler ValueChanged;

        public RadTrackBar()
        {
            HostedControl = new TrackBar { TickStyle = TickStyle.BottomRight };
            RootElement.Children.Add(TrackBarElement);
            Bar.ValueChanged += (s, e) => OnValueChanged(e);
        }

        private TrackBar Bar => (TrackBar)HostedControl;

        public RadTrackBarElement TrackBarElement { get; } = new RadTrackBarElement();

        public float Maximum { get => Bar.Maximum; set => Bar.Maximum = (int)value; }

        /// <summary>The value, kept between Minimum and Maximum.</summary>
        public float Value
        {
            get => Bar.Value;
            set => Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, (int)Math.Round(value)));
        }

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
    }
}

namespace Telerik.WinControls
{
    /// <summary>The colour dialog; SelectedColor is the chosen colour.</summary>
    public partial class RadColorDialog : ColorDialog
    {
        public Color SelectedColor { get => Color; set => Color = value; }

        public HslColor SelectedHslColor
        {
            get => HslColor.FromColor(Color);
            set => Color = value.RgbValue;
        }

        /// <summary>
        /// Icon and RightToLeft are only stored in this stub and have no effect on the dialog that
        /// is shown, whereas Telerik's colour dialog applies them to its own window.
        /// </summary>
        public Icon Icon { get; set; }
        public RightToLeft RightToLeft { get; set; }
    }
}
