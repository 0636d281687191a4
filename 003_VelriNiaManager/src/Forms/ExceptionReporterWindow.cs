/*
 * Shows a small top-most dialog after an unhandled exception and, when the user clicks the send
 * button, packages an HTML diagnostic report as a help-desk ticket. The constructor fills the
 * read-only header boxes with product name, version and the current UTC date and time, and
 * collects operating-system facts into a static dictionary. Show then stores the exception and
 * copies its type, target, message and stack trace into properties before the window appears. On
 * send, CreateEmailBody fills one large HTML template from those properties, the text boxes, the
 * user settings, the system dictionary, screen data and a listing of the install folder, and the
 * handler attaches that report, the log file and a settings XML export to the ticket. CreateReport
 * builds the same report statically without exception data, and CreateEmailBody, CreateReport and
 * InitSystemInfoData catch and log their own failures instead of raising.
 */
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Freshdesk;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text;
using System.Web;
using System.Windows.Forms;
using static VelriNia.Common.Managers.FileManager;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Dialog form; an instance is useful only after Show has been called with a non-null
    /// exception, because the send handler reads the properties Show fills.
    /// </summary>
    public class ExceptionReporterWindow : Form
    {
        /// <summary>
        /// Set only by Show just before InitializeData runs; InitializeData dereferences it, and
        /// Show guarantees it is non-null by ignoring a null argument.
        /// </summary>
        private Exception _exception;
        #region HTML templates
        /// <summary>
        /// One bold cell spanning both columns; CreateHtmlRowsFromSettings uses it with an empty
        /// string to end the settings block with a blank separator row.
        /// </summary>
        private const string TableHeaderTemplate = "<tr><td colspan='2' style='font-weight: bold; text_align: center;'>{0}</td></tr>";

        private const string TableRowTitleFirstPartTemplate = "<center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>";

        private const string TableRowTitleLastPartTemplate = "</span></center>";

        /// <summary>
        /// Centered, underlined heading text; it is placed inside the label cell of
        /// TableRowTemplate to form section title rows, the same markup BodyTemplate writes by hand
        /// for its own section headings.
        /// </summary>
        private const string TableRowTitleTemplate = "<center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>{0}</span></center>";

        private const string TableRowFirstPartTemplate = "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>";

        /// <summary>
        /// Two-column row: {0} is the bold label in a 200px cell and {1} the value. Every system,
        /// screen, folder and settings row is produced through this template, and the values are
        /// inserted as they are.
        /// </summary>
        private const string TableRowTemplate = "<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>{0}</td><td>{1}</td></tr>";


        /// <summary>
        /// Placeholders: {0} logo URL, {1} and {2} the product name and the word placed after it,
        /// {3} name with build configuration, {4} version, {5} install folder, {15} process memory,
        /// {6} settings rows, {7} and {8} UTC date and time, {9} the user's description, {10} to
        /// {13} exception type, target, message and stack trace, {14} system rows, {16} screen
        /// rows, {17} install folder rows. CreateEmailBody and CreateReport both pass all 18
        /// arguments by index, so a new placeholder needs a matching argument in both.
        /// </summary>
        private const string BodyTemplate = "<html><head><meta charset='utf-8' /><title></title></head><body style='font-size: 15px;'><div><img src='{0}' alt='' /></div><br/><br/><div><span>Dear administrator,</span><p>We got the message about the new error that occurred in the <span style='font-weight: bold;'>{1} {2}</span>.</p><br /><br /><table style='width: 100%; border: 1px solid grey;'><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Application data</span></center></td><td></td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Application name</td><td>{3}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Version</td><td>{4}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Folder name</td><td>{5}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>App used memory</td><td>{15}</td></tr>{6}<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Error data</span></center></td><td></td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Date (UTC)</td><td>{7}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Time (UTC)</td><td>{8}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Short description</td><td>{9}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Type full name</td><td>{10}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Target</td><td>{11}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Error message</td><td>{12}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'>Stack trace</td><td>{13}</td></tr><tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Windows OS data</span></center></td><td></td></tr>{14}<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Hardware data</span></center></td><td></td></tr>{16}<tr><td style='width: 200px; font-weight: bold; vertical-align: top;'><center><span style='font-weight: bold; font-size: 18px; color: gray; text-decoration: underline;'>Installed resources</span></center></td><td></td></tr>{17}</table></div><br /><br /><br /><br /><div id='mail-footer'>Please don't reply to this email.<br /><br />*** Mail Delivery System  ***</div></body></html>";
        #endregion

        /// <summary>
        /// Passed as placeholder {0} of BodyTemplate, so the report shows this image at the top.
        /// </summary>
        private const string LogoUrl = "https://assets.example/img/logo/225x64-full.png";

        /// <summary>
        /// Ticket address used when the email box is empty; it is also one of the three values that
        /// must be non-blank before any ticket is built.
        /// </summary>
        private const string DeveloperEmail = "bugreports@mailhost.example";

        /// <summary>
        /// Sent as the ticket's ResponderId when the user typed an email address; the value is
        /// passed through unchanged.
        /// </summary>
        private const long TestAccountFreshdeskGroupId = 5008773392;

        /// <summary>
        /// ResponderId used when the email box is empty, together with a Closed ticket status.
        /// </summary>
        private const long CoreFreshdeskGroupId = 5008773334;

        private IContainer components;
        private Label lblMessage;
        /// <summary>
        /// Free text from the user; it becomes both the ticket Description and placeholder {9} of
        /// the report, where blank text is shown as "-".
        /// </summary>
        private TextBox textBoxUserMessage;
        /// <summary>
        /// Set once at construction; CreateEmailBody reads the report time back from this box, so
        /// the report shows when the window was built, not when Send was clicked.
        /// </summary>
        private TextBox textBoxTime;
        private TextBox textBoxApplication;
        /// <summary>
        /// Same as the time box: the report's date comes from this text, not from the moment of
        /// sending.
        /// </summary>
        private TextBox textBoxDate;
        private TextBox textBoxVersion;
        private Label lblDescribeTheBug;
        private Label lblTime;
        private Label lblApplication;
        private Label lblDate;
        private Label lblVersion;
        private PictureBox pictureBoxErrorBig;
        private Button btnSendReport;
        private Button btnCancel;
        private PictureBox pictureBoxHorizontalLine;
        private Label lblEmail;
        /// <summary>
        /// Any non-empty text, whitespace included, switches the ticket to the user's address, the
        /// first group constant and Open status.
        /// </summary>
        private TextBox textBoxEmail;

        /// <summary>
        /// Order matters: InitializeComponent creates the controls that InitializeControls and
        /// ApplyCurrentLocalization write to. The exception is not known yet; Show supplies it
        /// later.
        /// </summary>
        public ExceptionReporterWindow()
        {
            InitializeComponent();

            InitializeControls();

            // Rebuilds the static OperatingSystemInfo for every new window; a WMI failure is
            // logged inside and leaves only the entries added before it.
            InitSystemInfoData();

            // Runs last so the resource strings replace the designer's English texts.
            ApplyCurrentLocalization();
        }

        /// <summary>
        /// Static, so it is shared by all windows and by CreateReport; each InitSystemInfoData call
        /// replaces it with a new dictionary before filling it.
        /// </summary>
        private static Dictionary<string, string> OperatingSystemInfo { get; set; }

        /// <summary>
        /// "VelriNia.Manager.Forms.ExceptionReporterWindow"
        /// </summary>
        private string TypeFullName { get; set; }
        /// <summary>
        /// "Method Show"
        /// </summary>
        private string Target { get; set; }
        /// <summary>
        /// "Show message error"
        /// </summary>
        private string ErrorMessage { get; set; }
        /// <summary>
        /// particular exception StackTrace gets overwritten by new StackTrace where the new throw of exception happens.
        /// For this reason the StackTrace must be saved in InitializeData and that saved value for StackTrace must be shown in text area of exception window.
        /// </summary>
        private string StackTrace { get; set; }

        #region Methods------------------------------------------------------------
        /// <summary>
        /// Fills the read-only header boxes. The date uses the current culture's short date pattern
        /// while the time is forced to the en-US 12-hour form, so 14:05 UTC shows as 02:05 PM
        /// whatever the user's locale.
        /// </summary>
        private void InitializeControls()
        {
            FormHelper.InitializeFontFamily(this);

            textBoxApplication.Text = Application.ProductName;
            textBoxVersion.Text = Application.ProductVersion;
            var now = DateTime.UtcNow;
            textBoxDate.Text = now.ToShortDateString();
            textBoxTime.Text = now.ToString("hh:mm tt", new CultureInfo("en-US"));

            pictureBoxHorizontalLine.BackColor = FormHelper.HorizontalLineBackColor;

            // Escape closes the dialog through btnCancel, whose DialogResult is Cancel.
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Extracts the data from the field _exception
        /// </summary>
        private void InitializeData()
        {
            // A null TargetSite or DeclaringType, for example for an exception that was created
            // but never thrown, leaves all four properties null; CreateEmailBody then prints "-"
            // for each.
            try
            {
                MemberInfo targetSite = _exception.TargetSite;

                if (targetSite != null && targetSite.DeclaringType != null)
                {
                    TypeFullName = targetSite.DeclaringType.ToString();
                    // Example: an exception thrown inside a constructor gives "Constructor .ctor".
                    Target = $"{targetSite.MemberType} {targetSite.Name}";
                    ErrorMessage = _exception.Message;
                    // String.ToString(IFormatProvider) returns the same string. A null stack trace
                    // throws here and is swallowed below, after the first three properties have
                    // already been set.
                    StackTrace = _exception.StackTrace.ToString(CultureInfo.InvariantCulture);
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Copies the current resource strings onto the labels and buttons; it must run after
        /// InitializeComponent, which would otherwise overwrite these texts.
        /// </summary>
        private void ApplyCurrentLocalization()
        {
            lblMessage.Text = Strings.ExceptionReporterMessage;
            lblApplication.Text = Strings.Application;
            lblVersion.Text = Strings.VersionLable;
            lblDate.Text = Strings.Date;
            lblTime.Text = Strings.Time;
            lblDescribeTheBug.Text = Strings.DescribeTheBug;
            btnCancel.Text = Strings.Cancel;
            btnSendReport.Text = Strings.SendReport;
        }

        /// <summary>
        /// Builds the key/value pairs shown under Windows OS data. Entries are added in this order:
        /// admin flag, Win32_OperatingSystem fields, installed .NET versions, CLR version,
        /// Win32_ComputerSystem fields, time zone and four culture entries. Dictionary.Add throws
        /// on a repeated key, so a WMI class returning a second instance would throw on its first
        /// key; the catch logs it and the dictionary keeps what was added so far.
        /// </summary>
        private static void InitSystemInfoData()
        {
            try
            {
                // A new instance is assigned before any WMI call, so after a failure callers see a
                // partial dictionary rather than data from an earlier call.
                OperatingSystemInfo = new Dictionary<string, string>();

                // The parameterless scope targets the local machine's default WMI namespace, where
                // these Win32 classes live.
                var scope = new ManagementScope();

                var query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");

                var searcher = new ManagementObjectSearcher(scope, query);

                var winOsInfos = searcher.Get();

                string key = "User is an admin";

                string value = SecurityManager.IsUserAdministrator() ? "Yes" : "No";

                OperatingSystemInfo.Add(key, value);

                foreach (var objWinOsInfo in winOsInfos)
                {
                    key = "Operating system";
                    // The indexer throws for an unknown property and ToString throws on a null
                    // value; either ends collection through the catch.
                    value = objWinOsInfo["Caption"].ToString();
                    OperatingSystemInfo.Add(key, value);

                    key = "Version";
                    value = objWinOsInfo["Version"].ToString();
                    OperatingSystemInfo.Add(key, value);

                    key = "Windows directory";
                    value = objWinOsInfo["WindowsDirectory"].ToString();
                    OperatingSystemInfo.Add(key, value);
                }

                var installedNetFrameworkVersions = GetInstalledNetFrameworkVersions();

                key = ".NET Framework";

                // Versions are joined with "; ", so two versions "a" and "b" give "a; b"; an empty
                // sequence gives an empty value.
                value = string.Join("; ", installedNetFrameworkVersions);

                OperatingSystemInfo.Add(key, value);

                key = "CLR";
                // Version of the runtime executing this process, distinct from the list of
                // installed framework versions above.
                value = Environment.Version.ToString();
                OperatingSystemInfo.Add(key, value);

                query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");

                var searchObjectComputerSystem = new ManagementObjectSearcher(scope, query);

                var computerSystemObjects = searchObjectComputerSystem.Get();

                foreach (var computerSystemObject in computerSystemObjects)
                {
                    key = "System type";
                    value = computerSystemObject["SystemType"].ToString();
                    OperatingSystemInfo.Add(key, value);

                    key = "Total physical memory";
                    // The WMI uint64 value is unboxed as ulong; a value boxed as another type
                    // would throw InvalidCastException and end collection. Example: 17,179,869,184
                    // bytes shows as 16.00 GB.
                    value = BytesToHumanFriendlyRepresentation((ulong)computerSystemObject["totalphysicalmemory"]);
                    OperatingSystemInfo.Add(key, value);
                }

                query = new ObjectQuery("SELECT * FROM Win32_timezone");

                var searchObjectTimezone = new ManagementObjectSearcher(scope, query);

                var timezonesObjects = searchObjectTimezone.Get();

                foreach (var timezonesObject in timezonesObjects)
                {
                    key = "Time zone";
                    value = timezonesObject["Caption"].ToString();
                    OperatingSystemInfo.Add(key, value);
                }

                //Culture
                var installedUiCulture = CultureInfo.InstalledUICulture;

                if (installedUiCulture != null)
                {
                    key = "Installed UI Culture";
                    value = installedUiCulture.DisplayName + " [" + installedUiCulture.Name + "]";
                    OperatingSystemInfo.Add(key, value);
                }

                var currentCulture = CultureInfo.CurrentCulture;

                if (currentCulture != null)
                {
                    key = "Current Culture";
                    value = currentCulture.DisplayName + " [" + currentCulture.Name + "]";
                    OperatingSystemInfo.Add(key, value);
                }

                var currentUiCulture = CultureInfo.CurrentUICulture;

                if (currentUiCulture != null)
                {
                    key = "Current UI Culture";
                    value = currentUiCulture.DisplayName + " [" + currentUiCulture.Name + "]";
                    OperatingSystemInfo.Add(key, value);
                }

                // InputLanguage comes from Windows Forms; both it and its Culture are checked
                // before the entry is added.
                var keyboardLanguage = InputLanguage.CurrentInputLanguage;

                if (keyboardLanguage != null)
                {
                    var inputLanguage = keyboardLanguage.Culture;

                    if (inputLanguage != null)
                    {
                        key = "Current Input Language";
                        value = inputLanguage.DisplayName + " [" + inputLanguage.Name + "]";
                        OperatingSystemInfo.Add(key, value);
                    }
                }

            }
            catch (Exception exception)
            {
                // Logged, not rethrown, so the constructor and CreateReport continue with a
                // partial dictionary.
                Log.Error($"ExceptionReporterWindow.InitSystemInfoData() ==> Error message: {exception.Message}", exception);
            }
        }

        /// <summary>
        /// Instance counterpart of CreateReport: same collectors, but date and time come from the
        /// header boxes and placeholders {9} to {13} come from the user's text and the exception
        /// properties, each blank value replaced by "-". Returns null if any step throws, which
        /// makes btnSend_Click skip the ticket.
        /// </summary>
        private string CreateEmailBody(string logoUrl)
        {
            string emailBody = null;

            try
            {
                var fullProductVersionName = Settings.FullProductVersionName;

                // Example shape: "Product X [Release]", the full product name followed by the
                // build configuration in brackets.
                string appData =
                    $"{fullProductVersionName} [{BuildConfigurationManager.BuildConfiguration}]";

                var applicationVersion = Application.ProductVersion;
                var directoryPath = GetApplicationDirectoryPath();
                var applicationUsedMemory = GetApplicationUsedMemory();

                var settings = CreateHtmlRowsFromSettings();

                string errorDate = textBoxDate.Text;

                string errorTime = textBoxTime.Text;

                string userMessage = (string.IsNullOrWhiteSpace(textBoxUserMessage.Text))
                    ? "-"
                    : textBoxUserMessage.Text;

                string typeFullName = (string.IsNullOrWhiteSpace(TypeFullName)) ? "-" : TypeFullName;

                string target = (string.IsNullOrWhiteSpace(Target)) ? "-" : Target;

                string errorMessage = (string.IsNullOrWhiteSpace(ErrorMessage)) ? "-" : ErrorMessage;

                // Windows line breaks become <br /> so each stack frame appears on its own line in
                // the HTML.
                string stackTrace = (string.IsNullOrWhiteSpace(StackTrace)) ? "-" : StackTrace.Replace("\r\n", "<br />");

                // Reads the static dictionary filled at construction, not a fresh snapshot.
                var htmlRowsFromSystemInfo = CreateHtmlRowsFromSystemInfo(OperatingSystemInfo);

                var htmlRowsFromScreensInformation = CreateHtmlRowsFromScreensInformation();

                var htmlRowsFromInstalledFoldersFiles = CreateHtmlRowsFromInstalledFoldersFiles();

                // Arguments follow the placeholder indices, so applicationUsedMemory is passed as
                // the sixteenth argument ({15}) even though the template shows it earlier than
                // {6}.
                emailBody = string.Format(BodyTemplate,
                    logoUrl,
                    fullProductVersionName,
                    "application",
                    appData,
                    applicationVersion,
                    directoryPath,
                    settings,
                    errorDate,
                    errorTime,
                    userMessage,
                    typeFullName,
                    target,
                    errorMessage,
                    stackTrace,
                    htmlRowsFromSystemInfo,
                    applicationUsedMemory,
                    htmlRowsFromScreensInformation,
                    htmlRowsFromInstalledFoldersFiles);
            }
            catch (Exception exception)
            {
                Log.Error($"ExceptionReporterWindow.CreateEmailBody() ==> Error message: {exception.Message}", exception);
            }

            return emailBody;
        }

        /// <summary>
        /// Creates the report with the current state of the application
        /// </summary>
        /// <returns>The string of the long email body.</returns>
        public static string CreateReport()
        {
            // Static variant that needs no window: date and time are taken now, the five user and
            // exception fields are "-", and InitSystemInfoData is rerun, which also replaces the
            // dictionary any open window reads. Returns null when a step throws.
            string emailBody = null;

            try
            {
                var fullProductVersionName = Settings.FullProductVersionName;

                string appData =
                    $"{fullProductVersionName} [{BuildConfigurationManager.BuildConfiguration}]";

                var applicationVersion = Application.ProductVersion;
                var directoryPath = GetApplicationDirectoryPath();
                var applicationUsedMemory = GetApplicationUsedMemory();

                var settings = CreateHtmlRowsFromSettings();

                var now = DateTime.UtcNow;

                string errorDate = now.ToShortDateString();

                string errorTime = now.ToString("hh:mm tt", new CultureInfo("en-US"));

                // Must run before CreateHtmlRowsFromSystemInfo so the static dictionary exists and
                // reflects the current system; its own failures are logged inside.
                InitSystemInfoData();

                var htmlRowsFromSystemInfo = CreateHtmlRowsFromSystemInfo(OperatingSystemInfo);

                var htmlRowsFromScreensInformation = CreateHtmlRowsFromScreensInformation();

                var htmlRowsFromInstalledFoldersFiles = CreateHtmlRowsFromInstalledFoldersFiles();

                emailBody = string.Format(BodyTemplate,
                    LogoUrl,
                    fullProductVersionName,
                    "application",
                    appData,
                    applicationVersion,
                    directoryPath,
                    settings,
                    errorDate,
                    errorTime,
                    "-",
                    "-",
                    "-",
                    "-",
                    "-",
                    htmlRowsFromSystemInfo,
                    applicationUsedMemory,
                    htmlRowsFromScreensInformation,
                    htmlRowsFromInstalledFoldersFiles);
            }
            catch (Exception exception)
            {
                // The failure is logged and the method returns null, so callers must handle a null
                // report.
                Log.Error($"ExceptionReporterWindow.CreateShortEmailBody() ==> Error message: {exception.Message}", exception);
            }

            return emailBody;
        }

        private static string GetApplicationDirectoryPath()
        {
            // The folder the application was loaded from; CreateHtmlRowsFromInstalledFoldersFiles
            // lists its contents.
            var applicationRootFolderPath = AppDomain.CurrentDomain.BaseDirectory;

            return applicationRootFolderPath;
        }

        private static string GetApplicationUsedMemory()
        {
            try
            {
                // Private bytes of this process, converted by BytesToHumanFriendlyRepresentation;
                // 157,286,400 bytes gives 150.00 MB in an en-US culture. Any failure yields
                // "unknown" instead of aborting the report.
                var privateMemorySize64 = Process.GetCurrentProcess().PrivateMemorySize64;

                string applicationUsedMemory = BytesToHumanFriendlyRepresentation((ulong)privateMemorySize64);

                return applicationUsedMemory;
            }
            catch
            {
                return "unknown";
            }
        }

        private static IEnumerable<string> GetInstalledNetFrameworkVersions()
        {
            // Thin wrapper kept so InitSystemInfoData reads the version list through one local
            // call.
            return DotNetFrameworkManager.GetInstalledNetFrameworkVersions();
        }

        /// <summary>
        /// One TableRowTemplate row per entry, each followed by a newline, in the dictionary's
        /// enumeration order. A null dictionary would throw in the loop; both callers pass the
        /// static one after InitSystemInfoData has assigned it.
        /// </summary>
        private static string CreateHtmlRowsFromSystemInfo(Dictionary<string, string> systemInfo)
        {
            var stringBuilder = new StringBuilder();

            foreach (var info in systemInfo)
            {
                stringBuilder.AppendLine(string.Format(TableRowTemplate, info.Key, info.Value));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// First row describes the virtual screen, then one row per monitor numbered from 1, so two
        /// screens give "Monitor 1" and "Monitor 2".
        /// </summary>
        private static string CreateHtmlRowsFromScreensInformation()
        {
            var stringBuilder = new StringBuilder();

            //Line that shows Virtual Screen dimensions:
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "Virtual screen",
                WinApiManager.GetVirtualScreenData()));

            //List with strings that contain ResolutionRate of every real Screen:
            var screenInformation = WinApiManager.GetAllScreensInformation();

            for (int i = 0; i < screenInformation.Count; i++)
            {
                stringBuilder.AppendLine(string.Format(TableRowTemplate,
                    "Monitor " + (i + 1),
                    screenInformation[i]));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Lists the install folder: one row with sorted subfolder names and one row holding a
        /// nested table of file name and file version per file. When the folder does not exist a
        /// single row says so instead.
        /// </summary>
        private static string CreateHtmlRowsFromInstalledFoldersFiles()
        {
            var stringBuilder = new StringBuilder();

            string directoryPath = GetApplicationDirectoryPath();

            if (System.IO.Directory.Exists(directoryPath))
            {
                //Create HTML for folders:
                var folderNames = new List<string>();

                string[] folders = System.IO.Directory.GetDirectories(directoryPath);

                foreach (string folder in folders)
                {
                    string folderName = System.IO.Path.GetFileName(folder);

                    folderNames.Add(folderName);
                }

                // Example: subfolders "x" and "a" produce "a, x."; no subfolders produce just ".".
                string installedFolders = string.Join(", ",
                                              from d in folderNames
                                              orderby d
                                              select d) + ".";

                stringBuilder.AppendLine(string.Format(TableRowTemplate, "Folders", installedFolders));

                //Create HTML for files:
                var installedFilesElements = new List<string>();

                string[] files = System.IO.Directory.GetFiles(directoryPath);

                foreach (string filePath in files)
                {
                    string fileName = System.IO.Path.GetFileName(filePath);

                    // Files without version resources get a null FileVersion, which interpolates
                    // as an empty cell.
                    var versionInfo = FileVersionInfo.GetVersionInfo(filePath);
                    var elementRow = $"<tr><td>{fileName}</td><td>{versionInfo.FileVersion}</td></tr>";

                    installedFilesElements.Add(elementRow);
                }

                // Sorting the whole row strings amounts to sorting by file name, because every row
                // starts with the same "<tr><td>" prefix.
                var filesInHtmlTable = $"<table>{string.Join(string.Empty, from f in installedFilesElements
                                                                           orderby f
                                                                           select f)}</table>";

                stringBuilder.AppendLine(string.Format(TableRowTemplate, "Files", filesInHtmlTable));
            }
            else
            {
                string applicationDirectory = GetApplicationDirectoryPath();

                stringBuilder.AppendLine(string.Format(TableRowTemplate,
                    "Application directory",
                    "The directory does not exist: " + directoryPath));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces the rows placed into placeholder {6}: a title row, one row per user setting, a
        /// second title row for private data, and a closing blank row. Values go through
        /// string.Format, so booleans and enums print their ToString names.
        /// </summary>
        private static string CreateHtmlRowsFromSettings()
        {
            var stringBuilder = new StringBuilder();

            // A title row is an ordinary two-column row whose label cell holds
            // TableRowTitleTemplate markup and whose value cell is empty.
            stringBuilder.AppendLine(string.Format(TableRowTemplate, string.Format(TableRowTitleTemplate, "User's settings"), string.Empty));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "AlwaysOnTopState",
                Settings.Instance.AlwaysOnTopState));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "ActiveNotification",
                Settings.Instance.ActiveNotification));

            // Only entries whose value is true are listed, by key; when none is true the cell is
            // empty.
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "AdditionalFiles",
                string.Join(", ", from file in AdditionalFiles
                                  where file.Value
                                  select file.Key)));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "AudioMessage",
                Settings.Instance.AudioMessage));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "CheckUpdatesStartup",
                Settings.Instance.CheckUpdatesStartup));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "CloseAppAction",
                Settings.Instance.CloseAppAction));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "DateTimeColumnVisible",
                Settings.Instance.DateTimeColumnVisible));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "DisplayClipFileTypeContextMenu",
                Settings.Instance.DisplayClipFileTypeContextMenu));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "DisplayClipSizeContextMenu",
                Settings.Instance.DisplayClipSizeContextMenu));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "DisplayDeleteConfirmationDialog",
                Settings.Instance.DisplayDeleteConfirmationDialog));

            // Same filter as AdditionalFiles: only clip types switched on are listed.
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "PreviewClipTypes",
                string.Join(", ", from clipType in Settings.Instance.PreviewClipTypes
                                  where clipType.Value
                                  select clipType.Key.ToString())));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "DisplayFileExtensions",
                Settings.Instance.DisplayFileExtensions));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "DisplayImageThumbnailsInsteadOfIcons",
                Settings.Instance.DisplayImageThumbnailsInsteadOfIcons));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "EnableScreenshots",
                Settings.Instance.EnableScreenshots));

            // The three entry formats are joined with "; " in the order text, image, file.
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "EntryFormats",
                $"{Settings.Instance.EntryFormats.Text}; {Settings.Instance.EntryFormats.Image}; {Settings.Instance.EntryFormats.File}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "SimplifyFormatting",
                Settings.Instance.SimplifyFormatting));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "EnableImageTransparencyOnClipboard",
                Settings.Instance.EnableImageTransparencyOnClipboard));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "CopyUsedSavedClipToLatestClips",
                Settings.Instance.CopyUsedSavedClipToLatestClips));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "FileSizeColumnVisible",
                Settings.Instance.FileSizeColumnVisible));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "OptionsWithSingleStatus",
                string.Join(", ", Settings.OptionsWithSingleStatus)));

            // Each hotkey prints as Key1-Key2-Key3 followed by Enabled or Disabled, e.g. "A-B-C
            // Enabled".
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalAttachToClipboardKeys",
                $"{Settings.Instance.GlobalAttachToClipboardKeys.Key1}-{Settings.Instance.GlobalAttachToClipboardKeys.Key2}-{Settings.Instance.GlobalAttachToClipboardKeys.Key3} {((Settings.Instance.GlobalAttachToClipboardKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalSimplifyFormattingKeys",
                $"{Settings.Instance.GlobalSimplifyFormattingKeys.Key1}-{Settings.Instance.GlobalSimplifyFormattingKeys.Key2}-{Settings.Instance.GlobalSimplifyFormattingKeys.Key3} {((Settings.Instance.GlobalSimplifyFormattingKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalCreateNewBlankClipKeys",
                $"{Settings.Instance.GlobalCreateNewBlankClipKeys.Key1}-{Settings.Instance.GlobalCreateNewBlankClipKeys.Key2}-{Settings.Instance.GlobalCreateNewBlankClipKeys.Key3} {((Settings.Instance.GlobalCreateNewBlankClipKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalOpenRecentClipInEditorKeys",
                $"{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key1}-{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key2}-{Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key3} {((Settings.Instance.GlobalOpenRecentClipInEditorKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalSaveRecentClipAsFileKeys",
                $"{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key1}-{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key2}-{Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key3} {((Settings.Instance.GlobalSaveRecentClipAsFileKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate, 
                "GlobalShowActionMenuKeys",
                $"{Settings.Instance.GlobalShowActionMenuKeys.Key1}-{Settings.Instance.GlobalShowActionMenuKeys.Key2}-{Settings.Instance.GlobalShowActionMenuKeys.Key3} {((Settings.Instance.GlobalShowActionMenuKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalShowTranslateMenuKeys",
                $"{Settings.Instance.GlobalShowTranslateMenuKeys.Key1}-{Settings.Instance.GlobalShowTranslateMenuKeys.Key2}-{Settings.Instance.GlobalShowTranslateMenuKeys.Key3} {((Settings.Instance.GlobalShowTranslateMenuKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate, 
                "GlobalContextMenuKeys",
                $"{Settings.Instance.GlobalContextMenuKeys.Key1}-{Settings.Instance.GlobalContextMenuKeys.Key2}-{Settings.Instance.GlobalContextMenuKeys.Key3} {((Settings.Instance.GlobalContextMenuKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalContextMenuPinnedClipsHotKeys",
                $"{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key1}-{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key2}-{Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key3} {((Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalScreenshotKeys",
                $"{Settings.Instance.GlobalScreenshotKeys.Key1}-{Settings.Instance.GlobalScreenshotKeys.Key2}-{Settings.Instance.GlobalScreenshotKeys.Key3} {((Settings.Instance.GlobalScreenshotKeys.Enabled) ? "Enabled" : "Disabled")}"));

            // The third part here is an abbreviation string rather than a key, and it is
            // HTML-encoded so characters such as < or & display as text.
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "GlobalPinnedClipsHotKeys",
                $"{Settings.Instance.GlobalPinnedClipsHotKeys.Key1}-{Settings.Instance.GlobalPinnedClipsHotKeys.Key2}-{HttpUtility.HtmlEncode(Settings.Instance.GlobalPinnedClipsHotKeys.NumbersKeysAbbreviation)} {((Settings.Instance.GlobalPinnedClipsHotKeys.Enabled) ? "Enabled" : "Disabled")}"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "HideWindowAfterClipWasSelected",
                Settings.Instance.HideWindowAfterClipWasSelected));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "ImageTitleFormat",
                Settings.Instance.ImageTitleFormat));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "HideWindowBeforeScreenRecording",
                Settings.Instance.HideWindowBeforeScreenRecording));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "ScreenRecordGif",
                Settings.Instance.ScreenRecordGif.ToString()));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "ScreenRecordMp4",
                Settings.Instance.ScreenRecordMp4.ToString()));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "LanguageCode",
                Settings.Instance.LanguageCode));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "CopyMenuActionsShowDescriptions",
                Settings.Instance.CopyMenuActionsShowDescriptions));

            // The row is added only when a stored window location exists.
            object lastWindowLocation = Settings.GetLastWindowLocation();

            if (lastWindowLocation != null)
            {
                stringBuilder.AppendLine(string.Format(TableRowTemplate,
                    "LastWindowLocation",
                    lastWindowLocation));
            }

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "MaxNumberLatestClips",
                Settings.Instance.MaxNumberLatestClips));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "MaxNumberLatestClipsContextMenu",
                Settings.Instance.MaxNumberLatestClipsContextMenu));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "MouseDoubleClickingEditClip",
                Settings.Instance.MouseDoubleClickingEditClip));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "WhenUsingLatestClipAction",
                Settings.Instance.WhenUsingLatestClipAction));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "RecoverClipboard",
                Settings.Instance.RemoveAllLatestClipsOnProgramExit));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "RtfEditorWordWrapOption",
                Settings.Instance.RtfEditorWordWrapOption));

            // Each saved root folder prints as name, path and type separated by " - ", with
            // folders separated by ", ".
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "SavedRootFolders",
                string.Join(", ", from folder in Settings.Instance.SavedRootFolders
                                  select $"{folder.CustomName} - {folder.FolderPath} - {folder.FolderType}")));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "TextEditorWordWrapOption",
                Settings.Instance.TextEditorWordWrapOption));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "TypeColumnVisible",
                Settings.Instance.TypeColumnVisible));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "UseFriendlyTimeInGrid",
                Settings.Instance.UseFriendlyTimeInGrid));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "ListViewViewMode",
                Settings.Instance.ListViewViewMode));

            stringBuilder.AppendLine(string.Format(TableRowTemplate, string.Format(TableRowTitleTemplate, "Private data of the application"), string.Empty));

            // Only whether a password is set is reported; the value itself is replaced by
            // asterisks.
            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "CryptoPassword",
                (Settings.CryptoPassword != null) ? "******" : "-"));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "LatestClipsFolderName",
                Settings.Instance.LatestClipsFolderName));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "LogFileFullName",
                Settings.Instance.LogFileFullName));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "StartupWithWindows",
                Settings.Instance.StartupWithWindows));

            stringBuilder.AppendLine(string.Format(TableRowTemplate,
                "High DPI scaling",
                Settings.Instance.AppDpiScaling));

            // Blank full-width row that separates the settings from the Error data heading that
            // follows in the template.
            stringBuilder.AppendLine(string.Format(TableHeaderTemplate, string.Empty));

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Thresholds are checked from largest down: above 1,073,741,824 bytes (1024 cubed) the
        /// value is shown in GB, above 1,024,000 in MB, above 1024 in KB, with two decimals from
        /// the F format; otherwise the raw count. Example: 3,221,225,472 gives 3.00 GB, 2048 gives
        /// 2.00 KB, and 1024 gives "1024" with no unit. includeSymbol false drops the unit suffix.
        /// </summary>
        private static string BytesToHumanFriendlyRepresentation(ulong bytes, bool includeSymbol = true)
        {
            if (bytes > 1073741824)
            {
                return string.Format((includeSymbol) ? "{0:F} GB" : "{0:F}", bytes / 1024.0 / 1024 / 1024);
            }

            if (bytes > 1024000)
            {
                return string.Format((includeSymbol) ? "{0:F} MB" : "{0:F}", bytes / 1024.0 / 1024);
            }

            if (bytes > 1024)
            {
                return string.Format((includeSymbol) ? "{0:F} KB" : "{0:F}", bytes / 1024.0);
            }

            return bytes.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// With a null exception nothing happens and no window is shown. Otherwise the exception
        /// data is captured before the window appears, so it is ready when Send is clicked; modal
        /// display blocks the caller until the window closes.
        /// </summary>
        internal void Show(Exception exception, bool modalWindow)
        {
            if (exception != null)
            {
                _exception = exception;

                InitializeData();

                if (modalWindow)
                {
                    ShowDialog();
                }
                else
                {
                    // This call resolves to the inherited parameterless Form.Show, not to this
                    // two-argument method.
                    Show();
                }
            }
        }

        #region Event handlers-----------------------------------------------------

        /// <summary>
        /// Closes without sending; the button's DialogResult already makes the result Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the subject and HTML report and posts a ticket only when the address, subject and
        /// report are all non-blank; a null report skips posting, yet the window still closes with
        /// OK.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            var fullProductVersionName = Settings.FullProductVersionName;

            string subject = fullProductVersionName + " - Bug report";

            var emailBody = CreateEmailBody(LogoUrl);

            if (!string.IsNullOrWhiteSpace(DeveloperEmail) &&
                !string.IsNullOrWhiteSpace(subject) &&
                !string.IsNullOrWhiteSpace(emailBody))
            {
                // -------------------------------------------------------------
                // Freshdesk section
                var api = new FreshdeskClient();

                // Decides who the ticket belongs to, its responder and its status below.
                var toGet = !string.IsNullOrEmpty(textBoxEmail.Text);

                // The report is always the first attachment, UTF-8 encoded to match the template's
                // meta charset.
                var attachments = new List<FreshdeskAttachment>
                {
                    new FreshdeskAttachment(
                        fileName: $"{fullProductVersionName} - report.html", 
                        attachmentBodyMimeType: "text/html",
                        attachmentBody: Encoding.UTF8.GetBytes(emailBody)
                    )
                };

                // The log is attached only when its file exists at the path stored in the
                // settings.
                if (FileExists(Settings.Instance.LogFileFullName))
                {
                    var logText = ReadAllText(Settings.Instance.LogFileFullName, EntryType.Text);

                    attachments.Add(
                        new FreshdeskAttachment(
                            $"{fullProductVersionName} - log.txt",
                            "text/plain",
                            Encoding.UTF8.GetBytes(logText)));
                }

                // Exports the settings as XML into the temp folder; the file is attached only when
                // the export reports success.
                var isSettingsXmlCreated = ConfigurationManager.CreateSettingsXmlFile(Settings.Instance.TempFolderName, out string settingsXmlFileFullName);

                if (isSettingsXmlCreated)
                {
                    var settingsXmlText = ReadAllText(settingsXmlFileFullName, EntryType.Text);

                    attachments.Add(
                        new FreshdeskAttachment(
                            $"{fullProductVersionName} - settings.xml",
                            "text/xml",
                            Encoding.UTF8.GetBytes(settingsXmlText)));
                }

                // With an email: the user's address, the first group constant and Open status;
                // without: the developer address, the core constant and Closed status.
                var ticket = new FreshdeskTicket
                {
                    UserEmail = toGet ? textBoxEmail.Text : DeveloperEmail,
                    Subject = subject,
                    Description = textBoxUserMessage.Text,
                    Attachments = attachments,
                    AppVersion = Application.ProductVersion,
                    TypeOfProblem = TypeOfProblem.UnhandledException,
                    ResponderId = toGet ? TestAccountFreshdeskGroupId : CoreFreshdeskGroupId,
                    Status = toGet ? TicketStatus.Open : TicketStatus.Closed
            };
                // Validation runs before any network call; its messages are shown to the user only
                // on failure.
                var isValid = ticket.Validate(out string[] errorMessages);

                if (isValid)
                {
                    try
                    {
                        // Any exception from posting is swallowed, so the window closes with OK
                        // whether or not the ticket arrived.
                        api.PostTicket(ticket);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Only a failed validation that has messages keeps the window open; one
                    // without messages falls through and closes with OK without posting.
                    if (errorMessages.Length > 0)
                    {
                        InformationManager.ShowMessageBox(string.Join(Environment.NewLine, errorMessages), this, MessageBoxIcon.Error, Strings.WrongValues);

                        return;
                    }
                }
                // -------------------------------------------------------------
            }

            // Reached after a post attempt, after a failed validation with no messages, or when
            // the report body is blank.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer component container when present, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a fixed 464x300 top-most dialog with no taskbar entry; the Click
        /// events of btnSendReport and btnCancel are wired to the handlers above. Most texts set
        /// here are replaced by ApplyCurrentLocalization right after construction.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ExceptionReporterWindow));
            lblMessage = new Label();
            textBoxUserMessage = new TextBox();
            textBoxTime = new TextBox();
            textBoxApplication = new TextBox();
            textBoxDate = new TextBox();
            textBoxVersion = new TextBox();
            lblDescribeTheBug = new Label();
            lblTime = new Label();
            lblApplication = new Label();
            lblDate = new Label();
            lblVersion = new Label();
            btnSendReport = new Button();
            btnCancel = new Button();
            pictureBoxErrorBig = new PictureBox();
            pictureBoxHorizontalLine = new PictureBox();
            lblEmail = new Label();
            textBoxEmail = new TextBox();
            ((ISupportInitialize)pictureBoxErrorBig).BeginInit();
            ((ISupportInitialize)pictureBoxHorizontalLine).BeginInit();
            SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.Location = new Point(47, 18);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(410, 30);
            lblMessage.TabIndex = 26;
            lblMessage.Text = " Message";
            // 
            // textBoxUserMessage
            // 
            textBoxUserMessage.Location = new Point(5, 175);
            textBoxUserMessage.Multiline = true;
            textBoxUserMessage.Name = "textBoxUserMessage";
            textBoxUserMessage.ScrollBars = ScrollBars.Vertical;
            textBoxUserMessage.Size = new Size(454, 86);
            textBoxUserMessage.TabIndex = 1;
            // 
            // textBoxTime
            // 
            textBoxTime.Location = new Point(300, 78);
            textBoxTime.Name = "textBoxTime";
            textBoxTime.ReadOnly = true;
            textBoxTime.Size = new Size(159, 20);
            textBoxTime.TabIndex = 24;
            // 
            // textBoxApplication
            // 
            textBoxApplication.Location = new Point(75, 52);
            textBoxApplication.Name = "textBoxApplication";
            textBoxApplication.ReadOnly = true;
            textBoxApplication.Size = new Size(159, 20);
            textBoxApplication.TabIndex = 23;
            // 
            // textBoxDate
            // 
            textBoxDate.Location = new Point(300, 52);
            textBoxDate.Name = "textBoxDate";
            textBoxDate.ReadOnly = true;
            textBoxDate.Size = new Size(159, 20);
            textBoxDate.TabIndex = 22;
            // 
            // textBoxVersion
            // 
            textBoxVersion.Location = new Point(75, 78);
            textBoxVersion.Name = "textBoxVersion";
            textBoxVersion.ReadOnly = true;
            textBoxVersion.Size = new Size(159, 20);
            textBoxVersion.TabIndex = 21;
            // 
            // lblDescribeTheBug
            // 
            lblDescribeTheBug.AutoSize = true;
            lblDescribeTheBug.Location = new Point(4, 159);
            lblDescribeTheBug.Name = "lblDescribeTheBug";
            lblDescribeTheBug.Size = new Size(93, 13);
            lblDescribeTheBug.TabIndex = 20;
            lblDescribeTheBug.Text = "Describe The Bug";
            // 
            // lblTime
            // 
            lblTime.AutoSize = true;
            lblTime.Location = new Point(261, 81);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(30, 13);
            lblTime.TabIndex = 19;
            lblTime.Text = "Time";
            // 
            // lblApplication
            // 
            lblApplication.AutoSize = true;
            lblApplication.Location = new Point(4, 55);
            lblApplication.Name = "lblApplication";
            lblApplication.Size = new Size(59, 13);
            lblApplication.TabIndex = 18;
            lblApplication.Text = "Application";
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.Location = new Point(261, 55);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(30, 13);
            lblDate.TabIndex = 17;
            lblDate.Text = "Date";
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(4, 81);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(42, 13);
            lblVersion.TabIndex = 16;
            lblVersion.Text = "Version";
            // 
            // btnSendReport
            // 
            btnSendReport.Location = new Point(360, 271);
            btnSendReport.Name = "btnSendReport";
            btnSendReport.Size = new Size(100, 26);
            btnSendReport.TabIndex = 28;
            btnSendReport.Text = "Send Report";
            btnSendReport.UseVisualStyleBackColor = true;
            btnSendReport.Click += new EventHandler(btnSend_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(4, 271);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 26);
            btnCancel.TabIndex = 27;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // pictureBoxErrorBig
            // 
            pictureBoxErrorBig.Image = Properties.Resources.error;
            pictureBoxErrorBig.Location = new Point(3, 4);
            pictureBoxErrorBig.Name = "pictureBoxErrorBig";
            pictureBoxErrorBig.Size = new Size(42, 40);
            pictureBoxErrorBig.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxErrorBig.TabIndex = 15;
            pictureBoxErrorBig.TabStop = false;
            // 
            // pictureBoxHorizontalLine
            // 
            pictureBoxHorizontalLine.BackColor = SystemColors.ActiveCaptionText;
            pictureBoxHorizontalLine.Location = new Point(5, 266);
            pictureBoxHorizontalLine.Name = "pictureBoxHorizontalLine";
            pictureBoxHorizontalLine.Size = new Size(454, 1);
            pictureBoxHorizontalLine.TabIndex = 38;
            pictureBoxHorizontalLine.TabStop = false;
            // 
            // lblEmail
            // 
            lblEmail.AutoSize = true;
            lblEmail.Location = new Point(4, 111);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(262, 13);
            lblEmail.TabIndex = 39;
            lblEmail.Text = "Leave us your email if you want to be notified about fix";
            // 
            // textBoxEmail
            // 
            textBoxEmail.Location = new Point(7, 127);
            textBoxEmail.Name = "textBoxEmail";
            textBoxEmail.Size = new Size(452, 20);
            textBoxEmail.TabIndex = 40;
            // 
            // ExceptionReporterWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(464, 300);
            Controls.Add(textBoxEmail);
            Controls.Add(lblEmail);
            Controls.Add(pictureBoxHorizontalLine);
            Controls.Add(btnSendReport);
            Controls.Add(btnCancel);
            Controls.Add(lblMessage);
            Controls.Add(textBoxUserMessage);
            Controls.Add(textBoxTime);
            Controls.Add(textBoxApplication);
            Controls.Add(textBoxDate);
            Controls.Add(textBoxVersion);
            Controls.Add(lblDescribeTheBug);
            Controls.Add(lblTime);
            Controls.Add(lblApplication);
            Controls.Add(lblDate);
            Controls.Add(lblVersion);
            Controls.Add(pictureBoxErrorBig);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExceptionReporterWindow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Oooops !";
            TopMost = true;
            ((ISupportInitialize)pictureBoxErrorBig).EndInit();
            ((ISupportInitialize)pictureBoxHorizontalLine).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
