/*
 * A lazily created singleton that holds the ignored-application list. The constructor loads the
 * list from the file named by Settings.Instance.IgnoredAppsFilePath into an ObservableCollection.
 * After that, every change to the collection rewrites the whole file through SaveState unless
 * DisableCollectionChangedHandler is set. CreateIgnoredAppsCopies and CompareIgnoredApps let an
 * editor work on detached copies and find out whether anything changed. SaveState(List) then swaps
 * the contents in with one write.
 */
using VelriNia.Manager.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using System.Globalization;
using VelriNia.Common.Managers;

using FileManager = VelriNia.Common.Managers.FileManager;

namespace VelriNia.Manager.Managers
{
    public class IgnoredApplicationsManager
    {
        #region Private Fields

        private string _initLocker = "Initialization Locker";
        private static IgnoredApplicationsManager _instance;

        #endregion // Private fields

        #region Constructors
        private IgnoredApplicationsManager()
        {
            lock (this._initLocker)
            {
                // Anything other than an IList<IgnoredApplication>, including null from a missing
                // or unreadable file, starts the manager with an empty list.
                var ignoredApps = FileManager.Deserialize(Settings.Instance.IgnoredAppsFilePath) as IList<IgnoredApplication>;
                var rv = ignoredApps != null ? new ObservableCollection<IgnoredApplication>(ignoredApps) : new ObservableCollection<IgnoredApplication>();
                // The handler is attached after the collection is filled, so loading does not
                // rewrite the file; from here on each Add, Remove, Clear or replace triggers a
                // save.
                rv.CollectionChanged += new NotifyCollectionChangedEventHandler(IgrnoredList_CollectionChanged);
                this.IgnoredApps = rv;
            }
        }

        #endregion // Constructors

        #region Public Properties

        /// <summary>
        /// The instance is created on first access, and that first access reads and deserialises
        /// the settings file.
        /// </summary>
        public static IgnoredApplicationsManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new IgnoredApplicationsManager();
                }

                return _instance;
            }
        }

        public IList<IgnoredApplication> IgnoredApps { get; private set; }

        public bool DisableCollectionChangedHandler { get; set; }

        #endregion // Public properties

        #region Methods

        /// <summary>
        /// Builds new objects with copied Title and Path, so editing the copies does not raise
        /// change events on the live collection and does not save.
        /// </summary>
        public List<IgnoredApplication> CreateIgnoredAppsCopies()
        {
            if (this.IgnoredApps != null)
            {
                return Instance.IgnoredApps.Select(ia => new IgnoredApplication { Title = ia.Title, Path = ia.Path }).ToList();
            }

            return new List<IgnoredApplication>();
        }

        /// <summary>
        /// The check ignores order: the counts must match and each given item must match some live
        /// item on both Title and Path. Duplicates are not counted, so [A, A] against [A, B]
        /// returns true. A null argument returns false.
        /// </summary>
        public bool CompareIgnoredApps(List<IgnoredApplication> ignoredApps)
        {
            var isIdentical = true;
            if (ignoredApps == null)
            {
                isIdentical = false;
            }
            else
            {
                if (ignoredApps.Count != Instance.IgnoredApps.Count)
                {
                    isIdentical = false;
                }
                else
                {
                    foreach (var ignoredApp in ignoredApps)
                    {
                        // The flag is reset for each item and set again only when a match is
                        // found; the outer loop stops at the first item with no match.
                        isIdentical = false;
                        foreach (var ia in Instance.IgnoredApps)
                        {
                            if ((ignoredApp.Title == ia.Title) && (ignoredApp.Path == ia.Path))
                            {
                                isIdentical = true;
                                break;
                            }
                        }

                        if (!isIdentical)
                        {
                            break;
                        }
                    }
                }
            }

            return isIdentical;
        }
        

        public static IgnoredApplication GetIgnoredApp(string path)
        {
            var filename = Path.GetFileNameWithoutExtension(path);
            // For example, "C:\Tools\my app.exe" gives the Title "My App"; Path keeps the full
            // string as passed.
            return new IgnoredApplication { Title = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(filename), Path = path };
        }

        /// <summary>
        /// Determines whether [contains application] [the specified application path].
        /// </summary>
        /// <param name="appPath">The application path.</param>
        /// <returns>
        ///   <c>true</c> if [contains application] [the specified application path]; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainsApp(string appPath)
        {
            var result = false;
            if (!string.IsNullOrEmpty(appPath))
            {
                try
                {
                    // The match ignores case. Any exception during the scan, such as one thrown by
                    // an entry whose Path is null, is swallowed and the method returns false.
                    result = this.IgnoredApps.Any(app => app.Path.Equals(appPath, StringComparison.OrdinalIgnoreCase));
                }
                catch
                {
                }
            }

            return result;
        }

        public void SaveState()
        {
            FileManager.Serialize(Settings.Instance.IgnoredAppsFilePath, IgnoredApps);
        }

        /// <summary>
        /// Writes the parsed strings straight to the file without touching the in-memory
        /// IgnoredApps. Entries that do not parse are dropped, and a null array writes an empty
        /// list.
        /// </summary>
        public void SaveState(string[] ignoredApps)
        {
            if (ignoredApps == null)
            {
                FileManager.Serialize(Settings.Instance.IgnoredAppsFilePath, new List<IgnoredApplication>());
                return;
            }

            var ignoredApps2 = ignoredApps.Select(ia => IgnoredApplication.CreateIgnoredApplication(ia)).Where(ia => ia != null).ToList();
            FileManager.Serialize(Settings.Instance.IgnoredAppsFilePath, ignoredApps2);
        }

        public void SaveState(List<IgnoredApplication> ignoredApps)
        {
            if (ignoredApps != null)
            {
                // Suppressing the handler keeps the Clear and each Add from rewriting the file.
                // With three items the file would otherwise be written four times, plus the
                // explicit save at the end.
                Instance.DisableCollectionChangedHandler = true;

                Instance.IgnoredApps.Clear();
                foreach (var ignoredApp in ignoredApps)
                {
                    Instance.IgnoredApps.Add(ignoredApp);
                }

                Instance.DisableCollectionChangedHandler = false;

                Instance.SaveState();
            }
        }

        #endregion // Methods

        #region Events

        #region IgnoredApps

        private void IgrnoredList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // DisableCollectionChangedHandler lets a bulk update skip the save for each change and
            // write the file once when it finishes.
            if (!this.DisableCollectionChangedHandler)
            {
                this.SaveState();
            }
        }

        #endregion // IgnoredApps

        #endregion // Events
    }
}
