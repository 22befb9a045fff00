using System;
using System.Collections.Generic;
using System.Globalization;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// Convert stored / customer-selected <see cref="RatingResponse"/> values
    /// to the <b>column index</b> string the Aperture backend persists in
    /// <c>responseValue</c>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Callers should keep <see cref="RatingResponse.ProvidedValues"/> as the
    /// 1-based column index they choose, for example <c>"3"</c>. Label values
    /// (<c>"SATISFIED"</c>) are still normalized to their one-based
    /// column positions.
    /// </para>
    /// </remarks>
    public static class ApertureRatingIndex
    {
        /// <summary>Maps each selected rating to its one-based storage token.</summary>
        public static IReadOnlyList<string> ToColumnIndexValues(
            IReadOnlyList<string> selectedValues,
            IReadOnlyList<string> columnLabels)
        {
            // Returns an empty list rather than null, so the writer always emits a JSON array.
            if (selectedValues == null || selectedValues.Count == 0)
            {
                return new List<string>();
            }

            var output = new List<string>(selectedValues.Count);
            foreach (var value in selectedValues)
            {
                // Values that cannot be resolved are kept as empty strings, so the output stays
                // the same length as the input and later rows keep their positions.
                var normalized = ToColumnIndex(value, columnLabels);
                output.Add(normalized ?? string.Empty);
            }

            return output;
        }

        /// <summary>
        /// Normalize a selected value to its one-based column index as a string.
        /// Returns <c>null</c> when the input cannot be resolved to a position.
        /// </summary>
        public static string ToColumnIndex(
            string selectedValue,
            IReadOnlyList<string> columnLabels)
        {
            if (string.IsNullOrWhiteSpace(selectedValue))
            {
                return null;
            }

            var trimmed = selectedValue.Trim();
            // With no labels, any positive integer is accepted and no label matching is possible.
            var labelCount = columnLabels != null ? columnLabels.Count : 0;

            // 1. Already an integer index within column range.
            if (int.TryParse(trimmed, NumberStyles.Integer, CultureInfo.InvariantCulture, out var asInt) && asInt >= 1)
            {
                if (labelCount == 0 || asInt <= labelCount)
                {
                    return asInt.ToString(CultureInfo.InvariantCulture);
                }
            }

            // 2. Exact ordinal match against a column label.
            for (var i = 0; i < labelCount; i++)
            {
                // An exact match wins over a case-only match. For example, with labels ["ok",
                // "OK"], the value "OK" resolves to "2".
                if (string.Equals(columnLabels[i], trimmed, StringComparison.Ordinal))
                {
                    // Positions are one-based. For example, "NEUTRAL" in ["SATISFIED", "NEUTRAL",
                    // "UNSATISFIED"] gives "2".
                    return (i + 1).ToString(CultureInfo.InvariantCulture);
                }
            }

            // 3. Case-insensitive fallback for labels that differ only in case.
            for (var i = 0; i < labelCount; i++)
            {
                if (string.Equals(columnLabels[i], trimmed, StringComparison.OrdinalIgnoreCase))
                {
                    return (i + 1).ToString(CultureInfo.InvariantCulture);
                }
            }

            // 4. Unresolvable.
            return null;
        }
    }
}
