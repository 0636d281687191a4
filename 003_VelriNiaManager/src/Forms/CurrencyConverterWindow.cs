/*
 * Modal dialog that converts an amount between two currencies chosen from
 * CurrencyConverterManager.CurrencyCodes and hands the formatted result back to its caller. The
 * constructor first builds the designer controls, then fills and wires them, then localizes
 * captions; each step needs the controls made by the one before. Convert checks connectivity, the
 * amount and both selections before calling CurrencyConverterManager.Convert. Apply stores the
 * result text in Tag and closes with OK. Any edit to an input or to the result clears the error
 * markers the buttons set.
 */
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ComboBoxItem = VelriNia.Common.Types.ComboBoxItem;

namespace VelriNia.Manager.Forms
{
    public class CurrencyConverterWindow : Form
    {
        /// <summary>
        /// Owns the ErrorProvider created in InitializeComponent, so Dispose releases it with this
        /// container.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox comboBoxPrimaryCurrency;
        private System.Windows.Forms.ComboBox comboBoxOutputCurrency;
        private System.Windows.Forms.NumericUpDown numericUpDownAmount;
        private GroupBox groupBoxCurrentCurrency;
        private GroupBox groupBoxOutputCurrency;
        private GroupBox groupBoxAmount;
        private ErrorProvider errorProvider;
        private TextBox textBoxResult;
        private CheckBox checkBoxAddOutputCurrencyToResult;
        private System.Windows.Forms.Button btnApply;
        private GroupBox groupBoxPlaceholder;
        private Label lblPlaceholder;
        private GroupBox groupBoxResult;

        /// <summary>
        /// A null or blank placeholder makes InitializeControls throw ArgumentNullException, after
        /// the controls already exist.
        /// </summary>
        public CurrencyConverterWindow(string placeholder)
        {
            InitializeComponent();
            InitializeControls(placeholder);
            ApplyCurrentLocalization();
        }

        private void InitializeControls(string placeholder)
        {
            if(string.IsNullOrWhiteSpace(placeholder))
            {
                throw new ArgumentNullException(nameof(placeholder));
            }

            FormHelper.InitializeFontFamily(this);

            InitLabelPlaceholder(placeholder);
            InitComboBoxPrimaryCurrency();
            InitComboBoxOutputCurrency();
            InitNumericUpDownAmount();
            InitCheckBoxAddOutputCurrencyToResult();
        }

        private void InitLabelPlaceholder(string placeholder)
        {
            lblPlaceholder.Text = placeholder;
            // Repeats the text as a tooltip, so it stays readable when the fixed 186-pixel label
            // cuts it off.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(lblPlaceholder, placeholder);
        }

        private void InitCheckBoxAddOutputCurrencyToResult()
        {
            // No result exists yet, so the CheckedChanged handler that this may fire finds an
            // empty result box and returns without changes.
            checkBoxAddOutputCurrencyToResult.Checked = true;
        }

        private void InitComboBoxPrimaryCurrency()
        {
            // Index 0 is a prompt item built from a single argument. btnConvert_Click treats any
            // item without a non-blank string Value as no selection.
            comboBoxPrimaryCurrency.Items.Add(new ComboBoxItem(Strings.PleaseSelect));
            comboBoxPrimaryCurrency.Items.AddRange(CurrencyConverterManager.CurrencyCodes.Select(code => new ComboBoxItem(code.Key, code.Value)).ToArray());
            comboBoxPrimaryCurrency.SelectedItem = comboBoxPrimaryCurrency.Items[0];
            // Wheel scrolling over the list would otherwise change the selection without the user
            // opening it.
            comboBoxPrimaryCurrency.MouseWheel += ComboBoxCurrency_MouseWheel;
        }

        private void InitComboBoxOutputCurrency()
        {
            comboBoxOutputCurrency.Items.Add(new ComboBoxItem(Strings.PleaseSelect));
            comboBoxOutputCurrency.Items.AddRange(CurrencyConverterManager.CurrencyCodes.Select(code => new ComboBoxItem(code.Key, code.Value)).ToArray());
            comboBoxOutputCurrency.SelectedItem = comboBoxOutputCurrency.Items[0];
            comboBoxOutputCurrency.MouseWheel += ComboBoxCurrency_MouseWheel;
        }

        private void InitNumericUpDownAmount()
        {
            // Starting at 0 fails the amount > 0 check in btnConvert_Click, so the user must enter
            // an amount before converting.
            numericUpDownAmount.Value = 0m;
            numericUpDownAmount.KeyUp += numericUpDownAmount_KeyUp;
            numericUpDownAmount.LostFocus += numericUpDownAmount_LostFocus;
        }

        /// <summary>
        /// Public, so it can be run again on an open window to replace the captions. The " *"
        /// suffix marks the fields that the validation message calls required.
        /// </summary>
        public void ApplyCurrentLocalization()
        {
            Text = Strings.CurrencyConverter;
            groupBoxPlaceholder.Text = Strings.Placeholder;
            groupBoxCurrentCurrency.Text = Strings.PrimaryCurrency + " *";
            groupBoxOutputCurrency.Text = Strings.OutputCurrency + " *";
            groupBoxAmount.Text = Strings.Amount + " *";
            btnConvert.Text = Strings.Convert;
            btnCancel.Text = Strings.Cancel;
        }

        /// <summary>
        /// Marking the wheel event handled stops the ComboBox from acting on it. The cast assumes
        /// WinForms delivers HandledMouseEventArgs here.
        /// </summary>
        private void ComboBoxCurrency_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        
        private void numericUpDownAmount_KeyUp(object sender, KeyEventArgs e)
        {
            decimal value = ((NumericUpDown)sender).Value;
        }

        /// <summary>
        /// Rewrites the displayed text from Value in the invariant culture. For example, 12.5
        /// becomes "12.5" with a dot even where the current culture uses a comma.
        /// </summary>
        private void numericUpDownAmount_LostFocus(object sender, EventArgs e)
        {
            NumericUpDown numeric = (NumericUpDown)sender;
            numeric.Text = numeric.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: connectivity, then amount,
        /// then source, then target. Each failure pins its message to btnConvert until a change
        /// handler clears it.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if(WinApiManager.IsInternetAvailable())
            {
                decimal sourceAmount = numericUpDownAmount.Value;

                if(sourceAmount > 0)
                {
                    // A missing selection and a Value that is not a string both give null here,
                    // and both count as no selection.
                    string sourceCurrencyCode = (comboBoxPrimaryCurrency.SelectedItem as ComboBoxItem)?.Value as string;

                    if(!string.IsNullOrWhiteSpace(sourceCurrencyCode))
                    {
                        string sourceCurrencyName = (comboBoxPrimaryCurrency.SelectedItem as ComboBoxItem).Name;
                        string targetCurrencyCode = (comboBoxOutputCurrency.SelectedItem as ComboBoxItem)?.Value as string;

                        if(!string.IsNullOrWhiteSpace(targetCurrencyCode))
                        {
                            string targetCurrencyName = (comboBoxOutputCurrency.SelectedItem as ComboBoxItem).Name;

                            // Validation reads each item's Value, but the conversion receives each
                            // item's Name. The last argument asks for the currency to be appended
                            // to the result.
                            textBoxResult.Text = CurrencyConverterManager.Convert(sourceAmount, sourceCurrencyName, targetCurrencyName, checkBoxAddOutputCurrencyToResult.Checked);
                        }
                        else
                        {
                            errorProvider.SetError(btnConvert, Strings.AllFieldsMarkedWithAsteriskAreRequired);
                        }
                    }
                    else
                    {
                        errorProvider.SetError(btnConvert, Strings.AllFieldsMarkedWithAsteriskAreRequired);
                    }
                }
                else
                {
                    errorProvider.SetError(btnConvert, Strings.AllFieldsMarkedWithAsteriskAreRequired);
                }
            }
            else
            {
                errorProvider.SetError(btnConvert, Strings.InternetIsNotAvailable);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            errorProvider.SetIconAlignment(btnApply, ErrorIconAlignment.MiddleLeft);

            // Applying requires a non-blank result. The result box can be edited, so the text may
            // come from Convert or be typed by hand.
            if(string.IsNullOrWhiteSpace(textBoxResult.Text?.Trim()))
            {
                errorProvider.SetError(btnApply, Strings.ResultIsUndefined);
            }
            else
            {
                // The caller reads the result from Tag after ShowDialog returns OK. The Cancel
                // button returns DialogResult.No instead.
                Tag = textBoxResult.Text;
                DialogResult = DialogResult.OK;

                Close();
            }
        }

        /// <summary>
        /// Adds or strips the output item's Name at the end of an existing result. For example,
        /// "12.34" becomes "12.34 EUR" when checked and goes back to "12.34" when unchecked. It
        /// acts only if the result is non-blank and the output item has a Value.
        /// </summary>
        private void checkBoxAddOutputCurrencyToResult_CheckedChanged(object sender, EventArgs e)
        {
            if(textBoxResult.Text.Trim().Length > 0)
            {
                ComboBoxItem item = (ComboBoxItem)comboBoxOutputCurrency.SelectedItem;

                if(item != null && item.Value != null)
                {
                    var outputCurrencyCode = item.Name;

                    // Trimming first lets EndsWith find the suffix even when the text has trailing
                    // spaces.
                    textBoxResult.Text = textBoxResult.Text.Trim();

                    if(((CheckBox)sender).Checked)
                    {
                        if(!textBoxResult.Text.EndsWith(outputCurrencyCode))
                        {
                            textBoxResult.Text += $" {outputCurrencyCode}";
                        }
                    }
                    else
                    {
                        if(textBoxResult.Text.EndsWith(outputCurrencyCode))
                        {
                            // Cuts from the last occurrence, so the same string earlier in the
                            // result stays.
                            var temp = textBoxResult.Text.Remove(textBoxResult.Text.LastIndexOf(outputCurrencyCode));

                            textBoxResult.Text = temp.Trim();
                        }
                    }      
                }
            }
        }

        /// <summary>
        /// Also fires when the checkbox handler rewrites the result, so those edits clear errors
        /// too.
        /// </summary>
        private void textBoxResult_TextChanged(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }

        /// <summary>
        /// Changing any input clears every error marker, not only the one for that input.
        /// </summary>
        private void comboBoxPrimaryCurrency_SelectedIndexChanged(object sender, EventArgs e) => errorProvider.Clear();

        private void comboBoxOutputCurrency_SelectedIndexChanged(object sender, EventArgs e) => errorProvider.Clear();

        private void numericUpDownAmount_ValueChanged(object sender, EventArgs e) => errorProvider.Clear();

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It sets the amount range to 0 through 1,000,000 with two decimals,
        /// gives Cancel DialogResult.No, and attaches the Click and change handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnConvert = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            comboBoxPrimaryCurrency = new System.Windows.Forms.ComboBox();
            comboBoxOutputCurrency = new System.Windows.Forms.ComboBox();
            numericUpDownAmount = new System.Windows.Forms.NumericUpDown();
            groupBoxCurrentCurrency = new GroupBox();
            groupBoxOutputCurrency = new GroupBox();
            groupBoxAmount = new GroupBox();
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            checkBoxAddOutputCurrencyToResult = new System.Windows.Forms.CheckBox();
            btnApply = new System.Windows.Forms.Button();
            textBoxResult = new System.Windows.Forms.TextBox();
            groupBoxPlaceholder = new System.Windows.Forms.GroupBox();
            lblPlaceholder = new System.Windows.Forms.Label();
            groupBoxResult = new GroupBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAmount).BeginInit();
            groupBoxCurrentCurrency.SuspendLayout();
            groupBoxOutputCurrency.SuspendLayout();
            groupBoxAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            groupBoxPlaceholder.SuspendLayout();
            groupBoxResult.SuspendLayout();
            SuspendLayout();
            // 
            // btnConvert
            // 
            btnConvert.Location = new System.Drawing.Point(8, 17);
            btnConvert.Margin = new System.Windows.Forms.Padding(2);
            btnConvert.Name = "btnConvert";
            btnConvert.Size = new System.Drawing.Size(70, 22);
            btnConvert.TabIndex = 3;
            btnConvert.Text = "Convert";
            btnConvert.UseVisualStyleBackColor = true;
            btnConvert.Click += btnConvert_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            btnCancel.Location = new System.Drawing.Point(17, 298);
            btnCancel.Margin = new System.Windows.Forms.Padding(2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // comboBoxPrimaryCurrency
            // 
            comboBoxPrimaryCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPrimaryCurrency.FormattingEnabled = true;
            comboBoxPrimaryCurrency.Location = new System.Drawing.Point(9, 17);
            comboBoxPrimaryCurrency.Margin = new System.Windows.Forms.Padding(2);
            comboBoxPrimaryCurrency.Name = "comboBoxPrimaryCurrency";
            comboBoxPrimaryCurrency.Size = new System.Drawing.Size(182, 21);
            comboBoxPrimaryCurrency.TabIndex = 5;
            comboBoxPrimaryCurrency.SelectedIndexChanged += comboBoxPrimaryCurrency_SelectedIndexChanged;
            // 
            // comboBoxOutputCurrency
            // 
            comboBoxOutputCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxOutputCurrency.FormattingEnabled = true;
            comboBoxOutputCurrency.Location = new System.Drawing.Point(9, 17);
            comboBoxOutputCurrency.Margin = new System.Windows.Forms.Padding(2);
            comboBoxOutputCurrency.Name = "comboBoxOutputCurrency";
            comboBoxOutputCurrency.Size = new System.Drawing.Size(182, 21);
            comboBoxOutputCurrency.TabIndex = 6;
            comboBoxOutputCurrency.SelectedIndexChanged += comboBoxOutputCurrency_SelectedIndexChanged;
            // 
            // numericUpDownAmount
            // 
            numericUpDownAmount.DecimalPlaces = 2;
            numericUpDownAmount.Location = new System.Drawing.Point(9, 18);
            numericUpDownAmount.Margin = new System.Windows.Forms.Padding(2);
            numericUpDownAmount.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numericUpDownAmount.Name = "numericUpDownAmount";
            numericUpDownAmount.Size = new System.Drawing.Size(64, 20);
            numericUpDownAmount.TabIndex = 7;
            numericUpDownAmount.ValueChanged += numericUpDownAmount_ValueChanged;
            // 
            // groupBoxCurrentCurrency
            // 
            groupBoxCurrentCurrency.Controls.Add(comboBoxPrimaryCurrency);
            groupBoxCurrentCurrency.Location = new System.Drawing.Point(8, 63);
            groupBoxCurrentCurrency.Margin = new System.Windows.Forms.Padding(2);
            groupBoxCurrentCurrency.Name = "groupBoxCurrentCurrency";
            groupBoxCurrentCurrency.Padding = new System.Windows.Forms.Padding(2);
            groupBoxCurrentCurrency.Size = new System.Drawing.Size(200, 50);
            groupBoxCurrentCurrency.TabIndex = 8;
            groupBoxCurrentCurrency.TabStop = false;
            groupBoxCurrentCurrency.Text = "Current currency *";
            // 
            // groupBoxOutputCurrency
            // 
            groupBoxOutputCurrency.Controls.Add(comboBoxOutputCurrency);
            groupBoxOutputCurrency.Location = new System.Drawing.Point(8, 119);
            groupBoxOutputCurrency.Margin = new System.Windows.Forms.Padding(2);
            groupBoxOutputCurrency.Name = "groupBoxOutputCurrency";
            groupBoxOutputCurrency.Padding = new System.Windows.Forms.Padding(2);
            groupBoxOutputCurrency.Size = new System.Drawing.Size(200, 50);
            groupBoxOutputCurrency.TabIndex = 9;
            groupBoxOutputCurrency.TabStop = false;
            groupBoxOutputCurrency.Text = "Output currency *";
            // 
            // groupBoxAmount
            // 
            groupBoxAmount.Controls.Add(numericUpDownAmount);
            groupBoxAmount.Controls.Add(checkBoxAddOutputCurrencyToResult);
            groupBoxAmount.Location = new System.Drawing.Point(8, 175);
            groupBoxAmount.Margin = new System.Windows.Forms.Padding(2);
            groupBoxAmount.Name = "groupBoxAmount";
            groupBoxAmount.Padding = new System.Windows.Forms.Padding(2);
            groupBoxAmount.Size = new System.Drawing.Size(200, 50);
            groupBoxAmount.TabIndex = 10;
            groupBoxAmount.TabStop = false;
            groupBoxAmount.Text = "Amount *";
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // checkBoxAddOutputCurrencyToResult
            // 
            checkBoxAddOutputCurrencyToResult.AutoSize = true;
            checkBoxAddOutputCurrencyToResult.Location = new System.Drawing.Point(78, 20);
            checkBoxAddOutputCurrencyToResult.Margin = new System.Windows.Forms.Padding(2);
            checkBoxAddOutputCurrencyToResult.Name = "checkBoxAddOutputCurrencyToResult";
            checkBoxAddOutputCurrencyToResult.Size = new System.Drawing.Size(116, 17);
            checkBoxAddOutputCurrencyToResult.TabIndex = 8;
            checkBoxAddOutputCurrencyToResult.Text = "Add currency code";
            checkBoxAddOutputCurrencyToResult.UseVisualStyleBackColor = true;
            checkBoxAddOutputCurrencyToResult.CheckedChanged += checkBoxAddOutputCurrencyToResult_CheckedChanged;
            // 
            // btnApply
            // 
            btnApply.Location = new System.Drawing.Point(124, 298);
            btnApply.Margin = new System.Windows.Forms.Padding(2);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(75, 25);
            btnApply.TabIndex = 11;
            btnApply.Text = "Apply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // 
            // textBoxResult
            // 
            textBoxResult.Location = new System.Drawing.Point(95, 18);
            textBoxResult.Margin = new System.Windows.Forms.Padding(2);
            textBoxResult.Name = "textBoxResult";
            textBoxResult.Size = new System.Drawing.Size(96, 20);
            textBoxResult.TabIndex = 12;
            textBoxResult.TextChanged += textBoxResult_TextChanged;
            // 
            // groupBoxPlaceholder
            // 
            groupBoxPlaceholder.Controls.Add(lblPlaceholder);
            groupBoxPlaceholder.Location = new System.Drawing.Point(8, 7);
            groupBoxPlaceholder.Margin = new System.Windows.Forms.Padding(2);
            groupBoxPlaceholder.Name = "groupBoxPlaceholder";
            groupBoxPlaceholder.Padding = new System.Windows.Forms.Padding(2);
            groupBoxPlaceholder.Size = new System.Drawing.Size(200, 50);
            groupBoxPlaceholder.TabIndex = 13;
            groupBoxPlaceholder.TabStop = false;
            groupBoxPlaceholder.Text = "Placeholder";
            // 
            // lblPlaceholder
            // 
            lblPlaceholder.Location = new System.Drawing.Point(5, 22);
            lblPlaceholder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblPlaceholder.Name = "lblPlaceholder";
            lblPlaceholder.Size = new System.Drawing.Size(186, 17);
            lblPlaceholder.TabIndex = 0;
            lblPlaceholder.Text = "Placeholder";
            // 
            // groupBoxResult
            // 
            groupBoxResult.Controls.Add(textBoxResult);
            groupBoxResult.Controls.Add(btnConvert);
            groupBoxResult.Location = new System.Drawing.Point(8, 231);
            groupBoxResult.Name = "groupBoxResult";
            groupBoxResult.Size = new System.Drawing.Size(200, 50);
            groupBoxResult.TabIndex = 14;
            groupBoxResult.TabStop = false;
            groupBoxResult.Text = "Result";
            // 
            // CurrencyConverterWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(216, 331);
            Controls.Add(groupBoxResult);
            Controls.Add(groupBoxPlaceholder);
            Controls.Add(btnApply);
            Controls.Add(groupBoxAmount);
            Controls.Add(groupBoxOutputCurrency);
            Controls.Add(groupBoxCurrentCurrency);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CurrencyConverterWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Currency Converter";
            ((System.ComponentModel.ISupportInitialize)numericUpDownAmount).EndInit();
            groupBoxCurrentCurrency.ResumeLayout(false);
            groupBoxOutputCurrency.ResumeLayout(false);
            groupBoxAmount.ResumeLayout(false);
            groupBoxAmount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            groupBoxPlaceholder.ResumeLayout(false);
            groupBoxResult.ResumeLayout(false);
            groupBoxResult.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
