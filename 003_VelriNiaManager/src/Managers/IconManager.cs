/*
 * Supplies Windows shell icons for files and the default web browser, and turns them into WPF
 * images. IconReader asks the shell for an icon by file name and attributes, clones the returned
 * handle into a managed Icon, then destroys the native handle. FindIconForFilename adds a
 * per-extension cache on top of IconReader, with separate small and large dictionaries. The static
 * constructor must build both caches and the 16x16 target size before InitializeMembers runs,
 * because the default-browser lookup reads that size. ToImageSource is an extension method that
 * bridges a GDI+ Icon to a WPF ImageSource.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;
using VelriNia.Common.Managers;
using VelriNia.Helpers;
using VelriNia.Manager.Properties;
using VelriNia.Manager.Managers;

using Size      = System.Drawing.Size;
using Image     = System.Drawing.Image;
using Icon      = System.Drawing.Icon;
using Int32Rect = System.Windows.Int32Rect;



namespace VelriNia.Manager.Managers
{
    public static class IconManager
    {
        #region Private Fields
        /// <summary>
        /// Keyed by the extension text from Path.GetExtension under the default case-sensitive
        /// comparer, so ".TXT" and ".txt" are cached as separate entries.
        /// </summary>
        private static readonly Dictionary<string, Icon> _smallIconCache;
        private static readonly Dictionary<string, Icon> _largeIconCache;
        /// <summary>
        /// Target size for the default-browser bitmap: a shell icon of any other size is replaced
        /// by a resized extracted icon.
        /// </summary>
        private static Size _applicationIconSize;



        private static class IconReader
        {
            public enum IconSize
            {
                Large,
                Small
            }

            public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
            {
                var shfi = new NativeMethods.Shfileinfo();
                // With the use-file-attributes flag the shell resolves the icon from the name and
                // the attribute passed below, so the file does not need to exist.
                uint flags = NativeMethods.ShgfiIcon | NativeMethods.ShgfiUsefileattributes;

                if (linkOverlay) flags += NativeMethods.ShgfiLinkoverlay;

                // Check the size specified for return.
                if (IconSize.Small == size)
                {
                    flags += NativeMethods.ShgfiSmallicon;
                }
                else
                {
                    flags += NativeMethods.ShgfiLargeicon;
                }

                NativeMethods.SHGetFileInfo(name, NativeMethods.FileAttributeNormal, ref shfi,
                    (uint)Marshal.SizeOf(shfi),
                    flags);

                // Copy (clone) the returned icon to a new object, thus allowing us to clean-up properly
                var icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
                // The clone is taken first so the returned Icon stays usable after the native
                // handle is destroyed; reversing these two steps would clone a dead handle.
                NativeMethods.DestroyIcon(shfi.hIcon); // Cleanup
                return icon;
            }
        }
        #endregion Private Fields

        #region Public Properties
        public static Bitmap DefaultWebBrowserIcon { get; private set; }
        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Order matters: _applicationIconSize must be set before InitializeMembers, because
        /// GetDefaultWebBrowserIcon compares and resizes against it.
        /// </summary>
        static IconManager()
        {
            _smallIconCache = new Dictionary<string, Icon>();
            _largeIconCache = new Dictionary<string, Icon>();
            _applicationIconSize = new Size(16, 16);
            InitializeMembers();
        }
        #endregion Constructors

        #region Private Methods
        private static void InitializeMembers()
        {
            DefaultWebBrowserIcon = GetDefaultWebBrowserIcon();
        }

        /// <summary>
        /// Tries three sources in turn: the shell's small icon, then the associated icon resized to
        /// 16x16, then a bundled resource bitmap when the browser path is missing or both lookups
        /// give nothing.
        /// </summary>
        private static Bitmap GetDefaultWebBrowserIcon()
        {
            Bitmap result = null;
            var browserFilePath = RegistryManager.GetDefaultWebBrowserFilePath();
            if (FileManager.FileExists(browserFilePath))
            {
                var icon = IconReader.GetFileIcon(browserFilePath, IconReader.IconSize.Small, false);
                if (icon != null)
                {
                    result = icon.ToBitmap();
                }

                // A shell icon of any size other than 16x16, such as 20x20, is discarded and
                // replaced by the resized associated icon.
                if ((result == null) || (result.Size != _applicationIconSize))
                {
                    var extractIcon = Icon.ExtractAssociatedIcon(browserFilePath);
                    if (extractIcon != null)
                    {
                        result = FileManager.ResizeImage(extractIcon.ToBitmap(), _applicationIconSize);
                    }
                }
            }

            if (result == null)
            {
                result = Resources.edge_logo_20x20;
            }

            return result;
        }
        #endregion Private Methods

        #region Public Methods
        public static Icon FindIconForFilename(string fileName, bool large)
        {
            var extension = Path.GetExtension(fileName);
            // Path.GetExtension returns null only for a null name; a name without an extension
            // yields an empty string and is cached under that key.
            if (extension == null) return null;

            var cache = large ? _largeIconCache : _smallIconCache;

            Icon icon;
            // On a hit the same Icon instance is shared by every caller that asks for a file with
            // this extension.
            if (cache.TryGetValue(extension, out icon)) return icon;
            icon = IconReader.GetFileIcon(fileName, large ? IconReader.IconSize.Large : IconReader.IconSize.Small, false);
            //New Icon? Let's add it to the cache
            cache.Add(extension, icon);
            return icon;
        }

        /// <summary>
        /// Int32Rect.Empty takes the whole icon; each call creates a new BitmapSource from the
        /// icon's handle.
        /// </summary>
        public static ImageSource ToImageSource(this Icon icon)
        {
            return Imaging.CreateBitmapSourceFromHIcon(
                icon.Handle,
                Int32Rect.Empty,
                System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
        }
        #endregion Public Methods
    }
}
