using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.ScreenCapture.ScreenshotOptions
{
    /// <summary>
    /// One choice of the region overlay, bound to a letter key. An action (IsSelected null) says
    /// what to do with the screenshot and ends the capture when its key is pressed after the area
    /// is drawn; a switch (IsSelected true or false) changes how the capture is done and flips
    /// with its key.
    /// </summary>
    public class ScreenshotOption
    {
        public ScreenshotOption(string text, Keys key)
        {
            Text = text;
            Key = key;
        }

        /// <summary>
        /// An action carried out by one of several copy-menu actions (id, title); the first is
        /// chosen until the key is pressed again.
        /// </summary>
        public ScreenshotOption(string text, Keys key, List<KeyValuePair<int, string>> copyMenuActions) : this(text, key)
        {
            CopyMenuActions = copyMenuActions ?? new List<KeyValuePair<int, string>>();
            CopyMenuActionId = CopyMenuActions.Count > 0 ? CopyMenuActions[0].Key : 0;
        }

        public ScreenshotOption(string text, Keys key, bool isSelected) : this(text, key)
        {
            IsSelected = isSelected;
        }

        public string Text { get; }

        public Keys Key { get; }

        /// <summary>
        /// Null for an action, the state for a switch.
        /// </summary>
        public bool? IsSelected { get; set; }

        public List<KeyValuePair<int, string>> CopyMenuActions { get; } = new List<KeyValuePair<int, string>>();

        public int CopyMenuActionId { get; set; }

        /// <summary>
        /// The option as the overlay lists it, e.g. "[T] Extract text (ocr.space)" or
        /// "[C] Hide cursor: on".
        /// </summary>
        public override string ToString()
        {
            string text = $"[{Key}] {Text}";
            if (IsSelected != null)
            {
                return text + (IsSelected.Value ? ": on" : ": off");
            }

            string copyMenuActionTitle = CopyMenuActions.FirstOrDefault(action => action.Key == CopyMenuActionId).Value;
            return CopyMenuActions.Count > 1 && copyMenuActionTitle != null ? $"{text} ({copyMenuActionTitle})" : text;
        }

        /// <summary>
        /// The next copy-menu action of the list, after the last the first again.
        /// </summary>
        internal void SelectNextCopyMenuAction()
        {
            if (CopyMenuActions.Count > 1)
            {
                int index = CopyMenuActions.FindIndex(action => action.Key == CopyMenuActionId);
                CopyMenuActionId = CopyMenuActions[(index + 1) % CopyMenuActions.Count].Key;
            }
        }
    }
}
