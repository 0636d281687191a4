using System;
using System.Linq;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Models
{
    /// <summary>
    /// Builds a menu number one digit at a time and checks it against the range from 1 to
    /// MaxNumber.
    /// </summary>
    public class PasteMenuClipNumber
    {
        public PasteMenuClipNumber(int maxNumber)
        {
            CheckParameters(maxNumber);

            InitializeMembers(maxNumber);
        }

        /// <summary>
        /// A number that is composed of the entered characters.
        /// </summary>
        public int CurrentNumber { get; private set; }

        /// <summary>
        /// The maximum number of a menu item from the paste menu.
        /// </summary>
        private int MaxNumber { get; set; }

        /// <summary>
        /// Adds a digit to the <see cref="CurrentNumber"/>.
        /// </summary>
        public FoundItemsResult AddDigit(int digit)
        {
            CurrentNumber = CreateNewNumber(digit);

            return GetFoundItemsResult();
        }

        /// <summary>
        /// Returns the number composed of the entered characters.
        /// </summary>
        public int GetClipNumber()
        {
            return CurrentNumber;
        }

        private void CheckParameters(int maxNumber)
        {
            // Zero or a negative maximum is rejected, although the exception type is
            // ArgumentNullException.
            if (maxNumber <= 0)
            {
                throw new ArgumentNullException("maxNumber");
            }
        }

        private void InitializeMembers(int maxNumber)
        {
            MaxNumber = maxNumber;
        }

        /// <summary>
        /// Appends the digit in decimal, so 12 followed by 3 gives 123. A digit outside 0 to 9, or
        /// a result that overflows int, resets the number to 0.
        /// </summary>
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

            // One means the number is in range. More means that appending a 0 would
            // still be in range, so more digits could follow; with a maximum of 25, typing 2 gives
            // More, and typing 3 gives One.
            if (CurrentNumber > 0 && MaxNumber != 0 && CurrentNumber <= MaxNumber)
            {
                result = FoundItemsResult.One;

                if (CreateNewNumber(0) <= MaxNumber)
                {
                    result = FoundItemsResult.More;
                }
            }

            return result;
        }

        public override string ToString()
        {
            return string.Format("[CurrentNumber: {0}, MaxNumber: {1}]", CurrentNumber.ToString(), MaxNumber.ToString());
        }
    }
}
