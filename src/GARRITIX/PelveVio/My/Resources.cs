using System.Drawing;

namespace GARRITIX.PelveVio.My.Resources
{
    /// <summary>
    /// The images the forms show on buttons and menu items. The artwork is not part of the
    /// project, so each one is a blank placeholder of the same type.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Every call makes a new bitmap, so each property read returns a distinct object that the
        /// caller owns; nothing is cached or shared.
        /// </summary>
        private static Bitmap Blank()
        {
            // A Bitmap made from width and height alone is 32-bit ARGB with every pixel zero,
            // which is fully transparent.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Because these are computed properties, two reads of the same name never give the same
        /// object; keep the returned image if it must be reused or disposed later.
        /// </summary>
        internal static Bitmap Double_snake_small_no_border_trans_faded2 => Blank();
        internal static Bitmap Fin_chart_line18 => Blank();
        internal static Bitmap HouseSystem => Blank();
        internal static Bitmap HouseSystem2 => Blank();
        internal static Bitmap Zoom_In24 => Blank();
        internal static Bitmap Zoom_Out24 => Blank();
        internal static Bitmap aspect_26 => Blank();
        internal static Bitmap aspected_black28 => Blank();
        internal static Bitmap astroGridFontSize => Blank();
        internal static Bitmap astro_chart18 => Blank();
        internal static Bitmap astro_chart18Trans => Blank();
        internal static Bitmap binary5_28 => Blank();
        internal static Bitmap bullet_delete => Blank();
        internal static Bitmap calendar_month_clock => Blank();
        internal static Bitmap cancel => Blank();
        internal static Bitmap clock_add28 => Blank();
        internal static Bitmap date_depending_on_setting___us1 => Blank();
        internal static Bitmap delete => Blank();
        internal static Bitmap fileNew26 => Blank();
        internal static Bitmap file_extension_pdf => Blank();
        internal static Bitmap html => Blank();
        internal static Bitmap import16 => Blank();
        internal static Bitmap import28_2 => Blank();
        internal static Bitmap line31_24 => Blank();
        internal static Bitmap line31_26 => Blank();
        internal static Bitmap network1_24 => Blank();
        internal static Bitmap network_16 => Blank();
        internal static Bitmap open16 => Blank();
        internal static Bitmap open28_1 => Blank();
        internal static Bitmap pointer_24x24 => Blank();
        internal static Bitmap previous => Blank();
        internal static Bitmap printer => Blank();
        internal static Bitmap question => Blank();
        internal static Bitmap question16 => Blank();
        internal static Bitmap select_by_color24 => Blank();
        internal static Bitmap setting_24 => Blank();
        internal static Bitmap spreadsheet2_28 => Blank();
        internal static Bitmap sun18 => Blank();
        internal static Bitmap symbol26 => Blank();
        internal static Bitmap table_add_with_conj28 => Blank();
        internal static Bitmap table_excel => Blank();
        internal static Bitmap table_export28 => Blank();
        internal static Bitmap text => Blank();
        internal static Bitmap textbox26 => Blank();
        internal static Bitmap tick => Blank();
        internal static Bitmap update => Blank();
    }
}
