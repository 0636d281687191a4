/*
 * Builds an error report for e-mail in two parallel forms, a plain-text string and an HTML page,
 * and returns both as a (text, html) tuple. CreateEmailBody gathers application, error, operating
 * system, hardware and installed-file data and calls the helper methods in a fixed order. Each
 * CreateHtmlRowsFrom helper returns HTML table rows and also appends the same entries to the
 * static TextReport, so the text sections appear in the order the helpers are called. The HTML
 * rows are then placed into the numbered slots of BodyTemplate. A beta flag decides whether
 * drives, directory contents and other details are listed or replaced with "***".
 */
using VelriNia.Common.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VelriNia.Common.Managers;
using System.Management;
using VelriNia.Manager.Core;
using VelriNia.Common.Types;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Managers;
using VelriNia.Clouds.Managers;
using System.Web;

namespace VelriNia.Manager.Helpers
{
    /// <summary>
    /// Holds no instance state: every member is static, and the static fields below are rewritten
    /// on each CreateEmailBody call, so one report is built at a time.
    /// </summary>
    public class ProblemReporterHelper
    {
        #region Constants

        /// <summary>
        /// Plain-text line: the name, a colon and a space, the value, then the line break passed as
        /// the third argument. For example, "App version: 1.2" is followed by NewLine.
        /// </summary>
        private const string TextRowTemplate = "{0}: {1}{2}";

        /// <summary>
        /// Full-width row spanning both columns with bold content. CreateHtmlRowsFromSettings fills
        /// it with an empty string to close the settings block with a blank row.
        /// </summary>
        private const string TableHeaderTemplate = "<tr><td colspan='2' style='font-weight: bold; text_align: center;'>{0}</td></tr>";

        /// <summary>
        /// Opening markup of a name cell, identical to the start of TableRowTemplate up to the
        /// name.
        /// </summary>
        private const string TableRowFirstPartTemplate = "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>";

        /// <summary>
        /// Two-column HTML row: a bold fixed-width name cell, then the value cell. Neither argument
        /// is encoded, so any markup in a name or value is inserted as HTML.
        /// </summary>
        private const string TableRowTemplate = "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>{0}</td><td>{1}</td></tr>";

        /// <summary>
        /// Opening markup of a section title, matching TableRowTitleTemplate up to the title text.
        /// </summary>
        private const string TableRowTitleFirstPartTemplate = "<center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>";

        /// <summary>
        /// Closing markup matching the end of TableRowTitleTemplate after the title text.
        /// </summary>
        private const string TableRowTitleLastPartTemplate = "</span></center>";

        /// <summary>
        /// Section title markup. CreateHtmlRowsFromSettings puts it into the name cell of an
        /// ordinary row to start its User's settings and Private application data blocks.
        /// </summary>
        private const string TableRowTitleTemplate = "<center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>{0}</span></center>";

        /// <summary>
        /// Whole HTML page with 19 slots, filled by CreateEmailBody in this order: {0} logo URL,
        /// {1} application name, {2} to {6} application rows, {7} settings rows, {8} to {14} error
        /// rows, {15} Windows rows, {16} screen rows, {17} drive rows and {18} installed resources.
        /// Because the page goes through string.Format, any literal brace added here must be
        /// doubled. Otherwise the call throws FormatException and CreateEmailBody returns a null
        /// HTML part.
        /// </summary>
        private const string BodyTemplate = "<html><head><meta charset='utf-8' /><title></title></head><body style='font-size: 15px;'>" +

                                             "<div><img src='{0}' alt='' /></div><br/><br/>" +

                                             "<div><span>Dear administrator,</span><p>We got the message about the new error that occurred in the <span style='font-weight: bold;'>{1}</span> application.</p><br /><br />" +

                                             "<table style='width: 100%; border: 1px solid grey;'>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Application data</span></center></td><td></td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>App full name</td><td>{2}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>App version</td><td>{3}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>App folder path</td><td>{4}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Used memory size</td><td>{5}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>AppFingerPrint</td><td>{6}</td></tr>" +

                                             "{7}" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Error data</span></center></td><td></td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Date (UTC)</td><td>{8}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Time (UTC)</td><td>{9}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Short description</td><td>{10}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Type full name</td><td>{11}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Target</td><td>{12}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Error message</td><td>{13}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Stack trace</td><td>{14}</td></tr>" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Windows OS data</span></center></td><td></td></tr>" +

                                             "{15}" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Hardware data</span></center></td><td></td></tr>" +

                                             "{16}" +

                                             "{17}" +

                                             "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Installed resources</span></center></td><td></td></tr>" +

                                             "{18}" +

                                             "</table></div><br /><br /><br /><br /><div id='mail-footer'>Please don't reply to this email.<br /><br />*** Mail Delivery System  ***</div></body></html>";

        #endregion Constants

        #region Private members

        /// <summary>
        /// Label-to-value pairs for the Windows OS section. InitSystemInfoData replaces it with a
        /// new dictionary, and CreateEmailBody reads it right after that call.
        /// </summary>
        private static Dictionary<string, string> OperatingSystemInfo { get; set; }

        /// <summary>
        /// Plain-text report under construction. CreateEmailBody resets it to null and every helper
        /// appends to it with +=. Concatenating onto null yields just the appended text, so the
        /// first append needs no empty-string start.
        /// </summary>
        private static string TextReport = null;

        /// <summary>
        /// Line break used by CreateNameAndValue for text lines, set from Environment.NewLine at
        /// the start of each CreateEmailBody call. Before the first call it is null, and text lines
        /// then end with no break, because string concatenation and string.Format treat null as
        /// empty.
        /// </summary>
        private static string NewLine = null;

        #endregion Private members

        #region Public methods

        /// <summary>
        /// Returns a tuple whose Item1 is the text report and whose Item2 is the HTML report. Any
        /// optional error field that is null or blank is shown as "-". An exception inside the main
        /// block is logged and swallowed. Item2 is then null, while Item1 holds whatever text was
        /// appended before the failure, so callers must handle a null HTML part.
        /// </summary>
        public static Tuple<string, string> CreateEmailBody(string logoUrl, string userMessageParam = null, string typeFullNameParam = null, string targetParam = null, string errorMessageParam = null, string stackTraceParam = null)
        {
            // Both shared fields are reset before any helper runs, because every helper reads
            // NewLine and appends to TextReport.
            NewLine = Environment.NewLine;

            TextReport = null;

            // Stays null unless the string.Format at the end of the try block completes.
            string htmlReport = null;

            try
            {
                // Read once and passed to every helper that can hide details, so all sections
                // agree on the beta or "***" form.
                bool betaVersion = VersionsManager.IsBetaVersion;

                // applicationName and appFullName read the same setting. The first fills the
                // greeting slot {1}, the second the App full name row in slot {2}.
                string applicationName = Settings.FullProductVersionName;

                string appFullName = Settings.FullProductVersionName;

                string appVersion = Settings.ApplicationProductVersion;

                string appFolderPath = Settings.ApplicationDirectoryPath;

                // Private memory of the process, formatted by BytesToHumanFriendlyRepresentation,
                // or "unknown" if reading it fails.
                string usedMemory = GetApplicationUsedMemory();

                string appFingerPrint = HardwareManager.AppFingerPrint;

                // The text report is built top to bottom as a mirror of the HTML page: greeting,
                // separator line, then one headed block per section.
                TextReport += $"Dear administrator,{NewLine}";

                TextReport += NewLine;

                TextReport += $"We got the message about the new error that occurred in the {applicationName} application.{NewLine}";

                TextReport += NewLine;

                TextReport += $"----------------------------------------------------------------------------------------------{NewLine}";

                // With useColon false only the name and a line break are written, so the empty
                // value adds nothing and the heading stands alone.
                TextReport += CreateNameAndValue("===== Application data =====", string.Empty, false, false);

                TextReport += CreateNameAndValue("App full name", appFullName, false);

                TextReport += CreateNameAndValue("App version", appVersion, false);

                TextReport += CreateNameAndValue("App folder path", appFolderPath, false);

                TextReport += CreateNameAndValue("Used memory size", usedMemory, false);

                TextReport += CreateNameAndValue("AppFingerPrint", appFingerPrint, false);

                // Called at this point because it also appends the settings block to TextReport,
                // which must follow the application data lines. In the HTML the same rows fill
                // slot {7}, right after AppFingerPrint.
                string settingsRows = CreateHtmlRowsFromSettings(betaVersion);

                // A single UtcNow reading feeds both the date and the time, so the two values
                // cannot straddle midnight.
                DateTime utcDateTime = DateTime.UtcNow;

                // ToShortDateString uses the current culture's pattern, so the date layout depends
                // on the machine. The time below is pinned to en-US instead.
                var date = utcDateTime.ToShortDateString();

                // 12-hour time with AM/PM. For example, 14:05 UTC gives "02:05 PM".
                var time = utcDateTime.ToString("hh:mm tt", new CultureInfo("en-US"));

                // Null, empty or whitespace-only arguments become "-", so no row is left blank.
                var userMessage = string.IsNullOrWhiteSpace(userMessageParam) ? "-" : userMessageParam;

                var typeFullName = string.IsNullOrWhiteSpace(typeFullNameParam) ? "-" : typeFullNameParam;

                var target = string.IsNullOrWhiteSpace(targetParam) ? "-" : targetParam;

                var errorMessage = string.IsNullOrWhiteSpace(errorMessageParam) ? "-" : errorMessageParam;

                // Windows line breaks become <br /> so the trace keeps its lines in the HTML cell.
                // The same converted string also goes into the text report, which therefore shows
                // the tags. None of these values is HTML-encoded.
                var stackTrace = string.IsNullOrWhiteSpace(stackTraceParam) ? "-" : stackTraceParam.Replace("\r\n", "<br />");

                TextReport += NewLine;

                TextReport += CreateNameAndValue("===== Error data =====", string.Empty, false, false);

                TextReport += CreateNameAndValue("Date (UTC)", date, false);

                TextReport += CreateNameAndValue("Time (UTC)", time, false);

                TextReport += CreateNameAndValue("Short description", userMessage, false);

                TextReport += CreateNameAndValue("Type full name", typeFullName, false);

                TextReport += CreateNameAndValue("Target", target, false);

                TextReport += CreateNameAndValue("Error message", errorMessage, false);

                TextReport += CreateNameAndValue("Stack trace", stackTrace, false);

                // Must run before CreateHtmlRowsFromSystemInfo, which reads OperatingSystemInfo.
                // It has its own try/catch, so a failure yields a partial dictionary instead of
                // aborting the report.
                InitSystemInfoData();

                TextReport += NewLine;

                // The heading is written before CreateHtmlRowsFromSystemInfo runs, because that
                // helper appends its lines straight to TextReport.
                TextReport += CreateNameAndValue("===== Windows OS data =====", string.Empty, false, false);

                string systemInfoRows = CreateHtmlRowsFromSystemInfo(OperatingSystemInfo);

                TextReport += NewLine;

                TextReport += CreateNameAndValue("===== Hardware data =====", string.Empty, false, false);

                // Screens come before drives. This call order sets the order of the hardware lines
                // in the text and matches slots {16} and {17} in the HTML.
                string screensInformationRows = CreateHtmlRowsFromScreensInformation();

                string hardDriveInformationRows = CreateHtmlRowsFromHardDriveInformation(betaVersion);

                TextReport += NewLine;

                TextReport += CreateNameAndValue("===== Installed resources =====", string.Empty, false, false);

                // The Google Drive row comes first, and the application directory rows are
                // concatenated onto it, so both fill slot {18}.
                string installedResourcesRows = CreateHtmlRowsFromGoogleDriveSyncTargets(betaVersion);

                // Passing "VelriNia" here only sets the label of the rows. The directory that is
                // listed is appFolderPath.
                installedResourcesRows += CreateHtmlRowsFromInstalledFoldersFiles("VelriNia", appFolderPath, betaVersion);

                // Closing separator and footer for the text form. The HTML form has its own footer
                // inside BodyTemplate.
                TextReport += $"----------------------------------------------------------------------------------------------{NewLine}";

                TextReport += NewLine + NewLine;

                TextReport += $"Please don't reply to this email.{NewLine}";

                TextReport += "*** Mail Delivery System  ***";

                // Arguments are positional, so adding or removing a value here must be matched by
                // renumbering the slots in BodyTemplate.
                htmlReport = string.Format(BodyTemplate, logoUrl,
                                                          applicationName,
                                                          appFullName,
                                                          appVersion,
                                                          appFolderPath,
                                                          usedMemory,
                                                          appFingerPrint,
                                                          settingsRows,
                                                          date,
                                                          time,
                                                          userMessage,
                                                          typeFullName,
                                                          target,
                                                          errorMessage,
                                                          stackTrace,
                                                          systemInfoRows,
                                                          screensInformationRows,
                                                          hardDriveInformationRows,
                                                          installedResourcesRows);
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The tuple below is still returned with whatever was built.
                Log.Error("ProblemReporterWindow.CreateEmailBody() ==> Error message: " + ex.Message, ex);
            }

            // Item1 is the text report and Item2 the HTML report, which is null if the try block
            // did not finish.
            return new Tuple<string, string>(TextReport, htmlReport);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Formats a byte count with two decimals and a unit, checking thresholds from largest
        /// down: above 1,073,741,824 bytes gives GB, above 1,024,000 gives MB, above 1,024 gives
        /// KB. For example, 1,500,000 bytes passes the MB test and gives 1,500,000 / 1,048,576 =
        /// "1.43 MB". Because the MB test starts at 1,024,000 and not 1,048,576, 1,030,000 bytes
        /// gives "0.98 MB". The current culture is used, so the decimal separator may be a comma.
        /// </summary>
        private static string BytesToHumanFriendlyRepresentation(ulong bytes, bool includeSymbol = true)
        {
            // More then 1GB
            if (bytes > 1024 * 1024 * 1024)
            {
                // When includeSymbol is false the unit is dropped and only the number is kept. For
                // example, 2,147,483,648 bytes gives "2.00".
                return string.Format(includeSymbol ? "{0:F} GB" : "{0:F}", bytes / 1024d / 1024d / 1024d);
            }

            // More then 1000 KB
            if (bytes > 1024000)
            {
                return string.Format(includeSymbol ? "{0:F} MB" : "{0:F}", bytes / 1024d / 1024d);
            }

            // More then 1 KB
            if (bytes > 1024)
            {
                return string.Format(includeSymbol ? "{0:F} KB" : "{0:F}", bytes / 1024d);
            }

            // Up to 1 KB
            return bytes.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Single row for the Google Drive sync targets. In a beta build it shows the value from
        /// CloudManager wrapped in square brackets, otherwise "***". The same line is appended to
        /// TextReport.
        /// </summary>
        private static string CreateHtmlRowsFromGoogleDriveSyncTargets(bool betaVersion)
        {
            var result = new StringBuilder();

            if (betaVersion)
            {
                var googleDriveSyncTargetsValue = CloudManager.GetGoogleDriveSyncTargetsValue();

                // The brackets make an empty value visible as "[]" rather than a blank cell.
                result.AppendLine(CreateNameAndValue("Google Drive (SyncTargets)", "[" + googleDriveSyncTargetsValue + "]"));

                TextReport += CreateNameAndValue("Google Drive (SyncTargets)", "[" + googleDriveSyncTargetsValue + "]", false);
            }
            else
            {
                result.AppendLine(CreateNameAndValue("Google Drive (SyncTargets)", "***"));

                TextReport += CreateNameAndValue("Google Drive (SyncTargets)", "***", false);
            }

            return result.ToString();
        }

        /// <summary>
        /// Drive rows for the hardware section. In a beta build each drive from DriveInfo.GetDrives
        /// gets one row with its label, format and sizes; otherwise a single "***" row stands in.
        /// The dashes in the heading differ between the HTML and text forms.
        /// </summary>
        private static string CreateHtmlRowsFromHardDriveInformation(bool betaVersion)
        {
            var result = new StringBuilder();

            result.AppendLine(CreateNameAndValue("---------- Drives ----------", string.Empty));

            TextReport += CreateNameAndValue("------- Drives -------", string.Empty, false, false);

            if (betaVersion)
            {
                // One try/catch covers the whole loop. An exception on any drive ends the listing
                // there, keeps the rows already added and adds one Error row with the message, in
                // both forms.
                try
                {
                    foreach (var driveInfo in DriveInfo.GetDrives())
                    {
                        string driveInformation = null;

                        // Volume label, format and size properties throw IOException on a drive
                        // that is not ready, such as an empty optical drive. Only the drive's name
                        // and type are shown then.
                        if (driveInfo.IsReady)
                        {
                            // The percentage is available space over total size, computed in float
                            // and multiplied by 100. For example, 50 GB free of 200 GB gives
                            // "25.00%". A zero total size yields NaN or Infinity rather than an
                            // exception, since the division is floating-point.
                            driveInformation = $"Volume label: '{driveInfo.VolumeLabel}', Format: {driveInfo.DriveFormat}, Total size: {FileManager.BytesToString(driveInfo.TotalSize)}, Total free space: {FileManager.BytesToString(driveInfo.TotalFreeSpace)}, Available free space ({((float)driveInfo.AvailableFreeSpace / (float)driveInfo.TotalSize * 100):0.00}%): {FileManager.BytesToString(driveInfo.AvailableFreeSpace)}";
                        }
                        else
                        {
                            driveInformation = "Other data are undefined since the device is not ready.";
                        }

                        result.AppendLine(CreateNameAndValue($"Drive '{driveInfo.Name}' ({driveInfo.DriveType.ToString()})", driveInformation));

                        TextReport += CreateNameAndValue($"Drive '{driveInfo.Name}' ({driveInfo.DriveType.ToString()})", driveInformation, false);
                    }
                }
                catch (Exception ex)
                {
                    result.AppendLine(CreateNameAndValue("Error", ex.Message));

                    TextReport += CreateNameAndValue("Error", ex.Message, false);
                }
            }
            else
            {
                result.AppendLine(CreateNameAndValue("***", "***"));

                TextReport += CreateNameAndValue("***", "***", false);
            }

            return result.ToString();
        }

        /// <summary>
        /// Rows describing the application directory: the names of its immediate subfolders, then
        /// each top-level file with its file version. Subfolders are not searched.
        /// </summary>
        private static string CreateHtmlRowsFromInstalledFoldersFiles(string applicationName, string applicationDirectoryPath, bool betaVersion)
        {
            var result = new StringBuilder();

            // Outside a beta build nothing on disk is read, and a single "***" row is returned.
            if (!betaVersion)
            {
                result.AppendLine(CreateNameAndValue($"{applicationName} directory", "***"));

                TextReport += CreateNameAndValue($"{applicationName} directory", "***", false);

                return result.ToString();
            }

            // A missing directory ends the method with one row naming the path that was checked.
            if (!Directory.Exists(applicationDirectoryPath))
            {
                result.AppendLine(CreateNameAndValue($"{applicationName} directory", "The directory does not exist: " + applicationDirectoryPath));

                TextReport += CreateNameAndValue($"{applicationName} directory", "The directory does not exist: " + applicationDirectoryPath, false);

                return result.ToString();
            }

            var directories = new List<string>();

            // Path.GetFileName keeps the last path segment. For example, C:\App\Data gives Data.
            foreach (string directoryPath in Directory.GetDirectories(applicationDirectoryPath))
            {
                var directoryName = Path.GetFileName(directoryPath);

                directories.Add(directoryName);
            }

            // Names are sorted and joined, with a full stop appended. For example, Data and Bin
            // give "Bin, Data."; with no subfolders the value is just ".".
            var directoriesNames = string.Join(", ", directories.OrderBy(x => x)) + ".";

            result.AppendLine(CreateNameAndValue($"{applicationName} folders", directoriesNames));

            TextReport += CreateNameAndValue($"{applicationName} folders", directoriesNames, false);

            var filesInfo = new List<string>();

            // Uses the colon form with an empty value, so the text shows the label and a colon on
            // its own line, with one file per line below it.
            TextReport += CreateNameAndValue($"{applicationName} files", string.Empty, false);

            foreach (string filePath in Directory.GetFiles(applicationDirectoryPath))
            {
                var fileName = Path.GetFileName(filePath);

                // FileVersion is null for a file without a version resource. The HTML cell is then
                // empty, and the text line ends after the name and a space.
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(filePath);

                // Each file becomes a row of a nested table, which later sits inside one value
                // cell of the outer table.
                filesInfo.Add(string.Format("<tr><td>{0}</td><td>{1}</td></tr>", fileName, versionInfo.FileVersion));

                // Text lines follow GetFiles order unsorted, unlike the sorted HTML list.
                TextReport += CreateNameAndValue($"{fileName} {versionInfo.FileVersion}", string.Empty, false, false);
            }

            // Every row begins with the same "<tr><td>" prefix, so sorting whole row strings
            // effectively orders by file name. No text line is added here, because the file lines
            // were already written inside the loop.
            var exeDllFilesInfo = string.Format("<table>{0}</table>", string.Join(string.Empty, filesInfo.OrderBy(x => x)));

            result.AppendLine(CreateNameAndValue($"{applicationName} files", exeDllFilesInfo));

            return result.ToString();
        }

        /// <summary>
        /// Desktop rows: the virtual screen data from WinApiManager, then one row per entry of
        /// GetAllScreensInformation. Each WinApiManager call is made separately for each form, so
        /// the HTML and text values come from separate calls.
        /// </summary>
        private static string CreateHtmlRowsFromScreensInformation()
        {
            var result = new StringBuilder();

            result.AppendLine(CreateNameAndValue("---------- Desktop ----------", string.Empty));

            TextReport += CreateNameAndValue("------- Desktop -------", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("Virtual screen", WinApiManager.GetVirtualScreenData()));

            TextReport += CreateNameAndValue("Virtual screen", WinApiManager.GetVirtualScreenData(), false);

            List<string> screensData = WinApiManager.GetAllScreensInformation();

            for (int i = 0; i < screensData.Count; i++)
            {
                // Index 0 is shown as Monitor 1, index 1 as Monitor 2, and so on.
                result.AppendLine(CreateNameAndValue("Monitor " + (i + 1).ToString(), screensData[i]));

                TextReport += CreateNameAndValue("Monitor " + (i + 1).ToString(), screensData[i], false);
            }

            return result.ToString();
        }

        /// <summary>
        /// Builds the User's settings and Private application data blocks for slot {7} of
        /// BodyTemplate, writing each entry twice: once as an HTML row and once as a text line.
        /// Entries are grouped by menu and by configuration tab, each group opened by a heading row
        /// whose value cell stays empty. A change to any entry must be made in both lines to keep
        /// the two reports in step.
        /// </summary>
        private static string CreateHtmlRowsFromSettings(bool betaVersion)
        {
            var result = new StringBuilder();

            // The title markup goes into the name cell of an ordinary row, so the title sits in
            // the left column beside an empty value cell.
            result.AppendLine(CreateNameAndValue(string.Format(TableRowTitleTemplate, "User's settings"), string.Empty));

            TextReport += CreateNameAndValue("===== User's settings =====", string.Empty, false, false);

            // **********
            // Main menu
            // **********

            result.AppendLine(CreateNameAndValue("---------- Main Menu ----------", string.Empty));

            TextReport += CreateNameAndValue("---------- Main Menu ----------", string.Empty, false, false);

            // Values are passed as object and formatted by string.Format through their ToString,
            // so a boolean shows as True or False.
            result.AppendLine(CreateNameAndValue("AlwaysOnTopState", Settings.Instance.AlwaysOnTopState));

            TextReport += CreateNameAndValue("AlwaysOnTopState", Settings.Instance.AlwaysOnTopState, false);

            result.AppendLine(CreateNameAndValue("ListViewViewMode", Settings.Instance.ListViewViewMode));

            TextReport += CreateNameAndValue("ListViewViewMode", Settings.Instance.ListViewViewMode, false);

            result.AppendLine(CreateNameAndValue("HideWindowAfterClipWasSelected", Settings.Instance.HideWindowAfterClipWasSelected));

            TextReport += CreateNameAndValue("HideWindowAfterClipWasSelected", Settings.Instance.HideWindowAfterClipWasSelected, false);

            result.AppendLine(CreateNameAndValue("SimplifyFormatting", Settings.Instance.SimplifyFormatting));

            TextReport += CreateNameAndValue("SimplifyFormatting", Settings.Instance.SimplifyFormatting, false);

            result.AppendLine(CreateNameAndValue("EnableScreenshots", Settings.Instance.EnableScreenshots));

            TextReport += CreateNameAndValue("EnableScreenshots", Settings.Instance.EnableScreenshots, false);

            // *********
            // Grid menu
            // *********

            result.AppendLine(CreateNameAndValue("---------- Grid Menu ----------", string.Empty));

            TextReport += CreateNameAndValue("---------- Grid Menu ----------", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("TypeColumnVisible", Settings.Instance.TypeColumnVisible));

            TextReport += CreateNameAndValue("TypeColumnVisible", Settings.Instance.TypeColumnVisible, false);

            result.AppendLine(CreateNameAndValue("FileSizeColumnVisible", Settings.Instance.FileSizeColumnVisible));

            TextReport += CreateNameAndValue("FileSizeColumnVisible", Settings.Instance.FileSizeColumnVisible, false);

            result.AppendLine(CreateNameAndValue("DateTimeColumnVisible", Settings.Instance.DateTimeColumnVisible));

            TextReport += CreateNameAndValue("DateTimeColumnVisible", Settings.Instance.DateTimeColumnVisible, false);

            result.AppendLine(CreateNameAndValue("---------- Clip Editors ----------", string.Empty));

            TextReport += CreateNameAndValue("--------- Clip Editors --------", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("TextEditorWordWrapOption", Settings.Instance.TextEditorWordWrapOption));

            TextReport += CreateNameAndValue("TextEditorWordWrapOption", Settings.Instance.TextEditorWordWrapOption, false);

            result.AppendLine(CreateNameAndValue("RtfEditorWordWrapOption", Settings.Instance.RtfEditorWordWrapOption));

            TextReport += CreateNameAndValue("RtfEditorWordWrapOption", Settings.Instance.RtfEditorWordWrapOption, false);

            // ********************
            // Options with single
            // ********************

            result.AppendLine(CreateNameAndValue("---------- Single Options ----------", string.Empty));

            TextReport += CreateNameAndValue("-------- Single Options --------", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("OptionsWithSingleStatus", string.Join(", ", Settings.OptionsWithSingleStatus)));

            TextReport += CreateNameAndValue("OptionsWithSingleStatus", string.Join(", ", Settings.OptionsWithSingleStatus), false);

            // ********************
            // Settings generated automatically (by the program end user)
            // ********************

            result.AppendLine(CreateNameAndValue("---------- Automatic Settings ----------", string.Empty));

            TextReport += CreateNameAndValue("------ Automatic Settings ------", string.Empty, false, false);

            // A null location leaves the LastWindowLocation entry out of both forms instead of
            // showing an empty value.
            object lastWindowLocation = Settings.GetLastWindowLocation();

            if (lastWindowLocation != null)
            {
                result.AppendLine(CreateNameAndValue("LastWindowLocation", lastWindowLocation.ToString()));

                TextReport += CreateNameAndValue("LastWindowLocation", lastWindowLocation.ToString(), false);
            }

            // **********
            // Configuration
            // **********

            result.AppendLine(CreateNameAndValue("---------- Configuration ----------", string.Empty));

            TextReport += CreateNameAndValue("--------- Configuration -------", string.Empty, false, false);

            // ****************************
            // Tab 'General'
            // ****************************

            result.AppendLine(CreateNameAndValue("* * * 'General' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'General' tab * * *", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("StartupWithWindows", Settings.Instance.StartupWithWindows));

            TextReport += CreateNameAndValue("StartupWithWindows", Settings.Instance.StartupWithWindows, false);

            result.AppendLine(CreateNameAndValue("RemoveAllLatestClipsOnProgramExit", Settings.Instance.RemoveAllLatestClipsOnProgramExit));

            TextReport += CreateNameAndValue("RemoveAllLatestClipsOnProgramExit", Settings.Instance.RemoveAllLatestClipsOnProgramExit, false);

            result.AppendLine(CreateNameAndValue("AudioMessage", Settings.Instance.AudioMessage));

            TextReport += CreateNameAndValue("AudioMessage", Settings.Instance.AudioMessage, false);

            result.AppendLine(CreateNameAndValue("CheckUpdatesStartup", Settings.Instance.CheckUpdatesStartup));

            TextReport += CreateNameAndValue("CheckUpdatesStartup", Settings.Instance.CheckUpdatesStartup, false);

            result.AppendLine(CreateNameAndValue("DisplayDeleteConfirmationDialog", Settings.Instance.DisplayDeleteConfirmationDialog));

            TextReport += CreateNameAndValue("DisplayDeleteConfirmationDialog", Settings.Instance.DisplayDeleteConfirmationDialog, false);

            result.AppendLine(CreateNameAndValue("ActiveNotification", Settings.Instance.ActiveNotification));

            TextReport += CreateNameAndValue("ActiveNotification", Settings.Instance.ActiveNotification, false);

            result.AppendLine(CreateNameAndValue("SendGoogleAnalytics", Settings.Instance.SendGoogleAnalytics));

            TextReport += CreateNameAndValue("SendGoogleAnalytics", Settings.Instance.SendGoogleAnalytics, false);

            // Only clip types whose flag is true are listed, by key, joined with ", ". With none
            // set, the value is empty.
            result.AppendLine(CreateNameAndValue("PreviewClipTypes", string.Join(", ", Settings.Instance.PreviewClipTypes.Where(clipType => clipType.Value).Select(clipType => clipType.Key.ToString()))));

            TextReport += CreateNameAndValue("PreviewClipTypes", string.Join(", ", Settings.Instance.PreviewClipTypes.Where(clipType => clipType.Value).Select(clipType => clipType.Key.ToString())), false);

            result.AppendLine(CreateNameAndValue("CloseAppAction", Settings.Instance.CloseAppAction));

            TextReport += CreateNameAndValue("CloseAppAction", Settings.Instance.CloseAppAction, false);

            result.AppendLine(CreateNameAndValue("LanguageCode", Settings.Instance.LanguageCode));

            TextReport += CreateNameAndValue("LanguageCode", Settings.Instance.LanguageCode, false);

            // ****************************
            // Tab 'Content'
            // ****************************

            result.AppendLine(CreateNameAndValue("* * * 'Content' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'Content' tab * * *", string.Empty, false, false);

            // The three entry formats are joined with "; " in the order Text, Image, File.
            result.AppendLine(CreateNameAndValue("EntryFormats", $"{Settings.Instance.EntryFormats.Text}; {Settings.Instance.EntryFormats.Image}; {Settings.Instance.EntryFormats.File}"));

            TextReport += CreateNameAndValue("EntryFormats", $"{Settings.Instance.EntryFormats.Text}; {Settings.Instance.EntryFormats.Image}; {Settings.Instance.EntryFormats.File}", false);

            result.AppendLine(CreateNameAndValue("EnableImageTransparencyOnClipboard", Settings.Instance.EnableImageTransparencyOnClipboard));

            TextReport += CreateNameAndValue("EnableImageTransparencyOnClipboard", Settings.Instance.EnableImageTransparencyOnClipboard, false);

            result.AppendLine(CreateNameAndValue("CopyUsedSavedClipToLatestClips", Settings.Instance.CopyUsedSavedClipToLatestClips));

            TextReport += CreateNameAndValue("CopyUsedSavedClipToLatestClips", Settings.Instance.CopyUsedSavedClipToLatestClips, false);

            result.AppendLine(CreateNameAndValue("MaxNumberLatestClips", Settings.Instance.MaxNumberLatestClips));

            TextReport += CreateNameAndValue("MaxNumberLatestClips", Settings.Instance.MaxNumberLatestClips, false);

            result.AppendLine(CreateNameAndValue("MouseDoubleClickingEditClip", Settings.Instance.MouseDoubleClickingEditClip));

            TextReport += CreateNameAndValue("MouseDoubleClickingEditClip", Settings.Instance.MouseDoubleClickingEditClip, false);

            result.AppendLine(CreateNameAndValue("WhenUsingLatestClipAction", Settings.Instance.WhenUsingLatestClipAction));

            TextReport += CreateNameAndValue("WhenUsingLatestClipAction", Settings.Instance.WhenUsingLatestClipAction, false);

            // As with PreviewClipTypes, only keys whose value is true are listed.
            result.AppendLine(CreateNameAndValue("AdditionalFiles", string.Join(", ", FileManager.AdditionalFiles.Where(file => file.Value).Select(file => file.Key))));

            TextReport += CreateNameAndValue("AdditionalFiles", string.Join(", ", FileManager.AdditionalFiles.Where(file => file.Value).Select(file => file.Key)), false);

            // ***************************************
            // Tab 'Hotkeys'
            // ***************************************

            result.AppendLine(CreateNameAndValue("* * * 'Hotkeys' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'Hotkeys' tab * * *", string.Empty, false, false);

            // Each hotkey is shown as Key1-Key2-Key3 followed by Enabled or Disabled. The same
            // pattern repeats for every hotkey below.
            result.AppendLine(CreateNameAndValue("GlobalContextMenuKeys", $"{Settings.Instance.GlobalContextMenuKeys.Key1}-{Settings.Instance.GlobalContextMenuKeys.Key2}-{Settings.Instance.GlobalContextMenuKeys.Key3} {(Settings.Instance.GlobalContextMenuKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalContextMenuKeys", $"{Settings.Instance.GlobalContextMenuKeys.Key1}-{Settings.Instance.GlobalContextMenuKeys.Key2}-{Settings.Instance.GlobalContextMenuKeys.Key3} {(Settings.Instance.GlobalContextMenuKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalContextMenu2Keys", $"{Settings.Instance.GlobalContextMenu2Keys.Key1}-{Settings.Instance.GlobalContextMenu2Keys.Key2}-{Settings.Instance.GlobalContextMenu2Keys.Key3} {(Settings.Instance.GlobalContextMenu2Keys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalContextMenu2Keys", $"{Settings.Instance.GlobalContextMenu2Keys.Key1}-{Settings.Instance.GlobalContextMenu2Keys.Key2}-{Settings.Instance.GlobalContextMenu2Keys.Key3} {(Settings.Instance.GlobalContextMenu2Keys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalSimplifyFormattingKeys", $"{Settings.Instance.GlobalSimplifyFormattingKeys.Key1}-{Settings.Instance.GlobalSimplifyFormattingKeys.Key2}-{Settings.Instance.GlobalSimplifyFormattingKeys.Key3} {(Settings.Instance.GlobalSimplifyFormattingKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalSimplifyFormattingKeys", $"{Settings.Instance.GlobalSimplifyFormattingKeys.Key1}-{Settings.Instance.GlobalSimplifyFormattingKeys.Key2}-{Settings.Instance.GlobalSimplifyFormattingKeys.Key3} {(Settings.Instance.GlobalSimplifyFormattingKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalContextMenuPinnedClipsHotKeys", $"{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key1}-{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key2}-{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key3} {(Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalContextMenuPinnedClipsHotKeys", $"{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key1}-{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key2}-{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key3} {(Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalShowActionMenuKeys", $"{Settings.Instance.GlobalShowActionMenuKeys.Key1}-{Settings.Instance.GlobalShowActionMenuKeys.Key2}-{Settings.Instance.GlobalShowActionMenuKeys.Key3} {(Settings.Instance.GlobalShowActionMenuKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalShowActionMenuKeys", $"{Settings.Instance.GlobalShowActionMenuKeys.Key1}-{Settings.Instance.GlobalShowActionMenuKeys.Key2}-{Settings.Instance.GlobalShowActionMenuKeys.Key3} {(Settings.Instance.GlobalShowActionMenuKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalShowTranslateMenuKeys", $"{Settings.Instance.GlobalShowTranslateMenuKeys.Key1}-{Settings.Instance.GlobalShowTranslateMenuKeys.Key2}-{Settings.Instance.GlobalShowTranslateMenuKeys.Key3} {(Settings.Instance.GlobalShowTranslateMenuKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalShowTranslateMenuKeys", $"{Settings.Instance.GlobalShowTranslateMenuKeys.Key1}-{Settings.Instance.GlobalShowTranslateMenuKeys.Key2}-{Settings.Instance.GlobalShowTranslateMenuKeys.Key3} {(Settings.Instance.GlobalShowTranslateMenuKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalScreenshotKeys", $"{Settings.Instance.GlobalScreenshotKeys.Key1}-{Settings.Instance.GlobalScreenshotKeys.Key2}-{Settings.Instance.GlobalScreenshotKeys.Key3} {(Settings.Instance.GlobalScreenshotKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalScreenshotKeys", $"{Settings.Instance.GlobalScreenshotKeys.Key1}-{Settings.Instance.GlobalScreenshotKeys.Key2}-{Settings.Instance.GlobalScreenshotKeys.Key3} {(Settings.Instance.GlobalScreenshotKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalCreateNewBlankClipKeys", $"{Settings.Instance.GlobalCreateNewBlankClipKeys.Key1}-{Settings.Instance.GlobalCreateNewBlankClipKeys.Key2}-{Settings.Instance.GlobalCreateNewBlankClipKeys.Key3} {(Settings.Instance.GlobalCreateNewBlankClipKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalCreateNewBlankClipKeys", $"{Settings.Instance.GlobalCreateNewBlankClipKeys.Key1}-{Settings.Instance.GlobalCreateNewBlankClipKeys.Key2}-{Settings.Instance.GlobalCreateNewBlankClipKeys.Key3} {(Settings.Instance.GlobalCreateNewBlankClipKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalOpenRecentClipInEditorKeys", $"{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key1}-{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key2}-{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key3} {(Settings.Instance.GlobalOpenRecentClipInEditorKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalOpenRecentClipInEditorKeys", $"{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key1}-{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key2}-{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key3} {(Settings.Instance.GlobalOpenRecentClipInEditorKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalSaveRecentClipAsFileKeys", $"{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key1}-{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key2}-{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key3} {(Settings.Instance.GlobalSaveRecentClipAsFileKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalSaveRecentClipAsFileKeys", $"{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key1}-{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key2}-{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key3} {(Settings.Instance.GlobalSaveRecentClipAsFileKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalAttachToClipboardKeys", $"{Settings.Instance.GlobalAttachToClipboardKeys.Key1}-{Settings.Instance.GlobalAttachToClipboardKeys.Key2}-{Settings.Instance.GlobalAttachToClipboardKeys.Key3} {(Settings.Instance.GlobalAttachToClipboardKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalAttachToClipboardKeys", $"{Settings.Instance.GlobalAttachToClipboardKeys.Key1}-{Settings.Instance.GlobalAttachToClipboardKeys.Key2}-{Settings.Instance.GlobalAttachToClipboardKeys.Key3} {(Settings.Instance.GlobalAttachToClipboardKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalScreenRecordingGifKeys", $"{Settings.Instance.GlobalScreenRecordingGifKeys.Key1}-{Settings.Instance.GlobalScreenRecordingGifKeys.Key2}-{Settings.Instance.GlobalScreenRecordingGifKeys.Key3} {(Settings.Instance.GlobalScreenRecordingGifKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalScreenRecordingGifKeys", $"{Settings.Instance.GlobalScreenRecordingGifKeys.Key1}-{Settings.Instance.GlobalScreenRecordingGifKeys.Key2}-{Settings.Instance.GlobalScreenRecordingGifKeys.Key3} {(Settings.Instance.GlobalScreenRecordingGifKeys.Enabled ? "Enabled" : "Disabled")}", false);

            result.AppendLine(CreateNameAndValue("GlobalScreenRecordingMp4Keys", $"{Settings.Instance.GlobalScreenRecordingMp4Keys.Key1}-{Settings.Instance.GlobalScreenRecordingMp4Keys.Key2}-{Settings.Instance.GlobalScreenRecordingMp4Keys.Key3} {(Settings.Instance.GlobalScreenRecordingMp4Keys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalScreenRecordingMp4Keys", $"{Settings.Instance.GlobalScreenRecordingMp4Keys.Key1}-{Settings.Instance.GlobalScreenRecordingMp4Keys.Key2}-{Settings.Instance.GlobalScreenRecordingMp4Keys.Key3} {(Settings.Instance.GlobalScreenRecordingMp4Keys.Enabled ? "Enabled" : "Disabled")}", false);

            // Only the numbers abbreviation is HTML-encoded, and only in the HTML form. The text
            // line below keeps it raw.
            result.AppendLine(CreateNameAndValue("GlobalPinnedClipsHotKeys", $"{Settings.Instance.GlobalPinnedClipsHotKeys.Key1}-{Settings.Instance.GlobalPinnedClipsHotKeys.Key2}-{HttpUtility.HtmlEncode(Settings.Instance.GlobalPinnedClipsHotKeys.NumbersKeysAbbreviation)} {(Settings.Instance.GlobalPinnedClipsHotKeys.Enabled ? "Enabled" : "Disabled")}"));

            TextReport += CreateNameAndValue("GlobalPinnedClipsHotKeys", $"{Settings.Instance.GlobalPinnedClipsHotKeys.Key1}-{Settings.Instance.GlobalPinnedClipsHotKeys.Key2}-{Settings.Instance.GlobalPinnedClipsHotKeys.NumbersKeysAbbreviation} {(Settings.Instance.GlobalPinnedClipsHotKeys.Enabled ? "Enabled" : "Disabled")}", false);

            // ***************************************
            // Tab 'Folders'
            // ***************************************

            result.AppendLine(CreateNameAndValue("* * * 'Folders' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'Folders' tab * * *", string.Empty, false, false);

            // betaVersion and "***" are passed to the Settings method, as with the other Settings
            // methods in this file that take them.
            result.AppendLine(CreateNameAndValue("SavedRootFolders", Settings.Instance.SavedRootFoldersInformation(betaVersion, "***")));

            TextReport += CreateNameAndValue("SavedRootFolders", Settings.Instance.SavedRootFoldersInformation(betaVersion, "***"), false);

            result.AppendLine(CreateNameAndValue("PrimaryFolderPath", Settings.Instance.SavedPrimaryFolderInformation(betaVersion, "***")));

            TextReport += CreateNameAndValue("PrimaryFolderPath", Settings.Instance.SavedPrimaryFolderInformation(betaVersion, "***"), false);

            // ***************************************
            // Tab 'View'
            // ***************************************

            result.AppendLine(CreateNameAndValue("* * * 'View' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'View' tab * * *", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("DisplayClipFileTypeContextMenu", Settings.Instance.DisplayClipFileTypeContextMenu));

            TextReport += CreateNameAndValue("DisplayClipFileTypeContextMenu", Settings.Instance.DisplayClipFileTypeContextMenu, false);

            result.AppendLine(CreateNameAndValue("DisplayClipSizeContextMenu", Settings.Instance.DisplayClipSizeContextMenu));

            TextReport += CreateNameAndValue("DisplayClipSizeContextMenu", Settings.Instance.DisplayClipSizeContextMenu, false);

            result.AppendLine(CreateNameAndValue("UseFriendlyTimeInGrid", Settings.Instance.UseFriendlyTimeInGrid));

            TextReport += CreateNameAndValue("UseFriendlyTimeInGrid", Settings.Instance.UseFriendlyTimeInGrid, false);

            result.AppendLine(CreateNameAndValue("DisplayFileExtensions", Settings.Instance.DisplayFileExtensions));

            TextReport += CreateNameAndValue("DisplayFileExtensions", Settings.Instance.DisplayFileExtensions, false);

            result.AppendLine(CreateNameAndValue("DisplayImageThumbnailsInsteadOfIcons", Settings.Instance.DisplayImageThumbnailsInsteadOfIcons));

            TextReport += CreateNameAndValue("DisplayImageThumbnailsInsteadOfIcons", Settings.Instance.DisplayImageThumbnailsInsteadOfIcons, false);

            result.AppendLine(CreateNameAndValue("ShowLastClipContent", Settings.Instance.ShowLastClipContent));

            TextReport += CreateNameAndValue("ShowLastClipContent", Settings.Instance.ShowLastClipContent, false);

            result.AppendLine(CreateNameAndValue("ShowEmojisInPasteMenu", Settings.Instance.ShowEmojisInPasteMenu));

            TextReport += CreateNameAndValue("ShowEmojisInPasteMenu", Settings.Instance.ShowEmojisInPasteMenu, false);

            result.AppendLine(CreateNameAndValue("ActivateSearchBarInPasteMenu", Settings.Instance.ActivateSearchBarInPasteMenu));

            TextReport += CreateNameAndValue("ActivateSearchBarInPasteMenu", Settings.Instance.ActivateSearchBarInPasteMenu, false);

            result.AppendLine(CreateNameAndValue("MaxNumberLatestClipsContextMenu", Settings.Instance.MaxNumberLatestClipsContextMenu));

            TextReport += CreateNameAndValue("MaxNumberLatestClipsContextMenu", Settings.Instance.MaxNumberLatestClipsContextMenu, false);

            result.AppendLine(CreateNameAndValue("MaxNumberOfSavedClipSearchResults", Settings.Instance.MaxNumberOfSavedClipSearchResults));

            TextReport += CreateNameAndValue("MaxNumberOfSavedClipSearchResults", Settings.Instance.MaxNumberOfSavedClipSearchResults, false);

            // Read from ScalingManager, not from Settings.Instance.
            result.AppendLine(CreateNameAndValue("ApplicationFontSize", ScalingManager.ApplicationFontSize));

            TextReport += CreateNameAndValue("ApplicationFontSize", ScalingManager.ApplicationFontSize, false);

            result.AppendLine(CreateNameAndValue("High DPI scaling", Settings.Instance.AppDpiScaling));

            TextReport += CreateNameAndValue("High DPI scaling", Settings.Instance.AppDpiScaling, false);

            result.AppendLine(CreateNameAndValue("ResetMainWindowLocation", Settings.Instance.ResetMainWindowLocation));

            TextReport += CreateNameAndValue("ResetMainWindowLocation", Settings.Instance.ResetMainWindowLocation, false);

            // ***************************************
            // Tab 'Screenshots'
            // ***************************************

            result.AppendLine(CreateNameAndValue("* * * 'Screenshots' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'Screenshots' tab * * *", string.Empty, false, false);

            // The format string is HTML-encoded in both forms, so the text report also shows
            // entities such as "&lt;" in place of "<".
            result.AppendLine(CreateNameAndValue("ImageTitleFormat", HttpUtility.HtmlEncode(Settings.Instance.ImageTitleFormat)));

            TextReport += CreateNameAndValue("ImageTitleFormat", HttpUtility.HtmlEncode(Settings.Instance.ImageTitleFormat), false);

            result.AppendLine(CreateNameAndValue("HideWindowBeforeScreenRecording", Settings.Instance.HideWindowBeforeScreenRecording));

            TextReport += CreateNameAndValue("HideWindowBeforeScreenRecording", Settings.Instance.HideWindowBeforeScreenRecording, false);

            // Reported as a flag, not as the number: 255 gives "False", and any other value, such
            // as 200, gives "True".
            result.AppendLine(CreateNameAndValue("CapturedAreaTransparentValue", (Settings.Instance.CapturedAreaTransparentValue != 255).ToString()));

            TextReport += CreateNameAndValue("CapturedAreaTransparentValue", (Settings.Instance.CapturedAreaTransparentValue != 255).ToString(), false);

            // Each recording setting is described by its own Information method, with the same
            // beta flag and placeholder.
            result.AppendLine(CreateNameAndValue("ScreenRecordGif", Settings.Instance.ScreenRecordGif.Information(betaVersion, "***")));

            TextReport += CreateNameAndValue("ScreenRecordGif", Settings.Instance.ScreenRecordGif.Information(betaVersion, "***"), false);

            result.AppendLine(CreateNameAndValue("ScreenRecordMp4", Settings.Instance.ScreenRecordMp4.Information(betaVersion, "***")));

            TextReport += CreateNameAndValue("ScreenRecordMp4", Settings.Instance.ScreenRecordMp4.Information(betaVersion, "***"), false);

            // **************************************
            // Tab 'App List'
            // **************************************

            result.AppendLine(CreateNameAndValue("* * * 'App List' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'App List' tab * * *", string.Empty, false, false);

            // The identity Select leaves the names unchanged before they are joined with ", ".
            result.AppendLine(CreateNameAndValue("IgnoredApps", string.Join(", ", IgnoredApplicationsManager.Instance.IgnoredApps.Select(app => app))));

            TextReport += CreateNameAndValue("IgnoredApps", string.Join(", ", IgnoredApplicationsManager.Instance.IgnoredApps.Select(app => app)), false);

            // **************************************
            // Tab 'Actions'
            // **************************************

            result.AppendLine(CreateNameAndValue("* * * 'Actions' tab * * *", string.Empty));

            TextReport += CreateNameAndValue("* * * 'Actions' tab * * *", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("CopyMenuActionsShowDescriptions", Settings.Instance.CopyMenuActionsShowDescriptions));

            TextReport += CreateNameAndValue("CopyMenuActionsShowDescriptions", Settings.Instance.CopyMenuActionsShowDescriptions, false);

            // ************************
            // Application information
            // ************************

            result.AppendLine(CreateNameAndValue(string.Format(TableRowTitleTemplate, "Private application data"), string.Empty));

            // The private data block gets its own title. Each entry below passes betaVersion and
            // "***" to its Settings method.
            TextReport += CreateNameAndValue("===== Private application data =====", string.Empty, false, false);

            result.AppendLine(CreateNameAndValue("CryptoPassword", Settings.Instance.CryptoPasswordInformation(betaVersion, "***")));

            TextReport += CreateNameAndValue("CryptoPassword", Settings.Instance.CryptoPasswordInformation(betaVersion, "***"), false);

            result.AppendLine(CreateNameAndValue("LatestClipsFolderName", Settings.Instance.LatestClipsFolderNameInformation(betaVersion, "***")));

            TextReport += CreateNameAndValue("LatestClipsFolderName", Settings.Instance.LatestClipsFolderNameInformation(betaVersion, "***"), false);

            result.AppendLine(CreateNameAndValue("LogFileFullName", Settings.Instance.LogFileFullNameInformation(betaVersion, "***")));

            TextReport += CreateNameAndValue("LogFileFullName", Settings.Instance.LogFileFullNameInformation(betaVersion, "***"), false);

            // An empty full-width row closes the block, just before the Error data title that
            // follows slot {7} in BodyTemplate.
            result.AppendLine(string.Format(TableHeaderTemplate, string.Empty));

            return result.ToString();
        }

        /// <summary>
        /// Turns each dictionary entry into an HTML row and a text line, using the key as the
        /// label, in the dictionary's enumeration order. It expects a non-null dictionary, which
        /// InitSystemInfoData sets before CreateEmailBody calls this.
        /// </summary>
        private static string CreateHtmlRowsFromSystemInfo(Dictionary<string, string> systemInfo)
        {
            var result = new StringBuilder();

            foreach (var systemInfoItem in systemInfo)
            {
                result.AppendLine(CreateNameAndValue(systemInfoItem.Key, systemInfoItem.Value));

                TextReport += CreateNameAndValue(systemInfoItem.Key, systemInfoItem.Value, false);
            }

            return result.ToString();
        }

        /// <summary>
        /// Private bytes of the current process as text. Any exception while reading them gives
        /// "unknown", so the report can still be built.
        /// </summary>
        private static string GetApplicationUsedMemory()
        {
            try
            {
                // PrivateMemorySize64 is a long, and the cast to ulong feeds it to the byte
                // formatter.
                return BytesToHumanFriendlyRepresentation((ulong)Process.GetCurrentProcess().PrivateMemorySize64);
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// Passes the call through to DotNetFrameworkManager. InitSystemInfoData joins the result
        /// with "; ".
        /// </summary>
        private static IEnumerable<string> GetInstalledNetFrameworkVersions()
        {
            return DotNetFrameworkManager.GetInstalledNetFrameworkVersions();
        }

        /// <summary>
        /// Fills OperatingSystemInfo in this order: admin status, Windows data from WMI, .NET and
        /// CLR versions, computer and time-zone data from WMI, then culture and input language
        /// names. Everything sits in one try/catch, so an exception logs the error and leaves only
        /// the entries added so far. For example, a null WMI property makes ToString throw and ends
        /// the collection at that point.
        /// </summary>
        private static void InitSystemInfoData()
        {
            try
            {
                // A fresh dictionary is created on every call, so entries from an earlier report
                // never carry over.
                OperatingSystemInfo = new Dictionary<string, string>();

                // A ManagementScope built with no arguments targets the local machine's default
                // WMI namespace.
                var scope = new ManagementScope();

                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

                ManagementObjectCollection queryCollection = searcher.Get();

                string key = "User is an admin";

                string value = SecurityManager.IsUserAdministrator() ? "Yes" : "No";

                // Admin status is recorded before any WMI result is read.
                OperatingSystemInfo.Add(key, value);

                // Dictionary.Add throws on a key that is already present. If WMI returned a second
                // instance, the repeated "Operating system" key would end the collection through
                // the catch.
                foreach (ManagementObject mo in queryCollection)
                {
                    key = "Operating system";

                    value = mo["Caption"].ToString();

                    OperatingSystemInfo.Add(key, value);

                    key = "Version";

                    value = mo["Version"].ToString();

                    OperatingSystemInfo.Add(key, value);

                    key = "Windows directory";

                    value = mo["WindowsDirectory"].ToString();

                    OperatingSystemInfo.Add(key, value);
                }

                var installedNetFrameworkVersions = GetInstalledNetFrameworkVersions();

                key = ".NET Framework";

                value = string.Join("; ", installedNetFrameworkVersions);

                OperatingSystemInfo.Add(key, value);

                key = "CLR";

                value = Environment.Version.ToString();

                OperatingSystemInfo.Add(key, value);

                query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");

                ManagementObjectSearcher searcher2 = new ManagementObjectSearcher(scope, query);

                foreach (ManagementObject managementObject in searcher2.Get())
                {
                    key = "System type";

                    value = managementObject["SystemType"].ToString();

                    OperatingSystemInfo.Add(key, value);

                    key = "Total physical memory";

                    // The WMI property is an unsigned 64-bit integer, so it unboxes straight to
                    // ulong, and WMI property names are case-insensitive. For example,
                    // 17,179,869,184 bytes gives "16.00 GB".
                    value = BytesToHumanFriendlyRepresentation((ulong)managementObject["totalphysicalmemory"]);

                    OperatingSystemInfo.Add(key, value);
                }

                query = new ObjectQuery("SELECT * FROM Win32_timezone");

                ManagementObjectSearcher searcher3 = new ManagementObjectSearcher(scope, query);

                // One "Time zone" entry is added from the Caption of the Win32_timezone instance
                // returned.
                foreach (ManagementObject managementObject in searcher3.Get())
                {
                    key = "Time zone";

                    value = managementObject["Caption"].ToString();

                    OperatingSystemInfo.Add(key, value);
                }

                // Each culture entry reads as its DisplayName followed by the culture name in
                // brackets, for example "English (United States) [en-US]". A null check guards
                // each one, and all three cultures are recorded even when they are equal.
                var installedCulture = CultureInfo.InstalledUICulture;

                if (installedCulture != null)
                {
                    key = "Installed UI Culture";

                    value = installedCulture.DisplayName + " [" + installedCulture.Name + "]";

                    OperatingSystemInfo.Add(key, value);
                }

                var currentCulture = CultureInfo.CurrentCulture;

                if (currentCulture != null)
                {
                    key = "Current Culture";

                    value = currentCulture.DisplayName + " [" + currentCulture.Name + "]";

                    OperatingSystemInfo.Add(key, value);
                }

                var currentUICulture = CultureInfo.CurrentUICulture;

                if (currentUICulture != null)
                {
                    key = "Current UI Culture";

                    value = currentUICulture.DisplayName + " [" + currentUICulture.Name + "]";

                    OperatingSystemInfo.Add(key, value);
                }

                // InputLanguage comes from Windows Forms. The entry is added only when both the
                // language and its culture are non-null.
                var currentInputLanguage = InputLanguage.CurrentInputLanguage;

                if (currentInputLanguage != null)
                {
                    var currentInputLanguageInformation = currentInputLanguage.Culture;

                    if (currentInputLanguageInformation != null)
                    {
                        key = "Current Input Language";

                        value = currentInputLanguageInformation.DisplayName + " [" + currentInputLanguageInformation.Name + "]";

                        OperatingSystemInfo.Add(key, value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only. CreateEmailBody carries on with whatever OperatingSystemInfo holds.
                Log.Error("ProblemReporterWindow.InitSystemInfoData() ==> Error message: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Formats one entry. With htmlFormat true it returns a TableRowTemplate row and ignores
        /// useColon. With htmlFormat false and useColon true it returns "name: value" plus NewLine.
        /// With both false it returns the name and NewLine and ignores the value, which is how
        /// headings are written. For example, ("Target", "Foo", false) gives "Target: Foo" followed
        /// by a line break.
        /// </summary>
        private static string CreateNameAndValue(string name, object value, bool htmlFormat = true, bool useColon = true)
        {
            if (!htmlFormat)
            {
                if (!useColon)
                {
                    return name + NewLine;
                }

                return string.Format(TextRowTemplate, name, value, NewLine);
            }

            // The value object is formatted by string.Format, so a null value leaves the cell
            // empty.
            return string.Format(TableRowTemplate, name, value);
        }

        #endregion Private methods
    }
}
