// Stand-in for TurboActivate.exe, the licence vendor's activation program (part of the licence service,
// which can't be had here). It takes no key and writes nothing: it tells the user that activation is
// refused, and exits.
using System.Windows.Forms;

internal static class Program
{
    private static void Main()
    {
        MessageBox.Show("Activation is refused: no licence server can be reached.", "Activation refused");
    }
}
