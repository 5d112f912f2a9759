/*
 * Registers German display text for the Infragistics filter user interface, including the OK and
 * Cancel buttons, the filter menu entries and the grid's filter operand items. It does this by
 * writing key and value pairs into the library's resource customizer. The class keeps no state of
 * its own.
 */
using Infragistics.Win.SupportDialogs;

namespace Prime.Client.Resources.Globalisation
{
    public static class SupportDialogResources
    {
        public static void InitSupportDialogResources()
        {
            // The customizer comes from a static property, so the strings set here reach every
            // control that reads this library's resources, not just one grid.
            var customResource = Infragistics.Win.SupportDialogs.Resources.Customizer;
            // Each key names a library resource and must be spelled exactly as the library defines
            // it; the value is the text shown in its place.
            customResource.SetCustomizedString("FilterUIProvider_OKButton", "Ok");
            customResource.SetCustomizedString("FilterUIProvider_CancelButton", "Abbrechen");
            customResource.SetCustomizedString("FilterUIProvider_Menu_ClearFilter", "Filter löschen");
            // In Windows Forms menus, the letter after "&" is shown underlined and acts as the
            // access key; the "&" itself is not displayed.
            customResource.SetCustomizedString("FilterUIProvider_Menu_CustomFilters", "Benutzerdefinierter &Filter");
            customResource.SetCustomizedString("FilterUIProvider_Menu_DateFilters", "Datums&filter");
            customResource.SetCustomizedString("FilterUIProvider_Menu_NumberFilters", "Zahlen&filter");
            customResource.SetCustomizedString("FilterUIProvider_Menu_TextFilters", "Text&filter");
            // These entries label the grid's filter operand choices, such as before, after,
            // between, contains and equals.
            customResource.SetCustomizedString("UltraGridFilterUIProvider_AfterOperand", "N&ach...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_AllDatesInPeriod_Menu", "Alle &Datumswerte im Zeitraum");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_BeforeOperand", "&Vor...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_BeginsWithOperand", "Beginnt m&it...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_BetweenOperand", "Z&wischen...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_ContainsOperand", "E&nthält...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_CustomFilter", "Benutzerdefinierter &Filter...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_DoesNotContainOperand", "Enthält &nicht...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_DoesNotEqualOperand", "Ist &nicht gleich...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_EndsWithOperand", "Endet mi&t...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_EqualsOperand", "Ist gl&eich...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_GreaterThanOperand", "Größer a&ls...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_GreaterThanOrEqualToOperand", "Größer &oder gleich...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_LessThanOperand", "&Kleiner als...");
            customResource.SetCustomizedString("UltraGridFilterUIProvider_LessThanOrEqualToOperand", "&Kleiner oder gleich...");
        }
    }
}
