// Stand-in for the TurboActivate licensing wrapper (a licence server and its native library, which
// can't be had here). It always refuses: no key, setting, date or file makes it report a licence.
using System;
using System.Windows.Forms;

public static class TurboActivate
{
    public enum TA_Flags : uint { TA_USER = 2 }

    public static string VersionGUID { get; set; }

    public static IsGenuineResult IsGenuine(uint daysBetweenChecks, uint graceDaysOnInetErr, bool skipOffline, bool offlineShowInetErr)
    {
        return IsGenuineResult.NotGenuine;
    }

    public static bool IsActivated() { return false; }

    public static void UseTrial(TA_Flags flags)
    {
        throw new TurboActivateException("The trial can't be started: no licence server is reachable.");
    }

    public static int TrialDaysRemaining() { return 0; }

    // The trial extension is checked by the licence server, which refuses it.
    internal static void ExtendTrial(string extensionCode)
    {
        throw new TurboActivateException("The trial extension was refused.");
    }

    public static void Deactivate(bool eraseProductKey)
    {
        throw new TurboActivateException("The product is not activated.");
    }
}

public enum IsGenuineResult { Genuine = 0, GenuineFeaturesChanged = 1, NotGenuine = 2, InternetError = 4 }

public class TurboActivateException : Exception
{
    public TurboActivateException(string message) : base(message) { }
}

// The trial-extension dialog: the extension key goes to the licence server stand-in, which refuses it.
public class TrialExtension : Form
{
    private readonly TextBox extensionKey = new TextBox { Dock = DockStyle.Top };

    public TrialExtension()
    {
        Text = "Extend Trial";
        var ok = new Button { Text = "Extend", Dock = DockStyle.Bottom };
        ok.Click += (s, e) =>
        {
            try
            {
                TurboActivate.ExtendTrial(extensionKey.Text);
                DialogResult = DialogResult.OK;
            }
            catch (TurboActivateException ex)
            {
                MessageBox.Show(this, ex.Message, Text);
                DialogResult = DialogResult.Cancel;
            }
        };
        Controls.Add(ok);
        Controls.Add(extensionKey);
        AcceptButton = ok;
    }
}
