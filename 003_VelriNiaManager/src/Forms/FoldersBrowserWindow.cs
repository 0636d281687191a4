using VelriNia.Manager.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Window which allows to select a folder.
    /// </summary>
    public class FoldersBrowserWindow : Form
    {
        #region Fields

        /// <summary>
        /// List of folder paths.
        /// Can be <see langword="null"/>.
        /// </summary>
        List<String> _folderPaths;

        /// <summary>
        /// Visual appearance of <see cref="TreeNode"/>
        /// with dummy child <see cref="TreeNode"/>.
        /// </summary>
        const String _threeDots = "...";

        const String _fixedNodeTextTemplate = "---------- {0} ----------";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FoldersBrowserWindow"/> class.
        /// </summary>
        /// <param name="folderPaths">List of folder paths.</param>
        public FoldersBrowserWindow(List<String> folderPaths = null)
        {
            // Initializes components of the Windows Form designer.
            this.InitializeComponent();

            // Initializes the members.
            this.InitializeMembers(folderPaths: folderPaths);

            // Applies the current localization.
            this.ApplyCurrentLocalization();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the selected folder path.
        /// </summary>
        /// <value>
        /// <see cref="String"/> that represents the selected folder path.
        /// </value>
        public String SelectedFolderPath { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Applies the current localization.
        /// </summary>
        void ApplyCurrentLocalization()
        {
            this.Text = Localization.Strings.SelectFolder;
        }

        /// <summary>
        /// Initializes the members.
        /// </summary>
        /// <param name="folderPaths">List of folder paths.</param>
        void InitializeMembers(List<String> folderPaths = null)
        {
            _folderPaths = folderPaths;
        }

        /// <summary>
        /// Initializes the <see cref="TreeView"/> folders.
        /// </summary>
        /// <param name="folderPaths">List of folder paths.</param>
        void InitializeTreeViewFolders(List<String> folderPaths)
        {
            // If folder paths exist.
            if (folderPaths != null &&
                Enumerable.Count(folderPaths) > 0)
            {
                // Header nodes carry no Tag and are greyed, which keeps them out of both selection
                // and the context menu.
                var fixedNode = new TreeNode
                (
                    text: String.Format(_fixedNodeTextTemplate, Localization.Strings.VelriNiaFolders),
                    imageIndex: 8,
                    selectedImageIndex: 8
                );
                this.DisableNode(treeNode: fixedNode);
                this.treeViewFolders.Nodes.Add(node: fixedNode);

                foreach (var folderPath in folderPaths)
                {
                    var directoryInfo = new DirectoryInfo(path: folderPath);
                    var folderName = directoryInfo.Name;

                    int imageIndex = 0;
                    var treeNode = new TreeNode(text: folderName, imageIndex: imageIndex, selectedImageIndex: imageIndex);
                    treeNode.Tag = folderPath;

                    // GetDirectories is not caught here, so a recent folder that no longer exists
                    // or cannot be read ends Load with an exception.
                    if (directoryInfo.GetDirectories().Count() > 0)
                    {
                        // A "..." placeholder child makes the expand glyph appear without reading
                        // the subtree; the real children are loaded on BeforeExpand.
                        treeNode.Nodes.Add(key: null, text: _threeDots, imageIndex: 0, selectedImageIndex: 0);
                    }
                    this.treeViewFolders.Nodes.Add(node: treeNode);
                }
            }
        }

        /// <summary>
        /// Initializes the <see cref="TreeView"/> folders.
        /// </summary>
        void InitializeTreeViewFolders()
        {
            // Gets the drives.
            var drives = Environment.GetLogicalDrives();

            // If drives exist.
            if (drives != null &&
                drives.Count() > 0)
            {
                var fixedNode = new TreeNode
                (
                    text: String.Format(_fixedNodeTextTemplate, Localization.Strings.MyComputer),
                    imageIndex: 9,
                    selectedImageIndex: 9
                );
                this.DisableNode(treeNode: fixedNode);
                this.treeViewFolders.Nodes.Add(node: fixedNode);

                foreach (var drive in drives)
                {
                    var driveInfo = new DriveInfo(driveName: drive);

                    int imageIndex = 0;

                    switch (driveInfo.DriveType)
                    {
                        case DriveType.Unknown:
                            imageIndex = 0;
                            break;
                        case DriveType.NoRootDirectory:
                            imageIndex = 0;
                            break;
                        case DriveType.Removable:
                            imageIndex = 1;
                            break;
                        case DriveType.Fixed:
                            imageIndex = 2;
                            break;
                        case DriveType.Network:
                            imageIndex = 3;
                            break;
                        case DriveType.CDRom:
                            imageIndex = 4;
                            break;
                        case DriveType.Ram:
                            imageIndex = 5;
                            break;
                        default:
                            // A DriveType outside the listed values stops the whole drive list
                            // from loading.
                            throw new ArgumentException(message: "The drive type has not been recognized.", paramName: "driveInfo.DriveType");
                    }

                    TreeNode treeNode = null;

                    // If the drive is ready.
                    if (driveInfo.IsReady)
                    {
                        // VolumeLabel is read only for a ready drive. An unlabelled drive shows as
                        // " (C:)".
                        treeNode = new TreeNode(text: driveInfo.VolumeLabel + " (" + drive.Substring(0, 2) + ")", imageIndex: imageIndex, selectedImageIndex: imageIndex);
                        // Every ready drive gets a placeholder without checking for subfolders, so
                        // an empty drive shows an expand glyph that empties on expansion.
                        treeNode.Nodes.Add(text: _threeDots);
                    }
                    else
                    {
                        // A drive that is not ready gets no placeholder and cannot be expanded.
                        // Substring(0, 2) keeps the letter and colon, e.g. "C:\" gives "C:".
                        treeNode = new TreeNode(text: drive.Substring(0, 2), imageIndex: imageIndex, selectedImageIndex: imageIndex);
                    }
                    treeNode.Tag = drive;

                    // CD-ROM and RAM drives are shown but greyed, so they cannot be picked or used
                    // to create folders.
                    switch (driveInfo.DriveType)
                    {
                        // If the drive type is CD-ROM or RAM.
                        case DriveType.CDRom:
                        case DriveType.Ram:
                            this.DisableNode(treeNode: treeNode);
                            break;
                    }
                    this.treeViewFolders.Nodes.Add(node: treeNode);
                }
            }
        }

        /// <summary>
        /// Initializes the <see cref="TreeView"/> folders.
        /// </summary>
        /// <param name="treeNode">The <see cref="TreeNode"/>.</param>
        void InitializeTreeViewFolders(TreeNode treeNode)
        {
            // Clears the children.
            treeNode.Nodes.Clear();

            // If tag exists.
            if (treeNode.Tag != null)
            {
                var path = treeNode.Tag.ToString();

                // If the directory exists.
                if (Directory.Exists(path: path))
                {
                    // Gets the directories.
                    var directories = Directory.GetDirectories(path: path);

                    foreach (var directory in directories)
                    {
                        var directoryInfo = new DirectoryInfo(path: directory);
                        var treeNodeChild = new TreeNode(text: directoryInfo.Name, imageIndex: 0, selectedImageIndex: 0);

                        try
                        {
                            treeNodeChild.Tag = directory;

                            // Reading the grandchildren is what reveals an unreadable folder; the
                            // catch shows it with the locked image 7 and greys it.
                            if (directoryInfo.GetDirectories().Count() > 0)
                            {
                                treeNodeChild.Nodes.Add(key: null, text: _threeDots, imageIndex: 0, selectedImageIndex: 0);
                            }
                        }
                        catch (Exception)
                        {
                            treeNodeChild.ImageIndex = 7;
                            treeNodeChild.SelectedImageIndex = 7;
                            this.DisableNode(treeNode: treeNodeChild);
                        }
                        finally
                        {
                            // The child is added whether or not probing failed, so unreadable
                            // folders stay visible but disabled.
                            treeNode.Nodes.Add(node: treeNodeChild);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the selected folder.
        /// </summary>
        /// <param name="e">The <see cref="TreeNodeMouseClickEventArgs"/>.</param>
        /// <param name="ignoreQuestion">
        /// <see langword="true"/> if question should be ignored; otherwise <see langword="false"/>.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// e
        /// or
        /// e.Node
        /// or
        /// e.Node.Text</exception>
        /// <exception cref="ArgumentNullException">e.Node.Tag - e.Node.Tag is not string</exception>
        void ApplySelectedFolder(TreeNodeMouseClickEventArgs e, Boolean ignoreQuestion = false)
        {
            if (e == null)
            {
                throw new ArgumentNullException(paramName: nameof(e)); // Shit happens!
            }
            if (e.Node == null)
            {
                throw new ArgumentNullException(paramName: "e.Node"); // Shit happens!
            }
            // The node text is the folder name for the prompt, so a blank label is rejected before
            // anything is shown.
            if (String.IsNullOrWhiteSpace(value: e.Node.Text))
            {
                throw new ArgumentNullException(paramName: "e.Node.Text"); // Shit happens!
            }

            // Only a string Tag is a real path; the section header nodes have no Tag at all, so
            // they cannot be chosen here and fail this check instead.
            var tagValue = e.Node.Tag as String;
            if (tagValue == null)
            {
                throw new ArgumentNullException(paramName: "e.Node.Tag", message: "e.Node.Tag is not string"); // Shit happens!
            }

            // Grey text is the only marker of a disabled node, so headers, unreadable folders and
            // CD-ROM or RAM drives are never applied.
            if (!this.IsNodeDisabled(treeNode: e.Node))
            {
                // Both values are trimmed, so surrounding spaces in a label or tag never reach the
                // prompt or the result.
                this.ApplySelectedFolder(folderName: e.Node.Text.Trim(), folderPath: tagValue.Trim(), ignoreQuestion: ignoreQuestion);
            }
        }

        /// <summary>
        /// Applies the selected folder.
        /// </summary>
        /// <param name="folderName">Name of the folder.</param>
        /// <param name="folderPath">The folder path.</param>
        /// <param name="ignoreQuestion">
        /// <see langword="true"/> if question should be ignored; otherwise <see langword="false"/>.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// folderName
        /// or
        /// folderPath
        /// </exception>
        void ApplySelectedFolder(String folderName, String folderPath, Boolean ignoreQuestion = false)
        {
            if (String.IsNullOrWhiteSpace(value: folderName))
            {
                throw new ArgumentNullException(paramName: nameof(folderName)); // Shit happens!
            }
            if (String.IsNullOrWhiteSpace(value: folderPath))
            {
                throw new ArgumentNullException(paramName: nameof(folderPath)); // Shit happens!
            }

            // The question text is formatted before the ignoreQuestion check, so a format string
            // lacking {0} still formats without error.
            var question = String.Format
            (
                format: Localization.Strings.MoveClipsToFolderQuestion,
                arg0: folderName
            );

            // When ignoreQuestion is true the method returns before the prompt and before
            // SelectedFolderPath is set, so the dialog stays open and nothing is selected.
            if (ignoreQuestion)
            {
                return;
            }

            var folderSelectionResult = MessageBox.Show
            (
                owner: this,
                text: question,
                caption: Settings.FullProductVersionName,
                buttons: MessageBoxButtons.YesNo,
                icon: MessageBoxIcon.Question
            );

            if (folderSelectionResult != DialogResult.Yes)
            {
                return;
            }

            // SelectedFolderPath is assigned only after a Yes answer; closing the window any other
            // way leaves it at its previous value, null for a new window.
            this.SelectedFolderPath = folderPath;
            this.Close();
        }

        /// <summary>
        /// Disables the node.
        /// </summary>
        /// <param name="treeNode">The <see cref="TreeNode"/>.</param>
        void DisableNode(TreeNode treeNode)
        {
            // Greying is the whole of disabling: the node still expands and still takes clicks,
            // and handlers must check IsNodeDisabled themselves.
            treeNode.ForeColor = SystemColors.GrayText;
        }

        /// <summary>
        /// Determines whether the <see cref="TreeNode"/> is disabled.
        /// </summary>
        /// <param name="treeNode">The <see cref="TreeNode"/>.</param>
        /// <returns>
        ///   <see langword="true"/> if the <see cref="TreeNode"/> is disabled; otherwise, <see langword="false"/>.
        /// </returns>
        Boolean IsNodeDisabled(TreeNode treeNode)
        {
            // Disabled state is judged by colour alone, so any code that greys a node also makes
            // it unselectable, and no other colour counts.
            return (treeNode != null &&
                    treeNode.ForeColor == SystemColors.GrayText);
        }

        /// <summary>
        /// Creates the <see cref="ContextMenuStrip"/>.
        /// </summary>
        /// <param name="treeNode">The <see cref="TreeNode"/>.</param>
        void CreateContextMenu(TreeNode treeNode)
        {
            ContextMenuStrip list = new ContextMenuStrip();

            var createFolderContextMenu = new ToolStripMenuItem
            (
                text: Localization.Strings.CreateFolder,
                image: Properties.Resources.folder_new
            );
            createFolderContextMenu.Click += new EventHandler((s, e) =>
            {
                TreeNode newNode = new TreeNode(text: Localization.Strings.NewFolder);

                newNode.Name = "NewTreeNode";
                newNode.ImageIndex = 0;
                newNode.SelectedImageIndex = 0;
                // The new node is added only to the tree. LabelEdit is left on after this and no
                // handler here persists the folder on disk; the new node also has no Tag.
                this.treeViewFolders.SelectedNode.Nodes.Add(node: newNode);
                this.treeViewFolders.SelectedNode = newNode;
                this.treeViewFolders.LabelEdit = true;
                this.treeViewFolders.SelectedNode.BeginEdit();
            });
            list.Items.Add(value: createFolderContextMenu);
            // A new menu is built on each right click and shown at the cursor; the treeNode
            // argument is unused, and SelectedNode is the target.
            list.Show(System.Windows.Forms.Cursor.Position);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Loads the <see cref="FoldersBrowserWindow"/>.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void FoldersBrowserWindow_Load(object sender, EventArgs e)
        {
            // Initializes the treeview folders from last added paths.
            this.InitializeTreeViewFolders(folderPaths: _folderPaths);

            // Initializes the tree view folders from drives.
            this.InitializeTreeViewFolders();

            // If the tree view folders have more than one node.
            if (this.treeViewFolders.Nodes.Count > 1)
            {
                // Index 1 is the first entry after the first header: the first recent folder, or,
                // with no recent folders, the first drive.
                this.treeViewFolders.SelectedNode = this.treeViewFolders.Nodes[1];
            }
        }

        /// <summary>
        /// Called when [before expand].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TreeViewCancelEventArgs"/> instance containing the event data.</param>
        /// <exception cref="ArgumentNullException">e</exception>
        void treeViewFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(paramName: nameof(e)); // Shit happens!
            }

            // Sets the wait cursor.
            this.Cursor = Cursors.WaitCursor;

            // The cursor goes back to default only in AfterExpand; if this call throws, the wait
            // cursor stays set.
            this.InitializeTreeViewFolders(treeNode: e.Node);
        }

        /// <summary>
        /// Called when [after expand].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TreeViewEventArgs"/> instance containing the event data.</param>
        void treeViewFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Sets the default cursor.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Called when [node mouse click].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
        void treeViewFolders_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting on any click first makes SelectedNode the clicked node, which the New
            // Folder handler relies on.
            this.treeViewFolders.SelectedNode = e.Node;

            // If the mouse button is right and node is not disabled, creates the context menu.
            if (!this.IsNodeDisabled(treeNode: e.Node)
                && e.Button == MouseButtons.Right)
            {
                CreateContextMenu(treeNode: e.Node);
            }
        }

        /// <summary>
        /// Called when [node mouse double click].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
        void treeViewFolders_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.treeViewFolders.SelectedNode = e.Node;

            if (!this.IsNodeDisabled(treeNode: e.Node)
                && e.Button == MouseButtons.Left)
            {
                // The flag passed here is DisplayDeleteConfirmationDialog. With it true, a double
                // click selects nothing, as ApplySelectedFolder returns early.
                this.ApplySelectedFolder(e: e, ignoreQuestion: Settings.Instance.DisplayDeleteConfirmationDialog);
            }
        }

        #endregion

        #region Component Designer generated code

        IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.
        /// </param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing &&
                components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoldersBrowserWindow));
            this.treeViewFolders = new System.Windows.Forms.TreeView();
            this.imageListTreeViewFolders = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeViewFolders
            // 
            this.treeViewFolders.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewFolders.ImageIndex = 0;
            this.treeViewFolders.ImageList = this.imageListTreeViewFolders;
            this.treeViewFolders.Location = new System.Drawing.Point(4, 4);
            this.treeViewFolders.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewFolders.Name = "treeViewFolders";
            this.treeViewFolders.SelectedImageIndex = 0;
            this.treeViewFolders.Size = new System.Drawing.Size(276, 353);
            this.treeViewFolders.TabIndex = 0;
            this.treeViewFolders.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewFolders_BeforeExpand);
            this.treeViewFolders.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFolders_AfterExpand);
            this.treeViewFolders.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewFolders_NodeMouseClick);
            this.treeViewFolders.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewFolders_NodeMouseDoubleClick);
            // 
            // imageListTreeViewFolders
            // 
            this.imageListTreeViewFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageListTreeViewFolders.ImageStream")));
            this.imageListTreeViewFolders.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeViewFolders.Images.SetKeyName(0, "folder.png");
            this.imageListTreeViewFolders.Images.SetKeyName(1, "disk_blue.png");
            this.imageListTreeViewFolders.Images.SetKeyName(2, "fixed_disk.png");
            this.imageListTreeViewFolders.Images.SetKeyName(3, "network_folder.png");
            this.imageListTreeViewFolders.Images.SetKeyName(4, "cdrom_disk.png");
            this.imageListTreeViewFolders.Images.SetKeyName(5, "ram_disk.png");
            this.imageListTreeViewFolders.Images.SetKeyName(6, "locked_folder.png");
            this.imageListTreeViewFolders.Images.SetKeyName(7, "folder_locked_transparent.png");
            this.imageListTreeViewFolders.Images.SetKeyName(8, "velrinia_folder.png");
            this.imageListTreeViewFolders.Images.SetKeyName(9, "my_computer.png");
            // 
            // FoldersBrowserWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.treeViewFolders);
            this.MinimizeBox = false;
            this.Name = "FoldersBrowserWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FoldersBrowserWindow";
            this.Load += new System.EventHandler(this.FoldersBrowserWindow_Load);
            this.ResumeLayout(false);
        }

        TreeView treeViewFolders;
        private ImageList imageListTreeViewFolders;

        #endregion
    }
}
