// Stand-in for Telerik UI for WinForms: the enumerations of Telerik.WinControls.Enumerations.
namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }

    public enum ImageScaling { None, SizeToFit }
}
