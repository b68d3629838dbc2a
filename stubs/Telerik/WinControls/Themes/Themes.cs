// Stand-in for Telerik UI for WinForms: the theme components. Each registers its theme name when created;
// the stand-in draws every theme with the system colours.
using System.ComponentModel;

namespace Telerik.WinControls.Themes
{
    public abstract partial class RadThemeComponentBase : Component
    {
        protected RadThemeComponentBase()
        {
            ThemeResolutionService.RegisterTheme(ThemeName);
        }

        public virtual string ThemeName => GetType().Name.EndsWith("Theme") ? GetType().Name.Substring(0, GetType().Name.Length - 5) : GetType().Name;
    }

    public partial class AquaTheme : RadThemeComponentBase { }
    public partial class BreezeTheme : RadThemeComponentBase { }
    public partial class DesertTheme : RadThemeComponentBase { }
    public partial class HighContrastBlackTheme : RadThemeComponentBase { }
    public partial class Office2007SilverTheme : RadThemeComponentBase { }
    public partial class Office2010BlackTheme : RadThemeComponentBase { }
    public partial class Office2010BlueTheme : RadThemeComponentBase { }
    public partial class Office2010SilverTheme : RadThemeComponentBase { }
    public partial class Office2013DarkTheme : RadThemeComponentBase { }
    public partial class Office2013LightTheme : RadThemeComponentBase { }
    public partial class TelerikMetroBlueTheme : RadThemeComponentBase { }
    public partial class TelerikMetroTheme : RadThemeComponentBase { public override string ThemeName => "TelerikMetro"; }
    public partial class VisualStudio2012DarkTheme : RadThemeComponentBase { }
    public partial class VisualStudio2012LightTheme : RadThemeComponentBase { }
    public partial class Windows7Theme : RadThemeComponentBase { }
    public partial class Windows8Theme : RadThemeComponentBase { }
}
