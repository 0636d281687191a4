/*
 * Counts and flattens the nested folder/clip model and WinForms tree nodes. IsEmpty looks only at
 * the direct children of each list item, while CountEntities recurses through every nested folder.
 * GetAllNodes flattens a TreeView or TreeNode depth-first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Extensions
{
    public static class CollectionExtensions
    {
        #region ' Methods '

        #region - IsEmpty -

        /// <summary>
        /// Only the Folders and Clips directly inside each list item are counted, not the items
        /// themselves, so a list holding one folder with nothing inside is empty.
        /// </summary>
        public static bool IsEmpty(this List<FolderClipModel> items)
        {
            int numberOfFolders = items.SelectMany(folderClip => folderClip.Folders).Count();
            int numberOfClips = items.SelectMany(folderClip => folderClip.Clips).Count();
            return (numberOfFolders + numberOfClips) == 0;
        }

        #endregion

        #region - CountEntities -

        /// <summary>
        /// Item1 is folders and Item2 is clips. Each list item counts as a folder, then CountClips
        /// adds its clips and recurses into its subfolders; e.g. one item with 2 clips and a
        /// subfolder holding 1 clip gives (2, 3).
        /// </summary>
        public static Tuple<int, int> CountEntities(this List<FolderClipModel> items)
        {
            int numberOfFolders = 0;
            int numberOfClips = 0;

            foreach (FolderClipModel folderClip in items)
            {
                numberOfFolders++;

                CountClips(folderClip, ref numberOfFolders, ref numberOfClips);
            }

            return new Tuple<int, int>(numberOfFolders, numberOfClips);
        }

        /// <summary>
        /// Folders and Clips are assumed non-null at every level of the tree.
        /// </summary>
        private static void CountClips(FolderClipModel folder, ref int numberOfFolders, ref int numberOfClips)
        {
            numberOfClips += folder.Clips!.Count;
            foreach (FolderClipModel folderInFolder in folder.Folders!)
            {
                numberOfFolders++;
                CountClips(folderInFolder, ref numberOfFolders, ref numberOfClips);
            }
        }

        #endregion

        #region - GetAllNodes -

        public static List<TreeNode> GetAllNodes(this TreeView source)
        {
            List<TreeNode> res = new List<TreeNode>();

            foreach (TreeNode node in source.Nodes)
            {
                res.AddRange(GetAllNodes(node));
            }

            return res;
        }

        /// <summary>
        /// Pre-order: each node is listed before all of its descendants, and the TreeView overload
        /// concatenates these lists root by root.
        /// </summary>
        public static List<TreeNode> GetAllNodes(this TreeNode source)
        {
            List<TreeNode> res = new List<TreeNode>() { source };

            foreach (TreeNode node in source.Nodes)
            {
                res.AddRange(GetAllNodes(node));
            }

            return res;
        }

        #endregion

        #endregion
    }
}
