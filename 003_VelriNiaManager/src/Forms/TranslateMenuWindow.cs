using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Manager.Components;
using VelriNia.Manager.Managers;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The invisible owner of the translate menu opened by the global hotkey: a menu of the
    /// translation languages (TranslateMenu) at the mouse pointer; picking one raises
    /// TranslateMenuActionClick with the language and the copied text.
    /// </summary>
    public class TranslateMenuWindow : MenuHostWindow
    {
        public TranslateMenuWindow(string sourceText)
        {
            TranslateMenu = Host(new TranslateMenuPopup(sourceText));
        }

        public TranslateMenuPopup TranslateMenu { get; }
    }

    /// <summary>
    /// The menu of translation languages for a copied text.
    /// </summary>
    public class TranslateMenuPopup : ContextMenuStrip
    {
        public TranslateMenuPopup(string sourceText)
        {
            foreach (TranslatorManager.Language language in TranslatorManager.Languages)
            {
                var item = new TranslateMenuToolStripMenuItem { Text = language.Name, Tag = language };
                item.Click += (s, e) => TranslateMenuActionClick?.Invoke(language, sourceText);
                Items.Add(item);
            }
        }

        public event Action<TranslatorManager.Language, string> TranslateMenuActionClick;
    }
}
