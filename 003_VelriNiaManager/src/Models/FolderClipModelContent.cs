/*
 * Holds counts of folder models and clip models, with Total as their sum.
 */
namespace VelriNia.Manager.Models
{
    public class FolderClipModelContent
    {
        public int FolderClipModelsCount { get; set; }
        public int ClipModelsCount { get; set; }
        public int Total { get { return FolderClipModelsCount + ClipModelsCount; } }
    }
}
