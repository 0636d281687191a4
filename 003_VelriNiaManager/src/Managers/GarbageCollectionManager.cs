/*
 * Wraps .NET garbage collection calls: it reports heap size and runs plain or full collections. It
 * also offers a throttled, delayed full collection, which clears a caller's array on a background
 * thread and then collects on the owner form's UI thread.
 */
using VelriNia.Common.Managers;
using VelriNia.Manager.Helpers;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

namespace VelriNia.Manager.Managers
{
    public static class GarbageCollectionManager
    {
        private static DateTime LastUsage = DateTime.MinValue;

        public static string GetTotalMemory()
        {
            try
            {
                // Passing true lets the runtime collect before measuring. Any failure returns the
                // exception message instead of a size.
                return FileManager.BytesToString(GC.GetTotalMemory(true));
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public static void DetectObjectSize(string objectName, object objectData)
        {
            try
            {
                if (objectName != null && objectData != null)
                {
                    using (Stream stream = new MemoryStream())
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        formatter.Serialize(stream, objectData);
                    }
                }
            }
            catch (Exception) { }
        }

        public static void RunFullGarbageCollection(Form owner, int delay, object[] objects= null)
        {
            if (owner != null)
            {
                DateTime currentDateTime = DateTime.Now;
                // Requests within one second of the last accepted one are ignored, so a burst of
                // calls gives a single collection. A null owner is also ignored.
                if ((currentDateTime - LastUsage).TotalMilliseconds > 1000)
                {
                    LastUsage = currentDateTime;
                    new Thread(() =>
                        {
                            Thread.Sleep(delay);
                            if (objects != null)
                            {
                                for (int i = 0; i < objects.Length; i++)
                                {
                                    // Clearing the slots drops the array's references, so those
                                    // objects can be reclaimed by the collection that follows.
                                    objects[i] = null;
                                }
                            }
                            FormHelper.ExecuteOnMainThread(owner, () => RunFullGarbageCollection());
                        }).Start();
                }
            }
        }

        public static void RunFullGarbageCollection()
        {
            try
            {
                // The second Collect reclaims objects whose finalizers ran during
                // WaitForPendingFinalizers.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.WaitForFullGCComplete();
                GC.Collect();
            }
            catch { }
        }

        public static void RunGarbageCollection()
        {
            try
            {
                GC.Collect();
            }
            catch { }
        }

    }
}
