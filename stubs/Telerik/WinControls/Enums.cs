// Stand-in for Telerik UI for WinForms: the enumerations of the Telerik.WinControls namespace.
using System;

namespace Telerik.WinControls
{
    /// <summary>Visible shows an element; Hidden keeps its slot but paints nothing; Collapsed takes no room.</summary>
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    [Flags]
    public enum ValueResetFlags { None = 0, Local = 1, Style = 2, Animation = 4, All = 63 }

    public enum GradientStyles { Solid, Linear }

    public enum RadAutoSizeMode { Auto, WrapAroundChildren }

    public enum BorderBoxStyle { SingleBorder, FourBorders }

    public enum DisplayStyle { None, Text, Image, ImageAndText }

    public enum RadDropDownStyle { DropDown, DropDownList }

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public enum PropertyBindingOptions { TwoWay, OneWay }

    public enum GestureType { None, Zoom, Pan }
}
