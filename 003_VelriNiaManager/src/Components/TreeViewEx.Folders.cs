using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// Nodes for folders and for the filter groups of the latest clips. This part needs the clip
    /// models, ClipboardHistoryManager and Core.Settings, and compiles once they do.
    ///
    /// The latest clips node opens into four groups (by date, by source application, by type, by
    /// content), matched by their text in the main window; each group opens into filter nodes
    /// whose Tag is what ClipboardHistoryManager.GetFilteredClipModels filters by: a DateTime, an
    /// application name, an EntryType, a ContentType or a (title, data) pair of context-sensitive
    /// data. Image keys are those of the main window's tree image list.
    /// </summary>
    public partial class TreeViewEx
    {
        private const string ImageKeyLatest = "clock.png";
        private const string ImageKeyFavorite = "pin_blue_icon.png";
        private const string ImageKeyFrequent = "frequent_icon.png";
        private const string ImageKeySavedRoot = "disk_blue.png";
        private const string ImageKeyFolder = "folder.png";
        private const string ImageKeyFolderOpened = "folder_opened.png";
        private const string ImageKeyGoogleDrive = "googledrive.png";
        private const string ImageKeyGoogleDriveFileStream = "googledrivefilestream.png";
        private const string ImageKeyOneDrive = "onedrive.png";
        private const string ImageKeyDropbox = "dropbox.png";
        private const string ImageKeyNetworkFolder = "network_folder.png";
        private const string ImageKeyLocked = "folder_protected_locked.png";
        private const string ImageKeyUnlocked = "folder_protected_unlocked.png";
        private const string ImageKeyMissing = "missing_folder.png";
        private const string ImageKeyByDate = "datetime_icon.png";
        private const string ImageKeyByType = "types_icon.png";
        private const string ImageKeyByAppSource = "app_window_icon.png";
        private const string ImageKeyByContent = "content_icon.png";
        private const string ImageKeyTexts = "texts_icon.png";
        private const string ImageKeyImages = "images_icon.png";
        private const string ImageKeyFiles = "files_icon.png";
        private const string ImageKeyUrls = "urls_icon.png";
        private const string ImageKeyEmails = "at_icon.png";

        /// <summary>
        /// The search text the filter nodes were last built with; FindFolderClipModel applies it
        /// again, so a filter shows only the clips its count was taken from.
        /// </summary>
        private string _filterSearchText;

        /// <summary>
        /// Names a root node (latest clips, pinned clips) by its folder, gives it the folder's
        /// image and, with ShowInformation, a tooltip with the folder's path.
        /// </summary>
        public void InitNode(TreeNode treeNode, string text)
        {
            treeNode.Text = text;

            if (treeNode.Tag is FolderClipModel folderClipModel)
            {
                InitFolderNode(treeNode, folderClipModel);

                if (ShowInformation && !folderClipModel.IsFoundClipFolder)
                {
                    treeNode.ToolTipText = folderClipModel.FolderPath;
                }
            }
        }

        /// <summary>
        /// Builds the node of a saved or shared folder with the nodes of all its sub folders. A
        /// locked folder shows no sub folders until it is unlocked.
        /// </summary>
        public static void CreateChildNode(out TreeNode treeNode, FolderClipModel folderClipModel)
        {
            treeNode = new TreeNode
            {
                Tag = folderClipModel,
                Text = Settings.CreateTreeNodeText(folderClipModel.FolderName, folderClipModel.Clips.Count)
            };

            InitFolderNode(treeNode, folderClipModel);

            if (folderClipModel.ClipFolderType != ClipFolderType.LockedZipClipFolder)
            {
                foreach (var subFolderClipModel in folderClipModel.Folders)
                {
                    CreateChildNode(out TreeNode childNode, subFolderClipModel);
                    treeNode.Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// The node that shows the folder, or null when the tree has none.
        /// </summary>
        public TreeNode GetTreeNode(FolderClipModel folderClipModel)
        {
            return folderClipModel == null ? null : GetAllNodes(Nodes).FirstOrDefault(node => Equals(node.Tag, folderClipModel));
        }

        /// <summary>
        /// The folder a node stands for: a folder node's own folder; for a filter node, the found
        /// clips folder filled with the latest clips that pass the filter (and the search text the
        /// filter was built with). Group nodes stand for no folder.
        /// </summary>
        public FolderClipModel FindFolderClipModel(TreeNode treeNode)
        {
            switch (treeNode?.Tag)
            {
                case null:
                    return null;
                case FolderClipModel folderClipModel:
                    return folderClipModel;
                default:
                    var foundClipsFolder = ClipboardHistoryManager.FoudClipsFolder;
                    foundClipsFolder.Clips = ClipboardHistoryManager.GetFilteredClipModels(GetLatestClips(_filterSearchText), treeNode.Tag).ToList();
                    return foundClipsFolder;
            }
        }

        /// <summary>
        /// Fills the latest clips node with its four filter groups, each ready to open.
        /// </summary>
        public void CreateFilterGroupsNodes(TreeNode treeNode)
        {
            BeginUpdate();
            treeNode.Nodes.Clear();

            AddGroupNode(treeNode, "ByDate", Strings.TreeNodeTextByDate, ImageKeyByDate);
            AddGroupNode(treeNode, "ByAppSource", Strings.TreeNodeTextByAppSource, ImageKeyByAppSource);
            AddGroupNode(treeNode, "ByType", Strings.TreeNodeTextByType, ImageKeyByType);
            AddGroupNode(treeNode, "ByContent", Strings.TreeNodeTextByContent, ImageKeyByContent);

            EndUpdate();
        }

        /// <summary>
        /// One node per day on which a latest clip (matching the search text) was copied, newest
        /// first.
        /// </summary>
        public void CreateNodesByDate(TreeNode treeNode, string searchText)
        {
            var nodes = GetLatestClips(searchText)
                .GroupBy(clip => clip.DateTime.Date)
                .OrderByDescending(group => group.Key)
                .Select(group => CreateFilterNode(group.Key.ToString("yyyy-MM-dd"), group.Key.ToShortDateString(), group.Count(), group.Key, ImageKeyByDate));

            ReplaceChildNodes(treeNode, nodes, searchText);
        }

        /// <summary>
        /// One node per application the latest clips (matching the search text) were copied from,
        /// by name, with the application's icon where a clip brought one.
        /// </summary>
        public void CreateNodesByAppSource(TreeNode treeNode, string searchText, ImageList imageList)
        {
            var nodes = GetLatestClips(searchText)
                .Where(clip => !string.IsNullOrWhiteSpace(clip.SourceApplicationName))
                .GroupBy(clip => clip.SourceApplicationName)
                .OrderBy(group => group.Key, StringComparer.CurrentCultureIgnoreCase)
                .Select(group =>
                {
                    var imageKey = ImageKeyByAppSource;
                    var icon = group.Select(clip => clip.SourceApplicationIcon).FirstOrDefault(image => image != null);
                    if (icon != null && imageList != null)
                    {
                        imageKey = "app:" + group.Key;
                        if (!imageList.Images.ContainsKey(imageKey))
                        {
                            imageList.Images.Add(imageKey, icon);
                        }
                    }

                    return CreateFilterNode(group.Key, group.Key, group.Count(), group.Key, imageKey);
                });

            ReplaceChildNodes(treeNode, nodes, searchText);
        }

        /// <summary>
        /// Nodes for the texts, images and files among the latest clips (matching the search
        /// text); a type without clips gets no node.
        /// </summary>
        public void CreateNodesByType(TreeNode treeNode, string searchText)
        {
            var clips = GetLatestClips(searchText).ToList();
            var nodes = new List<TreeNode>();

            AddCountedFilterNode(nodes, clips, EntryType.Text, Strings.Text, ImageKeyTexts);
            AddCountedFilterNode(nodes, clips, EntryType.Image, Strings.Images, ImageKeyImages);
            AddCountedFilterNode(nodes, clips, EntryType.File, Strings.Files, ImageKeyFiles);

            ReplaceChildNodes(treeNode, nodes, searchText);
        }

        /// <summary>
        /// Nodes for the latest clips (matching the search text) holding web addresses or e-mail
        /// addresses, and one per kind of context-sensitive data the clips were taken with.
        /// </summary>
        public void CreateNodesByContext(TreeNode treeNode, string searchText)
        {
            var clips = GetLatestClips(searchText).ToList();
            var nodes = new List<TreeNode>();

            AddCountedFilterNode(nodes, clips, ContentType.Url, Strings.Url, ImageKeyUrls);
            AddCountedFilterNode(nodes, clips, ContentType.Email, Strings.Emails, ImageKeyEmails);

            nodes.AddRange(clips
                .Where(clip => !string.IsNullOrWhiteSpace(clip.ContextSensitiveAppData))
                .GroupBy(clip => clip.ContextSensitiveAppData)
                .Select(group =>
                {
                    var title = group.First().SourceApplicationName ?? group.Key;
                    return CreateFilterNode("context:" + group.Key, title, group.Count(), Tuple.Create(title, group.Key), ImageKeyByContent);
                }));

            ReplaceChildNodes(treeNode, nodes, searchText);
        }

        private static IEnumerable<ClipModel> GetLatestClips(string searchText)
        {
            var clips = ClipboardHistoryManager.LatestRootFolder.Clips;
            return string.IsNullOrEmpty(searchText) ? clips : clips.GetFoundClipModels(searchText);
        }

        private void AddGroupNode(TreeNode parent, string name, string text, string imageKey)
        {
            var groupNode = new TreeNode(text) { Name = name, ImageKey = imageKey, SelectedImageKey = imageKey };
            CreateEmptyChildNode(groupNode);
            parent.Nodes.Add(groupNode);
        }

        private static void AddCountedFilterNode(List<TreeNode> nodes, List<ClipModel> clips, object filter, string text, string imageKey)
        {
            var count = ClipboardHistoryManager.GetFilteredClipModels(clips, filter).Count();
            if (count > 0)
            {
                nodes.Add(CreateFilterNode(filter.ToString(), text, count, filter, imageKey));
            }
        }

        private static TreeNode CreateFilterNode(string name, string text, int count, object filter, string imageKey)
        {
            return new TreeNode(Settings.CreateTreeNodeText(text, count))
            {
                Name = name,
                Tag = filter,
                ImageKey = imageKey,
                SelectedImageKey = imageKey
            };
        }

        private void ReplaceChildNodes(TreeNode treeNode, IEnumerable<TreeNode> childNodes, string searchText)
        {
            _filterSearchText = searchText;

            BeginUpdate();
            treeNode.Nodes.Clear();
            treeNode.Nodes.AddRange(childNodes.ToArray());
            EndUpdate();
        }

        private static void InitFolderNode(TreeNode treeNode, FolderClipModel folderClipModel)
        {
            treeNode.Name = folderClipModel.ClipFolderType + ":" + folderClipModel.FolderPath;

            var imageKey = GetFolderImageKey(folderClipModel);
            treeNode.ImageKey = imageKey;
            treeNode.SelectedImageKey = imageKey == ImageKeyFolder ? ImageKeyFolderOpened : imageKey;

            // The primary folder stands out with the colour chosen in the settings.
            if (!string.IsNullOrEmpty(folderClipModel.FolderPath) && folderClipModel.FolderPath == Settings.Instance.PrimaryFolderPath)
            {
                treeNode.BackColor = PrimaryFolderTreeNodeBackColor;
            }
        }

        private static string GetFolderImageKey(FolderClipModel folderClipModel)
        {
            if (folderClipModel.IsMissingClipFolder)
            {
                return ImageKeyMissing;
            }

            switch (folderClipModel.ClipFolderType)
            {
                case ClipFolderType.LatestClipFolder:
                    return ImageKeyLatest;
                case ClipFolderType.FavoriteClipFolder:
                    return ImageKeyFavorite;
                case ClipFolderType.FrequentClipFolder:
                    return ImageKeyFrequent;
                case ClipFolderType.LockedZipClipFolder:
                    return ImageKeyLocked;
                case ClipFolderType.UnlockedZipClipFolder:
                    return ImageKeyUnlocked;
                case ClipFolderType.SharedClipFolder:
                    return GetSharedFolderImageKey(folderClipModel.SharedFolderType);
                case ClipFolderType.SavedClipFolder:
                    // A saved root folder shows as a disk, its sub folders as folders.
                    return folderClipModel.ParentFolder == null ? ImageKeySavedRoot : ImageKeyFolder;
                default:
                    return ImageKeyFolder;
            }
        }

        private static string GetSharedFolderImageKey(SharedFolderType sharedFolderType)
        {
            switch (sharedFolderType)
            {
                case SharedFolderType.GoogleDrive:
                case SharedFolderType.GoogleDriveView:
                case SharedFolderType.GoogleDriveEdit:
                case SharedFolderType.GooglePhotos:
                    return ImageKeyGoogleDrive;
                case SharedFolderType.GoogleDriveForDesktopTeamDrives:
                    return ImageKeyGoogleDriveFileStream;
                case SharedFolderType.OneDrive:
                case SharedFolderType.OneDriveView:
                    return ImageKeyOneDrive;
                case SharedFolderType.Dropbox:
                case SharedFolderType.DropboxView:
                    return ImageKeyDropbox;
                default:
                    return ImageKeyNetworkFolder;
            }
        }
    }
}
