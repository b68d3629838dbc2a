// Stand-in for Telerik UI for WinForms: a page view. Pages added to Controls get a button in the strip on top;
// the selected page fills the rest. Selecting the page already selected raises nothing.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum StripViewButtons { None = 0, Scroll = 1 }

    public partial class RadPageViewElement : RadElement
    {
    }

    public partial class RadPageViewStripElement : RadPageViewElement
    {
        /// <summary>
        /// StripButtons is only stored, and the strip never shows scroll buttons, whereas Telerik's
        /// strip element shows or hides its buttons by this value.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
    }

    /// <summary>The strip button of a page; hiding it hides the button.</summary>
    public partial class RadPageViewItem : RadButtonItem
    {
        internal ToolStripButton Button { get; set; }
        public RadPageViewPage Page { get; internal set; }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (Button != null && e.Property == VisibilityProperty) Button.Visible = Visibility == ElementVisibility.Visible;
        }
    }

    public partial class RadPageViewPage : Panel
    {
        private Image image;

        public RadPageViewPage()
        {
            Item = new RadPageViewItem { Page = this };
        }

        public RadPageViewItem Item { get; }
        public RadPageView Owner { get; internal set; }
        /// <summary>
        /// ItemSize is only stored and the strip button keeps its own size, whereas in Telerik it
        /// sets the size of the page's item in the strip.
        /// </summary>
        public SizeF ItemSize { get; set; }

        public Image Image
        {
            get => image;
            set
            {
                image = value;
                if (Item.Button != null) Item.Button.Image = value;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Item.Text = Text;
            if (Item.Button != null) Item.Button.Text = HtmlText.ToPlain(Text);
        }
    }

    public partial class RadPageViewPageCollection : ReadOnlyCollection<RadPageViewPage>
    {
        internal RadPageViewPageCollection() : base(new System.Collections.Generic.List<RadPageViewPage>())
        {
        }

        internal void AddPage(RadPageViewPage page) => Items.Add(page);
        internal void RemovePage(RadPageViewPage page) => Items.Remove(page);
    }

    public partial class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page)
        {
            Page = page;
        }

        public RadPageViewPage Page { get; }
    }

    public partial class RadPageView : RadControl
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly RadPageViewStripElement stripElement = new RadPageViewStripElement();
        private RadPageViewPage selectedPage;

        public event EventHandler SelectedPageChanged;
        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;

        public RadPageView()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            RootElement.Children.Add(stripElement);
            Controls.Add(strip);
        }

        public RadPageViewPageCollection Pages { get; } = new RadPageViewPageCollection();

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        public RadPageViewPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (value == selectedPage || (value != null && !Pages.Contains(value))) return;
                var changing = new RadPageViewCancelEventArgs(value);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                var previous = selectedPage;
                selectedPage = value;
                foreach (var page in Pages)
                {
                    page.Visible = page == value;
                    if (page.Item.Button != null) page.Item.Button.Checked = page == value;
                }
                if (previous != null && previous.ContainsFocus) value?.Focus();
                if (!IsInitializing) OnSelectedPageChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnSelectedPageChanged(EventArgs e) => SelectedPageChanged?.Invoke(this, e);

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is RadPageViewPage page)) return;
            page.Owner = this;
            page.Dock = DockStyle.Fill;
            page.BringToFront();
            var button = new ToolStripButton(HtmlText.ToPlain(page.Text), page.Image) { ImageAlign = ContentAlignment.MiddleLeft };
            button.Click += (s, a) => SelectedPage = page;
            page.Item.Button = button;
            strip.Items.Add(button);
            Pages.AddPage(page);
            if (selectedPage == null)
            {
                selectedPage = page;
                button.Checked = true;
            }
            else page.Visible = false;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (!(e.Control is RadPageViewPage page)) return;
            strip.Items.Remove(page.Item.Button);
            Pages.RemovePage(page);
            if (selectedPage == page) SelectedPage = Pages.Count > 0 ? Pages[0] : null;
        }
    }
}
