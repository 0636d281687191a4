using VelriNia.Common.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelriNia.Manager.Models
{
    /// <summary>
    /// Represents a model for populated numbers 0-9 into digits. The type of the digits is always int.
    /// </summary>
    public class EnteredNumberModel
    {
        /// <summary>
        /// Creates a new <see cref="EnteredNumberModel"/>.
        /// </summary>
        /// <param name="indexesNumbers">A collection of numbers and their indexes to be considered (under watching).</param>
        public EnteredNumberModel(Dictionary<int, int> indexesNumbers)
        {
            CheckParameter(indexesNumbers);

            // The pairs are copied, so later changes to the caller's dictionary do not affect
            // matching. Keys are indexes, and values are the numbers typed to select them.
            InitializeItems(indexesNumbers);
        }

        /// <summary>
        /// Gets a number formed from the numbers entered (from 0 to 9).
        /// </summary>
        private int CurrentNumber { get; set; }

        /// <summary>
        /// Gets a collection of numbers and their indexes to be considered (under watching).
        /// </summary>
        private Dictionary<int, int> IndexesNumbers { get; set; }

        /// <summary>
        /// Adds a new number.
        /// </summary>
        /// <param name="digit">A new number.</param>
        /// <returns>Returns a value that indicates whether a number corresponding to the new number was not found or if there are several options.</returns>
        public FoundItemsResult AddDigit(int digit)
        {
            CurrentNumber = CreateNewNumber(digit);
            return GetFoundItemsResult();
        }

        /// <summary>
        /// Gets an selected index associated with a full number.
        /// </summary>
        /// <returns>Returns a selected index associated with a full number.</returns>
        public int GetSelectedIndex()
        {
            // Call this only after AddDigit returned One or More. With no matching value,
            // First throws InvalidOperationException.
            return IndexesNumbers.First(item => item.Value == CurrentNumber).Key;
        }

        /// <summary>
        /// Checks a parameter.
        /// </summary>
        /// <param name="items">A parameter value to check.</param>
        private static void CheckParameter(Dictionary<int, int> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
        }

        /// <summary>
        /// Initializes a collection with the helping of copying a values.
        /// </summary>
        /// <param name="items">A collection of numbers and their indexes to be copied.</param>
        private void InitializeItems(Dictionary<int, int> items)
        {
            IndexesNumbers = new Dictionary<int, int>(items.Count);
            foreach (KeyValuePair<int, int> item in items)
            {
                IndexesNumbers.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Creates a new number from the combination of <see cref="CurrentNumber"/> and the parameter "digit".
        /// </summary>
        /// <param name="digit">A new number.</param>
        /// <returns>A new total number.</returns>
        private int CreateNewNumber(int digit)
        {
            // A digit outside 0–9 or an overflow yields 0, which restarts input.
            int result = 0;
            if (digit > -1 && digit < 10)
            {
                try
                {
                    // Digits append in decimal: 1 then 2 gives 12. While the number is 0 the digit
                    // replaces it, so leading zeros vanish. Past int range, for example 214748364
                    // then 8, Convert throws and the number resets to 0.
                    result =
                        CurrentNumber == 0 ?
                            digit :
                            Convert.ToInt32($"{CurrentNumber}{digit}");
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a result whether the entered number has been found among exist indexes.
        /// </summary>
        /// <param name="number">A number to compare.</param>
        /// <returns>True - if the number has been found, or false.</returns>
        private bool IsMatchedNumber(int number)
        {
            return IndexesNumbers.Select(item => item.Value).Any(value => value == number);
        }

        /// <summary>
        /// Gets a <see cref="FoundItemsResult"/> status.
        /// </summary>
        /// <returns>Returns a <see cref="FoundItemsResult"/> status.</returns>
        private FoundItemsResult GetFoundItemsResult()
        {
            FoundItemsResult result = FoundItemsResult.None;
            // A current number of 0 never matches, so the result stays None.
            if (CurrentNumber > 0 && IndexesNumbers.Count != 0 && IsMatchedNumber(CurrentNumber))
            {
                result = FoundItemsResult.One;
                // This reads CurrentNumber without changing it and checks whether appending 0 also
                // names an item. With numbers 1 and 10, typing 1 gives More, since 10 may
                // still follow.
                int nextNumber = CreateNewNumber(0);
                if (IsMatchedNumber(nextNumber))
                {
                    result = FoundItemsResult.More;
                }
            }
            return result;
        }
    }
}
