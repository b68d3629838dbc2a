// Stand-in for Telerik UI for WinForms: the registry of theme names and the application-wide theme.
using System;
using System.Collections.Generic;

namespace Telerik.WinControls
{
    public static partial class ThemeResolutionService
    {
        private static readonly List<string> themes = new List<string> { "ControlDefault" };
        private static string applicationThemeName = "";

        public static event EventHandler ApplicationThemeChanged;

        public static string ApplicationThemeName
        {
            get => applicationThemeName;
            // The name is only stored and the event raised; Telerik also applies the theme to
            // every control.
            set
            {
                applicationThemeName = value ?? "";
                ApplicationThemeChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        public static void RegisterTheme(string themeName)
        {
            if (!string.IsNullOrEmpty(themeName) && !themes.Contains(themeName)) themes.Add(themeName);
        }
    }
}
