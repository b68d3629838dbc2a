// Stand-in for Telerik UI for WinForms: a keyboard shortcut of a menu item (modifiers plus keys).
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class RadShortcut
    {
        public RadShortcut(Keys modifiers, params Keys[] keyMappings)
        {
            Modifiers = modifiers;
            KeyMappings = keyMappings ?? new Keys[0];
        }

        public Keys Modifiers { get; }
        public Keys[] KeyMappings { get; }

        /// <summary>The shortcut as WinForms shortcut keys (modifiers and the first key).</summary>
        public Keys ToKeys() => KeyMappings.Length == 0 ? Keys.None : Modifiers | KeyMappings[0];
    }

    public partial class RadTypeResolver
    {
        public static RadTypeResolver Instance { get; } = new RadTypeResolver();
        public bool ResolveTypesInCurrentAssembly { get; set; }
    }
}
