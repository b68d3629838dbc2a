/*
 * Supplies the built-in English text for docking context menu entries and tab strip buttons by
 * mapping each string id to a fixed phrase. The provider passes its own type as the generic
 * argument of the base class. All lookups go through the single GetLocalizedString override, and
 * any id without a case falls through to an empty string.
 */
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI.Localization
{
    public class RadDockLocalizationProvider : LocalizationProvider<RadDockLocalizationProvider>
    {
        /// <summary>
        /// C# string switch matching is ordinal and case-sensitive, so an id such as
        /// "contextmenuclose" matches no case and returns an empty string.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            string key = id;

            switch (key)
            {
                case "ContextMenuFloating":
                    return "Floating";
                case "ContextMenuDockable":
                    return "Dockable";
                case "ContextMenuTabbedDocument":
                    return "Tabbed Document";
                case "ContextMenuAutoHide":
                    return "Auto Hide";
                case "ContextMenuHide":
                    return "Hide";
                case "ContextMenuClose":
                    return "Close";
                case "ContextMenuCloseAll":
                    return "Close All";
                case "ContextMenuCloseAllButThis":
                    return "Close All But This";
                case "ContextMenuMoveToPreviousTabGroup":
                    return "Move to Previous Tab Group";
                case "ContextMenuMoveToNextTabGroup":
                    return "Move to Next Tab Group";
                case "ContextMenuNewHorizontalTabGroup":
                    return "New Horizontal Tab Group";
                case "ContextMenuNewVerticalTabGroup":
                    return "New Vertical Tab Group";
                case "ToolTabStripCloseButton":
                    return "Close Window";
                case "ToolTabStripDockStateButton":
                    return "Window State";
                // This id and ContextMenuAutoHide map to the same text "Auto Hide", so a phrase
                // does not identify a single id.
                case "ToolTabStripUnpinButton":
                    return "Auto Hide";
                case "ToolTabStripPinButton":
                    return "Docked";
                case "DocumentTabStripCloseButton":
                    return "Close Document";
                case "DocumentTabStripListButton":
                    return "Active Documents";
            }

            // Reached for every unlisted id, including null, because a null switch value matches
            // no case and does not throw.
            return string.Empty;
        }
    }

}
