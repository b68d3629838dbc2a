// Stand-in for Telerik UI for WinForms: the Telerik form, a WinForms Form with the system caption.
// FormElement.TitleBar's text and font follow the form; its buttons and icon are property bags.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public partial class RadFormControlBase : Form, ISupportInitialize
    {
        public RadFormControlBase()
        {
            RootElement = new RootRadElement();
            ElementTree = new ComponentThemableElementTree(this, RootElement);
        }

        public RootRadElement RootElement { get; }
        public ComponentThemableElementTree ElementTree { get; }
        public Size ImageScalingSize { get; set; } = new Size(16, 16);
        public Size SmallImageScalingSize { get; set; } = new Size(16, 16);
        public bool IsInitializing { get; private set; }

        public virtual void BeginInit() => IsInitializing = true;
        public virtual void EndInit() => IsInitializing = false;
    }

    public partial class RadForm : RadFormControlBase
    {
        private readonly RadFormElement formElement;

        public RadForm()
        {
            formElement = new RadFormElement();
            RootElement.Children.Add(formElement);
        }

        public RadFormElement FormElement => formElement;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            formElement.TitleBar.Text = Text;
        }
    }

    public partial class RadFormElement : RadItem
    {
        public RadFormElement()
        {
            TitleBar = new RadFormTitleBarElement();
            Children.Add(TitleBar);
        }

        public RadFormTitleBarElement TitleBar { get; }
    }

    public partial class RadFormTitleBarElement : LightVisualElement
    {
        public RadFormTitleBarElement()
        {
            IconPrimitive = new ImagePrimitive();
            MinimizeButton = new RadButtonElement();
            MaximizeButton = new RadButtonElement();
            CloseButton = new RadButtonElement();
            HelpButton = new RadButtonElement();
            Children.AddRange(IconPrimitive, MinimizeButton, MaximizeButton, CloseButton, HelpButton);
        }

        public ImagePrimitive IconPrimitive { get; }
        public RadButtonElement MinimizeButton { get; }
        public RadButtonElement MaximizeButton { get; }
        public RadButtonElement CloseButton { get; }
        public RadButtonElement HelpButton { get; }
    }
}
