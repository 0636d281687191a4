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
    public class TranslateMenuWindow : Form
    {
        public TranslateMenuWindow(string sourceText)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(1, 1);
            Location = Cursor.Position;
            Opacity = 0;
            TopMost = true;

            TranslateMenu = new TranslateMenuPopup(sourceText);
            TranslateMenu.Closed += (s, e) => Close();
        }

        public TranslateMenuPopup TranslateMenu { get; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Activate();
            TranslateMenu.Show(Cursor.Position);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TranslateMenu.Dispose();
            }

            base.Dispose(disposing);
        }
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
