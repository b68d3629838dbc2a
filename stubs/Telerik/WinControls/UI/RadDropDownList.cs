// Stand-in for Telerik UI for WinForms: a drop-down list hosting a ComboBox. Its items are RadListDataItems,
// added by hand or made from a data source; a disabled item is drawn grey and cannot be selected.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public partial class RadListDataItem
    {
        private string text;

        public RadListDataItem()
        {
        }

        public RadListDataItem(string text, object value)
        {
            this.text = text;
            Value = value;
        }

        public string Text
        {
            get => text ?? DataBoundItem?.ToString() ?? "";
            set => text = value;
        }

        public object Value { get; set; }
        public object DataBoundItem { get; internal set; }
        public bool Enabled { get; set; } = true;
        internal RadDropDownList Owner { get; set; }

        public override string ToString() => Text;
    }

    public partial class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly RadDropDownList owner;

        internal RadListDataItemCollection(RadDropDownList owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.ComboBox.Items.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.ComboBox.Items.RemoveAt(index);
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Owner = null;
            base.ClearItems();
            owner.ComboBox.Items.Clear();
        }
    }

    public partial class RadDropDownList : RadEditorControl
    {
        private readonly RadListDataItemCollection items;
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";
        private int lastIndex = -1;

        public event PositionChangedEventHandler SelectedIndexChanged;
        public event PositionChangingEventHandler SelectedIndexChanging;
        public event EventHandler SelectedValueChanged;

        public RadDropDownList()
        {
            HostedControl = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, DrawMode = DrawMode.OwnerDrawFixed };
            items = new RadListDataItemCollection(this);
            RootElement.Children.Add(DropDownListElement);
            ComboBox.DrawItem += DrawItem;
            ComboBox.SelectedIndexChanged += (s, e) => OnComboIndexChanged();
            ComboBox.TextChanged += (s, e) => { if (base.Text != ComboBox.Text) base.Text = ComboBox.Text; };
        }

        internal ComboBox ComboBox => (ComboBox)HostedControl;

        public RadListDataItemCollection Items => items;
        public RadDropDownListElement DropDownListElement { get; } = new RadDropDownListElement();
        public string AutoCompleteDisplayMember { get; set; }
        public string AutoCompleteValueMember { get; set; }

        public RadDropDownStyle DropDownStyle
        {
            get => ComboBox.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => ComboBox.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public override string Text
        {
            get => ComboBox.Text;
            set { ComboBox.Text = value; base.Text = value; }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value is DBNull ? null : value;
                Rebind();
            }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? ""; Rebind(); }
        }

        /// <summary>Makes one item per row of the data source, its text and value read through the members.</summary>
        private void Rebind()
        {
            if (dataSource == null) return;
            items.Clear();
            var list = dataSource is IListSource source ? source.GetList() : dataSource as IEnumerable;
            if (list == null) return;
            foreach (var row in list)
            {
                var properties = TypeDescriptor.GetProperties(row);
                var display = displayMember.Length > 0 ? properties.Find(displayMember, true)?.GetValue(row) : row;
                var value = valueMember.Length > 0 ? properties.Find(valueMember, true)?.GetValue(row) : row;
                items.Add(new RadListDataItem(Convert.ToString(display), value) { DataBoundItem = row });
            }
            if (items.Count > 0) SelectedIndex = 0;
        }

        public int SelectedIndex
        {
            get => ComboBox.SelectedIndex;
            set => ComboBox.SelectedIndex = value;
        }

        public RadListDataItem SelectedItem
        {
            get => ComboBox.SelectedItem as RadListDataItem;
            set => ComboBox.SelectedItem = value;
        }

        public object SelectedValue
        {
            get => SelectedItem?.Value ?? SelectedItem?.Text;
            set
            {
                foreach (var item in items)
                    if (Equals(item.Value, value) || (item.Value == null && Equals(item.Text, value)))
                    {
                        SelectedItem = item;
                        return;
                    }
                SelectedIndex = -1;
            }
        }

        public string SelectedText
        {
            get => ComboBox.DropDownStyle == ComboBoxStyle.DropDownList ? SelectedItem?.Text ?? "" : ComboBox.SelectedText;
            set => ComboBox.SelectedText = value;
        }

        /// <summary>A disabled item, or a change vetoed by SelectedIndexChanging, puts the previous selection back.</summary>
        private void OnComboIndexChanged()
        {
            var index = ComboBox.SelectedIndex;
            if (index == lastIndex) return;
            var changing = new PositionChangingCancelEventArgs(index);
            SelectedIndexChanging?.Invoke(this, changing);
            if (changing.Cancel || (index >= 0 && !items[index].Enabled))
            {
                ComboBox.SelectedIndex = lastIndex;
                return;
            }
            lastIndex = index;
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(index));
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < items.Count)
            {
                var item = items[e.Index];
                var color = !item.Enabled ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : e.ForeColor;
                // Only the item's text is drawn here, whereas Telerik's list items can also show
                // an image.
                TextRenderer.DrawText(e.Graphics, item.Text, e.Font, e.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
        }
    }
}
