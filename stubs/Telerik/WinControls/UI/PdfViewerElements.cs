// Stand-in for the Telerik elements, dialogs and services that only the in-commit RadPdfViewer
// sources (src/Telerik/WinControls/UI) use: the stack layout, the waiting bar, the size grip's
// theme type, the print contract and dialogs, the localization base, the toolbox and licence
// attributes and the usage tracker. Written from those files' calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Stacks its children one after the other, each at its desired size along the orientation.</summary>
    public class StackLayoutElement : LightVisualElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            float along = 0, across = 0;
            foreach (RadElement child in this.Children)
            {
                child.Measure(availableSize);
                if (this.Orientation == Orientation.Vertical)
                {
                    along += child.DesiredSize.Height;
                    across = Math.Max(across, child.DesiredSize.Width);
                }
                else
                {
                    along += child.DesiredSize.Width;
                    across = Math.Max(across, child.DesiredSize.Height);
                }
            }
            return this.Orientation == Orientation.Vertical ? new SizeF(across, along) : new SizeF(along, across);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            float position = 0;
            foreach (RadElement child in this.Children)
            {
                if (child.Visibility == ElementVisibility.Collapsed)
                {
                    continue;
                }
                if (this.Orientation == Orientation.Vertical)
                {
                    float height = Math.Min(child.DesiredSize.Height, Math.Max(0, client.Height - position));
                    child.Arrange(new RectangleF(client.X, client.Y + position, client.Width, height));
                    position += height;
                }
                else
                {
                    float width = Math.Min(child.DesiredSize.Width, Math.Max(0, client.Width - position));
                    child.Arrange(new RectangleF(client.X + position, client.Y, width, client.Height));
                    position += width;
                }
            }
            return finalSize;
        }
    }

    /// <summary>A bar with a block that runs back and forth while work goes on.</summary>
    public class RadWaitingBarElement : LightVisualElement
    {
        private readonly Timer timer = new Timer { Interval = 40 };
        private int offset;
        private int direction = 1;

        public RadWaitingBarElement()
        {
            this.timer.Tick += this.Timer_Tick;
        }

        public bool IsWaiting
        {
            get { return this.timer.Enabled; }
        }

        public void StartWaiting()
        {
            this.offset = 0;
            this.timer.Start();
        }

        public void StopWaiting()
        {
            this.timer.Stop();
            this.Invalidate();
        }

        protected override void PaintElement(Paint.IGraphics graphics, float angle, SizeF scale)
        {
            Rectangle bounds = new Rectangle(Point.Empty, this.Size);
            graphics.FillRectangle(bounds, SystemColors.Window);
            graphics.DrawRectangle(bounds, SystemColors.ControlDark);
            if (this.IsWaiting)
            {
                int width = Math.Max(1, bounds.Width / 4);
                graphics.FillRectangle(new Rectangle(bounds.X + this.offset, bounds.Y + 2, width, Math.Max(1, bounds.Height - 4)), SystemColors.Highlight);
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            int width = this.Size.Width;
            int block = Math.Max(1, width / 4);
            this.offset += this.direction * 6;
            if (this.offset <= 0 || this.offset + block >= width)
            {
                this.direction = -this.direction;
                this.offset = Math.Max(0, Math.Min(this.offset, width - block));
            }
            this.Invalidate();
        }

        protected override void DisposeManagedResources()
        {
            this.timer.Dispose();
            base.DisposeManagedResources();
        }
    }

    /// <summary>The size grip of the property grid, whose look the viewer's size grip borrows.</summary>
    public class PropertyGridSizeGripElement : LightVisualElement
    {
    }

    /// <summary>What a RadPrintDocument prints: the object hands out its pages and its settings dialog.</summary>
    public interface IPrintable
    {
        /// <summary>Called when printing starts; returns the number of pages.</summary>
        int BeginPrint(RadPrintDocument sender, PrintEventArgs args);

        bool EndPrint(RadPrintDocument sender, PrintEventArgs args);

        /// <summary>Prints one page; returns whether more pages follow.</summary>
        bool PrintPage(int pageNumber, RadPrintDocument sender, PrintPageEventArgs args);

        Form GetSettingsDialog(RadPrintDocument document);
    }

    /// <summary>Settings for printing a document: a page view whose first page is the document's own settings, the second the page setup.</summary>
    public class PrintSettingsDialog : Form
    {
        protected RadPageView radPageView1;
        private readonly PropertyGrid documentSettings = new PropertyGrid { Dock = DockStyle.Fill };
        private readonly PageSetupDialog pageSetup = new PageSetupDialog();

        public PrintSettingsDialog()
            : this(null)
        {
        }

        public PrintSettingsDialog(RadPrintDocument document)
        {
            this.PrintDocument = document;
            this.Text = "Print Settings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(460, 420);
            this.radPageView1 = new RadPageView { Dock = DockStyle.Fill };
            this.Controls.Add(this.radPageView1);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }

        public RadPrintDocument PrintDocument { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            RadPageViewPage documentPage = new RadPageViewPage { Text = "Document" };
            documentPage.Controls.Add(this.documentSettings);
            this.documentSettings.SelectedObject = this.PrintDocument;

            RadPageViewPage pagePage = new RadPageViewPage { Text = "Page Setup" };
            Button setup = new Button { Text = "Page Setup...", AutoSize = true, Location = new Point(12, 12) };
            setup.Click += (sender, args) =>
            {
                this.pageSetup.Document = this.PrintDocument;
                this.pageSetup.ShowDialog(this);
            };
            pagePage.Controls.Add(setup);

            this.radPageView1.Controls.Add(documentPage);
            this.radPageView1.Controls.Add(pagePage);
            base.OnLoad(e);
        }
    }

    /// <summary>A print preview of a RadPrintDocument.</summary>
    public class RadPrintPreviewDialog : PrintPreviewDialog
    {
        public RadPrintPreviewDialog(RadPrintDocument document)
        {
            this.Document = document;
        }

        public string ThemeName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TelerikToolboxCategoryAttribute : Attribute
    {
        public TelerikToolboxCategoryAttribute(string category)
        {
            this.Category = category;
        }

        public string Category { get; private set; }
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>The strings of a control's user interface; CurrentProvider is the instance in use.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
    {
        private static T currentProvider;

        public static T CurrentProvider
        {
            get
            {
                if (currentProvider == null)
                {
                    currentProvider = new T();
                }
                return currentProvider;
            }
            set
            {
                currentProvider = value;
            }
        }

        public abstract string GetLocalizedString(string id);
    }
}

namespace Telerik.WinControls.Analytics
{
    /// <summary>Usage analytics of the controls; the stand-in sends none.</summary>
    public static class ControlTraceMonitor
    {
        public static void TrackAtomicFeature(object sender, string feature)
        {
        }
    }
}

namespace Telerik.Licensing
{
    /// <summary>The licence provider the viewer names; the stand-in grants no licence.</summary>
    public class TelerikLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}

namespace Telerik.WinControls.Styles
{
    /// <summary>Makes the state manager (hover, pressed …) of an element type for theming.</summary>
    public class ItemStateManagerFactory
    {
    }

    /// <summary>The state manager factories of element types; theming is not rebuilt, so they are only kept.</summary>
    public static class ItemStateManagerFactoryRegistry
    {
        private static readonly System.Collections.Generic.Dictionary<Type, ItemStateManagerFactory> factories =
            new System.Collections.Generic.Dictionary<Type, ItemStateManagerFactory>();

        public static void AddStateManagerFactory(ItemStateManagerFactory factory, Type elementType)
        {
            factories[elementType] = factory;
        }
    }
}

namespace Telerik.WinControls
{
    /// <summary>A 64-bit set of flags.</summary>
    public struct RadBitVector64
    {
        private readonly long data;

        public RadBitVector64(int data)
        {
            this.data = data;
        }
    }
}

namespace Telerik.WinControls.Layouts
{
}

namespace Telerik.WinControls.Gestures
{
}

namespace Telerik.WinControls.Design
{
}
