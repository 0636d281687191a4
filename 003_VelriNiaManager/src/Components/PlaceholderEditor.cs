/*
 * Builds one table row that lets the user give a placeholder a type and a value, and writes the
 * formatted value back into the placeholder. When it is built with null, it becomes a header row
 * of bold column titles instead, and no input controls or combo-box handlers are set up. Picking a
 * type in the combo box sets the placeholder's Type, resets its data and puts the matching input
 * control into cell (3,0): a text box, a date picker, a time picker, or nothing. Each input's
 * change handler formats the value for the current type and passes it to SetData. SetData updates
 * the result label, stores Data on the placeholder and raises PlaceholderTypeChanged.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class PlaceholderEditor : UserControl
    {
        /// <summary>
        /// Target of every Type and Data write; stays null for a header row.
        /// </summary>
        private Placeholder _placeholder;

        /// <summary>
        /// The three input controls are created once by CreateAdditionalControls and moved in and
        /// out of cell (3,0) as the type changes.
        /// </summary>
        private TextBox _textBoxText;
        private DateTimePicker _dateTimePicker;
        private DateTimePicker _timePicker;

        /// <summary>
        /// Sentinel shown in the result label when there is no value; SetData stores it as Data =
        /// null.
        /// </summary>
        private const string _emptyResult   = "---";
        /// <summary>
        /// Shown for Ignored; SetData stores it as an empty string, so typed text equal to either
        /// sentinel is stored the same way.
        /// </summary>
        private const string _asterisks     = "*** *** ***";
        /// <summary>
        /// Custom formats give 24-hour output whatever the culture's short or long time pattern is.
        /// </summary>
        private const string _shortTime24Format = "HH:mm";
        private const string _longTime24Format = "HH:mm:ss";

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblLabel;
        private ComboBox comboBoxTypes;
        private Label lblResult;
        private ErrorProvider errorProvider;
        /// <summary>
        /// Zero-size label in column 4 that only anchors the error icon.
        /// </summary>
        private Label lblErrorProviderControl;

        #region Events

        /// <summary>
        /// Raised from SetData on every data change, including the resets done when the type
        /// changes.
        /// </summary>
        public event EventHandler PlaceholderTypeChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because InitializeControls edits the table it
        /// creates.
        /// </summary>
        public PlaceholderEditor(Placeholder placeholder)
        {
            InitializeComponent();
            InitializeControls(placeholder);
        }


        #endregion

        #region Methods

        private void InitializeControls(Placeholder placeholder)
        {
            _placeholder = placeholder;

            if (_placeholder == null)
            {
                // The designer already put controls in cells 0, 1, 2 and 4, so each cell is
                // cleared before its header is added; cell 3 starts empty, and the remove call
                // does nothing there.
                TableLayoutPanelRemoveControl(0, 0);
                tableLayoutPanel.Controls.Add(CreateHeaderLabel(Strings.Label.ToUpper()), 0, 0);
                TableLayoutPanelRemoveControl(1, 0);
                tableLayoutPanel.Controls.Add(CreateHeaderLabel(Strings.Data.ToUpper()), 1, 0);
                TableLayoutPanelRemoveControl(2, 0);
                tableLayoutPanel.Controls.Add(CreateHeaderLabel(Strings.Type.ToUpper()), 2, 0);
                TableLayoutPanelRemoveControl(3, 0);
                tableLayoutPanel.Controls.Add(CreateHeaderLabel(Strings.Value.ToUpper()), 3, 0);
                TableLayoutPanelRemoveControl(4, 0);
                tableLayoutPanel.Controls.Add(CreateHeaderLabel(string.Empty), 4, 0);

                return;
            }

            // For example, NumberOfDuplicates 3 gives the suffix " (3)".
            var label = $" ({placeholder.NumberOfDuplicates.ToString()})";

            // Labels longer than 15 characters are shortened with Truncate and the full label goes
            // into a tooltip; shorter ones are shown whole.
            if (placeholder.Label.Length > 15)
            {
                lblLabel.Text = placeholder.Label.Truncate(15, true) + label;
                new ToolTip().SetToolTip(lblLabel, placeholder.Label);
            }
            else
            {
                lblLabel.Text = placeholder.Label + label;
            }

            // The combo box is filled before the inputs exist, which is safe only because its
            // change handler is attached after the first item is selected.
            InitComboBoxTypes();
            CreateAdditionalControls();
        }

        private void InitComboBoxTypes()
        {
            // Keys are the enum's integer values in ascending order; an enum value with no case
            // below gets no entry in the list.
            var dictionary = new Dictionary<int, string>();

            foreach (int placeholderType in Enum.GetValues(typeof(PlaceholderType)))
            {
                switch (placeholderType)
                {
                    case (int)PlaceholderType.Undefined:
                        dictionary.Add(placeholderType, Strings.PleaseSelect);
                        break;
                    case (int)PlaceholderType.Ignored:
                        dictionary.Add(placeholderType, Strings.IgnoredItem);
                        break;
                    case (int)PlaceholderType.Text:
                        dictionary.Add(placeholderType, Strings.Text);
                        break;
                    case (int)PlaceholderType.Number:
                        dictionary.Add(placeholderType, Strings.Number);
                        break;
                    case (int)PlaceholderType.Phone:
                        dictionary.Add(placeholderType, Strings.Phone);
                        break;
                    case (int)PlaceholderType.ShortDate:
                        dictionary.Add(placeholderType, Strings.ShortDate);
                        break;
                    case (int)PlaceholderType.StandardDate:
                        dictionary.Add(placeholderType, Strings.StandardDate);
                        break;
                    case (int)PlaceholderType.LongDate:
                        dictionary.Add(placeholderType, Strings.LongDate);
                        break;
                    case (int)PlaceholderType.DateTime:
                        dictionary.Add(placeholderType, Strings.Date + " + " + Strings.Time);
                        break;
                    case (int)PlaceholderType.DateTime24:
                        dictionary.Add(placeholderType, Strings.Date + " + " + Strings.Time + " (24)");
                        break;
                    case (int)PlaceholderType.ShortTime:
                        dictionary.Add(placeholderType, Strings.ShortTime);
                        break;
                    case (int)PlaceholderType.ShortTime24:
                        dictionary.Add(placeholderType, Strings.ShortTime + " (24)");
                        break;
                    case (int)PlaceholderType.LongTime:
                        dictionary.Add(placeholderType, Strings.LongTime);
                        break;
                    case (int)PlaceholderType.LongTime24:
                        dictionary.Add(placeholderType, Strings.LongTime + " (24)");
                        break;
                    case (int)PlaceholderType.CurrencyConverter:
                        dictionary.Add(placeholderType, Strings.CurrencyConverter);
                        break;
                }
            }

            // Binding a dictionary makes each item a KeyValuePair<int, string>, which
            // ComboBoxTypes_SelectedIndexChanged casts back to read the key.
            comboBoxTypes.DataSource = new BindingSource(dictionary, null);
            comboBoxTypes.DisplayMember = "Value";
            comboBoxTypes.ValueMember = "Key";
            // Selected before SelectedIndexChanged is subscribed, so this first selection leaves
            // the placeholder's Type and Data unchanged.
            comboBoxTypes.SelectedItem = comboBoxTypes.Items[0];
            comboBoxTypes.SelectedIndexChanged += ComboBoxTypes_SelectedIndexChanged;
            comboBoxTypes.MouseWheel += ComboBoxTypes_MouseWheel;
        }

        /// <summary>
        /// Bold, centred, grey-filled label that fills its header cell.
        /// </summary>
        private Label CreateHeaderLabel(string text)
        {
            var label = new Label
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Location = new System.Drawing.Point(0, 0),
                Margin = new Padding(0, 0, 0, 0),
                Size = new System.Drawing.Size(100, 100),
                Text = text,
                TextAlign = ContentAlignment.MiddleCenter
            };
            label.Font = new Font(label.Font, FontStyle.Bold);
            label.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);

            return label;
        }

        /// <summary>
        /// A cell may be empty, so removal happens only when a control is found there.
        /// </summary>
        private void TableLayoutPanelRemoveControl(int column, int row)
        {
            var control = tableLayoutPanel.GetControlFromPosition(column, row);

            if (control != null)
                tableLayoutPanel.Controls.Remove(control);
        }

        /// <summary>
        /// The controls are not placed here, only given their handlers; the combo-box handler adds
        /// them to the table later.
        /// </summary>
        private void CreateAdditionalControls()
        {
            _textBoxText                = new TextBox();
            _textBoxText.Dock           = DockStyle.Fill;
            _textBoxText.Name           = "_textBoxText";
            _textBoxText.TextChanged    += TextBoxText_TextChanged;
            _textBoxText.KeyPress       += TextBoxText_KeyPress;

            _dateTimePicker = new DateTimePicker();
            _dateTimePicker.ValueChanged += DateTimePicker_ValueChanged;

            _timePicker = new DateTimePicker();
            _timePicker.Format = DateTimePickerFormat.Time;
            _timePicker.ShowUpDown = true;
            _timePicker.ValueChanged += TimePicker_ValueChanged;
        }

        /// <summary>
        /// The label always shows the given text, but Data gets null for "---", an empty string for
        /// the asterisks, and otherwise the text itself, which can be null.
        /// </summary>
        private void SetData(string data)
        {
            lblResult.Text      = data;
            _placeholder.Data   = (lblResult.Text == _emptyResult) ? null : ((lblResult.Text == _asterisks) ? string.Empty : data);

            PlaceholderTypeChanged?.Invoke(this, new EventArgs());
        }

        private void OpenCurrencyConverterWindow()
        {
            // The dialog is modal, so the code below runs only after the user closes it.
            var converterWindow = new CurrencyConverterWindow(_placeholder.Label);
            var result = converterWindow.ShowDialog();

            // Selecting index 2 runs the type-change handler again, which clears the text box. The
            // converter's result is therefore written only after this line, so it is not wiped.
            comboBoxTypes.SelectedItem = comboBoxTypes.Items[2];

            if (result == DialogResult.OK)
                _textBoxText.Text = (string)converterWindow.Tag;
        }

        #endregion

        #region Events

        private void TextBoxText_TextChanged(object sender, EventArgs e)
        {
            var text = ((TextBox)sender).Text;

            // An empty box always resets to the sentinel, so Data becomes null.
            if (text.Length == 0)
            {
                SetData(_emptyResult);
                return;
            }

            switch (_placeholder.Type)
            {
                case PlaceholderType.Text:
                case PlaceholderType.CurrencyConverter:
                    SetData(text);
                    break;
                case PlaceholderType.Number:
                    SetData(text);
                    break;
                // Digits are grouped as typed: "55" gives "(55", "55512" gives "(555) 12", and
                // "5551234" gives "(555) 123-4". At 11 or more characters no branch matches, and
                // the previous result stays.
                case PlaceholderType.Phone:
                    if (text.Length == 0)
                        SetData(null);
                    else if (text.Length < 3)
                        SetData($"({text}");
                    else if (text.Length < 7)
                        SetData($"({text.Substring(0, 3)}) {text.Substring(3)}");
                    else if (text.Length < 11)
                        SetData($"({text.Substring(0, 3)}) {text.Substring(3, 3)}-{text.Substring(6)}");
                    break;
            }
        }

        private void TextBoxText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any earlier error is cleared on each keystroke, so an error shows only while the
            // rejected key is the latest one.
            errorProvider.Clear();

            // Backspace always gets through, so an over-long value can still be shortened.
            if (e.KeyChar != (char)Keys.Back)
            {
                switch (_placeholder.Type)
                {
                    case PlaceholderType.Text:
                    case PlaceholderType.CurrencyConverter:
                        // With 30 characters already present, the next key is rejected with an
                        // error.
                        if (((TextBox)sender).Text.Length + 1 > 30)
                        {
                            errorProvider.SetError(lblErrorProviderControl, string.Format(Strings.MaxValueLength, 30));
                            e.Handled = true;
                        }

                        break;
                    case PlaceholderType.Number:
                    case PlaceholderType.Phone:

                        // Because && binds tighter than ||, a key is rejected if it is not a
                        // control character, digit or '.', or if it would make the text longer
                        // than 20 characters.
                        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' || ((TextBox)sender).Text.Length + 1 > 20)
                        {
                            errorProvider.SetError(lblErrorProviderControl, string.Format(Strings.OnlyDigitsAreAllowed, 20));
                            e.Handled = true;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Only date types reach this handler, because the type-change handler sets Type before
        /// placing and setting the picker. Any other type throws.
        /// </summary>
        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            var dateTimePicker = (DateTimePicker)sender;

            switch (_placeholder.Type)
            {
                case PlaceholderType.ShortDate:
                    SetData(((DateTimePicker)sender).Value.ToShortDateString());
                    break;
                case PlaceholderType.StandardDate:
                    // Uses the picker's displayed text, so the result follows the picker's own
                    // Format.
                    SetData(dateTimePicker.Text);
                    break;
                case PlaceholderType.LongDate:
                    SetData(dateTimePicker.Value.ToLongDateString());
                    break;
                case PlaceholderType.DateTime:
                    SetData(dateTimePicker.Value.ToShortDateString() + " " + dateTimePicker.Value.ToShortTimeString());
                    break;
                case PlaceholderType.DateTime24:
                    // For example, 2:05 PM gives "14:05" after the culture's short date.
                    SetData(dateTimePicker.Value.ToShortDateString() + " " + dateTimePicker.Value.ToString(_shortTime24Format));
                    break;
                default:
                    throw new ArgumentException("DateTimePicker_ValueChanged: _placeholder.Type");
            }
        }

        /// <summary>
        /// Only the four time types reach this handler; any other type throws.
        /// </summary>
        private void TimePicker_ValueChanged(object sender, EventArgs e)
        {
            var dateTimePicker = (DateTimePicker)sender;

            switch (_placeholder.Type)
            {
                case PlaceholderType.ShortTime:
                    SetData(dateTimePicker.Value.ToShortTimeString());
                    break;
                case PlaceholderType.ShortTime24:
                    SetData(dateTimePicker.Value.ToString(_shortTime24Format));
                    break;
                case PlaceholderType.LongTime:
                    SetData(dateTimePicker.Value.ToLongTimeString());
                    break;
                case PlaceholderType.LongTime24:
                    SetData(dateTimePicker.Value.ToString(_longTime24Format));
                    break;
                default:
                    throw new ArgumentException("TimePicker_ValueChanged: _placeholder.Type");
            }
        }

        private void ComboBoxTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Type is set first, so every handler fired by the steps below formats for the new
            // type.
            _placeholder.Type = (PlaceholderType)((KeyValuePair<int, string>)((ComboBox)sender).SelectedItem).Key;

            SetData(_emptyResult);
            // Clearing a non-empty box fires TextChanged, which resets Data to null a second time.
            _textBoxText.Text = null;
            // Removes the previous type's input, so Undefined and Ignored leave the value cell
            // empty.
            TableLayoutPanelRemoveControl(3, 0);

            switch (_placeholder.Type)
            {
                case PlaceholderType.Undefined:
                    break;
                case PlaceholderType.Ignored:
                    SetData(_asterisks);
                    break;
                case PlaceholderType.Text:
                case PlaceholderType.Number:
                case PlaceholderType.Phone:
                    tableLayoutPanel.Controls.Add(_textBoxText, 3, 0);
                    break;
                case PlaceholderType.ShortDate:
                case PlaceholderType.StandardDate:
                case PlaceholderType.LongDate:
                case PlaceholderType.DateTime:
                case PlaceholderType.DateTime24:
                    tableLayoutPanel.Controls.Add(_dateTimePicker, 3, 0);
                    // Setting the value fires ValueChanged, so the result is filled right away
                    // with the current date.
                    _dateTimePicker.Value = DateTime.Now;
                    break;
                case PlaceholderType.ShortTime:
                case PlaceholderType.ShortTime24:
                case PlaceholderType.LongTime:
                case PlaceholderType.LongTime24:
                    tableLayoutPanel.Controls.Add(_timePicker, 3, 0);
                    _timePicker.Value = DateTime.Now;
                    break;
                case PlaceholderType.CurrencyConverter:
                    // The text box is placed first, so it is in the layout when the converter's
                    // result is written into it.
                    tableLayoutPanel.Controls.Add(_textBoxText, 3, 0);
                    OpenCurrencyConverterWindow();
                    break;
            }
        }

        private void ComboBoxTypes_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the input controls and tooltips made
            // in code are not added to it.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// One row of five columns: four share the width at 25% each, and a fixed 27-pixel column
        /// holds the error icon. Cell (3,0) is left empty for the input control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lblLabel = new Label();
            this.comboBoxTypes = new ComboBox();
            this.lblResult = new Label();
            this.lblErrorProviderControl = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel.Controls.Add(this.lblLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.comboBoxTypes, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.lblResult, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblErrorProviderControl, 4, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(680, 24);
            this.tableLayoutPanel.TabIndex = 0;
            //
            // lblLabel
            //
            this.lblLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(127, 5);
            this.lblLabel.Margin = new Padding(2, 4, 2, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(33, 13);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "Label";
            this.lblLabel.TextAlign = ContentAlignment.TopRight;
            //
            // comboBoxTypes
            //
            this.comboBoxTypes.Dock = DockStyle.Fill;
            this.comboBoxTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTypes.FormattingEnabled = true;
            this.comboBoxTypes.Location = new System.Drawing.Point(327, 3);
            this.comboBoxTypes.Margin = new Padding(2);
            this.comboBoxTypes.Name = "comboBoxTypes";
            this.comboBoxTypes.Size = new System.Drawing.Size(157, 21);
            this.comboBoxTypes.TabIndex = 1;
            //
            // lblResult
            //
            this.lblResult.AutoSize = true;
            this.lblResult.Dock = DockStyle.Fill;
            this.lblResult.Location = new System.Drawing.Point(165, 1);
            this.lblResult.Margin = new Padding(2, 0, 2, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(157, 22);
            this.lblResult.TabIndex = 2;
            this.lblResult.Text = _emptyResult;
            this.lblResult.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblErrorProviderControl
            //
            this.lblErrorProviderControl.AutoSize = true;
            this.lblErrorProviderControl.Location = new System.Drawing.Point(651, 5);
            this.lblErrorProviderControl.Margin = new Padding(2, 4, 2, 0);
            this.lblErrorProviderControl.Name = "lblErrorProviderControl";
            this.lblErrorProviderControl.Size = new System.Drawing.Size(0, 13);
            this.lblErrorProviderControl.TabIndex = 3;
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // PlaceholderEditor
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(2);
            this.Name = "PlaceholderEditor";
            this.Size = new System.Drawing.Size(680, 24);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
