/*
 * Builds the header strip and vertical layout for a PDF viewer's page-thumbnail pane.
 * ThumbnailListElement creates a label and a toggle button, wraps them in a
 * ThumbnailListHeaderElement, and stacks that header above a RadPdfViewerElement that shows the
 * thumbnails. The header's back and border colors are bound one-way to that viewer element, so it
 * follows the viewer's styling. Clicking the button asks the enclosing RadPdfViewerContainer to
 * hide or show the thumbnails and swaps the button image, and ShowElement and HideElement apply
 * the same two visual states from inside the assembly.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Header row that puts the label on the left and the toggle button on the right, with only its
    /// top and left borders drawn.
    /// </summary>
    public class ThumbnailListHeaderElement : LightVisualElement
    {
        private RadLabelElement textElement;
        private RadButtonElement buttonElement;
        private ThumbnailListElement owner;

        /// <summary>
        /// In this method should all fields be initialized and all sub-elements created.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();
            // Fill and border drawing are enabled so the bound back color and the one-pixel border
            // colors set in the constructor are painted.
            this.DrawBorder = true;
            this.DrawFill = true;
        }

        public ThumbnailListHeaderElement(ThumbnailListElement owner, RadLabelElement textElement, RadButtonElement buttonElement)
        {
            this.textElement = textElement;
            this.buttonElement = buttonElement;
            this.StretchVertically = false;
            this.Children.Add(textElement);
            this.Children.Add(buttonElement);
            this.owner = owner;

            // These bindings read owner.ThumbnailList, so the owner must assign its viewer element
            // before it constructs this header.
            this.BindProperty(VisualElement.BackColorProperty, owner.ThumbnailList, VisualElement.BackColorProperty, PropertyBindingOptions.OneWay);
            this.BindProperty(LightVisualElement.BorderColorProperty, owner.ThumbnailList, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            this.BindProperty(LightVisualElement.BorderLeftColorProperty, owner.ThumbnailList, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            this.BindProperty(LightVisualElement.BorderTopColorProperty, owner.ThumbnailList, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);

            this.BorderGradientStyle = GradientStyles.Solid;

            // FourBorders with widths 1, 0, 0, 1 draws only the top and left edges, whose colors
            // the bindings above supply.
            this.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            this.BorderTopWidth = 1F;
            this.BorderRightWidth = 0F;
            this.BorderBottomWidth = 0F;
            this.BorderLeftWidth = 1F;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // The button is measured first so the label gets only the leftover width, at the
            // button's height; at width 200 with a 24x20 button, the label is measured at 176x20.
            this.buttonElement.Measure(availableSize);
            SizeF availabe = new SizeF(availableSize.Width - this.buttonElement.DesiredSize.Width, this.buttonElement.DesiredSize.Height);
            this.textElement.Measure(availabe);

            // Below 135 pixels of width the label text is hidden rather than collapsed, so only
            // the button shows in a narrow pane.
            if (availableSize.Width < 135)
            {
                this.textElement.LabelText.Visibility = ElementVisibility.Hidden;
            }
            else
            {
                this.textElement.LabelText.Visibility = ElementVisibility.Visible;
            }

            // The header always takes the full offered width, and the extra 2 pixels cover the
            // 1-pixel top inset used in ArrangeOverride; with a 20-high button and label the
            // header is 22 high.
            return new SizeF(availableSize.Width, Math.Max(this.textElement.DesiredSize.Height, this.buttonElement.DesiredSize.Height) + 2);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            // At width 200 with a 24-wide button, the button goes to x=175, 1 pixel in from the
            // right, and the label spans 176 from x=1, both 1 pixel down.
            this.buttonElement.Arrange(new RectangleF(finalSize.Width - this.buttonElement.DesiredSize.Width - 1, 1, this.buttonElement.DesiredSize.Width, this.buttonElement.DesiredSize.Height));
            this.textElement.Arrange(new RectangleF(1, 1, finalSize.Width - this.buttonElement.DesiredSize.Width, this.buttonElement.DesiredSize.Height));
            return finalSize;
        }
    }

    public class ThumbnailListElement : StackLayoutElement
    {
        private RadLabelElement textElement;
        private RadButtonElement buttonElement;
        private readonly ThumbnailListHeaderElement headerElement;
        private readonly RadPdfViewerElement thumbnailPdfViewerElement;

        /// <summary>
        /// These children must exist before the constructor body runs, because it passes them to
        /// the header and binds the label's border colors.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.StretchHorizontally = true;

            this.buttonElement = this.CreateButtonElement();
            this.buttonElement.StretchHorizontally = false;
            // The expanded image stands for thumbnails being shown; the click handler, ShowElement
            // and HideElement switch it to match the current state.
            this.buttonElement.Image = Resources.thumbs_btn_expanded;
            this.buttonElement.Click += this.buttonElement_Click;

            this.textElement = this.CreateLabelElement();
            this.textElement.TextWrap = false;
            this.textElement.Text = "Page Thumbnails";
            this.textElement.TextAlignment = ContentAlignment.MiddleCenter;
            this.textElement.SetValue(VisualElement.BackColorProperty, Color.White);
        }

        protected virtual RadLabelElement CreateLabelElement()
        {
            return new RadLabelElement();
        }

        protected virtual RadButtonElement CreateButtonElement()
        {
            return new RadButtonElement();
        }

        public ThumbnailListElement(RadPdfViewerElement thumbnailPdfViewerElement)
        {
            this.thumbnailPdfViewerElement = thumbnailPdfViewerElement;

            // thumbnailPdfViewerElement is assigned first because the header binds its colors to
            // this.ThumbnailList.
            this.headerElement = new ThumbnailListHeaderElement(this, this.textElement, this.buttonElement);

            // The header is added first so the vertical stack places it above the thumbnail
            // viewer.
            this.Children.Add(this.headerElement);
            this.Children.Add(this.thumbnailPdfViewerElement);

            // The label's left and top border colors follow the viewer element's border color.
            this.textElement.LabelBorder.BindProperty(Telerik.WinControls.Primitives.BorderPrimitive.LeftColorProperty, this.thumbnailPdfViewerElement, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            this.textElement.LabelBorder.BindProperty(Telerik.WinControls.Primitives.BorderPrimitive.TopColorProperty, this.thumbnailPdfViewerElement, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
        }

        private void buttonElement_Click(object sender, System.EventArgs e)
        {
            // The enclosing RadPdfViewerContainer's IsThumbHidden state decides whether this click
            // shows or hides the thumbnails.
            RadPdfViewerContainer rpvContainer = this.FindAncestor<RadPdfViewerContainer>();
            if (rpvContainer.IsThumbHidden)
            {
                rpvContainer.ShowThumb(true);
                this.buttonElement.Image = Resources.thumbs_btn_expanded;
            }
            else 
            {
                rpvContainer.HideThumb();
                this.buttonElement.Image = Resources.thumbs_btn_hoverpressed;
            }    
        }

        public ThumbnailListHeaderElement HeaderElement
        {
            get
            {
                return this.headerElement;
            }
        }

        public RadPdfViewerElement ThumbnailList
        {
            get
            {
                return this.thumbnailPdfViewerElement;
            }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            this.headerElement.Measure(availableSize);
            // The viewer is offered only the height left under the header, so 600 high with a
            // 22-high header leaves it 578; the element then claims the whole available size.
            this.thumbnailPdfViewerElement.Measure(new SizeF(availableSize.Width, availableSize.Height - this.headerElement.DesiredSize.Height));
            return availableSize;
        }

        internal void ShowElement()
        {
            this.thumbnailPdfViewerElement.Visibility = ElementVisibility.Visible;
            this.buttonElement.Image = Resources.thumbs_btn_expanded;
            this.textElement.Visibility = ElementVisibility.Visible;
        }

        internal void HideElement()
        {
            // Collapsing the viewer and the label removes them from layout, while the button stays
            // in the header so the pane can be reopened.
            this.thumbnailPdfViewerElement.Visibility = ElementVisibility.Collapsed;
            this.buttonElement.Image = Resources.thumbs_btn_hoverpressed;
            this.textElement.Visibility = ElementVisibility.Collapsed;
        }
    }
}
