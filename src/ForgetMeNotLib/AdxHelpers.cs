/*
 * Puts a localized caption and tooltip on a ribbon button or a command-bar button; their tooltip
 * properties are named ScreenTip and TooltipText respectively.
 */
using AddinExpress.MSO;

namespace ForgetMeNotLib
{
    public static class AdxHelpers
    {
        public static void LocalizeRibbonButton(ADXRibbonButton button, string caption, string tooltip)
        {
            button.Caption = caption;
            button.ScreenTip = tooltip;
        }

        public static void LocalizeCommandBarButton(ADXCommandBarButton button, string caption, string tooltip)
        {
            button.Caption = caption;
            button.TooltipText = tooltip;
        }
    }
}
