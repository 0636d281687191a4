/*
 * Maps URIs passed to the toolkit's IUriToStreamResolver interface onto read-only file streams.
 * The constructor fixes a base folder and a UriKind, and UriToStream turns the URI's local path
 * into a file path according to that kind. Relative paths are checked with IsInsideFolder, and a
 * missing file or any exception yields null.
 */
namespace VelriNia.Manager.Utils
{
  using System;
  using System.IO;

  using VelriNia.Common.Managers;

  using Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT;

  public sealed class StreamUriWinRTResolver : IUriToStreamResolver
  {
    #region Private fields

    private readonly string _applicationFolderPath;
    private readonly UriKind _uriKind;

    #endregion

    #region Constructors

    public StreamUriWinRTResolver(string applicationFolderPath, UriKind uriKind)
    {
      // Whitespace-only paths are rejected too, although the exception type is
      // ArgumentNullException.
      if (string.IsNullOrWhiteSpace(applicationFolderPath))
      {
        throw new ArgumentNullException(nameof(applicationFolderPath));
      }

      this._applicationFolderPath = applicationFolderPath;
      this._uriKind = uriKind;
    }

    #endregion

    #region IUriToStreamResolver implementation

    public Stream UriToStream(Uri uri)
    {
      Stream stream = null;

      try
      {
        string filePath = null;
        switch (this._uriKind)
        {
          case UriKind.Absolute:
            filePath = uri.LocalPath;
            break;

          case UriKind.Relative:
            // Alternate separators are replaced and leading separators removed before the path is
            // combined with the base folder.
            string uriLocalPath = FileManager.RemoveCharactersFromTheStart(uri.LocalPath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar), new char[] { Path.DirectorySeparatorChar });

            filePath = FileManager.PathCombine(this._applicationFolderPath, uriLocalPath);
            if (!IsInsideFolder(this._applicationFolderPath, filePath))
            {
              // A null path makes File.Exists return false, so a path that resolves outside the
              // folder gives a null stream.
              filePath = null;
            }
            break;

          case UriKind.RelativeOrAbsolute:
            filePath = uri.LocalPath;
            break;
        }

        if (File.Exists(filePath))
        {
          // FileShare.ReadWrite allows other handles to keep reading and writing the file while
          // this stream is open.
          stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }
      }
      catch (Exception ex)
      {
        // Errors are logged and not rethrown, so the caller receives null.
        Common.Log.Log.Error($"{nameof(StreamUriWinRTResolver)}.{nameof(this.UriToStream)}() ==> Error: {ex.Message}" + $", {nameof(this._applicationFolderPath)}: {this._applicationFolderPath}, {nameof(uri)}.{nameof(uri.LocalPath)}: {uri.LocalPath}", ex);
      }

      return stream;
    }

    #endregion

    #region Private methods

    private static bool IsInsideFolder(string folderPath, string filePath)
    {
      // The appended separator stops a folder such as "C:\app" from matching "C:\application\x".
      string fullFolderPath = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      string fullFilePath = Path.GetFullPath(filePath);

      return fullFilePath.StartsWith(fullFolderPath, StringComparison.OrdinalIgnoreCase);
    }

    #endregion
  }
}
