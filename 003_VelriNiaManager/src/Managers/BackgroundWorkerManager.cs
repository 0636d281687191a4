/*
 * Holds two shared BackgroundWorker instances, one for collecting latest clips and one for saved
 * clips. The static constructor creates both with progress reporting and cancellation turned on.
 * Callers get the workers through the properties and attach their own handlers. The busy
 * properties read IsBusy so callers can check a worker before starting work.
 */
using System.ComponentModel;

namespace VelriNia.Manager.Managers
{
    public static class BackgroundWorkerManager
    {
        private static BackgroundWorker _latestClipsCollector;
        private static BackgroundWorker _savedClipsCollector;

        /// <summary>
        /// Runs once before any member is first used, so the worker properties never return null.
        /// </summary>
        static BackgroundWorkerManager()
        {
            InitLatestClipsCollector();
            InitSavedClipsCollector();
        }

        public static BackgroundWorker LatestClipsCollector
        {
            get
            {
                return _latestClipsCollector;
            }
        }

        public static BackgroundWorker SavedClipsCollector
        {
            get
            {
                return _savedClipsCollector;
            }
        }

        public static bool LatestClipsCollectorIsBusy
        {
            get
            {
                return _latestClipsCollector.IsBusy;
            }
        }

        public static bool SavedClipsCollectorIsBusy
        {
            get
            {
                return _savedClipsCollector.IsBusy;
            }
        }

        /// <summary>
        /// True while either worker runs; a caller must check this before RunWorkerAsync, which
        /// throws on a worker that is already busy.
        /// </summary>
        public static bool IsBusy
        {
            get
            {
                return _latestClipsCollector.IsBusy || _savedClipsCollector.IsBusy;
            }
        }

        private static void InitLatestClipsCollector()
        {
            _latestClipsCollector = new BackgroundWorker();

            // Without these two flags, ReportProgress and CancelAsync would throw
            // InvalidOperationException on this worker.
            _latestClipsCollector.WorkerReportsProgress = true;
            _latestClipsCollector.WorkerSupportsCancellation = true;
        }

        private static void InitSavedClipsCollector()
        {
            _savedClipsCollector = new BackgroundWorker();

            _savedClipsCollector.WorkerReportsProgress = true;
            _savedClipsCollector.WorkerSupportsCancellation = true;
        }
    }
}
