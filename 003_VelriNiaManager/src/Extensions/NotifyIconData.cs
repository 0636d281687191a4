using VelriNia.Common.Types;

namespace VelriNia.Manager.Extensions
{
    /// <summary>
    /// What the tray icon currently shows, kept in NotifyIcon.Tag by ControlExtensions.GetData:
    /// its tooltip text, the last balloon tip and the status its icon stands for. A new instance
    /// starts with the normal status.
    /// </summary>
    public class NotifyIconData
    {
        public string Text { get; set; }

        public string BalloonTipTitle { get; set; }

        public string BalloonTipText { get; set; }

        /// <summary>
        /// The balloon's timeout in milliseconds; the tray's balloon click also reads it as the
        /// code of the action the balloon offers.
        /// </summary>
        public int BalloonTipTimeout { get; set; }

        public NotifyIconStatus NotifyIconStatus { get; set; } = NotifyIconStatus.Normal;
    }
}
