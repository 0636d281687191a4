/*
 * Compares two images side by side in a six-row table covering encoded byte size, width, height,
 * horizontal and vertical resolution, and pixel format. The constructor fills the table with
 * placeholder rows. Form Load then starts a BackgroundWorker, which builds a fresh set of rows off
 * the UI thread. RunWorkerCompleted runs back on the UI thread and either swaps those rows in or
 * marks every result cell undefined, then hides the marquee progress bar. Column widths are set
 * only in code on creation and resize, because user drag-resizing is cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VelriNia.Manager.Core;
using VelriNia.Manager.Helpers;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Common.Extensions;

namespace VelriNia.Manager.Forms
{
    public partial class ImageDiffWindow : Form
    {
        /// <summary>
        /// Stored by reference from the constructor and read later on the worker thread by
        /// ReinitializeListViewContentData.
        /// </summary>
        private Image _image1 = null;
        private Image _image2 = null;

        /// <summary>
        /// Fixed width of the property-name column; ColumnWidthChanging pins column 0 to exactly
        /// this value.
        /// </summary>
        private const int _listViewContentDataFirstColumnWidth = 200;
        private const int _listViewContentDataLastColumnWidth = 100;

        /// <summary>
        /// Created and wired once in InitializeBackgroundWorkerManager and started once from the
        /// Load handler.
        /// </summary>
        private BackgroundWorker _imageComparingProcess;

        public ImageDiffWindow(Image image1, Image image2)
        {
            // InitializeComponent must run first because every later step touches the list view or
            // the form created here; InitializeEmptyListViewContentData adds the columns that
            // SetListViewContentDataColumnWidths needs.
            InitializeComponent();
            InitializeMembers(image1, image2);
            InitializeControls();
            InitializeBackgroundWorkerManager();
            InitializeEmptyListViewContentData();
            ApplyCurrentLocalization();
        }

        /// <summary>
        /// Rejects null images up front so the worker, which dereferences both without checks,
        /// never sees null.
        /// </summary>
        private void InitializeMembers(Image image1, Image image2)
        {
            if (image1 == null)
                throw new ArgumentNullException("image1");
            if (image2 == null)
                throw new ArgumentNullException("image2");

            _image1 = image1;
            _image2 = image2;
        }

        private void InitializeControls()
        {
            FormHelper.InitializeFontFamily(this);
        }

        private void ApplyCurrentLocalization()
        {
            // Replaces the designer's title with the product name plus a fixed suffix.
            Text = Settings.ApplicationProductName + " - Image Diff";
        }

        /// <summary>
        /// Builds a small HTML page with the localized error prefix and the message in a red span.
        /// DoWork passes it on as the worker result, and the completion handler only checks that
        /// the result is a string, not what it contains.
        /// </summary>
        private string CreateHtmlErrorMessage(string message)
        {
            string errorMessage = Strings.Error + ": " + message;

            StringBuilder sb = new StringBuilder();
            sb.Append("<html>\n<head>\n<style>\n");
            sb.Append("BODY { font-family: Verdana; font-size: 10pt }");
            sb.Append(".error-message { color:red; }\n");
            sb.Append("</style>\n</head>\n<body>\n");
            sb.Append("<span class='error-message'>" + errorMessage + "</span><br />\n");
            sb.Append("</body>\n</html>\n");
            return sb.ToString();
        }

        /// <summary>
        /// Adds the four columns (property, first image, second image, result) and six placeholder
        /// rows shown while the worker runs. The row order here must match the tuple order in
        /// ReinitializeListViewContentData, because the completion handler addresses rows by index
        /// 0 to 5 and column 3 as the result cell.
        /// </summary>
        private void InitializeEmptyListViewContentData()
        {
            listViewContentData.Columns.Add(new ColumnHeader { Text = Strings.ColumnNameProperties, TextAlign = HorizontalAlignment.Center });
            listViewContentData.Columns.Add(new ColumnHeader { Text = Strings.FirstImage, TextAlign = HorizontalAlignment.Center });
            listViewContentData.Columns.Add(new ColumnHeader { Text = Strings.SecondImage, TextAlign = HorizontalAlignment.Center });
            listViewContentData.Columns.Add(new ColumnHeader { Text = Strings.Result, TextAlign = HorizontalAlignment.Center });
            SetListViewContentDataColumnWidths(listViewContentData);

            // For example, if Strings.Processing were "Processing", each result cell would read
            // "processing...".
            string processingWord = (Strings.Processing + "...").ToLower();

            ListViewItem lviBytes = new ListViewItem(Strings.Bytes);
            lviBytes.SubItems.Add("-");
            lviBytes.SubItems.Add("-");
            lviBytes.SubItems.Add(processingWord);
            listViewContentData.Items.Add(lviBytes);

            ListViewItem lviWidth = new ListViewItem(Strings.Width);
            lviWidth.SubItems.Add("-");
            lviWidth.SubItems.Add("-");
            lviWidth.SubItems.Add(processingWord);
            listViewContentData.Items.Add(lviWidth);

            ListViewItem lviHeight = new ListViewItem(Strings.Height);
            lviHeight.SubItems.Add("-");
            lviHeight.SubItems.Add("-");
            lviHeight.SubItems.Add(processingWord);
            listViewContentData.Items.Add(lviHeight);

            ListViewItem lviHorizontalResolution = new ListViewItem(Strings.HorizontalResolution);
            lviHorizontalResolution.SubItems.Add("-");
            lviHorizontalResolution.SubItems.Add("-");
            lviHorizontalResolution.SubItems.Add(processingWord);
            listViewContentData.Items.Add(lviHorizontalResolution);

            ListViewItem lviVerticalResolution = new ListViewItem(Strings.VerticalResolution);
            lviVerticalResolution.SubItems.Add("-");
            lviVerticalResolution.SubItems.Add("-");
            lviVerticalResolution.SubItems.Add(processingWord);
            listViewContentData.Items.Add(lviVerticalResolution);

            ListViewItem lviBitDepth = new ListViewItem(Strings.BitDepth);
            lviBitDepth.SubItems.Add("-");
            lviBitDepth.SubItems.Add("-");
            lviBitDepth.SubItems.Add(processingWord);
            listViewContentData.Items.Add(lviBitDepth);

            listViewContentData.BackColor = Color.Azure;

            // Owner drawing is turned on only so the header can get custom colours; rows and cells
            // fall back to default drawing.
            listViewContentData.OwnerDraw = true;
            listViewContentData.DrawColumnHeader += ListViewContentData_DrawColumnHeader;
            listViewContentData.DrawItem += ListViewContentData_DrawItem;
            listViewContentData.DrawSubItem += ListViewContentData_DrawSubItem;
            listViewContentData.ColumnWidthChanging += ListViewContentData_ColumnWidthChanging;
        }

        /// <summary>
        /// Runs on the worker thread and builds new, unattached ListViewItems in the same six-row
        /// order as the placeholders. Each result cell is empty when the two values match and "!"
        /// when they differ. Any exception here, for instance from the byte conversion, is caught
        /// by DoWork.
        /// </summary>
        private Tuple<ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem> ReinitializeListViewContentData()
        {
            ListViewItem lviBytes = new ListViewItem(Strings.Bytes);
            // The byte count comes from re-encoding each image in its RawFormat, so it reflects
            // that encoding rather than a file on disk.
            var image1Length = VelriNia.Common.Managers.FileManager.ImageConvertToBytes(_image1, _image1.RawFormat).Length;
            var image2Length = VelriNia.Common.Managers.FileManager.ImageConvertToBytes(_image2, _image2.RawFormat).Length;
            lviBytes.SubItems.Add(image1Length.ToString());
            lviBytes.SubItems.Add(image2Length.ToString());
            lviBytes.SubItems.Add((image1Length == image2Length ? string.Empty : "!").ToString());

            ListViewItem lviWidth = new ListViewItem(Strings.Width);
            lviWidth.SubItems.Add(_image1.Width.ToString());
            lviWidth.SubItems.Add(_image2.Width.ToString());
            lviWidth.SubItems.Add((_image1.Width == _image2.Width ? string.Empty : "!").ToString());

            ListViewItem lviHeight = new ListViewItem(Strings.Height);
            lviHeight.SubItems.Add(_image1.Height.ToString());
            lviHeight.SubItems.Add(_image2.Height.ToString());
            lviHeight.SubItems.Add((_image1.Height == _image2.Height ? string.Empty : "!").ToString());

            ListViewItem lviHorizontalResolution = new ListViewItem(Strings.HorizontalResolution);
            // Resolutions are rounded to one decimal before being compared, so 96.04 and 96.01
            // both become 96.0 and are treated as equal, with no "!".
            double image1HorizontalResolution = Math.Round(_image1.HorizontalResolution, 1);
            double image2HorizontalResolution = Math.Round(_image2.HorizontalResolution, 1);
            lviHorizontalResolution.SubItems.Add(image1HorizontalResolution.ToString() + " dpi");
            lviHorizontalResolution.SubItems.Add(image2HorizontalResolution.ToString() + " dpi");
            lviHorizontalResolution.SubItems.Add((image1HorizontalResolution == image2HorizontalResolution ? string.Empty : "!").ToString());

            ListViewItem lviVerticalResolution = new ListViewItem(Strings.VerticalResolution);
            double image1VerticalResolution = Math.Round(_image1.VerticalResolution, 1);
            double image2VerticalResolution = Math.Round(_image2.VerticalResolution, 1);
            lviVerticalResolution.SubItems.Add(image1VerticalResolution.ToString() + " dpi");
            lviVerticalResolution.SubItems.Add(image2VerticalResolution.ToString() + " dpi");
            lviVerticalResolution.SubItems.Add((image1VerticalResolution == image2VerticalResolution ? string.Empty : "!").ToString());

            ListViewItem lviBitDepth = new ListViewItem(Strings.BitDepth);
            lviBitDepth.SubItems.Add(_image1.PixelFormat.ToUserFriendlyString());
            lviBitDepth.SubItems.Add(_image2.PixelFormat.ToUserFriendlyString());
            // Bit-depth equality compares the PixelFormat enum values, not the friendly strings
            // shown in the two image cells.
            lviBitDepth.SubItems.Add((_image1.PixelFormat == _image2.PixelFormat ? string.Empty : "!").ToString());

            return new Tuple<ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem>(lviBytes, lviWidth, lviHeight, lviHorizontalResolution, lviVerticalResolution, lviBitDepth);
        }

        /// <summary>
        /// Pins column 0 at 200 and column 3 at 100, then splits the rest of the form width evenly
        /// between the two image columns minus 8 each. With a form Width of 780 the result is (780
        /// - 200 - 100) / 2 - 8 = 232. Assumes exactly four columns once any exist.
        /// </summary>
        private void SetListViewContentDataColumnWidths(ListView listView)
        {
            // Skips the call when the columns have not been added yet, for example if Resize fires
            // before InitializeEmptyListViewContentData has run.
            if (listView.Columns.Count > 0)
            {
                listView.Columns[0].Width = _listViewContentDataFirstColumnWidth;
                listView.Columns[3].Width = _listViewContentDataLastColumnWidth;

                int width = (Width - listView.Columns[0].Width - listView.Columns[3].Width) / 2 - 8;
                listView.Columns[1].Width = width;
                listView.Columns[2].Width = width;
            }
        }

        /// <summary>
        /// Enables progress reporting and cancellation and hooks the three worker events. The
        /// comparison itself starts only when the form loads.
        /// </summary>
        private void InitializeBackgroundWorkerManager()
        {
            _imageComparingProcess = new BackgroundWorker();
            _imageComparingProcess.WorkerReportsProgress = true;
            _imageComparingProcess.WorkerSupportsCancellation = true;
            _imageComparingProcess.DoWork += ImageComparingProcess_DoWork;
            _imageComparingProcess.ProgressChanged += ImageComparingProcess_ProgressChanged;
            _imageComparingProcess.RunWorkerCompleted += ImageComparingProcess_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs on a thread-pool thread. Exceptions are turned into a string result instead of
        /// being rethrown, so on this path the completion handler sees a string rather than
        /// e.Error.
        /// </summary>
        private void ImageComparingProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Tuple<ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem> result = ReinitializeListViewContentData();
                e.Result = new Tuple<ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem>(result.Item1, result.Item2, result.Item3, result.Item4, result.Item5, result.Item6);
            }
            catch (Exception ex)
            {
                e.Result = CreateHtmlErrorMessage(ex.Message);
            }
        }

        private void ImageComparingProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread that called RunWorkerAsync, so the rows built in the background
        /// can be added to the list view here.
        /// </summary>
        private void ImageComparingProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An unhandled worker error is only logged; the placeholder rows stay as they are and
            // the progress bar stays visible.
            if (e.Error != null)
            {
                Common.Log.Log.Error("ImageDiffWindow.ImageComparingProcess_RunWorkerCompleted() Exception ==> Error: " + e.Error.Message, e.Error);
            }
            else if (e.Cancelled)
            {
                Close();
            }
            else
            {
                // A string result means DoWork caught an exception. Only the six result cells are
                // overwritten, and the two image columns keep their "-" placeholders.
                if (e.Result is String)
                {
                    listViewContentData.Items[0].SubItems[3].Text = Strings.Undefined;
                    listViewContentData.Items[1].SubItems[3].Text = Strings.Undefined;
                    listViewContentData.Items[2].SubItems[3].Text = Strings.Undefined;
                    listViewContentData.Items[3].SubItems[3].Text = Strings.Undefined;
                    listViewContentData.Items[4].SubItems[3].Text = Strings.Undefined;
                    listViewContentData.Items[5].SubItems[3].Text = Strings.Undefined;
                }
                else
                {
                    Tuple<ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem> result = e.Result as Tuple<ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem, ListViewItem>;

                    // BeginUpdate and EndUpdate wrap the clear-and-add so the list view repaints
                    // once instead of after each of the seven changes.
                    listViewContentData.BeginUpdate();
                    listViewContentData.Items.Clear();
                    listViewContentData.Items.Add(result.Item1);
                    listViewContentData.Items.Add(result.Item2);
                    listViewContentData.Items.Add(result.Item3);
                    listViewContentData.Items.Add(result.Item4);
                    listViewContentData.Items.Add(result.Item5);
                    listViewContentData.Items.Add(result.Item6);
                    listViewContentData.EndUpdate();
                }

                // Reached on both the success and the string-error paths, which ends the marquee
                // animation.
                progressBar.Visible = false;
            }
        }

        /// <summary>
        /// Starts the comparison once the form is about to be shown, so the placeholder rows are
        /// visible while it runs.
        /// </summary>
        private void ImageDiffWindow_Load(object sender, EventArgs e)
        {
            _imageComparingProcess.RunWorkerAsync();
        }

        /// <summary>
        /// Recomputes the two image-column widths from the new form width, since the list view is
        /// anchored left and right and stretches with the form.
        /// </summary>
        private void ImageDiffWindow_Resize(object sender, EventArgs e)
        {
            SetListViewContentDataColumnWidths(listViewContentData);
        }

        /// <summary>
        /// Paints each header cell with an aqua background and black text in a 10-point font of the
        /// list view's family. Left-aligned headers keep the default near alignment because the
        /// switch has no case for them.
        /// </summary>
        private void ListViewContentData_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (StringFormat sf = new StringFormat())
            {
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                }

                using (Font headerFont = new Font(((ListView)sender).Font.FontFamily, 10, FontStyle.Regular))
                {
                    e.Graphics.FillRectangle(Brushes.Aqua, e.Bounds);
                    e.Graphics.DrawString(e.Header.Text, headerFont, Brushes.Black, e.Bounds, sf);
                }
            }
        }

        private void ListViewContentData_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void ListViewContentData_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Blocks user resizing of every column. Column 0 snaps back to its fixed 200, and any
        /// other column keeps its current width, so only SetListViewContentDataColumnWidths changes
        /// widths.
        /// </summary>
        private void ListViewContentData_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // A drag to exactly the fixed width falls through both branches and is allowed,
                // which leaves the width unchanged.
                if (e.NewWidth < _listViewContentDataFirstColumnWidth)
                {
                    e.NewWidth = _listViewContentDataFirstColumnWidth;
                    e.Cancel = true;
                }
                else if (e.NewWidth > _listViewContentDataFirstColumnWidth)
                {
                    e.NewWidth = _listViewContentDataFirstColumnWidth;
                    e.Cancel = true;
                }
            }
            else
            {
                ListView listView = (ListView)sender;
                e.NewWidth = listView.Columns[e.ColumnIndex].Width;
                e.Cancel = true;
            }
        }
    }
}
