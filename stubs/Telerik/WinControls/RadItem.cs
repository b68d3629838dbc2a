// Stand-in for Telerik UI for WinForms: an element with text that the user can click (menu items, buttons, labels).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls
{
    public partial class RadItem : RadComponentElement
    {
        public static readonly RadProperty TextProperty = RadProperty.Register("Text", typeof(string), typeof(RadItem), "");

        public event EventHandler TextChanged;

        public virtual string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value ?? "");
        }

        public List<RadShortcut> Shortcuts { get; } = new List<RadShortcut>();

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == TextProperty) OnTextChanged(EventArgs.Empty);
            SyncToolStripItem();
        }

        protected virtual void OnTextChanged(EventArgs e) => TextChanged?.Invoke(this, e);
    }
}
