// Stand-in for Telerik UI for WinForms: how a RadItem shows in a WinForms menu, drop-down or status strip.
// Each item makes its ToolStripItem and keeps it in step with its text, image, state and visibility
// (Hidden keeps the item's place but shows nothing; Collapsed removes it).
using System;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class RadItem
    {
        internal ToolStripItem ToolStripItem { get; private set; }
        internal bool Spring { get; set; }

        internal ToolStripItem GetToolStripItem()
        {
            if (ToolStripItem == null)
            {
                ToolStripItem = CreateToolStripItem();
                ToolStripItem.Click += (s, e) => OnToolStripItemClick();
            }
            SyncToolStripItem();
            return ToolStripItem;
        }

        /// <summary>The WinForms item that shows this item; a label unless a subclass knows better.</summary>
        internal virtual ToolStripItem CreateToolStripItem() => new ToolStripLabel();

        internal virtual void OnToolStripItemClick() => CallClick(EventArgs.Empty);

        internal virtual void SyncToolStripItem()
        {
            var strip = ToolStripItem;
            if (strip == null) return;
            var hidden = Visibility == ElementVisibility.Hidden;
            strip.Available = Visibility != ElementVisibility.Collapsed;
            strip.Text = hidden ? "" : HtmlText.ToPlain(Text);
            strip.Enabled = !hidden && (bool)GetValue(EnabledProperty);
            strip.Name = Name;
            strip.ToolTipText = ToolTipText;
            strip.AccessibleName = AccessibleName;
            strip.AccessibleDescription = AccessibleDescription;
            if (IsLocalValueSet(VisualElement.FontProperty)) strip.Font = Font;
            if (IsLocalValueSet(VisualElement.ForeColorProperty)) strip.ForeColor = ForeColor;
            if (strip is ToolStripStatusLabel label) label.Spring = Spring;
            var image = (this as UI.LightVisualElement)?.Image;
            strip.Image = hidden ? null : image;
        }

        internal static void Fill(ToolStripItemCollection target, RadItemCollection items)
        {
            target.Clear();
            foreach (var item in items) target.Add(item.GetToolStripItem());
        }
    }
}
