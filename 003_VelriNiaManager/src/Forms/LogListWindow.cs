/*
 * Shows the tail of the log file in a list box. The constructor builds the list and a refresh
 * button and loads the records once. Each refresh clears the list and reads the whole file again,
 * keeps at most the last 2000 non-empty lines, and scrolls to the bottom.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Manager.Core;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Debug menu, Show log: the records of the program's log file, newest last; Refresh reads
    /// the file again.
    /// </summary>
    public class LogListWindow : Form
    {
        /// <summary>
        /// Cap on the lines shown. For example, with 2500 lines in the file the first 500 are
        /// skipped and the last 2000 are listed.
        /// </summary>
        private const int MaximumNumberOfRecords = 2000;
        /// <summary>
        /// With IntegralHeight off, the docked list fills the form exactly instead of snapping to
        /// whole rows.
        /// </summary>
        private readonly ListBox _listBoxRecords = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };

        public LogListWindow()
        {
            Text = Settings.FullProductName + " - Log";
            Size = new Size(900, 500);
            StartPosition = FormStartPosition.CenterScreen;

            var buttonRefresh = new Button { Text = "Refresh", Dock = DockStyle.Bottom };
            buttonRefresh.Click += (s, e) => LoadRecords();

            Controls.Add(_listBoxRecords);
            Controls.Add(buttonRefresh);

            LoadRecords();
        }

        private void LoadRecords()
        {
            // Repainting is held until EndUpdate while up to 2000 items are replaced.
            _listBoxRecords.BeginUpdate();
            _listBoxRecords.Items.Clear();

            string logFilePath = Settings.Instance.LogFileFullName;
            if (File.Exists(logFilePath))
            {
                // The log file stays open for writing, so it is read with shared access.
                using (var stream = new FileStream(logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    // Both line-ending styles are split, and blank lines are dropped so they do
                    // not count toward the cap.
                    var lines = reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    _listBoxRecords.Items.AddRange(lines.Skip(Math.Max(0, lines.Length - MaximumNumberOfRecords)).Cast<object>().ToArray());
                }
            }

            _listBoxRecords.EndUpdate();
            if (_listBoxRecords.Items.Count > 0)
            {
                // Scrolling to the last item brings the newest records into view. It is skipped on
                // an empty list, where the index would be -1.
                _listBoxRecords.TopIndex = _listBoxRecords.Items.Count - 1;
            }
        }
    }
}
