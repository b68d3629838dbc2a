namespace GARRITIX.PelveVio.My
{
    [Microsoft.VisualBasic.HideModuleName]
    [System.Diagnostics.DebuggerNonUserCode]
    internal static class MySettingsProperty
    {
        [System.ComponentModel.Design.HelpKeyword("My.Settings")]
        internal static MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
