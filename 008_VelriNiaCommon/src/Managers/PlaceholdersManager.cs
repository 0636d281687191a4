/*
 * Finds labels written between double square brackets in a text, then splices replacement data
 * into their places. ExtractPlaceholders records, for each accepted marker, a running index, the
 * raw label, its start position and its full length including both brackets. ReplacePlaceholders
 * relies on those positions, so it must be given the same unchanged source string. Both methods
 * log any exception and return null.
 */
#region Imports

using System;
using System.Linq;
using System.Collections.Generic;

using VelriNia.Common.Log;
using VelriNia.Common.Types;


#endregion

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Class providing managing functionality related to Placeholders.
    /// </summary>
    public static class PlaceholdersManager
    {
        #region Constants

        private const string PlaceholderStartMarker = "[[";
        private const string PlaceholderEndMarker = "]]";

        /// <summary>
        /// Upper limit on the trimmed label length; longer labels are not treated as placeholders.
        /// </summary>
        public const int MaxPlaceholderLabelTextLength = 30;
        public const int MaxPlaceholderLabelNumberLength = 20;

        #endregion

        /// <summary>
        /// Extracts placeholders from the specified data source.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <returns>List of placeholders extracted from the specified data source.</returns>
        public static List<Placeholder> ExtractPlaceholders(string source)
        {
            List<Placeholder> placeholders = new List<Placeholder>();
            try
            {
                // Null, empty or whitespace-only input returns an empty list.
                if (!String.IsNullOrWhiteSpace(source))
                {
                    int startIndex = 0;
                    int markerStartPosition = source.IndexOf(PlaceholderStartMarker, startIndex);

                    while (markerStartPosition != -1)
                    {
                        int markerStartIndex = markerStartPosition + PlaceholderStartMarker.Length;
                        int markerEndPosition = source.IndexOf(PlaceholderEndMarker, markerStartIndex);
                        
                        // An empty pair such as "[[]]" is skipped, because the end marker would
                        // start exactly at markerStartIndex.
                        if (markerEndPosition != -1 && markerEndPosition > markerStartIndex)
                        {
                            int labelLength = markerEndPosition - markerStartIndex;
                            string label = source.Substring(markerStartIndex, labelLength);

                            // Labels that are only whitespace, or longer than the limit after
                            // trimming, are skipped. The stored label is not trimmed.
                            if (!String.IsNullOrWhiteSpace(label) && label.Trim().Length <= MaxPlaceholderLabelTextLength)
                            {
                                // For "a [[name]] b", position is 2, labelLength is 4 and the
                                // stored length is 8. The first argument counts accepted
                                // placeholders, so skipped markers leave no gaps.
                                placeholders.Add(new Placeholder(placeholders.Count, label, markerStartPosition, PlaceholderStartMarker.Length + labelLength + PlaceholderEndMarker.Length));
                            }
                        }

                        // The next search starts just after this start marker, not after the end
                        // marker, so a start marker inside a skipped label can still be found.
                        markerStartPosition = source.IndexOf(PlaceholderStartMarker, markerStartIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Log.Error($"PlaceholdersManager.ExtractPlaceholders: Error message: {ex.Message}", ex);
                return null;
            }

            return placeholders;
        }

        /// <summary>
        /// Replaces placeholders with data based on their position and length.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="placeholders">List of placeholders.</param>
        /// <returns>Data source with replaced placeholders with data.</returns>
        public static string ReplacePlaceholders(string source, List<Placeholder> placeholders)
        {
            try
            {
                // Placeholders typed Undefined or Ignored are left as written in the text.
                List<Placeholder> orderedPlaceholders = placeholders
                    .Where(p => p.Type != PlaceholderType.Undefined && p.Type != PlaceholderType.Ignored)
                    .OrderByDescending(i => i.Position)
                    .ToList();

                foreach (Placeholder placeholder in orderedPlaceholders)
                {
                    // A null placeholders list or null Data throws; the catch then logs it and
                    // returns null instead of a partial result.
                    source = source.Remove(placeholder.Position, placeholder.Length).Insert(placeholder.Position, placeholder.Data);
                }
            }
            catch (Exception ex)
            {
                Log.Log.Error($"PlaceholdersManager.ReplacePlaceholders: Error message: {ex.Message}", ex);
                return null;
            }
            
            return source;
        }
    }
}
