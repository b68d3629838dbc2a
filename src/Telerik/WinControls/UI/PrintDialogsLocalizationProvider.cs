/*
 * Supplies the built-in English text for the print preview, watermark, print settings, scheduler,
 * grid and Gantt print dialogs, keyed by string identifiers. PrintDialogsStringId holds the
 * identifiers as string constants, and PrintDialogsLocalizationProvider.GetLocalizedString maps
 * each one to a fixed English phrase through a single switch. The switch compares the incoming
 * text with each constant's value using ordinal, case-sensitive string equality, so a constant's
 * value, not its member name, is the real key. Any identifier without a case, including the three
 * obsolete font-button ids and null, yields an empty string instead of an exception. The two types
 * share no state, and no call order is required.
 */
namespace Telerik.WinControls.UI
{
/// <summary>
/// Derives from the generic LocalizationProvider base, passing itself as the type argument, and
/// overrides its string lookup. The class declares no fields, so the override depends only on the
/// id it is given. The override is not sealed, so a subclass can override GetLocalizedString again,
/// handle only the ids it wants to translate, and call the base implementation for the rest to keep
/// these English defaults.
/// </summary>
public class PrintDialogsLocalizationProvider : Telerik.WinControls.Localization.LocalizationProvider<PrintDialogsLocalizationProvider>
{
    /// <summary>
    /// Gets its result by matching id against the case labels below and returning the first phrase
    /// whose label equals it. Matching is exact: "previewdialogtitle", or "PreviewDialogTitle" with
    /// a trailing space, finds no case and returns the empty string. C# case labels must be
    /// compile-time constants, which is why PrintDialogsStringId declares its members const. Two
    /// labels with the same value would not compile, so every id handled here must have a distinct
    /// value.
    /// </summary>
    public override string GetLocalizedString(string id)
    {
        // A null id matches no case label, so control skips the whole switch and reaches the
        // empty-string return instead of throwing.
        switch (id)
        {
            // Preview window entries. PreviewDialogPrintSettings returns the same "Print Settings"
            // as SettingDialogTitle further down. The ids stay separate, so an override can
            // translate the preview command and the settings window title differently.
            case PrintDialogsStringId.PreviewDialogTitle:
                return "Print Preview";
            case PrintDialogsStringId.PreviewDialogPrint:
                return "Print";
            case PrintDialogsStringId.PreviewDialogPrintSettings:
                return "Print Settings";
            case PrintDialogsStringId.PreviewDialogWatermark:
                return "Watermark";
            case PrintDialogsStringId.PreviewDialogPreviousPage:
                return "Previous Page";
            case PrintDialogsStringId.PreviewDialogNextPage:
                return "Next Page";
            // Zoom In, Zoom Out and Zoom are three independent keys, even though the first two
            // contain the third word. Changing the Zoom text does not affect the other two.
            case PrintDialogsStringId.PreviewDialogZoomIn:
                return "Zoom In";
            case PrintDialogsStringId.PreviewDialogZoomOut:
                return "Zoom Out";
            case PrintDialogsStringId.PreviewDialogZoom:
                return "Zoom";
            // "Auto" is returned bare, with no surrounding context in the text itself. A
            // translation override has to supply a word that reads correctly on its own.
            case PrintDialogsStringId.PreviewDialogAuto:
                return "Auto";
            case PrintDialogsStringId.PreviewDialogLayout:
                return "Layout";
            // File, View, Tools and Exit are single-word captions. Each has its own key, so the
            // captions can be replaced one at a time.
            case PrintDialogsStringId.PreviewDialogFile:
                return "File";
            case PrintDialogsStringId.PreviewDialogView:
                return "View";
            // PreviewDialogTools and PreviewDialogStripTools both yield "Tools" but stay separate
            // keys. An override that changes one leaves the other returning "Tools".
            case PrintDialogsStringId.PreviewDialogTools:
                return "Tools";
            case PrintDialogsStringId.PreviewDialogExit:
                return "Exit";
            // The constant behind PreviewDialogStripTools holds "PreviewDialogToolsStrip", with
            // the words in a different order from the member name. A caller that passes the member
            // name as a literal string misses this case and gets an empty string. The same holds
            // for PreviewDialogStripNavigation, whose value is "PreviewDialogNavigationStrip".
            case PrintDialogsStringId.PreviewDialogStripTools:
                return "Tools";
            case PrintDialogsStringId.PreviewDialogStripNavigation:
                return "Navigation";
            // Watermark dialog entries start here. "Watermark Settings" is the only title among
            // them; the rest are button, label, radio, tab and checkbox captions.
            case PrintDialogsStringId.WatermarkDialogTitle:
                return "Watermark Settings";
            // OK and Cancel repeat the text of SettingDialogButtonOK and
            // SettingDialogButtonCancel. Each dialog has its own pair of keys, so one can be
            // renamed without the other.
            case PrintDialogsStringId.WatermarkDialogButtonOK:
                return "OK";
            case PrintDialogsStringId.WatermarkDialogButtonCancel:
                return "Cancel";
            case PrintDialogsStringId.WatermarkDialogLabelPreview:
                return "Preview";
            // Unlike most captions here, "Remove watermark" capitalises only its first word. The
            // returned text is used exactly as written.
            case PrintDialogsStringId.WatermarkDialogButtonRemove:
                return "Remove watermark";
            case PrintDialogsStringId.WatermarkDialogLabelPosition:
                return "Position";
            // In Front and Behind are the two position choices shown under the Position label. The
            // provider only supplies their captions and keeps no record of which one is selected.
            case PrintDialogsStringId.WatermarkDialogRadioInFront:
                return "In Front";
            case PrintDialogsStringId.WatermarkDialogRadioBehind:
                return "Behind";
            case PrintDialogsStringId.WatermarkDialogLabelPageRange:
                return "Page range";
            // All and Pages are the two page-range choices. The description entry after them
            // returns a parenthesised sample, "(e.g. 1,3,5-12)", combining single page numbers
            // separated by commas with a hyphenated span.
            case PrintDialogsStringId.WatermarkDialogRadioAll:
                return "All";
            case PrintDialogsStringId.WatermarkDialogRadioPages:
                return "Pages";
            // The parentheses and the sample numbers are part of the returned text. A translation
            // override must reproduce the sample itself if it wants one shown.
            case PrintDialogsStringId.WatermarkDialogLabelPagesDescription:
                return "(e.g. 1,3,5-12)";
            // WatermarkDialogTabText and WatermarkDialogLabelText both return "Text". One names a
            // tab and the other a label, and their separate keys let each be worded differently.
            case PrintDialogsStringId.WatermarkDialogTabText:
                return "Text"; 
            case PrintDialogsStringId.WatermarkDialogTabPicture:
                return "Picture";
            case PrintDialogsStringId.WatermarkDialogLabelText:
                return "Text";
            // "Watermark text" is a distinct key from the "Text" label above, so the two texts can
            // differ.
            case PrintDialogsStringId.WatermarkDialogWatermarkText:
                return "Watermark text";
            // Horizontal offset, vertical offset and rotation carry no trailing colon, while the
            // font, size, color, opacity and load-image labels that follow do. The colon is part
            // of each returned string, so an override must include or omit it itself.
            case PrintDialogsStringId.WatermarkDialogLabelHOffset:
                return "Horizontal offset";
            case PrintDialogsStringId.WatermarkDialogLabelVOffset:
                return "Vertical offset";
            case PrintDialogsStringId.WatermarkDialogLabelRotation:
                return "Rotation";
            case PrintDialogsStringId.WatermarkDialogLabelFont:
                return "Font:";
            case PrintDialogsStringId.WatermarkDialogLabelSize:
                return "Size:";
            case PrintDialogsStringId.WatermarkDialogLabelColor:
                return "Color:";
            case PrintDialogsStringId.WatermarkDialogLabelOpacity:
                return "Opacity:";
            // "Load image:" keeps the same trailing-colon form as the Font, Size, Color and
            // Opacity labels before it.
            case PrintDialogsStringId.WatermarkDialogLabelLoadImage:
                return "Load image:";
            // Tiling is a checkbox caption; the text states no default state.
            case PrintDialogsStringId.WatermarkDialogCheckboxTiling:
                return "Tiling";
            // Print settings dialog entries start here. The title text equals
            // PreviewDialogPrintSettings above.
            case PrintDialogsStringId.SettingDialogTitle:
                return "Print Settings";
            // Print, Preview, Cancel and OK are this dialog's own button keys, separate from the
            // watermark dialog's OK and Cancel.
            case PrintDialogsStringId.SettingDialogButtonPrint:
                return "Print";
            case PrintDialogsStringId.SettingDialogButtonPreview:
                return "Preview";
            case PrintDialogsStringId.SettingDialogButtonCancel:
                return "Cancel";
            case PrintDialogsStringId.SettingDialogButtonOK:
                return "OK";
            // Format, Paper and Header/Footer share the SettingDialogPage prefix. The slash in
            // "Header/Footer" is literal text.
            case PrintDialogsStringId.SettingDialogPageFormat:
                return "Format";
            case PrintDialogsStringId.SettingDialogPagePaper:
                return "Paper";
            case PrintDialogsStringId.SettingDialogPageHeaderFooter:
                return "Header/Footer";
            // Page Number, Total Pages, Current Date, Current Time, User Name and Logo are button
            // captions only. The provider does not insert any page count, date, time or user name
            // itself; it returns the same fixed words on every call.
            case PrintDialogsStringId.SettingDialogButtonPageNumber:
                return "Page Number";
            case PrintDialogsStringId.SettingDialogButtonTotalPages:
                return "Total Pages";
            case PrintDialogsStringId.SettingDialogButtonCurrentDate:
                return "Current Date";
            case PrintDialogsStringId.SettingDialogButtonCurrentTime:
                return "Current Time";
            case PrintDialogsStringId.SettingDialogButtonUserName:
                return "User Name";
            case PrintDialogsStringId.SettingDialogButtonLogo:
                return "Logo";
            // Header and Footer labels are separate from the combined "Header/Footer" text above,
            // so each can be translated independently of it.
            case PrintDialogsStringId.SettingDialogLabelHeader:
                return "Header";
            case PrintDialogsStringId.SettingDialogLabelFooter:
                return "Footer";
            // "Reverse on even pages" is one of the longest captions in this group. The full
            // sentence is returned as a single string.
            case PrintDialogsStringId.SettingDialogCheckboxReverse:
                return "Reverse on even pages";
            case PrintDialogsStringId.SettingDialogLabelPage:
                return "Page";
            case PrintDialogsStringId.SettingDialogLabelType:
                return "Type";
            // "Page source" capitalises only its first word, unlike "Page" and "Type" just above
            // it.
            case PrintDialogsStringId.SettingDialogLabelPageSource:
                return "Page source";
            // SettingDialogLabelMargins returns the inch form and SettingDialogLabelMarginsMetric
            // the centimetre form. Nothing here chooses between them; both are always available
            // and the unit appears only inside the returned text.
            case PrintDialogsStringId.SettingDialogLabelMargins:
                return "Margins (inches)";
            case PrintDialogsStringId.SettingDialogLabelMarginsMetric:
                return "Margins (cm)";
            case PrintDialogsStringId.SettingDialogLabelOrientation:
                return "Orientation";
            // Top, Bottom, Left and Right each end with a colon as part of the returned text.
            case PrintDialogsStringId.SettingDialogLabelTop:
                return "Top:";
            case PrintDialogsStringId.SettingDialogLabelBottom:
                return "Bottom:";
            case PrintDialogsStringId.SettingDialogLabelLeft:
                return "Left:";
            case PrintDialogsStringId.SettingDialogLabelRight:
                return "Right:";
            // Portrait and Landscape are the two orientation captions under "Orientation".
            case PrintDialogsStringId.SettingDialogRadioPortrait:
                return "Portrait";
            case PrintDialogsStringId.SettingDialogRadioLandscape:
                return "Landscape";
            // Scheduler print settings entries start here. The five style names follow the "Print
            // style" label. SchedulerSettingsDetailStyle returns "Details Style", so the text and
            // the member name differ by one letter.
            case PrintDialogsStringId.SchedulerSettingsLabelPrintStyle:
                return "Print style";
            case PrintDialogsStringId.SchedulerSettingsDailyStyle:
                return "Daily Style";
            case PrintDialogsStringId.SchedulerSettingsWeeklyStyle:
                return "Weekly Style";
            case PrintDialogsStringId.SchedulerSettingsWeeklyCalendarStyle:
                return "Weekly Calendar Style";
            case PrintDialogsStringId.SchedulerSettingsMonthlyStyle:
                return "Monthly Style";
            case PrintDialogsStringId.SchedulerSettingsDetailStyle:
                return "Details Style";
            // "Watermark..." includes a literal ellipsis and matches the text of
            // GridSettingsButtonWatermark, under a separate key.
            case PrintDialogsStringId.SchedulerSettingsButtonWatermark:
                return "Watermark...";
            // Print range, Style settings and Print settings are section labels. "Print settings"
            // here matches the text returned for GanttSettingsPrintSettings.
            case PrintDialogsStringId.SchedulerSettingsLabelPrintRange:
                return "Print range";
            case PrintDialogsStringId.SchedulerSettingsLabelStyleSettings:
                return "Style settings";
            case PrintDialogsStringId.SchedulerSettingsLabelPrintSettings:
                return "Print settings";
            // The start/end date and time labels are four independent keys. The provider holds no
            // dates; it returns only the words.
            case PrintDialogsStringId.SchedulerSettingsLabelStartDate:
                return "Start date";
            case PrintDialogsStringId.SchedulerSettingsLabelEndDate:
                return "End date";
            case PrintDialogsStringId.SchedulerSettingsLabelStartTime:
                return "Start time";
            case PrintDialogsStringId.SchedulerSettingsLabelEndTime:
                return "End time";
            // "Date heading font" and "Appointment font" name font settings, and their keys are
            // separate from the obsolete SchedulerSettingsButtonFont, which has no case.
            case PrintDialogsStringId.SchedulerSettingsLabelDateFont:
                return "Date heading font";
            case PrintDialogsStringId.SchedulerSettingsLabelAppointmentFont:
                return "Appointment font";
            case PrintDialogsStringId.SchedulerSettingsLabelLayout:
                return "Layout";
            // Page title, calendar in title, timezone and the two notes-area options are
            // checkbox-style captions. The blank and lined variants differ only in the
            // parenthesised word.
            case PrintDialogsStringId.SchedulerSettingsPrintPageTitle:
                return "Print page title";
            case PrintDialogsStringId.SchedulerSettingsPrintCalendar:
                return "Include calendar in the title"; 
            case PrintDialogsStringId.SchedulerSettingsPrintTimezone:
                return "Print the selected timezone";
            case PrintDialogsStringId.SchedulerSettingsPrintNotesBlank:
                return "Notes area (blank)";
            case PrintDialogsStringId.SchedulerSettingsPrintNotesLined:
                return "Notes area (lined)";
            // "Exclude non-working days" is returned as one fixed phrase under the
            // SchedulerSettingsNonworkingDays key.
            case PrintDialogsStringId.SchedulerSettingsNonworkingDays:
                return "Exclude non-working days";
            case PrintDialogsStringId.SchedulerSettingsExactlyOneMonth:
                return "Print exactly one month";
            // "Weeks per page" is returned as fixed text; it contains no number.
            case PrintDialogsStringId.SchedulerSettingsLabelWeeksPerPage:
                return "Weeks per page";
            // "Start new page each" ends without a noun, and the lowercase day, month, week, page
            // and pages entries that follow are single words rather than full labels. Each is a
            // separate key, so any of them can be translated alone.
            case PrintDialogsStringId.SchedulerSettingsNewPageEach:
                return "Start new page each";
            case PrintDialogsStringId.SchedulerSettingsStringDay:
                return "day";
            case PrintDialogsStringId.SchedulerSettingsStringMonth:
                return "month";
            case PrintDialogsStringId.SchedulerSettingsStringWeek:
                return "week";
            case PrintDialogsStringId.SchedulerSettingsStringPage:
                return "page";
            // Singular "page" and plural "pages" are both stored. This method never looks at a
            // count, so choosing between them is left to whoever asks for the text.
            case PrintDialogsStringId.SchedulerSettingsStringPages:
                return "pages";
            // Group-by label and its three options. "Group by:" keeps a trailing colon, while
            // None, Resource and Date do not.
            case PrintDialogsStringId.SchedulerSettingsLabelGroupBy:
                return "Group by:";
            case PrintDialogsStringId.SchedulerSettingsGroupByNone:
                return "None";
            case PrintDialogsStringId.SchedulerSettingsGroupByResource:
                return "Resource";
            case PrintDialogsStringId.SchedulerSettingsGroupByDate:
                return "Date";
            // Grid print settings entries start here. "Preview" here and
            // WatermarkDialogLabelPreview return the same word under different keys.
            case PrintDialogsStringId.GridSettingsLabelPreview:
                return "Preview";
            case PrintDialogsStringId.GridSettingsLabelStyleSettings:
                return "Style Settings";
            case PrintDialogsStringId.GridSettingsLabelPrint:
                return "Print";
            case PrintDialogsStringId.GridSettingsLabelFitMode:
                return "Page fit mode:";
            // The four cell-font labels name header, group, data and summary cells.
            // GridSettingsLabelDataCells is matched by its constant's value, which reads
            // "GridSettingsLabelDateCells", so passing the text "GridSettingsLabelDataCells"
            // returns an empty string.
            case PrintDialogsStringId.GridSettingsLabelHeaderCells:
                return "Header cells font";
            case PrintDialogsStringId.GridSettingsLabelGroupCells:
                return "Group cells font";
            case PrintDialogsStringId.GridSettingsLabelDataCells:
                return "Data cells font";
            case PrintDialogsStringId.GridSettingsLabelSummaryCells:
                return "Summary cells font";
            // Background, border color, alternating row color and padding are plain style labels
            // without colons, unlike "Page fit mode:" above.
            case PrintDialogsStringId.GridSettingsLabelBackground:
                return "Background";
            case PrintDialogsStringId.GridSettingsLabelBorderColor:
                return "Border color";
            case PrintDialogsStringId.GridSettingsLabelAlternatingRowColor:
                return "Alternating row color";
            case PrintDialogsStringId.GridSettingsLabelPadding:
                return "Padding";
            // The five print options are independent keys. "Print header on each page" is returned
            // as one complete phrase.
            case PrintDialogsStringId.GridSettingsPrintGrouping:
                return "Print grouping";
            case PrintDialogsStringId.GridSettingsPrintSummaries:
                return "Print summaries";
            case PrintDialogsStringId.GridSettingsPrintHiddenRows:
                return "Print hidden rows";
            case PrintDialogsStringId.GridSettingsPrintHiddenColumns:
                return "Print hidden columns";
            case PrintDialogsStringId.GridSettingsPrintHeader:
                return "Print header on each page";
            case PrintDialogsStringId.GridSettingsButtonWatermark:
                return "Watermark...";
            // These three fit-mode entries return run-together words with no spaces, unlike every
            // other caption in the switch. The text is used as written, so an override can
            // substitute spaced wording.
            case PrintDialogsStringId.GridSettingsFitPageWidth:
                return "FitPageWidth";
            case PrintDialogsStringId.GridSettingsNoFit:
                return "NoFit";
            case PrintDialogsStringId.GridSettingsNoFitCentered:
                return "NoFitCentered";
            // Gantt print settings entries start here. GanttSettingsPrintSettings holds the value
            // "GanttSettingsPrintOrder", yet it returns "Print settings". Callers must pass the
            // constant or that exact value.
            case PrintDialogsStringId.GanttSettingsPrintSettings:
                return "Print settings";
            // "Over, then down" and "Down, then over" are the two ordering choices. Their keys
            // spell the connecting word as "Than", while the returned text says "then".
            case PrintDialogsStringId.GanttSettingsOverThanDown:
                return "Over, then down";
            case PrintDialogsStringId.GanttSettingsDownThanOver:
                return "Down, then over";
            // Text view group: a section label, the option to print that part, and background and
            // font entries for data and header cells.
            case PrintDialogsStringId.GanttSettingsTextView:
                return "Text view";
            case PrintDialogsStringId.GanttSettingsPrintTextViewPart:
                return "Print Text View part";
            case PrintDialogsStringId.GanttSettingsDataCellsBackground:
                return "Data cells background";
            case PrintDialogsStringId.GanttSettingsDataCellsFont:
                return "Data cells font";
            case PrintDialogsStringId.GanttSettingsHeaderCellsBackground:
                return "Header cells background";
            case PrintDialogsStringId.GanttSettingsHeaderCellsFont:
                return "Header cells font";
            case PrintDialogsStringId.GanttSettingsBordersColor:
                return "Borders color";
            // Graphical view group: connector color and background, border and font entries for
            // summaries, milestones and tasks.
            case PrintDialogsStringId.GanttSettingsGraphicalView:
                return "Graphical view";
            case PrintDialogsStringId.GanttSettingsConnectorsColor:
                return "Connectors color";
            case PrintDialogsStringId.GanttSettingsSummaryBackground:
                return "Summary background";
            case PrintDialogsStringId.GanttSettingsMilestoneBackground:
                return "Milestone background";
            case PrintDialogsStringId.GanttSettingsTasksBackground:
                return "Tasks background";
            case PrintDialogsStringId.GanttSettingsTasksBorderColor:
                return "Tasks border color";
            case PrintDialogsStringId.GanttSettingsTasksFont:
                return "Tasks font";
            // Timeline group: background and font for the top and bottom rows, plus whether the
            // timeline repeats on every page.
            case PrintDialogsStringId.GanttSettingsTimeline:
                return "Timeline";
            case PrintDialogsStringId.GanttSettingsTopRowBackground:
                return "Top row background";
            case PrintDialogsStringId.GanttSettingsTopRowFont:
                return "Top row font";
            case PrintDialogsStringId.GanttSettingsBottomRowBackground:
                return "Bottom row background";
            case PrintDialogsStringId.GanttSettingsBottomRowFont:
                return "Bottom row font";
            // Last case. Adding an id means adding a constant to PrintDialogsStringId and a case
            // here; a constant without a case returns the empty string.
            case PrintDialogsStringId.GanttSettingsTimelineVisibleOnEveryPage:
                return "Timeline visible on every page";
        }

        // Reached for null, for any id without a case, including all three obsolete font-button
        // ids, and for any text not equal to a handled constant's value. Returning an empty string
        // instead of throwing lets a caller or subclass check for "" before falling back to other
        // text.
        return string.Empty;
    }
}

/// <summary>
/// Holds the keys that GetLocalizedString recognises, plus three obsolete font-button keys it does
/// not handle. The members are const, so their values are copied into each referencing assembly
/// when it is built. Changing a value here without rebuilding those callers leaves them passing the
/// old text, which then finds no case and returns an empty string. Most values repeat the member
/// name; the exceptions are noted where they occur.
/// </summary>
public class PrintDialogsStringId
{
    /// <summary>
    /// Each value must stay distinct from every other handled value, because the switch in
    /// GetLocalizedString would not compile with two identical case labels.
    /// </summary>
    public const string PreviewDialogTitle = "PreviewDialogTitle";
    public const string PreviewDialogPrint = "PreviewDialogPrint";
    public const string PreviewDialogPrintSettings = "PreviewDialogPrintSettings";
    public const string PreviewDialogWatermark = "PreviewDialogWatermark";
    public const string PreviewDialogPreviousPage = "PreviewDialogPreviousPage";
    public const string PreviewDialogNextPage = "PreviewDialogNextPage";
    public const string PreviewDialogZoomIn = "PreviewDialogZoomIn";
    public const string PreviewDialogZoomOut = "PreviewDialogZoomOut";
    public const string PreviewDialogZoom = "PreviewDialogZoom";
    public const string PreviewDialogAuto = "PreviewDialogAuto";
    public const string PreviewDialogLayout = "PreviewDialogLayout";
    public const string PreviewDialogFile = "PreviewDialogFile";
    public const string PreviewDialogView = "PreviewDialogView";
    public const string PreviewDialogTools = "PreviewDialogTools";
    public const string PreviewDialogExit = "PreviewDialogExit";
    /// <summary>
    /// The value reverses the name's word order ("ToolsStrip" rather than "StripTools"), and the
    /// switch matches the value.
    /// </summary>
    public const string PreviewDialogStripTools = "PreviewDialogToolsStrip";
    /// <summary>
    /// The value reads "PreviewDialogNavigationStrip", not the member name. Only this exact text
    /// reaches the "Navigation" case.
    /// </summary>
    public const string PreviewDialogStripNavigation = "PreviewDialogNavigationStrip";
    public const string WatermarkDialogTitle = "WatermarkDialogTitle";
    public const string WatermarkDialogButtonOK = "WatermarkDialogButtonOK";
    public const string WatermarkDialogButtonCancel = "WatermarkDialogButtonCancel";
    public const string WatermarkDialogLabelPreview = "WatermarkDialogLabelPreview";
    public const string WatermarkDialogButtonRemove = "WatermarkDialogButtonRemove";
    public const string WatermarkDialogLabelPosition = "WatermarkDialogLabelPosition";
    public const string WatermarkDialogRadioInFront = "WatermarkDialogRadioInFront";
    public const string WatermarkDialogRadioBehind = "WatermarkDialogRadioBehind";
    public const string WatermarkDialogLabelPageRange = "WatermarkDialogLabelPageRange";
    public const string WatermarkDialogRadioAll = "WatermarkDialogRadioAll";
    public const string WatermarkDialogRadioPages = "WatermarkDialogRadioPages";
    /// <summary>
    /// Key for the parenthesised page-range sample text shown beside the Pages choice.
    /// </summary>
    public const string WatermarkDialogLabelPagesDescription = "WatermarkDialogLabelPagesDescription";
    public const string WatermarkDialogTabText = "WatermarkDialogTabText";
    public const string WatermarkDialogTabPicture = "WatermarkDialogTabPicture";
    public const string WatermarkDialogLabelText = "WatermarkDialogLabelText";
    public const string WatermarkDialogWatermarkText = "WatermarkDialogWatermarkText";
    public const string WatermarkDialogLabelHOffset = "WatermarkDialogLabelHOffset";
    public const string WatermarkDialogLabelVOffset = "WatermarkDialogLabelVOffset";
    public const string WatermarkDialogLabelRotation = "WatermarkDialogLabelRotation";
    public const string WatermarkDialogLabelFont = "WatermarkDialogLabelFont";
    public const string WatermarkDialogLabelSize = "WatermarkDialogLabelSize";
    public const string WatermarkDialogLabelColor = "WatermarkDialogLabelColor";
    public const string WatermarkDialogLabelOpacity = "WatermarkDialogLabelOpacity";
    public const string WatermarkDialogLabelLoadImage = "WatermarkDialogLabelLoadImage";
    public const string WatermarkDialogCheckboxTiling = "WatermarkDialogCheckboxTiling";
    public const string SettingDialogTitle = "SettingDialogTitle";
    public const string SettingDialogButtonPrint = "SettingDialogButtonPrint";
    public const string SettingDialogButtonPreview = "SettingDialogButtonPreview";
    public const string SettingDialogButtonCancel = "SettingDialogButtonCancel";
    public const string SettingDialogButtonOK = "SettingDialogButtonOK";
    public const string SettingDialogPageFormat = "SettingDialogPageFormat";
    public const string SettingDialogPagePaper = "SettingDialogPagePaper";
    public const string SettingDialogPageHeaderFooter = "SettingDialogPageHeaderFooter";
    public const string SettingDialogButtonPageNumber = "SettingDialogButtonPageNumber";
    public const string SettingDialogButtonTotalPages = "SettingDialogButtonTotalPages";
    public const string SettingDialogButtonCurrentDate = "SettingDialogButtonCurrentDate";
    public const string SettingDialogButtonCurrentTime = "SettingDialogButtonCurrentTime";
    public const string SettingDialogButtonUserName = "SettingDialogButtonUserName";
    public const string SettingDialogButtonLogo = "SettingDialogButtonLogo";
    /// <summary>
    /// No case handles this id, so GetLocalizedString returns an empty string for it. The obsolete
    /// message states that browse editors replace the font buttons.
    /// </summary>
    [System.Obsolete("All font buttons on the PrintSettingsDialog are replaced by browse editors")]
    public const string SettingDialogButtonFont = "SettingDialogButtonFont";
    public const string SettingDialogLabelHeader = "SettingDialogLabelHeader";
    public const string SettingDialogLabelFooter = "SettingDialogLabelFooter";
    public const string SettingDialogCheckboxReverse = "SettingDialogCheckboxReverse";
    public const string SettingDialogLabelPage = "SettingDialogLabelPage";
    public const string SettingDialogLabelType = "SettingDialogLabelType";
    public const string SettingDialogLabelPageSource = "SettingDialogLabelPageSource";
    public const string SettingDialogLabelMargins = "SettingDialogLabelMargins";
    /// <summary>
    /// Metric counterpart of SettingDialogLabelMargins. Both keys have cases, and their texts
    /// differ only in the unit.
    /// </summary>
    public const string SettingDialogLabelMarginsMetric = "SettingDialogLabelMarginsMetric";
    public const string SettingDialogLabelOrientation = "SettingDialogLabelOrientation";
    public const string SettingDialogLabelTop = "SettingDialogLabelTop";
    public const string SettingDialogLabelBottom = "SettingDialogLabelBottom";
    public const string SettingDialogLabelLeft = "SettingDialogLabelLeft";
    public const string SettingDialogLabelRight = "SettingDialogLabelRight";
    public const string SettingDialogRadioPortrait = "SettingDialogRadioPortrait";
    public const string SettingDialogRadioLandscape = "SettingDialogRadioLandscape";
    public const string SchedulerSettingsLabelPrintStyle = "SchedulerSettingsLabelPrintStyle";
    public const string SchedulerSettingsDailyStyle = "SchedulerSettingsDailyStyle";
    public const string SchedulerSettingsWeeklyStyle = "SchedulerSettingsWeeklyStyle";
    public const string SchedulerSettingsWeeklyCalendarStyle = "SchedulerSettingsWeeklyCalendarStyle";
    public const string SchedulerSettingsMonthlyStyle = "SchedulerSettingsMonthlyStyle";
    public const string SchedulerSettingsDetailStyle = "SchedulerSettingsDetailStyle";
    public const string SchedulerSettingsButtonWatermark = "SchedulerSettingsButtonWatermark";
    /// <summary>
    /// Like SettingDialogButtonFont, this obsolete id has no case and resolves to an empty string.
    /// </summary>
    [System.Obsolete("All font buttons on the PrintSettingsDialog are replaced by browse editors")]
    public const string SchedulerSettingsButtonFont = "SchedulerSettingsButtonFont";
    public const string SchedulerSettingsLabelPrintRange = "SchedulerSettingsLabelPrintRange";
    public const string SchedulerSettingsLabelStyleSettings = "SchedulerSettingsLabelStyleSettings";
    public const string SchedulerSettingsLabelPrintSettings = "SchedulerSettingsLabelPrintSettings";
    public const string SchedulerSettingsLabelStartDate = "SchedulerSettingsLabelStartDate";
    public const string SchedulerSettingsLabelEndDate = "SchedulerSettingsLabelEndDate";
    public const string SchedulerSettingsLabelStartTime = "SchedulerSettingsLabelStartTime";
    public const string SchedulerSettingsLabelEndTime = "SchedulerSettingsLabelEndTime";
    public const string SchedulerSettingsLabelDateFont = "SchedulerSettingsLabelDateFont";
    public const string SchedulerSettingsLabelAppointmentFont = "SchedulerSettingsLabelAppointmentFont";
    public const string SchedulerSettingsLabelLayout = "SchedulerSettingsLabelLayout";
    public const string SchedulerSettingsPrintPageTitle = "SchedulerSettingsPrintPageTitle";
    public const string SchedulerSettingsPrintCalendar = "SchedulerSettingsPrintCalendar";
    public const string SchedulerSettingsPrintTimezone = "SchedulerSettingsPrintTimezone";
    public const string SchedulerSettingsPrintNotesBlank = "SchedulerSettingsPrintNotesBlank";
    public const string SchedulerSettingsPrintNotesLined = "SchedulerSettingsPrintNotesLined";
    public const string SchedulerSettingsNonworkingDays = "SchedulerSettingsNonworkingDays";
    public const string SchedulerSettingsExactlyOneMonth = "SchedulerSettingsExactlyOneMonth";
    public const string SchedulerSettingsLabelWeeksPerPage = "SchedulerSettingsLabelWeeksPerPage";
    public const string SchedulerSettingsNewPageEach = "SchedulerSettingsNewPageEach";
    public const string SchedulerSettingsStringDay = "SchedulerSettingsStringDay";
    public const string SchedulerSettingsStringMonth = "SchedulerSettingsStringMonth";
    public const string SchedulerSettingsStringWeek = "SchedulerSettingsStringWeek";
    public const string SchedulerSettingsStringPage = "SchedulerSettingsStringPage";
    public const string SchedulerSettingsStringPages = "SchedulerSettingsStringPages";
    public const string SchedulerSettingsLabelGroupBy = "SchedulerSettingsLabelGroupBy";
    public const string SchedulerSettingsGroupByNone = "SchedulerSettingsGroupByNone";
    public const string SchedulerSettingsGroupByResource = "SchedulerSettingsGroupByResource";
    public const string SchedulerSettingsGroupByDate = "SchedulerSettingsGroupByDate";
    public const string GridSettingsLabelPreview = "GridSettingsLabelPreview";
    public const string GridSettingsLabelStyleSettings = "GridSettingsLabelStyleSettings";
    public const string GridSettingsLabelPrint = "GridSettingsLabelPrint";
    public const string GridSettingsLabelFitMode = "GridSettingsLabelFitMode";
    public const string GridSettingsLabelHeaderCells = "GridSettingsLabelHeaderCells";
    public const string GridSettingsLabelGroupCells = "GridSettingsLabelGroupCells";
    /// <summary>
    /// The value says "Date" where the member name says "Data". The switch matches the value, and
    /// it returns "Data cells font".
    /// </summary>
    public const string GridSettingsLabelDataCells = "GridSettingsLabelDateCells";
    public const string GridSettingsLabelSummaryCells = "GridSettingsLabelSummaryCells";
    public const string GridSettingsLabelBackground = "GridSettingsLabelBackground";
    public const string GridSettingsLabelBorderColor = "GridSettingsLabelBorderColor";
    public const string GridSettingsLabelAlternatingRowColor = "GridSettingsLabelAlternatingRowColor";
    public const string GridSettingsLabelPadding = "GridSettingsLabelPadding";
    public const string GridSettingsPrintGrouping = "GridSettingsPrintGrouping";
    public const string GridSettingsPrintSummaries = "GridSettingsPrintSummaries";
    public const string GridSettingsPrintHiddenRows = "GridSettingsPrintHiddenRows";
    public const string GridSettingsPrintHiddenColumns = "GridSettingsPrintHiddenColumns";
    public const string GridSettingsPrintHeader = "GridSettingsPrintHeader";
    public const string GridSettingsButtonWatermark = "GridSettingsButtonWatermark";
    /// <summary>
    /// Third obsolete font-button id. It has no case, so a lookup for it returns an empty string.
    /// </summary>
    [System.Obsolete("All font buttons on the PrintSettingsDialog are replaced by browse editors")]
    public const string GridSettingsButtonFont = "GridSettingsButtonFont";
    public const string GridSettingsFitPageWidth = "GridSettingsFitPageWidth";
    public const string GridSettingsNoFit = "GridSettingsNoFit";
    public const string GridSettingsNoFitCentered = "GridSettingsNoFitCentered";
    /// <summary>
    /// The value is "GanttSettingsPrintOrder" while the member is named PrintSettings. The lookup
    /// goes by the value and returns "Print settings".
    /// </summary>
    public const string GanttSettingsPrintSettings = "GanttSettingsPrintOrder";
    public const string GanttSettingsOverThanDown = "GanttSettingsOverThanDown";
    public const string GanttSettingsDownThanOver = "GanttSettingsDownThanOver";
    public const string GanttSettingsTextView = "GanttSettingsTextView";
    public const string GanttSettingsPrintTextViewPart = "GanttSettingsPrintTextViewPart";
    public const string GanttSettingsDataCellsBackground = "GanttSettingsDataCellsBackground";
    public const string GanttSettingsDataCellsFont = "GanttSettingsDataCellsFont";
    public const string GanttSettingsHeaderCellsBackground = "GanttSettingsHeaderCellsBackground";
    public const string GanttSettingsHeaderCellsFont = "GanttSettingsHeaderCellsFont";
    public const string GanttSettingsBordersColor = "GanttSettingsBordersColor";
    public const string GanttSettingsGraphicalView = "GanttSettingsGraphicalView";
    public const string GanttSettingsConnectorsColor = "GanttSettingsConnectorsColor";
    public const string GanttSettingsSummaryBackground = "GanttSettingsSummaryBackground";
    public const string GanttSettingsMilestoneBackground = "GanttSettingsMilestoneBackground";
    public const string GanttSettingsTasksBackground = "GanttSettingsTasksBackground";
    public const string GanttSettingsTasksBorderColor = "GanttSettingsTasksBorderColor";
    public const string GanttSettingsTasksFont = "GanttSettingsTasksFont";
    public const string GanttSettingsTimeline = "GanttSettingsTimeline";
    public const string GanttSettingsTopRowBackground = "GanttSettingsTopRowBackground";
    public const string GanttSettingsTopRowFont = "GanttSettingsTopRowFont";
    public const string GanttSettingsBottomRowBackground = "GanttSettingsBottomRowBackground";
    public const string GanttSettingsBottomRowFont = "GanttSettingsBottomRowFont";
    /// <summary>
    /// Last key; its case returns "Timeline visible on every page".
    /// </summary>
    public const string GanttSettingsTimelineVisibleOnEveryPage = "GanttSettingsTimelineVisibleOnEveryPage";
}
}
