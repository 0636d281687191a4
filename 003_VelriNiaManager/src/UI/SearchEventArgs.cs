using System;

namespace VelriNia.Manager.UI
{
    /// <summary>
    /// The outcome of a search in a menu's search box: the text searched for (null while the box
    /// only shows its hint) and what was found.
    /// </summary>
    public class SearchEventArgs<T> : EventArgs
    {
        public SearchEventArgs(string searchText, T result)
        {
            SearchText = searchText;
            Result = result;
        }

        public string SearchText { get; }

        public T Result { get; }
    }
}
