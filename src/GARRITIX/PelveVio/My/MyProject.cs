using System;
using System.Collections.Generic;

namespace GARRITIX.PelveVio.My
{
    /// <summary>
    /// The application object behind My.MyProject.Application.
    /// </summary>
    internal sealed class MyApplication
    {
        internal delegate void DisposeDelegate();

        /// <summary>
        /// The splash form while it is shown; null when there is none.
        /// </summary>
        internal System.Windows.Forms.Form SplashScreen { get; set; }
    }

    /// <summary>
    /// Access point shaped like the My namespace: one application object and one default instance
    /// per form class.
    /// </summary>
    internal static class MyProject
    {
        internal static MyApplication Application { get; } = new MyApplication();

        /// <summary>
        /// The default instance of each form: made on first use, and made again once the previous
        /// one has been disposed, which also clears it.
        /// </summary>
        internal static class Forms
        {
            /// <summary>
            /// Keyed by form type, so each form class has at most one default instance at a time.
            /// </summary>
            private static readonly Dictionary<Type, System.Windows.Forms.Form> instances = new Dictionary<Type, System.Windows.Forms.Form>();

            private static T Instance<T>() where T : System.Windows.Forms.Form, new()
            {
                System.Windows.Forms.Form form;
                // A disposed form cannot be shown again, so a missing or disposed entry is
                // replaced by a new form.
                if (!instances.TryGetValue(typeof(T), out form) || form.IsDisposed)
                {
                    form = new T();
                    // Removes the entry only while it still holds this form, so the disposal of an
                    // older instance never drops a newer one of the same type.
                    form.Disposed += (sender, e) => { if (instances.TryGetValue(typeof(T), out var current) && current == sender) instances.Remove(typeof(T)); };
                    instances[typeof(T)] = form;
                }
                // The cast holds because the entry for typeof(T) is only ever filled with a T.
                return (T)form;
            }

            /// <summary>
            /// Reading any of these creates the form when needed, so merely touching a property can
            /// construct a form.
            /// </summary>
            internal static frmAboutPelveVio frmAboutPelveVio => Instance<frmAboutPelveVio>();
            internal static frmAllPreferences frmAllPreferences => Instance<frmAllPreferences>();
            internal static frmAspectsHelp frmAspectsHelp => Instance<frmAspectsHelp>();
            internal static frmAstroChart frmAstroChart => Instance<frmAstroChart>();
            internal static frmAstroChartNew frmAstroChartNew => Instance<frmAstroChartNew>();
            internal static frmAstroEventsManager frmAstroEventsManager => Instance<frmAstroEventsManager>();
            internal static frmAstroEventsManagerMini frmAstroEventsManagerMini => Instance<frmAstroEventsManagerMini>();
            internal static frmAstroLayout frmAstroLayout => Instance<frmAstroLayout>();
            internal static frmAstroMain frmAstroMain => Instance<frmAstroMain>();
            internal static frmAstroSpeculum frmAstroSpeculum => Instance<frmAstroSpeculum>();
            internal static frmAstroTimeLine frmAstroTimeLine => Instance<frmAstroTimeLine>();
            internal static frmChartColoursAspectPreferences frmChartColoursAspectPreferences => Instance<frmChartColoursAspectPreferences>();
            internal static frmChartColoursPreferences frmChartColoursPreferences => Instance<frmChartColoursPreferences>();
            internal static frmDignitiesDebilities frmDignitiesDebilities => Instance<frmDignitiesDebilities>();
            internal static frmFixedStars frmFixedStars => Instance<frmFixedStars>();
            internal static frmLatLong frmLatLong => Instance<frmLatLong>();
            internal static frmOpenChart frmOpenChart => Instance<frmOpenChart>();
            internal static frmSrLocation frmSrLocation => Instance<frmSrLocation>();
            internal static frmThemes frmThemes => Instance<frmThemes>();
            internal static frmWizardImportAstro frmWizardImportAstro => Instance<frmWizardImportAstro>();
        }
    }
}
