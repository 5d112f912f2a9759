/*
 * Defines the scheduling constraint kinds and converts them between stored short codes and German
 * display labels. FromShortCode and ToShortCode round-trip every member, and codes are matched
 * regardless of letter case. None maps to an empty code, and null, empty or unknown codes come
 * back as None. ToDescription supplies the label for each member, and any value outside the
 * declared members yields an empty string.
 */
using System;

namespace Prime.Common.Cpm
{
    public enum ConstraintType
    {
        /// <summary>
        /// Acts as the fallback for anything the converters do not recognise, and is written as an
        /// empty short code.
        /// </summary>
        None,
        AsLateAsPossible,
        AsSoonAsPossible,
        FinishNotEalierThan,
        FinishNotLaterThan,
        MustFinishOn,
        MustStartOn,
        StartNotEalierThan,
        StartNotLaterThan
    }

    /// <summary>
    /// Konvertiert
    /// </summary>
    public static class ConstraintTypeConverter
    {
        /// <summary>
        /// Konvertiert einen Kurzcode in einen Ressourcen Key.
        /// </summary>
        /// <param name="shortCode">Nachbedingung vom Sqlstring der Datenbank</param>
        public static ConstraintType FromShortCode(string shortCode)
        {
            // Null or empty input is handled first, so the ToUpper call below never runs on null.
            if(string.IsNullOrEmpty(shortCode))
                return ConstraintType.None;
            // Matching works on the upper-cased code, so "snet" and "SNET" both give
            // StartNotEalierThan.
            switch(shortCode.ToUpper())
            {
                case "ALAP":
                    return ConstraintType.AsLateAsPossible;
                case "ASAP":
                    return ConstraintType.AsSoonAsPossible;
                case "FNET":
                    return ConstraintType.FinishNotEalierThan;
                case "FNLT":
                    return ConstraintType.FinishNotLaterThan;
                case "MFO":
                    return ConstraintType.MustFinishOn;
                case "MSO":
                    return ConstraintType.MustStartOn;
                case "SNET":
                    return ConstraintType.StartNotEalierThan;
                case "SNLT":
                    return ConstraintType.StartNotLaterThan;
                // Unrecognised codes give None rather than an exception.
                default:
                    return ConstraintType.None;
            }
        }

        /// <summary>
        /// Übersetzt einen Schlüssel in eine Zeichenkette (entsprechend bestehender Regelungen) um.
        /// </summary>
        /// <param name="constraintType">Schlüssel der Nachbedingung</param>
        /// <returns>Ressourcen für String (Angezeigte Bezeichnung im Programm)</returns>
        public static string ToDescription(ConstraintType constraintType)
        {
            // Each declared member has its own label, and the labels do not depend on the short
            // codes.
            switch(constraintType)
            {
                case ConstraintType.None:
                    return "Keine";

                case ConstraintType.AsLateAsPossible:
                    return "So Spät wie möglich";

                case ConstraintType.AsSoonAsPossible:
                    return "So früh wie möglich";

                case ConstraintType.FinishNotEalierThan:
                    return "Endet nicht früher als";

                case ConstraintType.FinishNotLaterThan:
                    return "Endet nicht später als";

                case ConstraintType.MustFinishOn:
                    return "Muss enden am";

                case ConstraintType.MustStartOn:
                    return "Muss starten am";

                case ConstraintType.StartNotEalierThan:
                    return "Beginnt nicht früher als";

                case ConstraintType.StartNotLaterThan:
                    return "Beginnt nicht später als";

                // Reached only when an integer outside the declared members is cast to
                // ConstraintType.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Konvertiert einen Codes in einen Ressourcen Key.
        /// </summary>
        /// <param name="constraintType">Nachbedingung</param>
        public static string ToShortCode(ConstraintType constraintType)
        {
            switch(constraintType)
            {
                // None has no code. Reading the resulting empty string back through FromShortCode
                // gives None again, so the round trip holds.
                case ConstraintType.None:
                    return string.Empty;
                case ConstraintType.AsLateAsPossible:
                    return "ALAP";
                case ConstraintType.AsSoonAsPossible:
                    return "ASAP";
                case ConstraintType.FinishNotEalierThan:
                    return "FNET";
                case ConstraintType.FinishNotLaterThan:
                    return "FNLT";
                case ConstraintType.MustFinishOn:
                    return "MFO";
                case ConstraintType.MustStartOn:
                    return "MSO";
                case ConstraintType.StartNotEalierThan:
                    return "SNET";
                case ConstraintType.StartNotLaterThan:
                    return "SNLT";
                default:
                    return string.Empty;
            }
        }
    }
}
