/*
 * Converts the four ReferenceType values to text and back: a fixed German display label with a
 * two-letter abbreviation, a short code from FormatResources, and a parser that matches input
 * against those same short codes.
 */
using System;
using System.Resources;
using Prime.Resources;

namespace Prime.Common.Cpm
{
    public static class ReferenceTypeConverter
    {
        #region Public methods

        public static string GetDisplayText(ReferenceType referenceType)
        {
            switch (referenceType)
            {
                case ReferenceType.StartToStart:
                    return "Anfang-Anfang (AA)";
                case ReferenceType.StartToFinish:
                    return "Anfang-Ende (AE)";
                case ReferenceType.FinishToFinish:
                    return "Ende-Ende (EE)";
                case ReferenceType.FinishToStart:
                    return "Ende-Anfang (EA)";
                default:
                    // Values other than the four listed throw instead of returning a default
                    // label.
                    throw new ArgumentOutOfRangeException("referenceType");
            }
        }

        public static string ReferenceTypeToString(ReferenceType referenceType)
        {

            switch (referenceType)
            {
                case ReferenceType.FinishToStart:
                    return FormatResources.ReferenceTypeFinishStartShort;

                case ReferenceType.StartToStart:
                    return FormatResources.ReferenceTypeStartStartShort;

                case ReferenceType.FinishToFinish:
                    return FormatResources.ReferenceTypeFinishFinishShort;

                case ReferenceType.StartToFinish:
                    return FormatResources.ReferenceTypeStartFinishShort;

                default:
                    break;
            }

            // Unlisted values return null rather than throwing, unlike GetDisplayText.
            return null;
        }

        public static bool TryParseReferenceType(string value, out ReferenceType referenceType)
        {
            return TryParseReferenceType(value, out referenceType, true);
        }


        public static bool TryParseReferenceType(string value, out ReferenceType referenceType, bool ignoreCase)
        {
            // FinishToStart is the out value on every failed parse, so callers must check the
            // return value rather than the out value.
            referenceType = ReferenceType.FinishToStart;

            if (String.IsNullOrEmpty(value))
            {
                return false;
            }

            if (ignoreCase)
            {
                // Only the input is upper-cased and compared with ==, so with ignoreCase a match
                // needs the resource code itself to be upper case; without it the match is exact.
                value = value.ToUpper();
            }

            // Checks run in a fixed order and the first equal code wins, so text returned by
            // ReferenceTypeToString parses back to its type as long as the four codes differ.
            if (value == FormatResources.ReferenceTypeFinishStartShort)
            {
                referenceType = ReferenceType.FinishToStart;
                return true;
            }

            if (value == FormatResources.ReferenceTypeStartStartShort)
            {
                referenceType = ReferenceType.StartToStart;
                return true;
            }

            if (value == FormatResources.ReferenceTypeFinishFinishShort)
            {
                referenceType = ReferenceType.FinishToFinish;
                return true;
            }

            if (value == FormatResources.ReferenceTypeStartFinishShort)
            {
                referenceType = ReferenceType.StartToFinish;
                return true;
            }

            return false;
        }

        #endregion
    }
}
