using System;
using System.Collections.Generic;
using System.IO;
using VelriNia.Common.Log;
using VelriNia.Manager.Core;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// The clip editor's session: the clips that were open in the editor when the program ended,
    /// listed one file path a line in ClipEditorSession.txt beside the latest clips folder.
    /// </summary>
    public static class ClipEditorManager
    {
        private static string SessionFilePath => Path.Combine(Path.GetDirectoryName(Settings.Instance.LatestClipsFolderName), "ClipEditorSession.txt");

        /// <summary>
        /// The clips of the last session that are still in the history; the session is restored
        /// once, so its file is deleted.
        /// </summary>
        public static List<ClipModel> RestoreSession()
        {
            var clipModels = new List<ClipModel>();
            try
            {
                if (File.Exists(SessionFilePath))
                {
                    foreach (string filePath in File.ReadAllLines(SessionFilePath))
                    {
                        ClipModel clipModel = string.IsNullOrWhiteSpace(filePath) ? null : ClipboardHistoryManager.GetClipModelByPath(filePath.Trim());
                        if (clipModel != null)
                        {
                            clipModels.Add(clipModel);
                        }
                    }

                    File.Delete(SessionFilePath);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(ClipEditorManager)}.{nameof(RestoreSession)}() ==> Error: {ex.Message}", ex);
            }

            return clipModels;
        }
    }
}
