/*
 * Keeps one shared instance with a lock-guarded queue of formatted window messages. Log appends
 * only while Enabled is set and drops the oldest records past the cap. LogDialog builds a fresh
 * list window from a copy of the queue taken under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Debug menu: while Enabled, the main window's messages are recorded (the last 1000);
    /// LogDialog shows them.
    /// </summary>
    public class DebugLogger
    {
        private const int MaximumNumberOfRecords = 1000;
        private readonly Queue<string> _records = new Queue<string>();

        public static DebugLogger Instance { get; } = new DebugLogger();

        public bool Enabled { get; set; }

        public void Log(Message message)
        {
            if (!Enabled)
            {
                return;
            }

            lock (_records)
            {
                // WParam and LParam go through ToInt64, so the hex shows the full pointer width on
                // either bitness.
                _records.Enqueue($"{DateTime.Now:HH:mm:ss.fff} msg=0x{message.Msg:X4} wParam=0x{message.WParam.ToInt64():X} lParam=0x{message.LParam.ToInt64():X}");
                // Trimming after each enqueue keeps at most 1000 records, so the 1001st record
                // pushes out the oldest one.
                while (_records.Count > MaximumNumberOfRecords)
                {
                    _records.Dequeue();
                }
            }
        }

        /// <summary>
        /// The list is a snapshot and does not update later; the caller shows and disposes the
        /// returned form.
        /// </summary>
        public Form LogDialog()
        {
            var form = new Form { Text = "Window messages", Size = new Size(600, 400), StartPosition = FormStartPosition.CenterScreen };
            var listBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            lock (_records)
            {
                listBox.Items.AddRange(_records.Cast<object>().ToArray());
            }

            form.Controls.Add(listBox);
            return form;
        }
    }
}
