using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PelveVio.Tests")]

namespace GARRITIX.PelveVio
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs and clipboard need a single-threaded apartment.
        /// </summary>
        [STAThread]
        internal static void Main()
        {
            // These must run before any window exists; SetCompatibleTextRenderingDefault throws
            // afterwards.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CreateDatabase();
            Application.Run(My.MyProject.Forms.frmAstroMain);
        }

        /// <summary>
        /// Creates the database from the schema shipped with the program when there is none yet.
        /// </summary>
        internal static void CreateDatabase()
        {
            // Only existence is checked, so a file left behind by a failed schema run is used as
            // it is.
            if (File.Exists(astroGlobals.AcPersonalDbFile))
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(astroGlobals.AcPersonalDbFile));
            // A missing embedded resource gives a null stream, and the reader then throws.
            using (var schema = new StreamReader(typeof(Program).Assembly.GetManifestResourceStream("GARRITIX.PelveVio.PelveVio.sql")))
            using (var connection = new SQLiteConnection(astroGlobals.AcPersonalConnString))
            {
                connection.Open();
                using (var command = new SQLiteCommand(schema.ReadToEnd(), connection))
                    command.ExecuteNonQuery();
            }
        }
    }
}
