/*
 * Tracks three usage statistics: days since installation, clips pasted and characters saved. Each
 * statistic persists as "data|level" text, where level is the last milestone reached. After a
 * value changes, CheckInformation finds the highest threshold in the statistic's list that the
 * value now reaches. If that differs from the stored level, it records the new level and shows a
 * notification after a delay on a separate thread. The class also wraps three kinds of message
 * boxes. The three public fields must be assigned before the statistic methods run.
 */
using VelriNia.Common.Extensions;
using VelriNia.Localization;
using VelriNia.Manager.Converters;
using VelriNia.Manager.Core;
using VelriNia.Manager.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Log;

namespace VelriNia.Manager.Managers
{
    public static class InformationManager
    {
        #region Private Fields

        /// <summary>
        /// Milliseconds to wait before a milestone notification appears; character milestones use
        /// 10000 instead.
        /// </summary>
        private const int NotificationDelay = 2000;
        //                              30  100 365 1000  10 years
        private static List<int> LevelsForUsedDays = new List<int> { 30, 100, 365, 1000, 3650 };
        //                                100 500 1000  5000      10000
        private static List<int> LevelsForUsedClips = new List<int> { 100, 500, 1000, 5000, 10000 };
        //                                    100K    500K    1M      5M       10M
        private static List<int> LevelsForUsedCharacters = new List<int> { 100000, 500000, 1000000, 5000000, 10000000 };

        #endregion // Private Fields

        #region Public Fields

        /// <summary>
        /// These fields are not initialised here; CalculateDaysFromInstallationDate,
        /// UpdateInformation and GetInformation dereference them, so they must be assigned first.
        /// </summary>
        public static DateTimeInformation InstallationDateTime;
        public static IntegerInformation NumberUsedClips;
        public static IntegerInformation NumberUsedCharacters;

        #endregion // Public Fields

        #region Public Methods

        public static void CalculateDaysFromInstallationDate(int notificationDelay = NotificationDelay)
        {
            CheckInformation(
                InstallationDateTime,
                LevelsForUsedDays,
                Strings.XDaysSinceFirstInstalled,
                notificationDelay);
        }

        /// <summary>
        /// Each call counts exactly one pasted clip. Characters are added and checked only when
        /// usedCharacters is positive.
        /// </summary>
        public static void UpdateInformation(int usedCharacters = 0)
        {
            NumberUsedClips.IncreaseData();
            CheckInformation(
                NumberUsedClips,
                LevelsForUsedClips,
                Strings.XClipsHaveBeenPasted,
                NotificationDelay);

            if (usedCharacters > 0)
            {
                NumberUsedCharacters.IncreaseData(usedCharacters);
                CheckInformation(
                    NumberUsedCharacters,
                    LevelsForUsedCharacters,
                    Strings.XCharactersSaved,
                    10000);
            }
        }

        public static string GetInformation()
        {
            // Data holds the installation DateTime, and Value is the number of whole days elapsed
            // since then.
            var idt = ((DateTime)InstallationDateTime.Data).ToShortDateString() + " [" + InstallationDateTime.Value.ToStringWithCommas() + " " + Strings.DayOrDays + "]";
            var informationForInstallationDateTime = string.Format("{0}: {1}", Strings.InstallationDate, idt);
            var informationForUsedClips = string.Format("{0}: {1}", Strings.NumberOfUsedClips, NumberUsedClips.Value.ToStringWithCommas());
            var informationFoUsedCharacters = string.Format("{0}: {1}", Strings.NumberOfUsedCharacters, NumberUsedCharacters.Value.ToStringWithCommas());

            // Because of the format string, each of the three parts begins with a space, so the
            // second and third lines start with one.
            return string.Format(
                " {0} {1} {2} {3} {4}",
                informationForInstallationDateTime, Environment.NewLine,
                informationForUsedClips, Environment.NewLine,
                informationFoUsedCharacters);
        }

        public static DialogResult ShowMessageBox(
            string text, 
            IWin32Window owner = null,
            MessageBoxIcon icon = MessageBoxIcon.Warning,
            string caption = null,
            MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            var result = DialogResult.None;

            // Blank text shows nothing and returns DialogResult.None.
            if (!string.IsNullOrWhiteSpace(text))
            {
                if (owner == null)
                {
                    // When the main form is topmost, it is passed as the owner so the box is tied
                    // to, and shown above, that window.
                    if (Program.MainForm.TopMost)
                    {
                        result = MessageBox.Show(
                            Program.MainForm, 
                            text.RemoveWin32PathPrefix(true), 
                            caption.UseAlternativeIfNullOrEmpty(Settings.FullProductName), 
                            buttons, 
                            icon);
                    }
                    else
                    {
                        result = MessageBox.Show(
                            text.RemoveWin32PathPrefix(true), 
                            caption.UseAlternativeIfNullOrEmpty(Settings.FullProductName), 
                            buttons, 
                            icon);
                    }
                }
                else
                {
                    result = MessageBox.Show(
                        owner,
                        text.RemoveWin32PathPrefix(true),
                        caption.UseAlternativeIfNullOrEmpty(Settings.FullProductName),
                        buttons,
                        icon);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Follows the same rules as ShowMessageBox but shows LinkedMessageBox, and it does not
        /// check whether the main form is topmost.
        /// </summary>
        public static DialogResult ShowMessageBoxEx(
            string text,
            IWin32Window owner = null,
            MessageBoxIcon icon = MessageBoxIcon.Warning,
            string caption = null,
            MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            var result = DialogResult.None;

            if (!string.IsNullOrWhiteSpace(text))
            {
                result = (owner == null)
                            ? LinkedMessageBox.Show(text.RemoveWin32PathPrefix(true), caption.UseAlternativeIfNullOrEmpty(Settings.FullProductName), buttons, icon)
                            : LinkedMessageBox.Show(owner, text.RemoveWin32PathPrefix(true), caption.UseAlternativeIfNullOrEmpty(Settings.FullProductName), buttons, icon);
            }

            return result;
        }

        /// <summary>
        /// Unlike the two wrappers above, this one shows the box even when the text is blank.
        /// Without an owner the box is centred on the screen; with one it is centred on the owner.
        /// </summary>
        public static DialogResult ShowVelriNiaMessageBox(
            IWin32Window owner,
            string caption,
            string text,
            MessageBoxIcon icon,
            MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            DialogResult result;
            var velriNiaMessageBox = new VelriNiaMessageBox();
            velriNiaMessageBox.TextContent = text;
            velriNiaMessageBox.Text = caption;

            velriNiaMessageBox.SetButtonsState(buttons);

            var icon2 = ConvertMessageBoxIconsToSystemIcons(icon);
            // None and any icon value the switch does not map leave ContentIcon unset.
            if (icon2 != null)
            {
                velriNiaMessageBox.ContentIcon = icon2.ToBitmap();
            }

            if (owner == null)
            {
                velriNiaMessageBox.StartPosition = FormStartPosition.CenterScreen;
                result = velriNiaMessageBox.ShowDialog();
            }
            else
            {
                velriNiaMessageBox.StartPosition = FormStartPosition.CenterParent;
                result = velriNiaMessageBox.ShowDialog(owner);
            }

            return result;
        }

        #endregion // Public Methods

        #region Private Methods

        /// <summary>
        /// Example with days thresholds [30, 100, 365, 1000, 3650], stored level 30 and value 400.
        /// The scan starts at index 0, passes 30, 100 and 365, and stops at 1000, so level becomes
        /// 365. That differs from 30, so the level is stored and one notification for 400 is shown,
        /// even though two thresholds were crossed.
        /// </summary>
        private static void CheckInformation(IInformation information, List<int> levels, string messageTemplate, int delay)
        {
            // Once the stored level equals the last threshold, the statistic is never checked
            // again.
            if (information.Level < levels[levels.Count - 1])
            {
                var level = 0;
                var startIndex = -1;
                var value = information.Value;

                if (information.Level == 0)
                {
                    // It is initial level
                    startIndex = 0;
                }
                else
                {
                    // When the stored level is not one of the thresholds, FindIndex returns -1 and
                    // the scan restarts from the first threshold.
                    var index = levels.FindIndex(i => i == information.Level);
                    startIndex = index == -1 ? 0 : index;
                }

                for (var i = startIndex; i < levels.Count; i++)
                {
                    if (value < levels[i])
                    {
                        break;
                    }

                    level = levels[i];
                }

                if (information.Level != level)
                {
                    information.UpdateLevel(level);
                    // The template's {0} receives the current value with thousands separators, not
                    // the threshold that was reached.
                    var message = string.Format(messageTemplate, value.ToStringWithCommas());
                    ShowNotification(message, delay);
                }
            }
        }

        /// <summary>
        /// Each notification gets its own thread, so the caller is not blocked by the sleep.
        /// Threads are foreground by default, so the process stays alive until the sleep and the
        /// call finish.
        /// </summary>
        private static void ShowNotification(string message, int delay)
        {
            if (!string.IsNullOrWhiteSpace(message))
            {
                var thread = new Thread(() =>
                {
                    Thread.Sleep(delay);
                    NotificationManager.ShowInformation(Settings.FullProductName, message);
                });

                thread.Start();
            }
        }

        /// <summary>
        /// MessageBoxIcon.Error and Stop share Hand's value, Warning shares Exclamation's, and
        /// Information shares Asterisk's, so those names map here as well.
        /// </summary>
        private static Icon ConvertMessageBoxIconsToSystemIcons(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.None:
                    return null;
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
        #endregion // Private Methods

        #region Nested Classes / Interfaces

        /// <summary>
        /// Data is the raw stored value, Value is the number compared against the thresholds, and
        /// Level is the last threshold reached, with 0 meaning none.
        /// </summary>
        public interface IInformation
        {
            object Data { get; }

            long Level { get; }

            long Value { get; }

            void UpdateLevel(long level);
        }

        public abstract class Information : IInformation
        {
            #region Protected Fields

            /// <summary>
            /// Separates the data from the level in the persisted "data|level" text.
            /// </summary>
            protected const char _separator = '|';

            #endregion // Protected Fields

            #region Protected Constructors

            protected Information()
            { 
            }

            #endregion // Protected Constructors

            #region Public Properties

            public object Data { get; protected set; }

            public long Level { get; protected set; }

            public abstract long Value { get; }

            #endregion // Public Properties

            #region Public Methods

            public abstract void UpdateLevel(long level);

            #endregion // Public Methods
        }

        public class IntegerInformation : Information
        {
            #region Public Constructors

            /// <summary>
            /// Parses "data|level"; for example, "1234|100" gives Data 1234L and Level 100. Blank
            /// text sets both to zero. Text that does not split into exactly two parts, or has a
            /// non-numeric part, is logged and also reset to zero.
            /// </summary>
            public IntegerInformation(string information)
            {
                if (string.IsNullOrWhiteSpace(information))
                {
                    this.Data = 0L;
                    this.Level = 0;
                    return;
                }

                try
                {
                    var dataValue = information.Split(new char[] { _separator });
                    if (dataValue.Length == 2)
                    {
                        this.Data = long.Parse(dataValue[0]);
                        this.Level = long.Parse(dataValue[1]);
                    }
                    else
                    {
                        throw new ArgumentException(@"This expression is FALSE [dataValue.Length == 2]", nameof(information));
                    }
                }
                catch(Exception ex)
                {
                    Log.Error("InformationManager.IntegerInformation.IntegerInformation(string): Error message: " + ex.Message, ex);
                    this.Data = 0L;
                    this.Level = 0L;
                }
            }

            #endregion // Public Constructors

            #region Public Properties

            public override long Value 
            {
                get { return (long)this.Data; }
            }

            #endregion // Public Properties

            #region Public Methods

            /// <summary>
            /// A value of 0, the default, adds one. Any other value is added as is, so a negative
            /// value lowers the count; UpdateInformation passes only positive values.
            /// </summary>
            public void IncreaseData(int value = 0)
            {
                if (value == 0)
                {
                    this.Data = this.Value + 1;
                }
                else
                {
                    this.Data = this.Value + value;
                }
            }

            public void DecreaseData()
            {
                this.Data = (long)this.Data - 1;
            }

            public override void UpdateLevel(long level)
            {
                this.Level = level;
            }

            /// <summary>
            /// Produces the same "data|level" form that the string constructor parses, so saved
            /// values can be read back.
            /// </summary>
            public override string ToString()
            {
                return ((long)this.Data).ToString() + _separator + this.Level.ToString();
            }

            #endregion // Public Methods
        }

        public class DateTimeInformation : Information
        {
            #region Public Constructors

            public DateTimeInformation(DateTime idt, long level)
            {
                this.Data = idt;
                this.Level = 0;
            }

            /// <summary>
            /// Blank or malformed text starts the count from now, so Value is 0 days and the level
            /// is 0.
            /// </summary>
            public DateTimeInformation(string information)
            {
                if (string.IsNullOrWhiteSpace(information))
                {
                    this.Data = DateTime.Now;
                    this.Level = 0;
                    return;
                }

                try
                {
                    var dataValue = information.Split(new char[] { _separator });
                    if (dataValue.Length == 2)
                    {
                        // Parsing goes through DateTimeConverter, and ToString uses its
                        // DateTimeToString, so the saved text can be read back only if those two
                        // stay matched.
                        this.Data = DateTimeConverter.StringToDateTime(dataValue[0]);
                        this.Level = long.Parse(dataValue[1]);
                    }
                    else
                    {
                        throw new ArgumentException(@"This expression is FALSE [dataValue.Length == 2]", nameof(information));
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("InformationManager.DateTimeInformation.DateTimeInformation(string): Error message: " + ex.Message, ex);
                    this.Data = DateTime.Now;
                    this.Level = 0;
                }
            }

            #endregion // Public Constructors

            #region Public Properties

            public override long Value 
            {
                get
                {
                    // TimeSpan.Days truncates, so 1 day 23 hours counts as 1. A stored date in the
                    // future gives a negative number.
                    return (DateTime.Now - (DateTime)this.Data).Days;
                }
            }

            #endregion // Public Properties

            #region Public Methods

            public override void UpdateLevel(long level)
            {
                this.Level = level;
            }

            public override string ToString()
            {
                return DateTimeConverter.DateTimeToString((DateTime)this.Data) + _separator + this.Level.ToString();
            }

            #endregion // Public Methods
        }

        #endregion // Nested Classes / Interfaces
    }
}
