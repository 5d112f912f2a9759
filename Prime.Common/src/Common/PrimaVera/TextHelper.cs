using Prime.Resources;

namespace Prime.Common.PrimaVera
{
    /// <summary>
    /// Realises a some methodes for text helps
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// Get a short description of <see cref="SyncronizationAction"/> enum values
        /// </summary>
        /// <param name="status">Integer represent the <see cref="SyncronizationAction"/></param>
        /// <returns>Returns a short description of <see cref="SyncronizationAction"/> enum values</returns>
        public static string GetSyncronizationStatusDescriptionShort(int status)
        {
            // The int is cast without a range check; a value with no enum member reaches the
            // default branch.
            return GetSyncronizationStatusDescriptionShort((SyncronizationAction)status);
        }

        /// <summary>
        /// Get a detialed description of <see cref="SyncronizationAction"/> enum values
        /// </summary>
        /// <param name="status">Integer represent the <see cref="SyncronizationAction"/></param>
        /// <returns>Returns a detailed description of <see cref="SyncronizationAction"/> enum values</returns>
        public static string GetSyncronizationStatusDescription(int status)
        {
            return GetSyncronizationStatusDescription((SyncronizationAction)status);
        }

        /// <summary>
        /// Get a detialed description of <see cref="SyncronizationAction"/> enum values
        /// </summary>
        /// <param name="status"><see cref="SyncronizationAction"/> </param>
        /// <returns>Returns a detailed description of <see cref="SyncronizationAction"/> enum values</returns>
        public static string GetSyncronizationStatusDescription(SyncronizationAction status)
        {
            // These texts are shown to users in German. An enum member not listed here falls to
            // default and shows its name, and an undefined number shows its digits.
            switch (status)
            {
                case SyncronizationAction.None:
                    // None is used as the state of a synchronisation that has just started.
                    return "Synchronisation wurde gestartet.";

                case SyncronizationAction.Finished:
                    return "Synchronisation wurde erfolgreich beendet.";

                case SyncronizationAction.Error:
                    return "Die letzte Synchronisation wurde mit einem Fehler beendet.";

                case SyncronizationAction.GetProjects:
                    return "Projekte werden geladen.";

                case SyncronizationAction.GetWbsUnits:
                    return "WBS Units werden geladen.";

                case SyncronizationAction.GetActivities:
                    return "Activities werden geladen.";

                case SyncronizationAction.GetResourceAssigments:
                    return "Resource assigments werden geladen.";

                case SyncronizationAction.GetFinancialPeriods:
                    return "Financial periods werden geladen.";

                case SyncronizationAction.SyncProject:
                    return "Projekt wird synchronisiert.";

                case SyncronizationAction.SyncWbs:
                    return "Vorgänge werden synchronisiert.";

                case SyncronizationAction.SetBookings:
                    return "Buchungen werden synchronisiert.";

                default:
                    return status.ToString();
            }
        }


        /// <summary>
        /// Get a short description of <see cref="SyncronizationAction"/> enum values
        /// </summary>
        /// <param name="status"><see cref="SyncronizationAction"/> </param>
        /// <returns>Returns a short description of <see cref="SyncronizationAction"/> enum values</returns>
        public static string GetSyncronizationStatusDescriptionShort(SyncronizationAction status)
        {
            // The short form reports only started, finished or failed; every load and sync step
            // shares one text.
            switch (status)
            {
                case SyncronizationAction.None:
                    return "Gestartet.";

                case SyncronizationAction.Finished:
                    return "Erfolgreich beendet.";

                case SyncronizationAction.Error:
                    return "Fehlerhaft beendet.";

                case SyncronizationAction.GetProjects:
                case SyncronizationAction.GetWbsUnits:
                case SyncronizationAction.GetActivities:
                case SyncronizationAction.GetResourceAssigments:
                case SyncronizationAction.GetFinancialPeriods:
                case SyncronizationAction.SetBookings:
                case SyncronizationAction.SyncProject:
                case SyncronizationAction.SyncWbs:
                    // Any new step member must be added to this group, or it will show its raw
                    // enum name.
                    return "Daten werden geladen";

                default:
                    return status.ToString();
            }
        }

        /// <summary>
        /// Returns <see cref="SyncronizationAction"/> string values
        /// </summary>
        /// <param name="status">Integer represent the <see cref="SyncronizationAction"/></param>
        /// <returns>Returns a string value of <see cref="SyncronizationAction"/></returns>
        public static string GetSyncronizationStatusText(int status)
        {
            return GetSyncronizationStatusText((SyncronizationAction)status);
        }

        /// <summary>
        /// Returns <see cref="SyncronizationAction"/> string values
        /// </summary>
        /// <param name="status"><see cref="SyncronizationAction"/></param>
        /// <returns>Returns a string value of <see cref="SyncronizationAction"/></returns>
        public static string GetSyncronizationStatusText(SyncronizationAction status)
        {
            // Returns the enum member name, not a user-facing text. An undefined value gives its
            // number as text.
            return status.ToString();
        }
    }


}
