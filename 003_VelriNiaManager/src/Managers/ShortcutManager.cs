using System.IO;
using IWshRuntimeLibrary;

namespace VelriNia.Manager.Managers
{
    /// <summary>Creates the Windows shortcuts (.lnk) that pin clips.</summary>
    public static class ShortcutManager
    {
        /// <summary>Creates "name.lnk" in the folder, pointing at the target file, with the
        /// description as its comment.</summary>
        public static void CreateShortcutFile(string folderPath, string targetPath, string shortcutName, string description)
        {
            var shell = new WshShell();
            var shortcut = (IWshShortcut)shell.CreateShortcut(Path.Combine(folderPath, shortcutName + ".lnk"));
            shortcut.TargetPath = targetPath;
            shortcut.Description = description;
            shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);
            shortcut.Save();
        }
    }
}
