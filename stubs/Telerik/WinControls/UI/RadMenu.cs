// Stand-in for Telerik UI for WinForms: menus, context menus, drop-down buttons and the status strip.
// Their RadItems are shown through WinForms ToolStrip items (see RadItem.ToolStrip.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadMenuItemBase : RadButtonItem
    {
        public RadMenuItemBase()
        {
            Items = new RadItemOwnerCollection(this);
            Items.Changed += () =>
            {
                if (ToolStripItem is ToolStripDropDownItem dropDown) Fill(dropDown.DropDownItems, Items);
            };
        }

        public RadItemOwnerCollection Items { get; }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem();
            Fill(item.DropDownItems, Items);
            return item;
        }
    }

    public partial class RadMenuItem : RadMenuItemBase
    {
        private bool isChecked;

        public RadMenuItem()
        {
        }

        public RadMenuItem(string text)
        {
            Text = text;
        }

        public event EventHandler ToggleStateChanged;

        public bool IsChecked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                SyncToolStripItem();
                ToggleStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool CheckOnClick { get; set; }
        public bool ShowArrow { get; set; } = true;

        internal override void OnToolStripItemClick()
        {
            if (CheckOnClick) IsChecked = !IsChecked;
            base.OnToolStripItemClick();
        }

        internal override void SyncToolStripItem()
        {
            base.SyncToolStripItem();
            if (!(ToolStripItem is ToolStripMenuItem menuItem)) return;
            menuItem.Checked = isChecked;
            if (Shortcuts.Count > 0 && ToolStripManager.IsValidShortcut(Shortcuts[0].ToKeys())) menuItem.ShortcutKeys = Shortcuts[0].ToKeys();
            if (DisplayStyle == DisplayStyle.Text) menuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (DisplayStyle == DisplayStyle.Image) menuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
        }
    }

    public partial class RadMenuSeparatorItem : RadMenuItemBase
    {
        internal override ToolStripItem CreateToolStripItem() => new ToolStripSeparator();
    }

    public partial class RadMenuHeaderItem : RadMenuItemBase
    {
        internal override ToolStripItem CreateToolStripItem() => new ToolStripLabel { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
    }

    public partial class RadMenuButtonItem : RadMenuItemBase
    {
        public RadMenuButtonItem()
        {
            ButtonElement = new RadButtonElement();
            Children.Add(ButtonElement);
        }

        public RadButtonElement ButtonElement { get; }

        internal override ToolStripItem CreateToolStripItem() => new ToolStripButton();
    }

    public partial class RadMenu : RadControl
    {
        private readonly RadMenuElement menuElement = new RadMenuElement();

        public RadMenu()
        {
            Dock = DockStyle.Top;
            HostedControl = new MenuStrip();
            RootElement.Children.Add(menuElement);
            Items = new RadItemOwnerCollection(menuElement);
            Items.Changed += () => RadItem.Fill(Strip.Items, Items);
        }

        private MenuStrip Strip => (MenuStrip)HostedControl;

        public RadItemOwnerCollection Items { get; }
        public RadMenuElement MenuElement => menuElement;
    }

    /// <summary>A drop-down of items, shown through a ContextMenuStrip.</summary>
    public partial class RadDropDownMenu : RadControl
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public RadDropDownMenu()
        {
            Items = new RadItemOwnerCollection(RootElement);
            strip.Closed += (s, e) => DropDownClosed?.Invoke(this, e);
        }

        public event ToolStripDropDownClosedEventHandler DropDownClosed;

        public RadItemOwnerCollection Items { get; }

        public void Show(Control control, Point location)
        {
            RadItem.Fill(strip.Items, Items);
            if (strip.Items.Count > 0) strip.Show(control, location);
        }
    }

    public partial class RadContextMenu : Component
    {
        public RadContextMenu()
        {
            DropDown = new RadDropDownMenu();
        }

        public RadContextMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event CancelEventHandler DropDownOpening;

        public RadDropDownMenu DropDown { get; }
        public RadItemOwnerCollection Items => DropDown.Items;
        /// <summary>
        /// ThemeName is only stored and nothing here reads it, whereas in Telerik it selects the
        /// theme the menu is drawn with.
        /// </summary>
        public string ThemeName { get; set; }

        public void Show(Control control, int x, int y) => Show(control, new Point(x, y));

        /// <summary>Shows the menu unless a DropDownOpening handler cancels.</summary>
        public void Show(Control control, Point location)
        {
            var args = new CancelEventArgs();
            OnDropDownOpening(args);
            if (args.Cancel) return;
            DropDown.Show(control, location);
        }

        protected virtual void OnDropDownOpening(CancelEventArgs args) => DropDownOpening?.Invoke(this, args);

        protected override void Dispose(bool disposing)
        {
            if (disposing) DropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Opens a RadContextMenu when a control is right-clicked.</summary>
    public partial class RadContextMenuManager : Component
    {
        private readonly System.Collections.Generic.Dictionary<Control, RadContextMenu> menus = new System.Collections.Generic.Dictionary<Control, RadContextMenu>();

        public RadContextMenuManager()
        {
        }

        /// <summary>A grid shows the menu in place of its own cell menu; another control shows it on a right click.</summary>
        public void SetRadContextMenu(Control control, RadContextMenu menu)
        {
            if (control is RadGridView grid)
            {
                grid.AssignedContextMenu = menu;
                return;
            }
            if (!menus.ContainsKey(control)) control.MouseUp += OnMouseUp;
            if (menu == null)
            {
                menus.Remove(control);
                control.MouseUp -= OnMouseUp;
            }
            else menus[control] = menu;
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && sender is Control control && menus.TryGetValue(control, out var menu))
                menu.Show(control, e.Location);
        }
    }

    /// <summary>A button that opens its items as a drop-down menu.</summary>
    public partial class RadDropDownButton : RadButtonBase
    {
        private readonly ContextMenuStrip dropDown = new ContextMenuStrip();

        public RadDropDownButton()
        {
            Items = new RadItemOwnerCollection(RootElement);
        }

        protected override ButtonBase CreateButton() => new Button();

        public RadItemOwnerCollection Items { get; }

        public void ShowDropDown()
        {
            RadItem.Fill(dropDown.Items, Items);
            if (dropDown.Items.Count > 0) dropDown.Show(this, new Point(0, Height));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowDropDown();
        }
    }

    public partial class RadStatusStrip : RadControl
    {
        public RadStatusStrip()
        {
            HostedControl = new StatusStrip { SizingGrip = true };
            Items = new RadItemOwnerCollection(RootElement);
            Items.Changed += () => RadItem.Fill(Strip.Items, Items);
            Dock = DockStyle.Bottom;
        }

        private StatusStrip Strip => (StatusStrip)HostedControl;

        public RadItemOwnerCollection Items { get; }

        /// <summary>A spring element takes the room left in the strip.</summary>
        public void SetSpring(RadElement element, bool value)
        {
            if (!(element is RadItem item)) return;
            item.Spring = value;
            item.SyncToolStripItem();
        }
    }
}
