/*
 * Enumerates regional calendar variants as int values, with None at 0 as the default.
 */
using Prime;

namespace Prime.Common.Calendars
{
    public enum Bundesland : int
    {
        None = 0,
        BadenWuerttemberg = 1,
        Bayern = 2,
        Berlin = 3,
        Brandenburg = 4,
        Bremen = 5,
        Hamburg = 6,
        Hessen = 7,
        MecklenburgVorpommern = 8,
        Niedersachsen = 9,
        NordrheinWestfalen = 10,
        RheinlandPfalz = 11,
        Saarland = 12,
        Sachsen = 13,
        SachsenAnhalt = 14,
        SchleswigHolstein = 15,
        Thueringen = 16,
        /// <summary>
        /// BayernAugsburg sits apart at 20, outside the run 1–16 used by the sixteen other named
        /// regions.
        /// </summary>
        BayernAugsburg = 20,
    }
}
