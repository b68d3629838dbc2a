using System.Configuration;

namespace GARRITIX.PelveVio.My
{
    /// <summary>
    /// The application settings behind My.Settings. The program defines no settings of its own.
    /// </summary>
    internal sealed class MySettings : ApplicationSettingsBase
    {
        internal static MySettings Default { get; } = (MySettings)Synchronized(new MySettings());
    }
}
