// Stand-in for Telerik UI for WinForms: a wizard. Its pages are descriptors whose ContentArea panel is shown
// while the page is selected, under a header with the page's title and over a bar of Back, Next, Finish and
// Cancel buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class WizardPage : LightVisualElement
    {
        private Panel contentArea;

        public Panel ContentArea
        {
            get => contentArea;
            set
            {
                contentArea = value;
                Owner?.OnPagesChanged();
            }
        }

        private string title;
        private string header;

        public string Title
        {
            get => title;
            set { title = value; Owner?.OnPagesChanged(); }
        }

        public string Header
        {
            get => header;
            set { header = value; Owner?.OnPagesChanged(); }
        }

        public bool CustomizePageHeader { get; set; }
        public RadWizard Owner { get; set; }
        public ImageLayout ImageLayout { get; set; }
    }

    public partial class WizardWelcomePage : WizardPage
    {
    }

    public partial class WizardCompletionPage : WizardPage
    {
    }

    public partial class WizardPageCollection : Collection<WizardPage>
    {
        private readonly RadWizard owner;

        internal WizardPageCollection(RadWizard owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.OnPagesChanged();
        }
    }

    public partial class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(WizardPage previousPage, WizardPage selectedPage)
        {
            PreviousPage = previousPage;
            SelectedPage = selectedPage;
        }

        public WizardPage PreviousPage { get; }
        public WizardPage SelectedPage { get; }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public partial class SelectedPageChangingEventArgs : CancelEventArgs
    {
        public SelectedPageChangingEventArgs(WizardPage selectedPage, WizardPage nextPage)
        {
            SelectedPage = selectedPage;
            NextPage = nextPage;
        }

        public WizardPage SelectedPage { get; }
        public WizardPage NextPage { get; }
    }

    public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);

    public partial class WizardCancelEventArgs : CancelEventArgs
    {
    }

    public delegate void WizardCancelEventHandler(object sender, WizardCancelEventArgs e);

    public partial class RadWizard : RadControl
    {
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 56, BackColor = SystemColors.Window };
        private readonly Label titleLabel = new Label { Location = new Point(12, 8), AutoSize = true };
        private readonly Label headerLabel = new Label { Location = new Point(24, 30), AutoSize = true };
        private readonly FlowLayoutPanel buttonBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        private readonly Button backButton = new Button { Text = "< Back", AutoSize = true };
        private readonly Button nextButton = new Button { Text = "Next >", AutoSize = true };
        private readonly Button finishButton = new Button { Text = "Finish", AutoSize = true };
        private readonly Button cancelButton = new Button { Text = "Cancel", AutoSize = true };
        private WizardPage selectedPage;

        public event EventHandler Cancel;
        public event EventHandler Finish;
        public event WizardCancelEventHandler Next;
        public event WizardCancelEventHandler Previous;
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public event SelectedPageChangingEventHandler SelectedPageChanging;

        public RadWizard()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            Pages = new WizardPageCollection(this);
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            header.Controls.Add(titleLabel);
            header.Controls.Add(headerLabel);
            buttonBar.Controls.AddRange(new Control[] { cancelButton, finishButton, nextButton, backButton });
            Controls.Add(buttonBar);
            Controls.Add(header);
            FinishButton = new RadWizardButtonElement { Text = "Finish", Button = finishButton };
            NextButton = new RadWizardButtonElement { Text = "Next >", Button = nextButton };
            BackButton = new RadWizardButtonElement { Text = "< Back", Button = backButton };
            CancelButton = new RadWizardButtonElement { Text = "Cancel", Button = cancelButton };
            backButton.Click += (s, e) => MovePrevious();
            nextButton.Click += (s, e) => MoveNext();
            finishButton.Click += (s, e) => OnFinish(EventArgs.Empty);
            cancelButton.Click += (s, e) => OnCancel(EventArgs.Empty);
        }

        public WizardPageCollection Pages { get; }
        public WizardWelcomePage WelcomePage { get; set; }
        public WizardCompletionPage CompletionPage { get; set; }
        public RadWizardButtonElement FinishButton { get; }
        public RadWizardButtonElement NextButton { get; }
        public RadWizardButtonElement BackButton { get; }
        public RadWizardButtonElement CancelButton { get; }
        /// <summary>
        /// HideCompletionImage, PageHeaderIcon and WelcomeImage are only stored and nothing here
        /// draws them, whereas Telerik's wizard shows these images in its header and on its welcome
        /// and completion pages.
        /// </summary>
        public bool HideCompletionImage { get; set; }
        public Image PageHeaderIcon { get; set; }
        public Image WelcomeImage { get; set; }

        public override void EndInit()
        {
            base.EndInit();
            ShowPage();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (selectedPage != null && e.Control != header && e.Control != buttonBar) ShowPage();
        }

        internal void OnPagesChanged()
        {
            if (selectedPage == null && Pages.Count > 0) SelectPage(Pages[0]);
            else ShowPage();
        }

        private void MoveNext()
        {
            var args = new WizardCancelEventArgs();
            Next?.Invoke(this, args);
            var index = Pages.IndexOf(selectedPage);
            if (!args.Cancel && index + 1 < Pages.Count) SelectPage(Pages[index + 1]);
        }

        private void MovePrevious()
        {
            var args = new WizardCancelEventArgs();
            Previous?.Invoke(this, args);
            var index = Pages.IndexOf(selectedPage);
            if (!args.Cancel && index > 0) SelectPage(Pages[index - 1]);
        }

        private void SelectPage(WizardPage page)
        {
            if (page == selectedPage) return;
            var changing = new SelectedPageChangingEventArgs(selectedPage, page);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            var previous = selectedPage;
            selectedPage = page;
            ShowPage();
            SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(previous, page));
        }

        /// <summary>
        /// Shows the selected page's content area and title, and the buttons that apply to it. The other pages'
        /// content areas are hidden; the program's own controls on the wizard stay as it sets them, in front
        /// of the button bar.
        /// </summary>
        private void ShowPage()
        {
            var content = selectedPage?.ContentArea;
            foreach (var page in Pages)
                if (page.ContentArea != null && page.ContentArea != content) page.ContentArea.Visible = false;
            buttonBar.SendToBack();
            if (selectedPage == null) return;
            if (content != null)
            {
                if (content.Parent != this) Controls.Add(content);
                content.Dock = DockStyle.Fill;
                content.Visible = true;
                content.BringToFront();
            }
            titleLabel.Text = HtmlText.ToPlain(selectedPage.Title);
            headerLabel.Text = HtmlText.ToPlain(selectedPage.Header);
            var index = Pages.IndexOf(selectedPage);
            var last = selectedPage is WizardCompletionPage || index == Pages.Count - 1;
            backButton.Enabled = index > 0;
            nextButton.Visible = !last;
            finishButton.Visible = last;
        }

        protected virtual void OnFinish(EventArgs e) => Finish?.Invoke(this, e);
        protected virtual void OnCancel(EventArgs e) => Cancel?.Invoke(this, e);
    }
}
