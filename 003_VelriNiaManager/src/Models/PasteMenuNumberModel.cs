using System;
using System.Collections.Generic;
using System.Linq;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Models
{
    /// <summary>
    /// Like PasteMenuClipNumber, but checks against the numbers actually assigned to menu items
    /// rather than a range.
    /// </summary>
    public class PasteMenuNumberModel
    {
        /// <summary>
        /// Collection of existing menu items, the index of which is the key and the number assigned to the menu item is the value.
        /// </summary>
        public PasteMenuNumberModel(Dictionary<int, int> menuItemIndexesWithNumbers)
        {
            CheckParameters(menuItemIndexesWithNumbers);

            InitializeMembers(menuItemIndexesWithNumbers);
        }

        /// <summary>
        /// A number that is composed of the entered characters.
        /// </summary>
        public int CurrentNumber { get; private set; }

        /// <summary>
        /// Collection of existing menu items, the index of which is the key and the number assigned to the menu item is the value.
        /// </summary>
        private Dictionary<int, int> MenuItemIndexesWithNumbers { get; set; }

        /// <summary>
        /// Adds a digit to the <see cref="CurrentNumber"/>.
        /// </summary>
        public FoundItemsResult AddDigit(int digit)
        {
            CurrentNumber = CreateNewNumber(digit);

            return GetFoundItemsResult();
        }

        /// <summary>
        /// Returns the menu item index, if the menu item has been assigned a number equal to the <see cref="CurrentNumber"/>; otherwise, returns -1.
        /// </summary>
        public int GetMenuItemIndex()
        {
            if (!MenuItemIndexesWithNumbers.Values.Contains(CurrentNumber))
            {
                return -1;
            }

            // If several items share a number, the first pair in dictionary order wins.
            return MenuItemIndexesWithNumbers.First(item => item.Value == CurrentNumber).Key;
        }

        private static void CheckParameters(Dictionary<int, int> menuItemIndexesWithNumbers)
        {
            if (menuItemIndexesWithNumbers == null)
            {
                throw new ArgumentNullException("menuItemIndexesWithNumbers");
            }
        }

        private void InitializeMembers(Dictionary<int, int> menuItemIndexesWithNumbers)
        {
            MenuItemIndexesWithNumbers = menuItemIndexesWithNumbers;
        }

        private int CreateNewNumber(int digit)
        {
            int number = 0;

            if (digit > -1 && digit < 10)
            {
                try
                {
                    number = CurrentNumber == 0 ? digit : Convert.ToInt32(string.Format("{0}{1}", CurrentNumber, digit));
                }
                catch
                {
                    // ignored
                }
            }

            return number;
        }

        private FoundItemsResult GetFoundItemsResult()
        {
            var result = FoundItemsResult.None;

            // More is given only when the number with a 0 appended is itself an assigned
            // number; for example, 1 gives it only if 10 is assigned.
            if (CurrentNumber > 0 && MenuItemIndexesWithNumbers.Count > 0 && MenuItemIndexesWithNumbers.Values.Contains(CurrentNumber))
            {
                result = FoundItemsResult.One;

                var number = CreateNewNumber(0);

                if (MenuItemIndexesWithNumbers.Values.Contains(number))
                {
                    result = FoundItemsResult.More;
                }
            }

            return result;
        }

        public override string ToString()
        {
            var text = "{" + string.Join(",", (MenuItemIndexesWithNumbers.Select(k => k.Key + "=" + k.Value).ToArray())) + "}";

            return string.Format("[CurrentNumber: {0}, MenuItemIndexesWithNumbers: {1}]", CurrentNumber, text);
        }
    }
}
