/*
 * Extension helpers for the WinForms UI: numbering clip entries in menus, removing controls,
 * tracking tray-icon state, cross-thread invocation, finding open forms, focus and font handling.
 * The NotifyIcon methods share state through the icon's Tag, which GetData fills lazily with a
 * NotifyIconData. Every SetData overload routes into the five-argument one. That overload compares
 * the requested status with the stored one and calls SetIcon only when it differs, so the shown
 * icon and the stored status stay in step.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Types;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Image = System.Drawing.Image;

namespace VelriNia.Manager.Extensions
{
    public static class ControlExtensions
    {
        #region ' Methods '

        #region - GetIndexesAndNumbers -

        /// <summary>
        /// Maps menu position to clip Key + 1, only for items whose Tag is a ClipModel; separators
        /// and other items get no entry, e.g. Tags [clip Key 0, separator, clip Key 4] give {0:1,
        /// 2:5}.
        /// </summary>
        public static Dictionary<int, int> GetIndexesAndNumbers(this ToolStripItemCollection items)
        {
            Dictionary<int, int> result = new();

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Tag is ClipModel clip)
                    result.Add(i, clip.Key + 1);
            }

            return result;
        }

        #endregion

        #region - GetIndexesWithNumbers -

        /// <summary>
        /// Unlike GetIndexesAndNumbers, every index gets an entry: clip items are numbered 1, 2, 3
        /// in menu order and anything else maps to 0, e.g. [clip, separator, clip] gives {0:1, 1:0,
        /// 2:2}. A null collection yields an empty dictionary.
        /// </summary>
        public static Dictionary<int, int> GetIndexesWithNumbers(this ToolStripItemCollection items)
        {
            Dictionary<int, int> result = new();
            if (items is not null)
            {
                for (int i = 0, j = 1; i < items.Count; i++)
                    result.Add(i, (items[i].Tag is ClipModel) ? j++ : 0);
            }
            return result;
        }

        #endregion

        #region - RemoveControl -

        /// <summary>
        /// Removes and disposes c only when it is a direct child of cc; the return value tells
        /// whether that happened, and c is left untouched otherwise.
        /// </summary>
        public static bool RemoveControl(this ContainerControl cc, Control c)
        {
            if (cc.Controls.Contains(c))
            {
                cc.Controls.Remove(c);
                c.Dispose();
                return true;
            }

            return false;
        }

        #endregion

        #region - NotifyIcon -

        #region - NotifyIcon - GetData -

        /// <summary>
        /// Creates the NotifyIconData on first use and at once sets the icon for its initial
        /// status. A non-null Tag of another type makes the cast throw.
        /// </summary>
        public static NotifyIconData GetData(this NotifyIcon notifyIcon)
        {
            if (notifyIcon.Tag is null)
            {
                notifyIcon.Tag = new NotifyIconData();
                SetIcon(notifyIcon, ((NotifyIconData)notifyIcon.Tag).NotifyIconStatus);
            }
            return (NotifyIconData)notifyIcon.Tag;
        }

        #endregion

        #region - NotifyIcon - SetData -

        /// <summary>
        /// Sets tooltip text and status without touching the balloon fields; the timeout passed on
        /// is not stored because no balloon title and text are given.
        /// </summary>
        public static void SetData(this NotifyIcon notifyIcon, string text, NotifyIconStatus notifyIconStatus = NotifyIconStatus.Normal)
        {
            notifyIcon.SetData(text, null, null, notifyIconStatus, 3000);
        }

        /// <summary>
        /// Keeps the current status and leaves the tooltip text as it is, since text is passed as
        /// null.
        /// </summary>
        public static void SetData(this NotifyIcon notifyIcon, string balloonTipTitle, string balloonTipText, int balloonTipTimeout = 3000)
        {
            notifyIcon.SetData(null, balloonTipTitle, balloonTipText, notifyIcon.GetData().NotifyIconStatus, balloonTipTimeout);
        }

        /// <summary>
        /// While the stored status is Idle, a call that carries text is ignored entirely, status
        /// change included; calls with null text always go through. The balloon timeout is stored
        /// only when both title and text are given.
        /// </summary>
        public static void SetData(this NotifyIcon notifyIcon, string? text, string? balloonTipTitle, string? balloonTipText, NotifyIconStatus notifyIconStatus, int balloonTipTimeout = 3000)
        {
            var notifyIconData = notifyIcon.GetData();

            if (text is null || notifyIconData.NotifyIconStatus != NotifyIconStatus.Idle)
            {
                // Text
                if (text is not null)
                {
                    // An empty string clears the tooltip only when it isn't already empty.
                    if (text == string.Empty)
                    {
                        if (notifyIcon.Text != string.Empty)
                        {
                            notifyIcon.Text = string.Empty;
                            notifyIconData.Text = string.Empty;
                        }
                    }
                    else
                    {
                        notifyIcon.Text = text.Trim().Truncate(60, true);
                        // Copied back from notifyIcon.Text so the stored text matches exactly what
                        // the icon shows after trimming and truncating.
                        notifyIconData.Text = notifyIcon.Text;
                    }
                }

                // BallonTipTitle
                if (balloonTipTitle is not null)
                    notifyIconData.BalloonTipTitle = balloonTipTitle;

                // BallonTipText
                if (balloonTipText is not null)
                    notifyIconData.BalloonTipText = balloonTipText;

                // BalloonTipTimeout
                if (balloonTipTitle is not null && balloonTipText is not null)
                    notifyIconData.BalloonTipTimeout = balloonTipTimeout;

                // NotifyIconStatus
                if (notifyIconData.NotifyIconStatus != notifyIconStatus)
                {
                    // The icon is reloaded only on a real status change, and the stored status is
                    // updated right after so the next comparison sees it.
                    SetIcon(notifyIcon, notifyIconStatus);
                    notifyIconData.NotifyIconStatus = notifyIconStatus;
                }
            }
        }

        #endregion

        #endregion

        #region - InvokeIfRequired -

        /// <summary>
        /// Executes the Action on the UI thread, blocking the calling thread until it has completed.
        /// </summary>
        /// <param name="control">the Control</param>
        /// <param name="action">the action to Invoke</param>
        public static void InvokeIfRequired(this Control control, MethodInvoker action)
        {
            // see if you have to call on UI thread
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                // otherwise just invoke action
                action.Invoke();
            }
        }

        #endregion

        #region - GetOpenedForms -

        /// <summary>
        /// Excludes every form of the current form's exact runtime type, including other instances
        /// of that type, not just currentForm itself.
        /// </summary>
        public static List<Form> GetOpenedForms(this Form currentForm)
        {
            return Application.OpenForms.Cast<Form>().Where(i => i.GetType() != currentForm.GetType()).ToList();
        }

        #endregion

        #region - AreOpenedForms -

        public static bool AreOpenedForms(this Form currentForm)
        {
            return currentForm.GetOpenedForms().Count > 0;
        }

        #endregion

        #region - GetOpenedForms<T> -

        /// <summary>
        /// Keeps forms whose runtime type is exactly T, so subclasses of T are not returned; the
        /// cast goes through object because T has no constraint. If T is the current form's own
        /// type, the result is always empty.
        /// </summary>
        public static List<T> GetOpenedForms<T>(this Form currentForm)
        {
            return Application.OpenForms.Cast<Form>().Where(i => i.GetType() != currentForm.GetType() &&
                                                                 i.GetType() == typeof(T)).Select(i => (T)(object)i).ToList();
        }

        #endregion

        #region - AreOpenedForms<T> -

        public static bool AreOpenedForms<T>(this Form currentForm)
        {
            return currentForm.GetOpenedForms<T>().Count > 0;
        }

        #endregion

        #region - ForceActivate -

        /// <summary>
        /// Shows a hidden form and restores a minimized one, then brings it to the front and
        /// activates it. With useTopMostFormValue, TopMost is set just for the activation and put
        /// back afterwards unless the form was already topmost.
        /// </summary>
        public static void ForceActivate(this Form form, bool useTopMostFormValue = false)
        {
            if (!form.Visible)
                form.Show();

            // To restore from minimized state.
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            // To make it the top most application.

            bool top = form.TopMost;
            if (useTopMostFormValue)
                form.TopMost = true;

            form.BringToFront();
            form.Activate();

            if (useTopMostFormValue && !top)
                form.TopMost = false;
        }

        #endregion

        #region - SetIcon -

        /// <summary>
        /// A status with no case here leaves the current icon unchanged.
        /// </summary>
        private static void SetIcon(NotifyIcon notifyIcon, NotifyIconStatus notifyIconStatus)
        {
            switch (notifyIconStatus)
            {
                case NotifyIconStatus.Normal:
                    notifyIcon.Icon = Resources.VelriNiaIconNormal32x32;
                    break;
                case NotifyIconStatus.Information:
                    notifyIcon.Icon = Resources.VelriNiaIconInformation32x32;
                    break;
                case NotifyIconStatus.Question:
                    notifyIcon.Icon = Resources.VelriNiaIconQuestion32x32;
                    break;
                case NotifyIconStatus.Warning:
                    notifyIcon.Icon = Resources.VelriNiaIconWarning32x32;
                    break;
                case NotifyIconStatus.Idle:
                    notifyIcon.Icon = Resources.VelriNiaIconIdle32x32;
                    break;
            }
        }

        #endregion

        #region - FindFocusedControl -

        /// <summary>
        /// Follows ActiveControl down through nested containers until it reaches a control that
        /// isn't a container. If some container has no active control, null is returned.
        /// </summary>
        public static Control? FindFocusedControl(this Control control)
        {
            var container = control as IContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as IContainerControl;
            }
            return control;
        }

        #endregion

        #region - IncreaseFontSize -

        /// <summary>
        /// Adds twice the increment to the current size, so repeated calls accumulate; e.g. 8.25
        /// with increment 1 becomes 10.25. An increment of zero or less changes nothing.
        /// </summary>
        public static void IncreaseFontSize(this Control control, float increment)
        {
            if (control != null && increment > 0)
            {
                control.Font = new Font(control.Font.FontFamily, control.Font.Size + (increment * 2), control.Font.Style,
                    control.Font.Unit, control.Font.GdiCharSet, control.Font.GdiVerticalFont);
            }
        }

        /// <summary>
        /// Starts from defaultFontSize rather than the current size, so repeated calls with the
        /// same values give the same size: 8.25 and increment 1 always give 10.25.
        /// </summary>
        public static void IncreaseFontSize(this Control control, float defaultFontSize, float increment)
        {
            if (control != null)
            {
                control.Font = new Font(control.Font.FontFamily, defaultFontSize + (increment * 2), control.Font.Style,
                    control.Font.Unit, control.Font.GdiCharSet, control.Font.GdiVerticalFont);
            }
        }

        #endregion

        #region - IsAnimatedGifImage -

        /// <summary>
        /// Checks only that the raw format is GIF; the frame count is not inspected, and a null
        /// image gives false.
        /// </summary>
        public static bool IsAnimatedGifImage(this Image image)
        {
            return image != null && image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif);
        }

        #endregion

        #endregion
    }
}
